/*
 * Declares a dual COM interface that describes one feature: a read-only id, name and description
 * returned as BSTRs, a read-write enabled flag, and a read-only collection of field strings.
 * IsEnabled is the only property with a setter, so it is the only value callers can change through
 * this interface.
 */
namespace FCEngine
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("C000209F-0000-4AE2-B6DF-B9C873E9B78E")]
	public interface IInvoiceFeature
	{
        /// <summary>
        /// Each BSTR getter yields a managed string, and the interop marshaller frees the
        /// COM-allocated BSTR after converting it.
        /// </summary>
        [DispId(1)]
        string FeatureId
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(2)]
        bool IsEnabled
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(3)]
        string Name
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(4)]
        string Description
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Only a getter is declared, so callers can read the IStringsCollection reference but
        /// cannot assign a different one.
        /// </summary>
        [DispId(5)]
        IStringsCollection FeatureFields
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
	}
}
