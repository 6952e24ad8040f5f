using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;

namespace FCEngine
{
	[ComImport, Guid("C00020CB-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual), DefaultMember("Element")]
	public interface IDataSets : IEnumerable
	{
		[DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// The data set is looked up by section name and data set name, and both must match.
		/// </summary>
		[DispId(7)][return: MarshalAs(UnmanagedType.Interface)]
		IDataSet Find([In, MarshalAs(UnmanagedType.BStr)] string SectionName, [In, MarshalAs(UnmanagedType.BStr)] string DataSetName);
	}
}
