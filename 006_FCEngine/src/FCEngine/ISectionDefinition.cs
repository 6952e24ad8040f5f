/*
 * Declares a section that has an editable name and returns an IDocumentDefinition, along with its
 * field definitions and NLP models.
 */
namespace FCEngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("C0002005-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface ISectionDefinition
    {
        /// <summary>
        /// Name is the only writable member here; its setter marshals the new name to the engine as
        /// a BSTR.
        /// </summary>
        [DispId(2)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(6)]
        IDocumentDefinition DocumentDefinition
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Fields and NlpModels are fetched through COM on every access, since their getters are
        /// InternalCall.
        /// </summary>
        IFieldDefinitions Fields
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        INlpModels NlpModels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
