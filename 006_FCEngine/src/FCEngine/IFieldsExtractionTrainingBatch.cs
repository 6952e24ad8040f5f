using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;

namespace FCEngine
{
	[ComImport, Guid("C00020B3-0000-4ae2-b6df-b9c873e9b78e"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldsExtractionTrainingBatch
	{
		/// <summary>
		/// The getters have no dispid of their own; they take the id from the property.
		/// </summary>
		[DispId(1)]
		IBatch Batch { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(2)]
		IFieldsExtractionTrainer FieldsExtractionTrainer { [return: MarshalAs(UnmanagedType.Interface)] get; }

		bool IsNlpTrainingBatch { get; [param: In] set; }
	}
}
