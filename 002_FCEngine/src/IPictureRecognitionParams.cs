/*
 * Exposes a single read-write flag on a dual COM interface of picture recognition settings; both
 * accessors are dispatched to the external COM object, so no value is stored on the managed side.
 */
namespace FCEngine
{
    using ComImport = System.Runtime.InteropServices.ComImportAttribute;
    using DispId = System.Runtime.InteropServices.DispIdAttribute;
    using Guid = System.Runtime.InteropServices.GuidAttribute;
    using In = System.Runtime.InteropServices.InAttribute;
    using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
    using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
    using TypeLibType = System.Runtime.InteropServices.TypeLibTypeAttribute;
    using TypeLibTypeFlags = System.Runtime.InteropServices.TypeLibTypeFlags;

    [Guid("C0002040-0000-4AE2-B6DF-B9C873E9B78E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPictureRecognitionParams
    {
        /// <summary>
        /// As a bool on a COM interface it is marshaled as VARIANT_BOOL by default, where true
        /// travels as -1.
        /// </summary>
        [DispId(1)]
        bool DontRecognize { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] set; }
    }
}
