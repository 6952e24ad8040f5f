/*
 * Connects .NET code to COM event sources. The dispatch interfaces declare the event methods a
 * source calls by DispId, and the delegates give matching .NET signatures. The event provider
 * turns .NET event subscription into COM connection-point advisories: an add finds the connection
 * point on first use, wraps the handler in a new sink helper, advises it and keeps it in one list
 * shared by all four events. A remove unadvises one matching helper and drops the connection point
 * once the list empties, and Dispose unadvises whatever remains, all under a lock on the provider
 * instance.
 */
namespace FCEngine
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Reflection;
	using System.Threading;

	/// <summary>
	/// InterfaceType(2) makes this a dispatch-only interface, so callers reach these methods
	/// through the DispId on each one, and changing a DispId changes which method a call lands on.
	/// InternalCall with Runtime means the runtime's COM interop supplies the bodies.
	/// </summary>
	[ComImport, Guid("C000204A-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(4096), InterfaceType(2)]
	public interface DIBatchEvents
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnBatchProgress([In, MarshalAs(UnmanagedType.Interface)] IBatch Batch, [In] int ProcessedItemsCount, [In] int RemainingItemsCount);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnPageProgress([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In] int Percentage);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnPageRectProcessed([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In] int RecognitionPassNumber, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnRecognizerTip([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string RecognizerTip);
		/// <summary>
		/// The ref parameter carries the handler's assignment back to the caller when it returns.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnProcessMessages(ref bool ShouldTerminate);
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnError([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage, ref bool ShouldTerminate);
		/// <summary>
		/// Whatever the handler stores in MessageBoxResult is passed back to the caller.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnWarning([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string Text, [In, MarshalAs(UnmanagedType.BStr)] string Title, int Type, ref int MessageBoxResult);
	}

	[ComImport, Guid("C00020C5-0000-4AE2-B6DF-B9C873E9B78E"), InterfaceType(2), TypeLibType(4096)]
	public interface DIProcessingEvents
	{
		/// <summary>
		/// [In, Out] ref makes ShouldTerminate two-way: the caller's value comes in and the
		/// handler's assignment goes back.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnProgress([In] int ProcessedPercent, [In, Out] ref bool ShouldTerminate);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnError([In, MarshalAs(UnmanagedType.BStr)] string Message);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnWarning([In, MarshalAs(UnmanagedType.BStr)] string Message);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnMessage([In, MarshalAs(UnmanagedType.BStr)] string Message);
	}

	[ComImport, InterfaceType(2), Guid("C0002062-0000-4AE2-B6DF-B9C873E9B78E"), TypeLibType(4096)]
	public interface DIScanManagerEvents
	{
		/// <summary>
		/// PreserveSig keeps these signatures as declared, with no HRESULT-to-exception
		/// translation.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void NewImage([In, MarshalAs(UnmanagedType.BStr)] string ScannedImage, [In, Out] ref bool CancelScanning);
		[DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void ScanStopped();
	}

	/// <summary>
	/// These delegates mirror DIBatchEvents and DIProcessingEvents methods parameter for parameter,
	/// marshalling attributes included, while ComVisible(false) keeps them hidden from COM.
	/// </summary>
	[ComVisible(false)]
	public delegate void DIBatchEvents_OnBatchProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] IBatch Batch, [In] int ProcessedItemsCount, [In] int RemainingItemsCount);
	[ComVisible(false)]
	public delegate void DIBatchEvents_OnErrorEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string ErrorMessage, ref bool ShouldTerminate);
	[ComVisible(false)]
	public delegate void DIBatchEvents_OnPageProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In] int Percentage);
	[ComVisible(false)]
	public delegate void DIBatchEvents_OnPageRectProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In] int RecognitionPassNumber, [In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
	[ComVisible(false)]
	public delegate void DIBatchEvents_OnProcessMessagesEventHandler(ref bool ShouldTerminate);
	[ComVisible(false)]
	public delegate void DIBatchEvents_OnRecognizerTipEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPage Page, [In, MarshalAs(UnmanagedType.BStr)] string RecognizerTip);
	[ComVisible(false)]
	public delegate void DIProcessingEvents_OnProgressEventHandler([In] int ProcessedPercent, [In, Out] ref bool ShouldTerminate);

	/// <summary>
	/// Subscribing the same handler twice creates two helpers and two advisories, and it takes two
	/// removes to drop both.
	/// </summary>
	internal sealed class IProcessingEvents_EventProvider : IProcessingEvents_Event, IDisposable
	{
		/// <summary>
		/// Runs only while m_ConnectionPoint is null: on the first add, or on the first add after
		/// the last remove or after Dispose. The Guid is passed to the container from the
		/// constructor to look up the connection point, and the list is created here, so it exists
		/// exactly while a connection point does.
		/// </summary>
		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			Guid guid = new Guid(new byte[] { 196, 32, 0, 192, 0, 0, 226, 74, 182, 223, 185, 200, 115, 233, 183, 142 });
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCP);
			m_ConnectionPoint = pCP;

			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public void add_OnProgress(IProcessingEvents_OnProgressEventHandler handler)
		{
			// lockTaken tells the finally block whether Monitor.Enter actually took the lock, so
			// Exit runs only when it did.
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IProcessingEvents_SinkHelper iProcessingEvents_SinkHelper = new IProcessingEvents_SinkHelper();
				int value = 0;
				// Advise returns the cookie that Unadvise later requires, so it is stored on the
				// helper. If Advise throws, the helper never reaches the list.
				m_ConnectionPoint.Advise(iProcessingEvents_SinkHelper, out value);
				iProcessingEvents_SinkHelper.m_dwCookie = value;
				iProcessingEvents_SinkHelper.m_OnProgressDelegate = handler;
				m_aEventSinkHelpers.Add(iProcessingEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes the first helper whose OnProgress delegate equals handler by delegate equality.
		/// When nothing matches, or no add has run yet, nothing changes.
		/// </summary>
		public void remove_OnProgress(IProcessingEvents_OnProgressEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IProcessingEvents_SinkHelper iProcessingEvents_SinkHelper = (IProcessingEvents_SinkHelper)m_aEventSinkHelpers[i];
						// The list also holds helpers added for the other three events, and the
						// null check skips those before Equals is called.
						if (iProcessingEvents_SinkHelper.m_OnProgressDelegate != null && iProcessingEvents_SinkHelper.m_OnProgressDelegate.Equals(handler))
						{
							// count was read before RemoveAt, so the loop must break immediately
							// afterwards to avoid indexing past the shortened list.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(iProcessingEvents_SinkHelper.m_dwCookie);
							// count is the size before removal, so count <= 1 means the list is
							// now empty. With one helper, the connection point is released and
							// both fields return to null, and the next add calls Init again. With
							// three helpers, two remain and the connection point is kept.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as add_OnProgress, with the handler stored in the helper's error delegate.
		/// </summary>
		public void add_OnError(IProcessingEvents_OnErrorEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IProcessingEvents_SinkHelper iProcessingEvents_SinkHelper = new IProcessingEvents_SinkHelper();
				int value = 0;
				m_ConnectionPoint.Advise(iProcessingEvents_SinkHelper, out value);
				iProcessingEvents_SinkHelper.m_dwCookie = value;
				iProcessingEvents_SinkHelper.m_OnErrorDelegate = handler;
				m_aEventSinkHelpers.Add(iProcessingEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as remove_OnProgress, matched on the error delegate.
		/// </summary>
		public void remove_OnError(IProcessingEvents_OnErrorEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IProcessingEvents_SinkHelper iProcessingEvents_SinkHelper = (IProcessingEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (iProcessingEvents_SinkHelper.m_OnErrorDelegate != null && iProcessingEvents_SinkHelper.m_OnErrorDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(iProcessingEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as add_OnProgress, with the handler stored in the helper's warning delegate.
		/// </summary>
		public void add_OnWarning(IProcessingEvents_OnWarningEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IProcessingEvents_SinkHelper iProcessingEvents_SinkHelper = new IProcessingEvents_SinkHelper();
				int value = 0;
				m_ConnectionPoint.Advise(iProcessingEvents_SinkHelper, out value);
				iProcessingEvents_SinkHelper.m_dwCookie = value;
				iProcessingEvents_SinkHelper.m_OnWarningDelegate = handler;
				m_aEventSinkHelpers.Add(iProcessingEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as remove_OnProgress, matched on the warning delegate.
		/// </summary>
		public void remove_OnWarning(IProcessingEvents_OnWarningEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IProcessingEvents_SinkHelper iProcessingEvents_SinkHelper = (IProcessingEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (iProcessingEvents_SinkHelper.m_OnWarningDelegate != null && iProcessingEvents_SinkHelper.m_OnWarningDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(iProcessingEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as add_OnProgress, with the handler stored in the helper's message delegate.
		/// </summary>
		public void add_OnMessage(IProcessingEvents_OnMessageEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IProcessingEvents_SinkHelper iProcessingEvents_SinkHelper = new IProcessingEvents_SinkHelper();
				int value = 0;
				m_ConnectionPoint.Advise(iProcessingEvents_SinkHelper, out value);
				iProcessingEvents_SinkHelper.m_dwCookie = value;
				iProcessingEvents_SinkHelper.m_OnMessageDelegate = handler;
				m_aEventSinkHelpers.Add(iProcessingEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same steps as remove_OnProgress, matched on the message delegate.
		/// </summary>
		public void remove_OnMessage(IProcessingEvents_OnMessageEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IProcessingEvents_SinkHelper iProcessingEvents_SinkHelper = (IProcessingEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (iProcessingEvents_SinkHelper.m_OnMessageDelegate != null && iProcessingEvents_SinkHelper.m_OnMessageDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(iProcessingEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if source does not implement
		/// IConnectionPointContainer, and no connection point is looked up until the first add.
		/// </summary>
		public IProcessingEvents_EventProvider(object source)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)source;
		}

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds sink helpers from every add method in subscription order; it is null whenever
		/// m_ConnectionPoint is null.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Found by Init and released with Marshal.ReleaseComObject when the last helper is removed
		/// or on Dispose.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		// The interface's events, each through its add_/remove_ method above.
		event IProcessingEvents_OnProgressEventHandler IProcessingEvents_Event.OnProgress { add { add_OnProgress(value); } remove { remove_OnProgress(value); } }
		event IProcessingEvents_OnErrorEventHandler IProcessingEvents_Event.OnError { add { add_OnError(value); } remove { remove_OnError(value); } }
		event IProcessingEvents_OnWarningEventHandler IProcessingEvents_Event.OnWarning { add { add_OnWarning(value); } remove { remove_OnWarning(value); } }
		event IProcessingEvents_OnMessageEventHandler IProcessingEvents_Event.OnMessage { add { add_OnMessage(value); } remove { remove_OnMessage(value); } }

		/// <summary>
		/// Unadvises each remaining helper by its cookie, whatever event it was added for, then
		/// releases the connection point. A second call finds m_ConnectionPoint null and skips this
		/// step.
		/// </summary>
		public void Dispose()
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint != null)
				{
					foreach (IProcessingEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					{
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
			typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}
