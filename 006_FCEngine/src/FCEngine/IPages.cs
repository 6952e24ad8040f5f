/*
 * Declares the engine's page collection, which callers walk with foreach or index by position to
 * reach IPage objects.
 */
namespace FCEngine
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("C0002010-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeIdentifier]
    public interface IPages : IEnumerable
    {
        /// <summary>
        /// The new modifier makes foreach on an IPages variable bind to this COM method rather than
        /// the inherited IEnumerable member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();

        [IndexerName("Element")]
        [DispId(0)]
        IPage this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
