/*
 * Declares a COM interop view of one table column, whose field definition can be read and replaced
 * and whose left and right border positions are read-only. The borders can be changed only through
 * the owning table block's methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FCEngine
{
    [ComImport, Guid("C0002046-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface ITableColumn
    {
        /// <summary>
        /// The setter takes an interface pointer, so the COM object holds a reference to the
        /// assigned definition.
        /// </summary>
        [DispId(1)]
        IFieldDefinition FieldDefinition { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(1)][MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(2)]
        int LeftBorder { [DispId(2)][MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(3)]
        int RightBorder { [DispId(3)][MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
