/*
 * Declares the export options for writing images to files as a COM interface. The runtime
 * implements it over a native object. Managed code never constructs it; it gets an instance from
 * the native side and then reads and writes its properties. Each property access becomes a call on
 * the COM object, through its vtable or through IDispatch by DispId. No state is kept on the
 * managed side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
   /// <summary>
   /// The Guid must equal the native interface's IID, because the runtime asks the COM object for
   /// that interface by this value. TypeLibType(4288) sets the TypeLibTypeFlags FDual,
   /// FNonExtensible and FDispatchable, so each member can be called early-bound or late-bound.
   /// Members take vtable slots in the order they are declared here, so reordering them sends calls
   /// to the wrong native method.
   /// </summary>
   [Guid("C000202F-0000-4AE2-B6DF-B9C873E9B78E"), ComImport, TypeLibType(4288)]
   public interface IImageExportParams
   {
      /// <summary>
      /// Strings cross as BSTRs. The interop marshaler allocates the BSTR that the setter passes
      /// and frees or converts the one that the getter returns, so callers handle only managed
      /// strings.
      /// </summary>
      [DispId(1)]
      string Path { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

      [DispId(2)]
      string Prefix { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

      /// <summary>
      /// Enum-typed properties pass as their underlying integer value, and nothing on the managed
      /// side checks the value. An undefined enum value goes to the native object unchanged.
      /// </summary>
      [DispId(3)]
      ImageFileFormatEnum Format { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      [DispId(4)]
      ImageColorTypeEnum ColorType { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      [DispId(5)]
      ImageCompressionTypeEnum CompressionType { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      /// <summary>
      /// CompressionRatio and Resolution cross as plain 32-bit signed integers. Any range check,
      /// including for zero or negative values, can only happen on the native side.
      /// </summary>
      [DispId(6)]
      int CompressionRatio { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      [DispId(7)]
      int Resolution { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      [DispId(8)]
      ImageFileAssemblingRuleEnum FileAssemblingRule { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      /// <summary>
      /// In COM interop a bool marshals by default as VARIANT_BOOL, where true is -1 and false is
      /// 0. This applies to every bool property in this interface.
      /// </summary>
      [DispId(9)]
      bool OverwriteFiles { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      [DispId(10)]
      bool CreateSearchablePDF { [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      [DispId(11)]
      bool CreatePDFA { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      /// <summary>
      /// Like Path and Prefix, this property is marshaled as a BSTR in both directions.
      /// </summary>
      [DispId(12)]
      string PDFRecognitionLanguage { [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

      [DispId(13)]
      bool UseMRCCompression { [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      [DispId(14)]
      bool MRCPicturesInBackground { [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      [DispId(15)]
      bool EnableFastWebView { [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      [DispId(16)]
      bool WriteTaggedPdf { [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

      /// <summary>
      /// PdfAMode holds the highest DispId and the last vtable slot. Any new member has to be added
      /// after it, with a DispId that is not yet used, so the existing slots and the late-bound IDs
      /// stay where they are.
      /// </summary>
      [DispId(17)]
      PdfAModeEnum PdfAMode { [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }
   }
}
