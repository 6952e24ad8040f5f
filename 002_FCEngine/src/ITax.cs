/*
 * Declares a COM interop view of a tax entry, holding a settable collection of percentages, a
 * name, keywords and two flags. A start and end date are each passed as separate year, month and
 * day integers. All members are forwarded through COM in declaration order, which must match the
 * vtable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C0002097-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface ITax
    {
        /// <summary>
        /// The setter swaps in a whole IDoublesCollection interface pointer instead of editing
        /// individual values.
        /// </summary>
        [DispId(1)]
        IDoublesCollection Percentages { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The three components come back through out parameters, marshaled as pointers, while the
        /// bool result is returned separately. A caller reads all four values from a single call.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetStartDate(out int Year, out int Month, out int Day);
        /// <summary>
        /// Takes plain integers, so the COM object decides how out-of-range parts such as month 13
        /// are handled.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SetStartDate([In] int Year, [In] int Month, [In] int Day);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        bool GetEndDate(out int Year, out int Month, out int Day);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void SetEndDate([In] int Year, [In] int Month, [In] int Day);
        [DispId(7)]
        string Keywords { [return: MarshalAs(UnmanagedType.BStr)] [DispId(7)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(7)][MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(8)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(8)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(8)][MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The bool flags marshal as the default VARIANT_BOOL.
        /// </summary>
        [DispId(9)]
        bool IsStandalone { [DispId(9)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(9)][MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(10)]
        bool IsNegative { [DispId(10)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(10)][MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
