/*
 * Declares an IUnknown-only callback interface that a caller implements and passes to
 * IVirtualFileSystemNode.SaveToStream, whose COM side can then call Write with byte arrays.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), Guid("C000205A-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWriteStream
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Write([In]byte[] Data);
    }
}
