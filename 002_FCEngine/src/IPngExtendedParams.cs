/*
 * Exposes one read-write integer on a dual COM interface of extended PNG settings; reads and
 * writes go straight to the external COM object, so nothing is kept on the managed side.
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

    [Guid("C0002087-0000-4AE2-B6DF-B9C873E9B78E")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPngExtendedParams
    {
        /// <summary>
        /// The value travels as a plain 32-bit integer with no conversion by the marshaler.
        /// </summary>
        [DispId(1)]
        int TransparentColor { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] set; }
    }
}
