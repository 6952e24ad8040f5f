/*
 * Receives the seven batch callbacks as an IBatchEvents implementation and passes each one to its
 * own delegate field, doing nothing when that field is null; ref arguments are handed through, so
 * a handler's changes reach the COM caller.
 */
using System.Runtime.InteropServices;


namespace FCEngine
{
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented interface to COM, and FHidden hides the
	/// class in the type library.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IBatchEvents_SinkHelper : IBatchEvents
	{
		public IBatchEvents_OnBatchProgressEventHandler m_OnBatchProgressDelegate;
		
		public IBatchEvents_OnPageProgressEventHandler m_OnPageProgressDelegate;
		
		public IBatchEvents_OnPageRectProcessedEventHandler m_OnPageRectProcessedDelegate;
		
		public IBatchEvents_OnRecognizerTipEventHandler m_OnRecognizerTipDelegate;
		
		public IBatchEvents_OnProcessMessagesEventHandler m_OnProcessMessagesDelegate;
		
		public IBatchEvents_OnErrorEventHandler m_OnErrorDelegate;
		
		public IBatchEvents_OnWarningEventHandler m_OnWarningDelegate;
		
		/// <summary>
		/// Holds a connection-point cookie; it stays zero until the code that creates the helper
		/// assigns it.
		/// </summary>
		public int m_dwCookie;
		
		public void OnBatchProgress(IBatch A_1, int A_2, int A_3)
		{
			if ((this.m_OnBatchProgressDelegate != null))
			{
				this.m_OnBatchProgressDelegate(A_1, A_2, A_3);
			}
			
		}
		
		public void OnPageProgress(IPage A_1, int A_2)
		{
			if ((this.m_OnPageProgressDelegate != null))
			{
				this.m_OnPageProgressDelegate(A_1, A_2);
			}
			
		}
		
		public void OnPageRectProcessed(IPage A_1, int A_2, int A_3, int A_4, 
				int A_5, int A_6)
		{
			if ((this.m_OnPageRectProcessedDelegate != null))
			{
				this.m_OnPageRectProcessedDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
			}
			
		}
		
		public void OnRecognizerTip(IPage A_1, string A_2)
		{
			if ((this.m_OnRecognizerTipDelegate != null))
			{
				this.m_OnRecognizerTipDelegate(A_1, A_2);
			}
			
		}
		
		/// <summary>
		/// Whatever the handler writes to A_1 is returned to the caller through the ref parameter.
		/// </summary>
		public void OnProcessMessages(ref bool A_1)
		{
			if ((this.m_OnProcessMessagesDelegate != null))
			{
				this.m_OnProcessMessagesDelegate(ref A_1);
			}
			
		}
		
		/// <summary>
		/// A handler may change A_3, and the new value flows back to the caller.
		/// </summary>
		public void OnError(IPage A_1, string A_2, ref bool A_3)
		{
			if ((this.m_OnErrorDelegate != null))
			{
				this.m_OnErrorDelegate(A_1, A_2, ref A_3);
			}
			
		}
		
		/// <summary>
		/// A_5 is passed by ref, so the handler's value is returned to the event source.
		/// </summary>
		public void OnWarning(IPage A_1, string A_2, string A_3, int A_4, 
				ref int A_5)
		{
			if ((this.m_OnWarningDelegate != null))
			{
				this.m_OnWarningDelegate(A_1, A_2, A_3, A_4, ref A_5);
			}
			
		}
		
		/// <summary>
		/// The constructor is internal, so only this assembly creates helpers; every delegate
		/// starts null, so each callback does nothing until a field is set.
		/// </summary>
		internal IBatchEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnBatchProgressDelegate = null;
			this.m_OnPageProgressDelegate = null;
			this.m_OnPageRectProcessedDelegate = null;
			this.m_OnRecognizerTipDelegate = null;
			this.m_OnProcessMessagesDelegate = null;
			this.m_OnErrorDelegate = null;
			this.m_OnWarningDelegate = null;
		}
	}
}
