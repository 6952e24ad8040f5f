/*
 * Reads back one recognized word from the native engine. Its text, model type, confidence, mean
 * stroke width and variant count come as read-only properties. A single method hands per-character
 * details to a caller-supplied IRecognizedCharacterInfo. Declaration order fixes the vtable slots
 * and must be kept.
 */
namespace FCEngine
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Expando;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("C0002075-0000-4ae2-B6DF-B9C873E9B78E")]
    [ComImport()]
    public interface IRecognizedWordInfo
    {
        [DispId(1)]
        string Text
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Result is an [In] interface argument, not out or ref, and the method returns void. The
        /// caller must therefore pass an existing IRecognizedCharacterInfo, and any result reaches
        /// the caller only through that object. Index and VariantIndex are forwarded as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void GetRecognizedCharacter(
                                    [In()] 
                                    int Index, 
                                    [In()] 
                                    int VariantIndex, 
                                    [In()] 
                                    [MarshalAs(UnmanagedType.Interface)] 
                                    IRecognizedCharacterInfo Result);
        
        [DispId(3)]
        WordModelTypeEnum ModelType
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(4)]
        int WordConfidence
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(5)]
        double MeanStrokeWidth
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(6)]
        int RecognitionVariantsCount
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }
}
