/*
 * Declares a dual COM interface for a group of image preprocessing settings: a rotation enum, four
 * bool flags and an int size, all read-write, plus CopyFrom, which takes another object of this
 * same interface. Each accessor is an InternalCall stub, so every read or write crosses into the
 * COM object. For early-bound calls, the order in which members are declared fixes the vtable slot
 * layout, so reordering them breaks binding.
 */
namespace FCEngine
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("C0002043-0000-4AE2-B6DF-B9C873E9B78E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IImageProcessingParams
	{
        [DispId(1)]
        RotationTypeEnum RotationType
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(2)]
        bool MirrorHorizontal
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
        bool Invert
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The value is a plain int, and the declaration gives it no range or unit.
        /// </summary>
        [DispId(4)]
        int GarbageSize
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(5)]
        bool RemoveTexture
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(6)]
        bool ProhibitCorrectLocalSkew
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;

            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// DispId 50 is not next to the property IDs 1 to 6, so late-bound callers must use this
        /// exact number rather than counting members. The argument is marshalled as an interface
        /// pointer to any implementation of this interface.
        /// </summary>
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] IImageProcessingParams From);
	}
}
