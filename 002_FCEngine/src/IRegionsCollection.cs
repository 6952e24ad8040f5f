/*
 * Holds a list of IRegion objects in the native engine and exposes it to managed code in two ways:
 * as an IEnumerable for foreach, and as an indexed collection with Count. Regions are added with
 * Add, read by index through the indexer or Item, and removed with DeleteAt or DeleteAll.
 * Declaration order fixes the vtable slots.
 */
namespace FCEngine
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Expando;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("C00020B2-0000-4ae2-B6DF-B9C873E9B78E")]
    [ComImport()]
    public interface IRegionsCollection : IEnumerable
    {
        /// <summary>
        /// GetEnumerator is redeclared with new so that it occupies this interface's own slot with
        /// DispId 1. A foreach over the collection goes through it and gets back a marshalled
        /// enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// The indexer uses DispId 0, the default member, so late-bound callers can index the
        /// collection directly. Item is a separate method that takes the same Index argument.
        /// </summary>
        [IndexerName("Element")]
        [DispId(0)]
        IRegion this[
                     [In()] 
                     int Index]
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
 
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void Add(
                 [In()] 
                 [MarshalAs(UnmanagedType.Interface)] 
                 IRegion Value);
        
        [DispId(3)]
        int Count
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        IRegion Item(
                             [In()] 
                             int Index);
        
        /// <summary>
        /// DeleteAt removes by index. Any shift in the indexes of later entries is decided by the
        /// native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        void DeleteAt(
                      [In()] 
                      int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void DeleteAll();
    }
}
