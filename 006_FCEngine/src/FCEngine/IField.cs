using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using CustomMemberDispIdAttribute = System.Runtime.InteropServices.DispIdAttribute;

namespace FCEngine
{
	// 필드
	[ComImport, Guid("C000200D-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IField
	{
		[CustomMemberDispId(1)]
		string Name { [CustomMemberDispId(1)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[CustomMemberDispId(2)]
		string FullName { [CustomMemberDispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; }

		[CustomMemberDispId(3)]
		FieldTypeEnum Type { [CustomMemberDispId(3)] get; }

		[CustomMemberDispId(4)]
		IFieldValue Value { [CustomMemberDispId(4)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[CustomMemberDispId(5)]
		IFields Children { [CustomMemberDispId(5)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[CustomMemberDispId(7)]
		IFieldInstances Instances { [CustomMemberDispId(7)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[CustomMemberDispId(15)]
		IFieldRegions FieldRegions { [CustomMemberDispId(15)][return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
