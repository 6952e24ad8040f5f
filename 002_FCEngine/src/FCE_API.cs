using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
 
namespace FCEngine
{
    /// <summary>
    /// The GUID and TypeLibType flags must match the engine's type library; changing either breaks
    /// binding to the COM object.
    /// </summary>
    [ComImport]
    [Guid("C00020C7-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    // C# Wrapper for ClassificationTrainingDocuments from CLASSIFICATIONTRAININGDOCUMENTS
    public interface IClassificationTrainingDocuments
        : IEnumerable
    {
        /// <summary>
        /// Redeclared with "new" so COM interop routes enumeration through this interface's own
        /// slot instead of the inherited IEnumerable method; removing it changes the vtable layout
        /// the engine expects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// IndexerName makes the indexer surface as Element for other .NET languages, while DispId
        /// 0 makes it the default member for late-bound callers.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        IClassificationTrainingDocument this [[In] Int32 Index]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        // Returns Count property.
        // idl docs:
        //  Returns the number of documents currently in the collection of selected documents.
        [DispId(2)]
        Int32 Count
        {
            // InternalCall marks every member as implemented by the runtime's COM interop layer,
            // so these interfaces carry no managed bodies.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Item gives the same lookup as the indexer through a callable method, for languages
        /// without indexer syntax.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IClassificationTrainingDocument Item([In] Int32 Index);
    }
     
    /// <summary>
    /// Per the engine's documentation, AsDocument throws when DocumentType is not a page type, so
    /// its availability depends on the document type.
    /// </summary>
    [ComImport]
    [Guid("C00020BD-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    // C# Wrapper for ClassificationTrainingDocument from CLASSIFICATIONTRAININGDOCUMENTS
    public interface IClassificationTrainingDocument
    {
        // Returns AsDocument property.
        // idl docs:
        //  Gets the Document object from which this object represents. Throws EX_UNSUPPORTED_OPERATION
        //  if DocumentType is not igDTPage.
        [DispId(1)]
        IDocument AsDocument
        {
            // Marshalled as a COM interface pointer to the underlying document.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        // Returns or sets the value of the TrainingState property.
        // idl docs:
        //  Gets or sets the document training status.
        [DispId(2)]
        DocumentTrainingStateEnum TrainingState
        {
            // Reads and writes of the training state go straight to the engine, with no managed
            // copy kept.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter takes the new value as an input-only parameter; the engine does not write
            // back through it.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        // Returns ClassificationTrainingPages property.
        // idl docs:
        //  Gets the collection of pages for this document.
        [DispId(3)]
        IClassificationTrainingPages ClassificationTrainingPages
        {
            // Returns the pages of this document as a collection.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        // idl docs:
        //  Opens the document for write access. Use this before calling SaveChanges on this object or
        //  its associated Page objects if Document property is valid..
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In, Optional, DefaultParameterValue(true)] Boolean WriteAccess);
        // idl docs:
        //  Closes the previously opened document.
        //  This method returns immediately, while the actual closing of the document is done asynchronously.
        //  If SaveChanges argument is false, document modifications, such as Language change, performed
        //  through this object or its associated Page objects, will be discarded.
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In, Optional, DefaultParameterValue(true)] Boolean SaveChanges);
    }
     
    /// <summary>
    /// Mirrors the training documents collection, but holds the pages of a single training
    /// document.
    /// </summary>
    [ComImport]
    [Guid("C00020C6-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    // C# Wrapper for ClassificationTrainingPages from CLASSIFICATIONTRAININGPAGES
    public interface IClassificationTrainingPages
        : IEnumerable
    {
        /// <summary>
        /// Redeclared with "new" for the same reason as on the documents collection, so enumeration
        /// is dispatched to the engine's own enumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Indexer for pages, exposed as Element and as the default dispatch member.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        IClassificationTrainingPage this [[In] Int32 Index]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        // Returns Count property.
        // idl docs:
        //  Returns the number of pages currently in the collection of pages.
        [DispId(2)]
        Int32 Count
        {
            // Count gives the number of pages in this collection.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Method form of the page indexer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IClassificationTrainingPage Item([In] Int32 Index);
    }
     
    /// <summary>
    /// Wraps one page inside a training document, pairing the class assigned for training with the
    /// class the engine found.
    /// </summary>
    [ComImport]
    [Guid("C00020BE-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    // C# Wrapper for ClassificationTrainingPage from CLASSIFICATIONTRAININGPAGES
    public interface IClassificationTrainingPage
    {
        // Returns AsPage property.
        // idl docs:
        //  Gets the Page object from which this object represents.
        [DispId(1)]
        IPage AsPage
        {
            // Returns the engine's Page object that this training page wraps.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        // Returns or sets the value of the ReferenceClass property.
        // idl docs:
        //  Gets or sets the class cataloged to this page. You can set this property only for a page within
        //  a Document for the training purposes. You can set only classes that are returned by FindClass
        //  function for the appropriate page.
        [DispId(2)]
        IPageClass ReferenceClass
        {
            // Per the engine's documentation, only a class returned by FindClass for this page may
            // be assigned, and only for a page inside a training Document.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The value is marshalled as a COM interface pointer, so the object passed in must be
            // one obtained from the engine.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        // Returns FoundClass property.
        // idl docs:
        //  Gets the class found for this page with the engine.
        [DispId(3)]
        IPageClass FoundClass
        {
            // Read-only, since the class found is set by the engine.
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
     
    /// <summary>
    /// Unlike the training collections, this interface is dual, so it can be called through its
    /// vtable as well as through IDispatch; the DispIds repeated on the accessors keep late-bound
    /// access working.
    /// </summary>
    [ComImport]
    [Guid("C00020BB-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    // C# Wrapper for ConfusionMatrix from CONFUSIONMATRIX
    public interface IConfusionMatrix
    {
        // Returns ClassNames property.
        // idl docs:
        //  Returns collection of the class names for the confusion matrix.
        [DispId(1)]
        IStringsCollection ClassNames
        {
            // The names here label the rows and columns of the confusion matrix, in the same order
            // as the integer indices.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        // Returns Size property.
        // idl docs:
        //  Returns the size of the quadratic confusion matrix.
        [DispId(2)]
        Int32 Size
        {
            // Size is both the row count and the column count, since the matrix is square.
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Indexed by known class first and found class second, so swapping the arguments reads the
        /// transposed cell. Both indices address a square matrix whose side is Size.
        /// </summary>
        [DispId(3)]
        [IndexerName("Element")]
        Int32 this[[In] Int32 KnownIndex, [In] Int32 FoundIndex]
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// get_ElementEx is declared as a plain method with SpecialName rather than as a property,
        /// because C# cannot declare a named indexed property taking arguments; the name follows
        /// the COM getter convention for DispId 4. It looks up the same cell as the indexer, but by
        /// class name strings, marshalled as BSTRs, instead of by position.
        /// </summary>
        [DispId(4)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Int32 get_ElementEx([In, MarshalAs(UnmanagedType.BStr)] String KnownClass,
            [In, MarshalAs(UnmanagedType.BStr)] String FoundClass);
    }

    /// <summary>
    /// CheckRules must be called before RuleErrors is read, since it is the call that fills the
    /// rule errors with check results.
    /// </summary>
    [ComImport]
    [Guid("C0002053-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    // C# Wrapper for ContextVerificationObject from CONTEXTVERIFICATIONOBJECT
    public interface IContextVerificationObject
    {
        // Returns Field property.
        // idl docs:
        //  Exposed field object to access field rules and field information
        [DispId(1)]
        IField Field
        {
            // Returns the field whose rules CheckRules evaluates.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        // idl docs:
        //  Checks rules on the field and stores rule errors in RuleErrors object
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CheckRules();

        // Returns RuleErrors property.
        // idl docs:
        //  Provides list of rule errors (check results) for the field
        [DispId(3)]
        IRuleErrors RuleErrors
        {
            // Holds the results of the latest CheckRules call on this field.
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
     
    /// <summary>
    /// Edits made through this collection are checked when the Engine's SaveSettings runs, not when
    /// they are made.
    /// </summary>
    [ComImport]
    [Guid("C0002094-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    // C# Wrapper for Countries from COUNTRIES
    public interface ICountries
        : IEnumerable
    {
        /// <summary>
        /// DispId 1 is given explicitly here, unlike the training collections, so the enumerator
        /// keeps a fixed dispatch id on this dual interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Indexer and Item take the same position.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        ICountry this [[In] Int32 Index]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        // Returns Count property.
        // idl docs:
        //  Returns number of countries in the collection.
        [DispId(2)]
        Int32 Count
        {
            // Count reflects the collection after any additions or deletions.
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// DeleteAll empties the collection, so Count afterwards is zero.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAll();
        // idl docs:
        //  Returns newly added country. Its name will be an empty string. If you do not set the name,
        //  the SaveSettings method called on the Engine object will throw the EX_INVALID_PARAMETER exception.
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ICountry AddNew();
        /// <summary>
        /// Removing an entry shifts later positions, so indices held before DeleteAt may no longer
        /// point at the same country.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt([In] Int32 Index);
        /// <summary>
        /// Item is a method form of the default indexer above and takes the same positional index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ICountry Item([In] Int32 Index);
    }

}
