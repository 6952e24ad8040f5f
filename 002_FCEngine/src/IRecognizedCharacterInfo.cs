/*
 * Describes one recognized character as read-only COM properties: its text, confidence figures,
 * sub- and superscript flags, language, edge coordinates, outline region and variant numbers.
 * Because every member is a getter, managed code can only inspect what the native engine filled
 * in. An instance of this interface is what IRecognizedWordInfo.GetRecognizedCharacter receives as
 * its Result argument. Members are bound by vtable position, so their declaration order must stay
 * as it is.
 */
namespace FCEngine
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Expando;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("C0002076-0000-4ae2-B6DF-B9C873E9B78E")]
    [ComImport()]
    public interface IRecognizedCharacterInfo
    {
        /// <summary>
        /// Character is marshalled as a BSTR, so it arrives as a managed string rather than a
        /// single char and may hold more than one UTF-16 unit.
        /// </summary>
        [DispId(1)]
        string Character
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// The two confidence-style ints are passed through as the native object returns them. No
        /// range is checked on the managed side.
        /// </summary>
        [DispId(2)]
        int CharConfidence
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(3)]
        int SerifProbability
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(4)]
        bool IsSubscript
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(5)]
        bool IsSuperscript
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(7)]
        LanguageIdEnum LanguageId
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Left, Top, Right and Bottom are separate native calls, so reading one full box costs
        /// four round trips into the COM object.
        /// </summary>
        [DispId(8)]
        int Left
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(9)]
        int Top
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(10)]
        int Right
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(11)]
        int Bottom
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Region returns an IRegion, whose Count and indexed edge getters list the rectangles that
        /// make up the character's area.
        /// </summary>
        [DispId(12)]
        IRegion Region
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// RecognitionVariantIndex and RecognitionVariantsCount are plain ints read from the native
        /// object, with no bounds check here.
        /// </summary>
        [DispId(13)]
        int RecognitionVariantIndex
        {
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(14)]
        int RecognitionVariantsCount
        {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }
}
