/*
 * Declares an enumerable collection of IRegion objects. Add appends one region, and a filled
 * collection is what IPage.SetFieldRegion takes.
 */
namespace FCEngine
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeIdentifier]
    [Guid("C00020B2-0000-4AE2-B6DF-B9C873E9B78E")]
    [DefaultMember("Element")]
    public interface IRegionsCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] IRegion Value);
    }
}
