/*
 * Declares a mutable rectangle of four integer edges held by the engine. Each get and set crosses
 * COM, so reading several edges costs several interop calls.
 */
namespace FCEngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("C0001002-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeIdentifier]
    public interface IRectangle
    {
        /// <summary>
        /// The edges use DispIds 1 to 4 in Left, Top, Right, Bottom order, the same order in which
        /// IRegion.AddRect takes its arguments. On each setter, [param: In] marshals the value one
        /// way, into the engine.
        /// </summary>
        [DispId(1)]
        int Left
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In]
            set;
        }

        [DispId(2)]
        int Top
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In]
            set;
        }

        [DispId(3)]
        int Right
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In]
            set;
        }

        [DispId(4)]
        int Bottom
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In]
            set;
        }
    }
}
