/*
 * Declares a COM interop view of a table block, meaning a grid of IBlock cells bounded by columns
 * and horizontal separators. Columns are reached through ITableColumns and added or removed by X
 * coordinate. Separators are an IIntsCollection changed by Y coordinate, and a cell can be fetched
 * by row and column index or by a point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    /// <summary>
    /// With no InterfaceType attribute, the runtime applies its default interface type, dual.
    /// </summary>
    [ComImport, Guid("C0002028-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface ITableBlock
    {
        [DispId(1)]
        int BoundColumnsCount { [DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(2)]
        int RowsCount { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// IndexerName gives the two-argument indexer the metadata name Cell.
        /// </summary>
        [DispId(3), IndexerName("Cell")]
        IBlock this[[In] int I, [In] int J] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(3)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(4)]
        ITableColumns Columns { [return: MarshalAs(UnmanagedType.Interface)] [DispId(4)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(5)]
        IIntsCollection HSeparators { [return: MarshalAs(UnmanagedType.Interface)] [DispId(5)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Looks a cell up by coordinates rather than by the I, J indices of the Cell indexer.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlock FindCellBlock([In] int X, [In] int Y);
        /// <summary>
        /// Returns the column created at X, so its field definition can be assigned right away.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITableColumn AddColumn([In] int X);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteColumn([In] int X);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void AddHSeparator([In] int Y);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteHSeparator([In] int Y);
    }
}
