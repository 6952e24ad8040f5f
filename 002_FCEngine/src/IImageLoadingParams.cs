/*
 * Declares the native options applied while an image is loaded: orientation, color, cleanup, skew,
 * resolution override, enhancement profiles and content reuse. Callers set these flags and values
 * as properties, or copy them all at once from another instance with CopyFrom. The two profiles
 * are passed in through methods rather than properties. Since the vtable layout follows the
 * declaration order, members must keep their current order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
   /// <summary>
   /// As in the other option interfaces, the Guid is the IID used to obtain this interface, and
   /// TypeLibType marks it as dual and dispatchable.
   /// </summary>
   [Guid("C0002012-0000-4AE2-B6DF-B9C873E9B78E"), ComImport, TypeLibType(4288)]
   public interface IImageLoadingParams
   {
      /// <summary>
      /// ImageRotation is passed as the underlying integer of RotationTypeEnum. The managed side
      /// does not check it.
      /// </summary>
      [DispId(1)]
      RotationTypeEnum ImageRotation { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(2)]
      bool MirrorImage { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(3)]
      bool InvertImage { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(4)]
      bool DiscardImageColor { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(5)]
      bool RemoveGarbage { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(6)]
      bool AutocorrectResolution { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(7)]
      bool CorrectSkewByBlackSquares { [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(8)]
      bool CorrectSkewByBlackSeparators { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(9)]
      bool CorrectSkewByText { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(10)]
      bool OverwriteResolution { [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      /// <summary>
      /// The X and Y values are separate 32-bit integers and are set independently. Nothing on the
      /// managed side ties them to OverwriteResolution or checks their range.
      /// </summary>
      [DispId(11)]
      int XResolutionToOverwrite { [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(12)]
      int YResolutionToOverwrite { [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      /// <summary>
      /// DispIds jump here from 12 to 17, and later from 18 to 21. Late binding uses the DispId,
      /// while early binding uses declaration order. A new member therefore needs a DispId that is
      /// still free and a place after the last member.
      /// </summary>
      [DispId(17)]
      bool TreatImageAsPhoto { [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      /// <summary>
      /// CopyFrom sits between the properties with DispIds 17 and 21. Its vtable slot comes from
      /// this position, so moving it next to the other methods would shift every later slot and
      /// misroute those calls.
      /// </summary>
      [DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))]
      void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] IImageLoadingParams From);

      [DispId(21)]
      bool RemoveColorMarks { [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(22)]
      bool UseAutocrop { [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(23)]
      bool ReduceISONoise { [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(24)]
      bool WhitenBackground { [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(25)]
      bool UseImageEnhancementProfile { [DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      [DispId(26)]
      bool UseSpecialProfileForPhoto { [DispId(26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      /// <summary>
      /// The profile is passed in as an interface pointer through a method, and this interface has
      /// no matching getter. A profile that has been set cannot be read back through
      /// IImageLoadingParams.
      /// </summary>
      [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))]
      void SetImageEnhancementProfile([In, MarshalAs(UnmanagedType.Interface)] IImageEnhancementProfile Profile);

      /// <summary>
      /// SetSpecialProfileForPhoto follows the same pattern as SetImageEnhancementProfile, but
      /// stores the photo-specific profile on the native object.
      /// </summary>
      [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))]
      void SetSpecialProfileForPhoto([In, MarshalAs(UnmanagedType.Interface)] IImageEnhancementProfile Profile);

      /// <summary>
      /// The enum value passes as its underlying integer and is not checked on the managed side.
      /// </summary>
      [DispId(29)]
      SourceContentReuseModeEnum SourceContentReuseMode { [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] get; [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [param: In] set; }

      /// <summary>
      /// This property is get-only. Callers receive an interface to the converter settings object
      /// and change it through that interface; they cannot replace the object here.
      /// </summary>
      [DispId(30)]
      IOfficeConverterSettings OfficeConverterSettings { [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = (MethodCodeType.Native | MethodCodeType.Runtime))] [return: MarshalAs(UnmanagedType.Interface)] get; }
   }
}
