/*
 * Declares the engine project as a COM interface. It is the root from which callers reach batches,
 * batch types and two kinds of training batches. Batch-type parameter objects are also created
 * from it.
 */
namespace FCEngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("C0002001-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeIdentifier]
    public interface IProject
    {
        [DispId(4)]
        IBatches Batches
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(18)]
        IBatchTypes BatchTypes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(18)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A factory method, unlike the read-only properties around it. DispIds 4, 18, 19, 20 and
        /// 21 are the identifiers late-bound callers use, so renumbering them breaks those callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBatchTypeParams CreateBatchTypeParams();

        [DispId(20)]
        IClassificationTrainingBatches ClassificationTrainingBatches
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(20)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(21)]
        IFieldsExtractionTrainingBatches FieldsExtractionTrainingBatches
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(21)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
