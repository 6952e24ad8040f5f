/*
 * Bundles the two option sets used for importing images, grouping and loading. Each is exposed as
 * a property that holds another COM interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
   [Guid("C0002045-0000-4AE2-B6DF-B9C873E9B78E"), ComImport, TypeLibType(4288)]
   public interface IImageImportParams
   {
      /// <summary>
      /// Both the getter and the setter marshal an interface pointer. The getter gives back a
      /// runtime callable wrapper over the native object, and the setter hands a native object over
      /// to this one.
      /// </summary>
      [DispId(1)]
      IImageGroupingParams ImageGroupingParams { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

      [DispId(2)]
      IImageLoadingParams ImageLoadingParams { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
   }
}
