/*
 * Declares a callback interface that a caller implements so the external component can report
 * progress, errors, warnings and plain messages. It derives from IUnknown only, so calls arrive
 * through vtable slots in declaration order and no member carries a DispId; reordering members
 * would break the binding.
 */
namespace FCEngine
{
    using ComImport = System.Runtime.InteropServices.ComImportAttribute;
    using ComInterfaceType = System.Runtime.InteropServices.ComInterfaceType;
    using Guid = System.Runtime.InteropServices.GuidAttribute;
    using In = System.Runtime.InteropServices.InAttribute;
    using InterfaceType = System.Runtime.InteropServices.InterfaceTypeAttribute;
    using MarshalAs = System.Runtime.InteropServices.MarshalAsAttribute;
    using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
    using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
    using Out = System.Runtime.InteropServices.OutAttribute;
    using TypeLibType = System.Runtime.InteropServices.TypeLibTypeAttribute;
    using TypeLibTypeFlags = System.Runtime.InteropServices.TypeLibTypeFlags;
    using UnmanagedType = System.Runtime.InteropServices.UnmanagedType;

    [Guid("C00020C4-0000-4AE2-B6DF-B9C873E9B78E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProcessingEvents
    {
        /// <summary>
        /// ShouldTerminate is in-out: the value the implementation leaves in it is marshaled back
        /// to the caller after the callback returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnProgress([In] int ProcessedPercent, [In] [Out] ref bool ShouldTerminate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([In] [MarshalAs(UnmanagedType.BStr)] string Message);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnWarning([In] [MarshalAs(UnmanagedType.BStr)] string Message);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMessage([In] [MarshalAs(UnmanagedType.BStr)] string Message);
    }
}
