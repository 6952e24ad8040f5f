/*
 * Presents an extraction model held by a COM object: its name and version are read-only, while
 * training permission, source field, language and result fields can be read and replaced from
 * managed code. Object-valued members are marshaled as COM interfaces, so values set here pass
 * references to the unmanaged side, and values read back are runtime wrappers.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x10c0), Guid("C00020D6-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IExtractionModel
    {
        /// <summary>
        /// Name and Version have getters only and cross the boundary as BSTR strings.
        /// </summary>
        [DispId(1)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(2)]
        bool AllowTraining { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(3)]
        IFieldDefinition Source { [return: MarshalAs(UnmanagedType.Interface)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Interface), In] set; }

        [DispId(4)]
        ILanguage Language { [return: MarshalAs(UnmanagedType.Interface)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Interface), In] set; }

        /// <summary>
        /// The setter replaces the whole result field collection with the interface passed in, not
        /// single entries.
        /// </summary>
        [DispId(5)]
        IFieldDefinitionsCollection ResultFields { [return: MarshalAs(UnmanagedType.Interface)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(6)]
        string Version { [return: MarshalAs(UnmanagedType.BStr)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
