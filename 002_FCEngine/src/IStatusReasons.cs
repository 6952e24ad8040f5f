/*
 * Declares a COM interop collection of IStatusReason objects that can be enumerated, indexed,
 * counted, grown and shrunk on the COM side. New entries come from AddNew rather than from passing
 * in an object, so the collection creates every reason it holds. Each call is forwarded by the
 * runtime through COM.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C00020A3-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IStatusReasons : IEnumerable
    {
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator so that foreach binds to this
        /// COM-backed enumerator.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Exposed as DispId 0, the default member that late-bound callers reach without naming it.
        /// </summary>
        [DispId(0), IndexerName("Element")]
        IStatusReason this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(2)]
        int Count { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Method form of index lookup under its own DispId 3.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStatusReason Item([In] int Index);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();
        /// <summary>
        /// Returns the newly created reason so the caller can fill in its strings.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStatusReason AddNew();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt([In] int Index);
    }
}
