/*
 * Exposes one named parameter from the native engine as a read-only Name and a readable, writable
 * Value, both carried as BSTR strings. Declaration order fixes the vtable slots.
 */
namespace FCEngine
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Expando;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("C00020AC-0000-4ae2-B6DF-B9C873E9B78E")]
    [ComImport()]
    public interface IRegistrationParameter
    {
        [DispId(1)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Only Value has a setter. The new string is marshalled in as a BSTR, and Name cannot be
        /// changed from managed code.
        /// </summary>
        [DispId(2)]
        string Value
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(2)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }
}
