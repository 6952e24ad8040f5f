/*
 * Declares a COM interop view of a tax group, holding a settable IStringsCollection of tax names.
 * The setter replaces the whole collection pointer, and the getter returns one that callers can
 * edit in place.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C0002099-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface ITaxGroup
    {
        [DispId(1)]
        IStringsCollection TaxNames { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
