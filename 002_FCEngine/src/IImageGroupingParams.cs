/*
 * Holds the rules for grouping imported pages as a native COM object. The rule kind, delimiter
 * handling, a page count and barcode settings are read and written as properties. CopyFrom takes
 * all of these from another instance in one native call. Nothing is cached on the managed side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
   [Guid("C0002013-0000-4AE2-B6DF-B9C873E9B78E"), ComImport, TypeLibType(4288)]
   public interface IImageGroupingParams
   {
      /// <summary>
      /// Every member here uses MethodCodeType Native|Runtime together with InternalCall. The
      /// runtime supplies the call stub, and the call is forwarded to the COM object.
      /// </summary>
      [DispId(1)]
      PagesGroupingEnum GroupingRule { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(2)]
      bool DeleteDelimiters { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(3)]
      int PagesCount { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(4)]
      BarcodeTypeEnum BarcodeType { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      /// <summary>
      /// BarcodeValue travels as a BSTR in both directions, so callers deal only with managed
      /// strings.
      /// </summary>
      [DispId(5)]
      string BarcodeValue { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

      [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))]
      void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IImageGroupingParams From);
   }
}
