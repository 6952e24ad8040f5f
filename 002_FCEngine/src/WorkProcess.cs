/*
 * Declares two creatable COM loader coclasses and a process-control interface. InprocLoaderClass
 * and OutprocLoaderClass both implement IEngineLoader with the same DispIds. Code written against
 * IEngineLoader can therefore take either class and call GetEngine, Unload and the three string
 * properties in the same way. Only OutprocLoaderClass also implements IWorkProcessControl, whose
 * three methods take or return plain ints. Every member is extern, so all state, including the
 * license settings, is held by the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace FCEngine
{
    /// <summary>
    /// FCanCreate marks this coclass as creatable, so new InprocLoaderClass() asks COM for an
    /// instance by this class GUID.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("C0003003-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class InprocLoaderClass : IEngineLoader, InprocLoader
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEngine GetEngine();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Unload();

        /// <summary>
        /// Each string property is marshaled as a BSTR in both directions. The In attribute on the
        /// setter means the value is only passed to the COM object and is not copied back.
        /// </summary>
        [DispId(3)]
        public virtual extern string CustomerProjectId
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(4)]
        public virtual extern string LicensePath
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(5)]
        public virtual extern string LicensePassword
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Has the same loader members and DispIds as InprocLoaderClass, but its own class GUID selects
    /// a different COM class; it also implements IWorkProcessControl.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("C0003004-0000-4AE2-B6DF-B9C873E9B78E"), ClassInterface(ClassInterfaceType.None)]
    public class OutprocLoaderClass : IEngineLoader, OutprocLoader, IWorkProcessControl
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEngine GetEngine();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Unload();
        [DispId(3)]
        public virtual extern string CustomerProjectId
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(4)]
        public virtual extern string LicensePath
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(5)]
        public virtual extern string LicensePassword
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// These three methods carry no DispId, and IWorkProcessControl is IUnknown-only, so a
        /// caller reaches them by casting to IWorkProcessControl, which binds through its vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPriorityClass([In]int DwPriorityClass);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetParentProcessId([In]int Id);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetWorkProcessId();
    }

    /// <summary>
    /// InterfaceIsIUnknown makes this a vtable-only interface, so the order of its methods sets
    /// each vtable slot and must match the COM side; reordering them would call the wrong method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("C000206D-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IWorkProcessControl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPriorityClass([In]int DwPriorityClass);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetParentProcessId([In]int Id);

        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetWorkProcessId();

    }
}
