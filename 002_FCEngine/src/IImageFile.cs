/*
 * Exposes an opened multi-page image file through COM: a page count, page access by index, and an
 * explicit Close. These run only as calls into the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
   [Guid("C000206E-0000-4AE2-B6DF-B9C873E9B78E"), ComImport, TypeLibType(4288)]
   public interface IImageFile
   {
      [DispId(1)]
      int PagesCount { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }

      [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [return: MarshalAs(UnmanagedType.Interface)]
      IImage OpenImagePage([In] int PageIndex);

      [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      void Close();
   }
}
