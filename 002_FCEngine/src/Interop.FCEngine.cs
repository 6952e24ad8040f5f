/*
 * Declares managed views of a native COM batch-processing engine. IBatch drives a batch of pages
 * and documents, IBatchItems and IBatchItem expose the batch as a tree of items, and IBatchType
 * names and parameterises a batch. IBatchEvents and the matching delegates carry progress, error
 * and termination callbacks back to managed code. No member has a managed body: every call goes
 * through COM to the native object, so the order of declaration fixes each member's vtable slot
 * and each DispId fixes its late-bound identifier. Several callbacks take ref arguments so that a
 * handler can write a decision back.
 */
namespace FCEngine {
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;
    
    
    /// <summary>
    /// Батч
    /// </summary>
    [ComImport()]
    [Guid("C0002002-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    public interface IBatch {
        
        /// <summary>
        /// The property and its getter carry the same DispId, 1, and late-bound callers reach the
        /// getter by that number, so the two values must stay equal. The value crosses as a 32-bit
        /// signed integer.
        /// </summary>
        [DispId(1)]
        int Id {
            // InternalCall marks the getter as implemented by the runtime rather than by managed
            // code, which is what lets a bodiless member of an imported interface be called at
            // all.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(1)]
            get;
        }

        /// <summary>
        /// Open and Close take no arguments and return nothing, and IsOpen reads back the state
        /// they change. A failing HRESULT from the native side is raised in managed code as an
        /// exception rather than returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Open();
        
        /// <summary>
        /// Close sits in the slot right after Open. Moving either declaration would shift the slots
        /// of every later member, so calls would reach the wrong native method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Close();
        
        /// <summary>
        /// Открыт ли батч?
        /// </summary>
        [DispId(4)]
        bool IsOpen {
            // VariantBool is the 16-bit COM boolean, -1 for true and 0 for false, and the
            // marshaller converts it to a managed bool on return.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.VariantBool)]
            [DispId(4)]
            get;
        }
        
        /// <summary>
        /// Имя батча (имя проекта в рамках которого он создан плюс идентификатор добавленной страницы. Напр. "Project1_1", "Project1_5" Если проект сохраняется, он переименовывается согласно имени этого проекта. Напр. если проект назывался "Project1", то он сохраняется как "Project1", если проект "Project1.frf", то он сохранится или переименуется как  "Project1_1", "Project1_5" и т.п., то есть в имени проекта удаляется расширение)
        /// </summary>
        [DispId(5)]
        string Name {
            // The BSTR returned by the engine is copied into a managed string, and the marshaller
            // then frees the native copy, so the caller owns nothing native.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(5)]
            get;
        }
        
        /// <summary>
        /// The requested name goes in as a BSTR, and a separate BSTR comes back as the call's
        /// result. The declaration itself does not tie that result to the Name property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(6)]
        string Rename([In] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Проект, которому принадлежит батч
        /// </summary>
        [DispId(7)]
        IProject Project {
            // The returned interface pointer is wrapped in a runtime-callable wrapper typed as
            // IProject. A null pointer arrives as null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(7)]
            get;
        }
        
        /// <summary>
        /// Коллекция документов проекта, которым принадлежит батч
        /// </summary>
        [DispId(8)]
        IDocuments Documents {
            // Each read of this property is a separate call across the COM boundary, so code that
            // loops over documents can hold the returned collection in a local instead of reading
            // the property again.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(8)]
            get;
        }
        
        /// <summary>
        /// The C# compiler fills in omitted arguments at the call site, so AddImages(files) is
        /// compiled as AddImages(files, -1, null, null, null, null). Because these defaults live in
        /// the calling assembly, changing one here affects only callers that are recompiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(9)]
        void AddImages(
                    [In] [MarshalAs(UnmanagedType.Interface)] IStringsCollection Files, 
                    [In] int DocID = -1, 
                    [In] [MarshalAs(UnmanagedType.Interface)] IImageLoadingParams LoadingParams = null, 
                    [In] [MarshalAs(UnmanagedType.Interface)] IImageGroupingParams GroupingParams = null, 
                    [In] [MarshalAs(UnmanagedType.Interface)] IStringsCollection PasswordProtectedPdf = null, 
                    [In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection DocIds = null);
        
        /// <summary>
        /// Adds one image by path, passed as a BSTR. AddImages takes a whole collection of paths
        /// plus optional loading and grouping parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(10)]
        void AddImage([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Incremental crosses as a VARIANT_BOOL, so true arrives on the native side as -1. The
        /// document ids and the section definitions are both passed as collection interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(11)]
        void ApplyDocumentDefinitions([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection DocIds, [In] [MarshalAs(UnmanagedType.VariantBool)] bool Incremental, [In] [MarshalAs(UnmanagedType.Interface)] ISectionDefinitionsCollection Sections);
        
        /// <summary>
        /// Unlike ApplyDocumentDefinitions, this method takes page ids rather than document ids,
        /// and a single section definition rather than a collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(12)]
        void ForceApplyDocumentDefinition([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection PageIds, [In] [MarshalAs(UnmanagedType.Interface)] ISectionDefinition Section);
        
        /// <summary>
        /// Распознавание документов
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(13)]
        void Recognize([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection DocIds, [In] RecognitionModeEnum Mode, [In] [MarshalAs(UnmanagedType.Interface)] ISectionDefinitionsCollection Sections);
        
        /// <summary>
        /// Рассчитать правила (идентификационные и не идентификационные) для страниц проекта, проверить их соответствие шаблонам документов и в зависимости результатов проверки отнести страницы проекта к тому или иному документу шаблона. Необходимо вызывать, если проект был открыт в режиме rmForm и в нем были добавлены новые страницы
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(14)]
        void CheckRules([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection DocIds);
        
        /// <summary>
        /// Начать контроль и верификацию данных проекта. Создание сессии верификации. Контроль и верификация данных начинается только после вызова метода StartSession объекта ISession. Любое изменения в проекте(страницах, документах) приводит к окончанию текущей сессии, и необходимости создания новой.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(15)]
        IVerificationSession StartVerification([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection DocIds);
        
        /// <summary>
        /// Neither parameter has a default here, unlike ExportToMemory, so C# callers must supply
        /// both arguments, even if only as an explicit null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(16)]
        void Export([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection DocIds, [In] [MarshalAs(UnmanagedType.Interface)] IExportParams Params);
        
        /// <summary>
        /// Возвращает коллекцию ошибок произошедших в один из моментов обработки батча
        /// </summary>
        [DispId(17)]
        IStringsCollection Errors {
            // Errors and Warnings share the same getter shape and differ only by DispId, 17
            // against 18, and by the vtable slot their order gives them.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(17)]
            get;
        }
        
        /// <summary>
        /// Возвращает коллекцию некритичных ошибок произошедших в один из моментов обработки батча
        /// </summary>
        [DispId(18)]
        IStringsCollection Warnings {
            // Returned as a strings-collection interface wrapped for managed use. It is read-only
            // here, since there is no setter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(18)]
            get;
        }
        
        /// <summary>
        /// Сброс результатов распознавания указанных документов
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(19)]
        void DeleteRecognitionResults([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection DocIds);
        
        /// <summary>
        /// Тип батча.
        /// </summary>
        [DispId(20)]
        IBatchType Type {
            // Type is read-write, and its getter and setter share DispId 20. The getter is
            // declared first, so its slot comes before the setter's.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(20)]
            get;
            // The setter receives the new IBatchType through the implicit value parameter as an
            // interface pointer passed in only.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(20)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Комментарии к батчу (может быть любой текст, напр. серийный номер сканера, с которого приходят батчи)
        /// </summary>
        [DispId(21)]
        string Comment {
            // Read-write text property. The getter returns a copied BSTR, just as Name does.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(21)]
            get;
            // The managed string is converted to a BSTR for the duration of the call, and a null
            // string is passed as a null BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(21)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Takes the ids of the documents to act on as an integer collection, like most batch
        /// operations here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(22)]
        void Disassemble([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection DocIds);
        
        /// <summary>
        /// Параметры регистрации новых документов
        /// </summary>
        [DispId(23)]
        IRegistrationParameters RegistrationParameters {
            // There is no setter, so registration settings are changed through the returned object
            // rather than by replacing it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(23)]
            get;
        }
        
        /// <summary>
        /// Возвращает интерфейс обучения извлечению полей для данного объекта, если это батч обучения извлечению полей. Иначе возвращает null
        /// </summary>
        [DispId(24)]
        IFieldsExtractionTrainingBatch AsFieldsExtractionTrainingBatch {
            // Because this getter can return null, a caller must test the result before use. The
            // classification counterpart below follows the same rule.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(24)]
            get;
        }
        
        /// <summary>
        /// Возвращает интерфейс обучения классификации для данного объекта, если это батч обучения классификации. Иначе возвращает null
        /// </summary>
        [DispId(25)]
        IClassificationTrainingBatch AsClassificationTrainingBatch {
            // DispId 25 follows the fields-extraction getter's 24. Both return interface pointers
            // that may be null.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(25)]
            get;
        }
        
        /// <summary>
        /// The stream is handed over as an interface pointer. With no [In] written, the default
        /// direction for such a parameter is still in only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(26)]
        void AddImageFromStream([MarshalAs(UnmanagedType.Interface)] IReadStream readStream);
        
        /// <summary>
        /// With both defaults in place, ExportToMemory() compiles as ExportToMemory(null, null).
        /// The result is a virtual file-system node rather than files written by Export.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(27)]
        IVirtualFileSystemNode ExportToMemory([In] [MarshalAs(UnmanagedType.Interface)] IIntsCollection DocIds = null, [In] [MarshalAs(UnmanagedType.Interface)] IExportParams Params = null);
        
        /// <summary>
        /// InsertionPoint defaults to null when omitted. Both arguments are document objects, not
        /// ids.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(28)]
        void MoveDocument([In] [MarshalAs(UnmanagedType.Interface)] IDocument DocumentToMove, [In] [MarshalAs(UnmanagedType.Interface)] IDocument InsertionPoint = null);
    }

    /// <summary>
    /// InterfaceType 1 is ComInterfaceType.InterfaceIsIUnknown, so the callbacks are plain vtable
    /// methods with no DispIds. Only their order tells the engine which callback is which, and
    /// reordering them would make the engine invoke the wrong method.
    /// </summary>
    [ComImport()]
    [Guid("C0002049-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(256)]
    [InterfaceType(1)]
    public interface IBatchEvents {
        
        /// <summary>
        /// A handler computing a fraction can use processed / (processed + remaining): for example,
        /// 3 and 7 give 0.3. If both counts are 0, the sum must be guarded against before dividing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnBatchProgress([In] [MarshalAs(UnmanagedType.Interface)] IBatch Batch, [In] [MarshalAs(UnmanagedType.I4)] int ProcessedItemsCount, [In] [MarshalAs(UnmanagedType.I4)] int RemainingItemsCount);
        
        /// <summary>
        /// Percentage crosses as a 32-bit integer, and the declaration enforces no range on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnPageProgress([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] [MarshalAs(UnmanagedType.I4)] int Percentage);
        
        /// <summary>
        /// The rectangle arrives as four separate edges rather than a struct. Width is Right -
        /// Left, so Left 10 and Right 110 give 100, and height is Bottom - Top in the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnPageRectProcessed([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] [MarshalAs(UnmanagedType.I4)] int RecognitionPassNumber, [In] [MarshalAs(UnmanagedType.I4)] int Left, [In] [MarshalAs(UnmanagedType.I4)] int Top, [In] [MarshalAs(UnmanagedType.I4)] int Right, [In] [MarshalAs(UnmanagedType.I4)] int Bottom);
        
        /// <summary>
        /// The tip text arrives as a BSTR copied into a managed string for the handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRecognizerTip([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] [MarshalAs(UnmanagedType.BStr)] string RecognizerTip);
        
        /// <summary>
        /// With [In] and [Out], the handler sees the current value of ShouldTerminate, and any
        /// value it assigns is copied back to the caller after the handler returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnProcessMessages([In] [Out()] ref bool ShouldTerminate);
        
        /// <summary>
        /// Combines the page and message with the same in/out ShouldTerminate flag as
        /// OnProcessMessages, so an error handler can ask for processing to stop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnError([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] [MarshalAs(UnmanagedType.BStr)] string ErrorMessage, [In] [Out()] ref bool ShouldTerminate);
        
        /// <summary>
        /// Type is passed in as a plain integer, and MessageBoxResult is in/out, so whatever
        /// integer the handler stores is what the caller reads back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnWarning([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] [MarshalAs(UnmanagedType.BStr)] string Text, [In] [MarshalAs(UnmanagedType.BStr)] string Title, [In] [MarshalAs(UnmanagedType.I4)] int Type, [In] [Out()] ref int MessageBoxResult);
    }
    
    /// <summary>
    /// Прогресс обработки батча
    /// </summary>
    [ComVisible(false)]
    public delegate void IBatchEvents_OnBatchProgressEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IBatch Batch, [In] [MarshalAs(UnmanagedType.I4)] int ProcessedItemsCount, [In] [MarshalAs(UnmanagedType.I4)] int RemainingItemsCount);
    
    /// <summary>
    /// Ошибка обработки батча
    /// </summary>
    [ComVisible(false)]
    public delegate void IBatchEvents_OnErrorEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] [MarshalAs(UnmanagedType.BStr)] string ErrorMessage, [In] [Out()] ref bool ShouldTerminate);
    
    /// <summary>
    /// Прогресс распознавания страниц
    /// </summary>
    [ComVisible(false)]
    public delegate void IBatchEvents_OnPageProgressEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] [MarshalAs(UnmanagedType.I4)] int Percentage);
    
    /// <summary>
    /// Обработка ректангла
    /// </summary>
    [ComVisible(false)]
    public delegate void IBatchEvents_OnPageRectProcessedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] [MarshalAs(UnmanagedType.I4)] int RecognitionPassNumber, [In] [MarshalAs(UnmanagedType.I4)] int Left, [In] [MarshalAs(UnmanagedType.I4)] int Top, [In] [MarshalAs(UnmanagedType.I4)] int Right, [In] [MarshalAs(UnmanagedType.I4)] int Bottom);
    
    /// <summary>
    /// ComVisible(false) keeps this delegate out of anything exported to COM. Its signature matches
    /// IBatchEvents.OnProcessMessages exactly, including ref, so an adapter can forward the
    /// argument unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBatchEvents_OnProcessMessagesEventHandler([In] [Out()] ref bool ShouldTerminate);
    
    /// <summary>
    /// Matches IBatchEvents.OnRecognizerTip parameter for parameter and is likewise hidden from
    /// COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBatchEvents_OnRecognizerTipEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] [MarshalAs(UnmanagedType.BStr)] string RecognizerTip);
    
    /// <summary>
    /// Некритичная ошибка
    /// </summary>
    [ComVisible(false)]
    public delegate void IBatchEvents_OnWarningEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IPage Page, [In] [MarshalAs(UnmanagedType.BStr)] string Text, [In] [MarshalAs(UnmanagedType.BStr)] string Title, [In] [MarshalAs(UnmanagedType.I4)] int Type, [In] [Out()] ref int MessageBoxResult);
    
    /// <summary>
    /// Элемент батча
    /// </summary>
    [ComImport()]
    [Guid("C00020A6-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    public interface IBatchItem {
        
        /// <summary>
        /// Уникальный идентификатор элемента батча
        /// </summary>
        [DispId(1)]
        int Id {
            // Read-only 32-bit identifier. IBatchItems.Find takes the same kind of value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(1)]
            get;
        }
        
        /// <summary>
        /// Тип данного этапа обработки
        /// </summary>
        [DispId(2)]
        BatchItemTypeEnum Type {
            // The enum crosses as I4. A C# enum accepts any underlying integer, so a value outside
            // the declared members still arrives, typed as the enum.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(2)]
            get;
        }
        
        /// <summary>
        /// Приведение к объекту типа IPage
        /// </summary>
        [DispId(3)]
        IPage AsPage {
            // Returns an interface pointer wrapped as IPage. AsDocument uses its own DispId, 4,
            // and slot.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(3)]
            get;
        }
        
        /// <summary>
        /// Приведение к объекту типа IDocument
        /// </summary>
        [DispId(4)]
        IDocument AsDocument {
            // Returns an interface pointer wrapped as IDocument, declared in the slot after
            // AsPage.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(4)]
            get;
        }
        
        /// <summary>
        /// Коллекция дочерних объектов
        /// </summary>
        [DispId(5)]
        IBatchItems ChildItems {
            // Because a child collection holds IBatchItem values, which themselves have
            // ChildItems, the items form a tree that a recursive walk over this property can
            // visit.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(5)]
            get;
        }
    }
    
    /// <summary>
    /// Коллекция элементов батча
    /// </summary>
    [ComImport()]
    [Guid("C00020A7-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    public interface IBatchItems : IEnumerable  {
        
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so foreach over a variable typed
        /// IBatchItems uses this COM method. The enumerator yields object, and foreach (IBatchItem
        /// item in items) casts each element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Элемент коллекции
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Element")]
        [DispId(0)]
        IBatchItem this[[In()] int Index] {
            // DispId 0 makes the indexer the default member for late-bound callers. Its metadata
            // name is set to Element because the interface also has a method called Item, and the
            // default indexer name would clash with it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            get;
        }
        
        /// <summary>
        /// Количество элементов в коллекции
        /// </summary>
        [DispId(2)]
        int Count {
            // Read-only element count, crossing as a 32-bit integer.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.I4)]
            [DispId(2)]
            get;
        }
        
        /// <summary>
        /// Элемент коллекции
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        IBatchItem Item([In] int Index);
        
        /// <summary>
        /// Takes the item object and a target position. The declaration does not fix whether
        /// positions start at 0 or 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Move([In] [MarshalAs(UnmanagedType.Interface)] IBatchItem BatchItem, [In] int Position);
        
        /// <summary>
        /// Delete takes the item object itself, whereas Find takes an id, so an id must be resolved
        /// with Find before deleting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Delete([In] [MarshalAs(UnmanagedType.Interface)] IBatchItem BatchItem);
        
        /// <summary>
        /// Поиск элемента по идентификатору
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        IBatchItem Find([In] int Id);
    }

    /// <summary>
    /// Both Name and Params have setters, so a type object can be configured and then assigned
    /// through IBatch.Type.
    /// </summary>
    [ComImport()]
    [Guid("C0002072-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    public interface IBatchType {
        
        /// <summary>
        /// Имя типа.
        /// </summary>
        [DispId(1)]
        string Name {
            // Getter and setter share DispId 1, and the string crosses as a BSTR in both
            // directions.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
            // A null string is passed to the engine as a null BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Параметры типа.
        /// </summary>
        [DispId(2)]
        IBatchTypeParams Params {
            // Returns the parameters object as an interface wrapper typed IBatchTypeParams.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(2)]
            get;
            // The setter replaces the whole parameters object by passing a new interface pointer
            // in, rather than changing fields of the current one.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
