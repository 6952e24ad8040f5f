/*
 * A dual COM interface for the recognition settings of one block. It has a read-only Type, two
 * writable flags, and eight As... methods, each returning settings through a different interface.
 * The runtime forwards each call to the native object by vtable slot, which is fixed by the order
 * in which members are declared here, so reordering members sends calls to the wrong native
 * methods. The DispIds give the same members to late-bound callers.
 */
namespace FCEngine
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.Expando;
    using System.Runtime.CompilerServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("C000203A-0000-4ae2-B6DF-B9C873E9B78E")]
    [ComImport()]
    public interface IRecognitionParams
    {
        /// <summary>
        /// A property and its accessor share one DispId, so late-bound callers see Type as a single
        /// property.
        /// </summary>
        [DispId(1)]
        BlockTypeEnum Type
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// IsReference and IsIdentifier are the only members here that a caller can change. Their
        /// setters pass the value [In], so it only travels to the native object.
        /// </summary>
        [DispId(2)]
        bool IsReference
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(2)]
            [param: In()]
            set;
        }
        
        [DispId(3)]
        bool IsIdentifier
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(3)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// MarshalAs Interface turns the returned native pointer into a runtime-callable wrapper
        /// typed as the named interface. Which of these methods yields a usable object for a given
        /// block is decided on the native side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        ITextRecognitionParams AsTextParams();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStaticTextRecognitionParams AsStaticTextParams();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBarcodeRecognitionParams AsBarcodeParams();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICheckmarkRecognitionParams AsCheckmarkParams();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICheckmarkGroupRecognitionParams AsCheckmarkGroupParams();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPictureRecognitionParams AsPictureParams();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAnchorRecognitionParams AsAnchorParams();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISeparatorRecognitionParams AsSeparatorParams();
    }
}
