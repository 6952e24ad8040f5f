using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;

namespace FCEngine
{
	[ComImport, Guid("C000200E-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFields : IEnumerable
	{
		/// <summary>
		/// new hides IEnumerable.GetEnumerator so that the interop member is the one called.
		/// </summary>
		[DispId(1)][return: MarshalAs(UnmanagedType.Interface)]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// The indexer compiles to get_Element.
		/// </summary>
		[IndexerName("Element")]
		IField this[[In] int Index] { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(2)]
		int Count { [DispId(2)] get; }
	}
}
