using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;

namespace FCEngine
{
	// 필드
	[ComImport, Guid("C000200D-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IField
	{
		/// <summary>
		/// The DispIds are the type library's and are how dispatch callers find members; keep each
		/// one as it is.
		/// </summary>
		[DispId(1)]
		string Name { [DispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(2)]
		string FullName { [DispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(3)]
		FieldTypeEnum Type { [DispId(3)] get; }

		[DispId(4)]
		IFieldValue Value { [DispId(4)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(5)]
		IFields Children { [DispId(5)][return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Instances takes 7 and FieldRegions takes 15; these ids do not run in sequence.
		/// </summary>
		[DispId(7)]
		IFieldInstances Instances { [DispId(7)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(15)]
		IFieldRegions FieldRegions { [DispId(15)][return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
