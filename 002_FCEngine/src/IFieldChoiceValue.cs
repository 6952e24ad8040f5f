/*
 * Represents a choice field value as a COM interface: one collection holds the available choices,
 * and a second, replaceable one holds those selected.
 */
namespace FCEngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x10c0), Guid("C000201B-0000-4AE2-B6DF-B9C873E9B78E")]
    public interface IFieldChoiceValue
    {
        [DispId(1)]
        IFieldValuesCollection Choices { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Only the selected set has a setter; Choices is read-only, and both are returned as
        /// collection interfaces.
        /// </summary>
        [DispId(2)]
        IFieldValuesCollection SelectedChoices { [return: MarshalAs(UnmanagedType.Interface)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Interface), In] set; }
    }
}
