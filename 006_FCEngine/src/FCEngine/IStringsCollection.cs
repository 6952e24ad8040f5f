/*
 * Declares an enumerable engine collection of strings. Add sends one managed string to the engine
 * as a BSTR, and enumeration walks the stored values.
 */
namespace FCEngine
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("C0001000-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeIdentifier]
    [DefaultMember("Element")]
    public interface IStringsCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Add([In][MarshalAs(UnmanagedType.BStr)] string Value);
    }
}
