/*
 * Declares a dual COM interface with two read-write properties, an IRegion reference and a double.
 * Every accessor is an InternalCall stub with no managed body, so each read or write goes through
 * the runtime's COM interop to the underlying object.
 */
namespace FCEngine
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("C0002055-0000-4AE2-B6DF-B9C873E9B78E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IImageModification
	{
        /// <summary>
        /// Getter and setter share DispId 1, as COM property pairs do, and the setter passes the
        /// IRegion as an interface pointer.
        /// </summary>
        [DispId(1)]
        IRegion ClipRegion
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(2)]
        double StretchRatio
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
	}
}
