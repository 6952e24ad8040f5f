/*
 * Represents an area as a list of rectangles held by the native engine. Rectangles are appended
 * with AddRect. They are read back by index: the Left edge through the indexer, the other edges
 * through get_Top, get_Right and get_Bottom, with Count giving the number of entries. The same
 * object also copies another region, compares, tests containment and intersection, and saves or
 * loads its contents to a file or a memory block. Every member is bound by vtable position, so
 * declaration order must not change.
 */
namespace FCEngine
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Expando;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("C0002023-0000-4ae2-B6DF-B9C873E9B78E")]
    [ComImport()]
    public interface IRegion
    {
        /// <summary>
        /// AddRect takes one rectangle as four edges. No ordering of the edges is checked on the
        /// managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void AddRect(
                     [In()] 
                     int Left, 
                     [In()] 
                     int Top, 
                     [In()] 
                     int Right, 
                     [In()] 
                     int Bottom);
        
        /// <summary>
        /// MakeEmpty takes no arguments and returns nothing. Any later AddRect works on whatever
        /// state the native object keeps after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void MakeEmpty();
        
        [DispId(3)]
        int Count
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// IndexerName makes this indexer the Left property with an index argument for COM, while
        /// C# callers write region[i] for entry i's left edge. Whether an out-of-range index fails
        /// is up to the native object.
        /// </summary>
        [IndexerName("Left")]
        [DispId(4)]
        int this[
                 [In()] 
                 int Index]
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// get_Top, get_Right and get_Bottom are declared as SpecialName methods because C# allows
        /// only one indexer name per type. They stand in for indexed Top, Right and Bottom
        /// properties. Entry i is read as region[i], get_Top(i), get_Right(i) and get_Bottom(i).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(5)]
        int get_Top(
                        [In()] 
                        int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(6)]
        int get_Right(
                          [In()] 
                          int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(7)]
        int get_Bottom(
                           [In()] 
                           int Index);

        /// <summary>
        /// CopyFrom changes this region from another one, which is passed [In] as an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        void CopyFrom(
                      [In()] 
                      [MarshalAs(UnmanagedType.Interface)] 
                      IRegion From);
        
        /// <summary>
        /// SaveToFile and LoadFromFile pass the path as a BSTR. A failing HRESULT from the native
        /// call surfaces as an exception in managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        void SaveToFile(
                        [In()] 
                        [MarshalAs(UnmanagedType.BStr)] 
                        string Path);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        void LoadFromFile(
                          [In()] 
                          [MarshalAs(UnmanagedType.BStr)] 
                          string Path);
        
        /// <summary>
        /// SaveToMemory returns the saved contents as an IHandle. LoadFromMemory instead takes a
        /// raw HGLOBAL value as a long, which is wide enough for a handle on either pointer size.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        IHandle SaveToMemory();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        void LoadFromMemory(
                            [In()] 
                            long HGlobal);
        
        /// <summary>
        /// IsEqual, IsRegionInRegion and HasIntersectionWithRegion compare this region with another
        /// IRegion. The rect and point variants take raw coordinates, so testing a single box needs
        /// no extra region object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        bool IsEqual(
                     [In()] 
                     [MarshalAs(UnmanagedType.Interface)] 
                     IRegion Region);
        
        [DispId(14)]
        bool IsEmpty
        {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        bool IsRegionInRegion(
                              [In()] 
                              [MarshalAs(UnmanagedType.Interface)] 
                              IRegion Region);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        bool IsRectInRegion(
                            [In()] 
                            int Left, 
                            [In()] 
                            int Top, 
                            [In()] 
                            int Right, 
                            [In()] 
                            int Bottom);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(17)]
        bool IsPointInRegion(
                             [In()] 
                             int X, 
                             [In()] 
                             int Y);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(18)]
        bool HasIntersectionWithRegion(
                                       [In()] 
                                       [MarshalAs(UnmanagedType.Interface)] 
                                       IRegion Region);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        bool HasIntersectionWithRect(
                                     [In()] 
                                     int Left, 
                                     [In()] 
                                     int Top, 
                                     [In()] 
                                     int Right, 
                                     [In()] 
                                     int Bottom);
        
        /// <summary>
        /// BoundingRectangle returns an IRectangle wrapper, whose edges have setters. Whether
        /// editing them affects this region depends on the native object.
        /// </summary>
        [DispId(20)]
        IRectangle BoundingRectangle
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }
}
