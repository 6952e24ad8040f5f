/*
 * A COM interface through which managed code pulls bytes from a native stream and then closes it.
 * It is declared IUnknown-only, so calls go through the vtable with no IDispatch late binding.
 */
namespace FCEngine
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Expando;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    [Guid("C0002059-0000-4ae2-B6DF-B9C873E9B78E")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IReadStream
    {
        /// <summary>
        /// Count is passed in, and the byte array comes back through the out parameter. The native
        /// implementation sets the returned int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Read(
                    out byte[] Data, 
                    [In()] 
                    int Count);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
    }
}
