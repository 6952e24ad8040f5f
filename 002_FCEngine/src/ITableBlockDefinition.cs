/*
 * Declares a COM interop interface for defining a table block's layout. Horizontal and vertical
 * splitters can be detected automatically or edited one by one as Y and X separator positions.
 * Column definitions are keyed by X coordinate and can be queried, created with a block type,
 * deleted or fetched all together. With no InterfaceType attribute, it is dual by the runtime
 * default.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C00020D5-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface ITableBlockDefinition
    {
        /// <summary>
        /// The two Detect methods return nothing, so their results appear only through the
        /// HSeparators and VSeparators collections.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void DetectHorizontalSplitters();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void DetectVerticalSplitters();
        [DispId(3)]
        IIntsCollection HSeparators { [return: MarshalAs(UnmanagedType.Interface)] [DispId(3)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void AddHSeparator([In] int Y);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteHSeparator([In] int Y);
        [DispId(6)]
        IIntsCollection VSeparators { [return: MarshalAs(UnmanagedType.Interface)] [DispId(6)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void AddVSeparator([In] int X);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteVSeparator([In] int X);
        /// <summary>
        /// A bool result with no MarshalAs arrives as the default VARIANT_BOOL.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        bool HasColumn([In] int X);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlockDefinition GetColumn([In] int X);
        /// <summary>
        /// BlockTypeEnum crosses COM as its underlying integer value.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlockDefinition CreateColumn([In] int X, [In] BlockTypeEnum Type);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteColumn([In] int X);
        /// <summary>
        /// Returns the whole set as a single IBlockDefinitions collection.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlockDefinitions GetColumns();
    }
}
