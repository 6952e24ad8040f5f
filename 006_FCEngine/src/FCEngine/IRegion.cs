/*
 * Declares an engine region built from rectangles: AddRect appends one rectangle, and
 * BoundingRectangle returns an IRectangle.
 */
namespace FCEngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("C0002023-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeIdentifier]
    public interface IRegion
    {
        /// <summary>
        /// Arguments follow IRectangle's Left, Top, Right, Bottom order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void AddRect([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);

        [DispId(20)]
        IRectangle BoundingRectangle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(20)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
