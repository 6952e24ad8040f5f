/*
 * Describes a project as a dual COM interface bound to an external component. Read-only properties
 * hand out its identity, path, batches, batch types, document definitions, language database,
 * training batches, properties and error and warning strings. Methods import images, apply
 * document definitions, recognize, export, export to an IVirtualFileSystemNode, start verification
 * and close. A failing HRESULT from any member becomes a managed exception, since none uses
 * PreserveSig.
 */
namespace FCEngine
{
    using ComImport = System.Runtime.InteropServices.ComImportAttribute;
    using DispId = System.Runtime.InteropServices.DispIdAttribute;
    using Guid = System.Runtime.InteropServices.GuidAttribute;
    using In = System.Runtime.InteropServices.InAttribute;
    using MarshalAs = System.Runtime.InteropServices.MarshalAsAttribute;
    using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
    using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
    using TypeLibType = System.Runtime.InteropServices.TypeLibTypeAttribute;
    using TypeLibTypeFlags = System.Runtime.InteropServices.TypeLibTypeFlags;
    using UnmanagedType = System.Runtime.InteropServices.UnmanagedType;

    [Guid("C0002001-0000-4AE2-B6DF-B9C873E9B78E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IProject
    {
        /// <summary>
        /// Every property here has only a getter, so none of these values can be changed through
        /// this interface.
        /// </summary>
        [DispId(1)]
        string Id { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(2)]
        string Title { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(3)]
        string Path { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(4)]
        IBatches Batches { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(5)]
        IPredefinedLanguages LanguageDatabase { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(6)]
        IDocumentDefinitions DocumentDefinitions { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(7)]
        IProjectProperties Properties { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Unlike the batch-level methods below, this one has no defaults, so callers must pass
        /// import parameters, a batch and a document explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void ImportImages([In] [MarshalAs(UnmanagedType.Interface)] IImageImportParams ImportParams, [In] [MarshalAs(UnmanagedType.Interface)] IBatch StartBatch, [In] [MarshalAs(UnmanagedType.Interface)] IDocument StartDoc);

        /// <summary>
        /// Omitting BatchIds passes a null interface pointer and omitting Incremental passes true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void ApplyDocumentDefinitions([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection BatchIds = null, [In] bool Incremental = true);

        /// <summary>
        /// An omitted RecognitionMode becomes RM_ReRecognizeMinimal at the call site, because C#
        /// optional parameter values are compiled into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Recognize([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection BatchIds = null, [In] RecognitionModeEnum RecognitionMode = RecognitionModeEnum.RM_ReRecognizeMinimal);

        /// <summary>
        /// Shares its parameters and defaults with ExportToMemory, but returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void Export([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection BatchIds = null, [In] [MarshalAs(UnmanagedType.Interface)] IExportParams ExportParams = null);

        /// <summary>
        /// Unlike the other batch methods, Batches has no default here, so an argument must be
        /// written at every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVerificationSession StartVerification([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection Batches);

        [DispId(13)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(13)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(14)]
        string Password { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(14)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(15)]
        IStringsCollection Errors { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(15)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(16)]
        IStringsCollection Warnings { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(16)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void Close();

        /// <summary>
        /// BatchTypes and CreateBatchTypeParams carry DispIds 18 and 19 after Close, so declaration
        /// order, not topic, fixes their vtable slots.
        /// </summary>
        [DispId(18)]
        IBatchTypes BatchTypes { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(18)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBatchTypeParams CreateBatchTypeParams();

        [DispId(20)]
        IClassificationTrainingBatches ClassificationTrainingBatches { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(20)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(21)]
        IFieldsExtractionTrainingBatches FieldsExtractionTrainingBatches { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(21)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Same parameters and defaults as Export, but the result comes back as an
        /// IVirtualFileSystemNode interface pointer wrapped by the runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVirtualFileSystemNode ExportToMemory([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection BatchIds = null, [In] [MarshalAs(UnmanagedType.Interface)] IExportParams ExportParams = null);
    }
}
