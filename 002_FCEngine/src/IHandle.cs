/*
 * Exposes a native COM object's handle to managed code. The handle can be read as a pointer-sized
 * value or as a 64-bit integer, and the interface offers calls to detach it, close it or return
 * its contents as a byte array.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace FCEngine
{
    [Guid("C0002088-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IHandle
    {
        [DispId(1)]
        nint Handle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        long HandleAsInt64
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        nint Detach();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void CloseHandle();

        /// <summary>
        /// With no MarshalAs, the array crosses COM as a SAFEARRAY and the runtime hands it back as
        /// a managed byte array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        byte[] SaveToArray();
    }
}
