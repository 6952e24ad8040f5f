/*
 * Describes a single enhancement profile through two read-only properties, a name and a predefined
 * flag, both fetched from the native object on each read.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace FCEngine
{
    [Guid("C00020AA-0000-4AE2-B6DF-B9C873E9B78E")]
    [TypeLibType(4288)]
    [ComImport]
    public interface IImageEnhancementProfile
    {
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(2)]
        bool IsPredefined
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
    }
}
