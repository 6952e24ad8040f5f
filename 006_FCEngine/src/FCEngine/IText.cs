/*
 * Declares read-only engine text whose PlainText getter returns the contents as a managed string
 * marshaled from a BSTR.
 */
namespace FCEngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("C000201A-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeIdentifier]
    public interface IText
    {
        [DispId(2)]
        string PlainText
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
