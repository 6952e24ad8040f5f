/*
 * Bridges COM connection-point events to .NET delegates. Each event provider casts its source to
 * IConnectionPointContainer and, on the first add_ call, looks up one connection point by a fixed
 * interface id. Every add_ then creates a new sink helper, advises it on that point, stores the
 * returned cookie and the one handler in it, and appends it to a list. remove_ methods find the
 * first sink holding an equal delegate and unadvise it by cookie; once the last sink is gone they
 * release the point, so a later add_ looks it up again. The sink helpers here are the objects the
 * source calls, and each forwards a call only to a delegate that is set; providers touch their
 * list and point only while locked on themselves.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace FCEngine
{
	internal sealed partial class IBatchEvents_EventProvider : IBatchEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and kept for the provider's whole life, so Init can look the
		/// connection point up again after it has been released.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// One sink helper per added handler, in add order, whatever event it serves. Init creates
		/// it together with m_ConnectionPoint, and remove_ and Dispose clear it together with that
		/// point.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null before the first add, and again after the last handler is removed or after Dispose;
		/// each add_ tests it to decide whether Init must run.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Init replaces m_aEventSinkHelpers with an empty list, so it is only called while
		/// m_ConnectionPoint is null, which is when the old list has also been dropped.
		/// </summary>
		private void Init()
		{
			IConnectionPoint ppCP = null;
			Guid riid = new Guid(new byte[] { 73, 32, 0, 192, 0, 0, 226, 74, 182, 223, 185, 200, 115, 233, 183, 142 });
			// riid goes by ref as the COM signature requires; a failing HRESULT surfaces as an
			// exception, which leaves m_ConnectionPoint null and the list untouched.
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			m_ConnectionPoint = ppCP;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call makes its own COM connection with a new sink, so adding the same handler twice
		/// gives two sinks and two calls per event.
		/// </summary>
		public void add_OnBatchProgress(IBatchEvents_OnBatchProgressEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				// The lock on this is held across Init and Advise; lockTaken lets the finally exit
				// only if Enter really acquired it.
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IBatchEvents_SinkHelper iBatchEvents_SinkHelper = new IBatchEvents_SinkHelper();
				int pdwCookie = 0;
				// Advise runs before the cookie and handler are stored; if it throws, the new sink
				// is never added to the list.
				m_ConnectionPoint.Advise(iBatchEvents_SinkHelper, out pdwCookie);
				// The cookie is the only key Unadvise accepts, so it must stay with the sink for
				// remove_ and Dispose.
				iBatchEvents_SinkHelper.m_dwCookie = pdwCookie;
				iBatchEvents_SinkHelper.m_OnBatchProgressDelegate = handler;
				m_aEventSinkHelpers.Add(iBatchEvents_SinkHelper);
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
		/// Detaches the first sink whose OnBatchProgress delegate equals handler; every other remove
		/// method follows the same steps.
		/// </summary>
		public void remove_OnBatchProgress(IBatchEvents_OnBatchProgressEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					// count is the size before any removal; it bounds the search and, after
					// RemoveAt, shows whether the removed sink was the last one.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					// The list can exist but be empty, for example when Init ran and the first
					// Advise then threw; nothing is removed then.
					if (0 >= count)
					{
						return;
					}
					while (true)
					{
						IBatchEvents_SinkHelper iBatchEvents_SinkHelper = (IBatchEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Only this event's field is compared, so sinks made for other events,
						// where it is null, are skipped. Delegate.Equals matches target and
						// method, so a null handler or one never added matches nothing.
						if (iBatchEvents_SinkHelper.m_OnBatchProgressDelegate != null && iBatchEvents_SinkHelper.m_OnBatchProgressDelegate.Equals(handler))
						{
							// The sink leaves the list before Unadvise is called, so the list no
							// longer holds it even if Unadvise throws.
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(iBatchEvents_SinkHelper.m_dwCookie);
							// count covers sinks of every event here, so the point is released
							// only when no handler of any event remains. Example: one handler,
							// count = 1, match at index 0; after RemoveAt the point is released,
							// both fields become null, and the next add_ runs Init again.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Only the first match is removed; if a handler was added twice, a
							// second remove_ detaches its other sink.
							break;
						}
						index++;
						// Reaching the end with no match returns with nothing changed.
						if (index >= count)
						{
							return;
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
		/// Same steps as add_OnBatchProgress; only the page-progress field of the new sink is set.
		/// </summary>
		public void add_OnPageProgress(IBatchEvents_OnPageProgressEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IBatchEvents_SinkHelper iBatchEvents_SinkHelper = new IBatchEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(iBatchEvents_SinkHelper, out pdwCookie);
				iBatchEvents_SinkHelper.m_dwCookie = pdwCookie;
				iBatchEvents_SinkHelper.m_OnPageProgressDelegate = handler;
				m_aEventSinkHelpers.Add(iBatchEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_OnPageProgress(IBatchEvents_OnPageProgressEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					while (true)
					{
						IBatchEvents_SinkHelper iBatchEvents_SinkHelper = (IBatchEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Matches on the page-progress field only, so a handler added for a
						// different event is not removed here even if it is the same delegate.
						if (iBatchEvents_SinkHelper.m_OnPageProgressDelegate != null && iBatchEvents_SinkHelper.m_OnPageProgressDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(iBatchEvents_SinkHelper.m_dwCookie);
							// Released only when this removal emptied the list of sinks for all
							// events.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
						if (index >= count)
						{
							return;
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
		/// Same steps as the other add_ methods, filling the rect-processed field.
		/// </summary>
		public void add_OnPageRectProcessed(IBatchEvents_OnPageRectProcessedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IBatchEvents_SinkHelper iBatchEvents_SinkHelper = new IBatchEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(iBatchEvents_SinkHelper, out pdwCookie);
				iBatchEvents_SinkHelper.m_dwCookie = pdwCookie;
				iBatchEvents_SinkHelper.m_OnPageRectProcessedDelegate = handler;
				m_aEventSinkHelpers.Add(iBatchEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_OnPageRectProcessed(IBatchEvents_OnPageRectProcessedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					while (true)
					{
						IBatchEvents_SinkHelper iBatchEvents_SinkHelper = (IBatchEvents_SinkHelper)m_aEventSinkHelpers[index];
						// A sink whose rect-processed field is null was made for another event and
						// is passed over.
						if (iBatchEvents_SinkHelper.m_OnPageRectProcessedDelegate != null && iBatchEvents_SinkHelper.m_OnPageRectProcessedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(iBatchEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
						if (index >= count)
						{
							return;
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
		/// Same steps as the other add_ methods, filling the recognizer-tip field.
		/// </summary>
		public void add_OnRecognizerTip(IBatchEvents_OnRecognizerTipEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IBatchEvents_SinkHelper iBatchEvents_SinkHelper = new IBatchEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(iBatchEvents_SinkHelper, out pdwCookie);
				iBatchEvents_SinkHelper.m_dwCookie = pdwCookie;
				iBatchEvents_SinkHelper.m_OnRecognizerTipDelegate = handler;
				m_aEventSinkHelpers.Add(iBatchEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_OnRecognizerTip(IBatchEvents_OnRecognizerTipEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					while (true)
					{
						IBatchEvents_SinkHelper iBatchEvents_SinkHelper = (IBatchEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Compares the recognizer-tip field only; the first equal delegate wins.
						if (iBatchEvents_SinkHelper.m_OnRecognizerTipDelegate != null && iBatchEvents_SinkHelper.m_OnRecognizerTipDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(iBatchEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
						if (index >= count)
						{
							return;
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
		/// Same steps as the other add_ methods, filling the process-messages field.
		/// </summary>
		public void add_OnProcessMessages(IBatchEvents_OnProcessMessagesEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IBatchEvents_SinkHelper iBatchEvents_SinkHelper = new IBatchEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(iBatchEvents_SinkHelper, out pdwCookie);
				iBatchEvents_SinkHelper.m_dwCookie = pdwCookie;
				iBatchEvents_SinkHelper.m_OnProcessMessagesDelegate = handler;
				m_aEventSinkHelpers.Add(iBatchEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_OnProcessMessages(IBatchEvents_OnProcessMessagesEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					while (true)
					{
						IBatchEvents_SinkHelper iBatchEvents_SinkHelper = (IBatchEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Compares the process-messages field only; the first equal delegate wins.
						if (iBatchEvents_SinkHelper.m_OnProcessMessagesDelegate != null && iBatchEvents_SinkHelper.m_OnProcessMessagesDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(iBatchEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
						if (index >= count)
						{
							return;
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
		/// Same steps as the other add_ methods, filling the error field.
		/// </summary>
		public void add_OnError(IBatchEvents_OnErrorEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IBatchEvents_SinkHelper iBatchEvents_SinkHelper = new IBatchEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(iBatchEvents_SinkHelper, out pdwCookie);
				iBatchEvents_SinkHelper.m_dwCookie = pdwCookie;
				iBatchEvents_SinkHelper.m_OnErrorDelegate = handler;
				m_aEventSinkHelpers.Add(iBatchEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_OnError(IBatchEvents_OnErrorEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					while (true)
					{
						IBatchEvents_SinkHelper iBatchEvents_SinkHelper = (IBatchEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Compares the error field only; the first equal delegate wins.
						if (iBatchEvents_SinkHelper.m_OnErrorDelegate != null && iBatchEvents_SinkHelper.m_OnErrorDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(iBatchEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
						if (index >= count)
						{
							return;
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
		/// Same steps as the other add_ methods, filling the warning field.
		/// </summary>
		public void add_OnWarning(IBatchEvents_OnWarningEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IBatchEvents_SinkHelper iBatchEvents_SinkHelper = new IBatchEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(iBatchEvents_SinkHelper, out pdwCookie);
				iBatchEvents_SinkHelper.m_dwCookie = pdwCookie;
				iBatchEvents_SinkHelper.m_OnWarningDelegate = handler;
				m_aEventSinkHelpers.Add(iBatchEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_OnWarning(IBatchEvents_OnWarningEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					while (true)
					{
						IBatchEvents_SinkHelper iBatchEvents_SinkHelper = (IBatchEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Compares the warning field only; the first equal delegate wins.
						if (iBatchEvents_SinkHelper.m_OnWarningDelegate != null && iBatchEvents_SinkHelper.m_OnWarningDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(iBatchEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
						if (index >= count)
						{
							return;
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
		/// Only the container is kept; no connection point is looked up until the first handler is
		/// added. source must implement IConnectionPointContainer or the cast throws.
		/// </summary>
		public IBatchEvents_EventProvider(object source)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)source;
		}

		/// <summary>
		/// Unadvises every remaining sink by its cookie and releases the point; if no handler was
		/// ever added, or all were removed, there is nothing to undo. The container is kept, so an
		/// add_ after Dispose runs Init again.
		/// </summary>
		public void Dispose()
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint != null)
				{
					// The list is walked under the lock, so no add_ or remove_ can change it
					// during the loop.
					foreach (IBatchEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
	/// marks the type hidden in the type library. The provider sets just one of the two delegates
	/// per instance, so the other stays null.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DIScanManagerEvents_SinkHelper : DIScanManagerEvents
	{
		public DIScanManagerEvents_NewImageEventHandler m_NewImageDelegate;

		public DIScanManagerEvents_ScanStoppedEventHandler m_ScanStoppedDelegate;

		/// <summary>
		/// Cookie returned by Advise; it is 0 until the provider stores it and is the value later
		/// passed to Unadvise.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// A_2 is passed by ref so a handler's change to it reaches the COM caller; with no
		/// delegate set, it goes back as received.
		/// </summary>
		public void NewImage(string A_1, ref bool A_2)
		{
			if (m_NewImageDelegate != null)
			{
				m_NewImageDelegate(A_1, ref A_2);
			}
		}

		/// <summary>
		/// On a sink made for NewImage this delegate is null, so the call is dropped.
		/// </summary>
		public void ScanStopped()
		{
			if (m_ScanStoppedDelegate != null)
			{
				m_ScanStoppedDelegate();
			}
		}

		/// <summary>
		/// Internal, so only this assembly creates sinks; the provider fills the cookie and one
		/// delegate after Advise.
		/// </summary>
		internal DIScanManagerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_NewImageDelegate = null;
			m_ScanStoppedDelegate = null;
		}
	}

	internal sealed partial class DIScanManagerEvents_EventProvider : DIScanManagerEvents_Event, IDisposable
	{
		/// <summary>
		/// Kept for the provider's life so Init can run again after a release.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// One sink per added handler for both events; Init creates it and it is cleared together
		/// with the connection point.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null before the first add and after the last removal or Dispose; add_ methods run Init
		/// when it is null.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Follows the batch provider's Init, looking up a different interface id.
		/// </summary>
		private void Init()
		{
			IConnectionPoint ppCP = null;
			Guid riid = new Guid(new byte[] { 98, 32, 0, 192, 0, 0, 226, 74, 182, 223, 185, 200, 115, 233, 183, 142 });
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			m_ConnectionPoint = ppCP;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call advises a separate sink carrying only the NewImage delegate.
		/// </summary>
		public void add_NewImage(DIScanManagerEvents_NewImageEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DIScanManagerEvents_SinkHelper dIScanManagerEvents_SinkHelper = new DIScanManagerEvents_SinkHelper();
				int pdwCookie = 0;
				// If an event arrives between Advise and the delegate assignment, NewImage finds a
				// null delegate and does nothing.
				m_ConnectionPoint.Advise(dIScanManagerEvents_SinkHelper, out pdwCookie);
				dIScanManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dIScanManagerEvents_SinkHelper.m_NewImageDelegate = handler;
				m_aEventSinkHelpers.Add(dIScanManagerEvents_SinkHelper);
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
		/// Same search as remove_OnBatchProgress, over the NewImage field.
		/// </summary>
		public void remove_NewImage(DIScanManagerEvents_NewImageEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					while (true)
					{
						DIScanManagerEvents_SinkHelper dIScanManagerEvents_SinkHelper = (DIScanManagerEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (dIScanManagerEvents_SinkHelper.m_NewImageDelegate != null && dIScanManagerEvents_SinkHelper.m_NewImageDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(dIScanManagerEvents_SinkHelper.m_dwCookie);
							// count includes ScanStopped sinks too, so the point is released only
							// when no handler of either event remains.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
						if (index >= count)
						{
							return;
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
		/// Each call advises a separate sink carrying only the ScanStopped delegate.
		/// </summary>
		public void add_ScanStopped(DIScanManagerEvents_ScanStoppedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DIScanManagerEvents_SinkHelper dIScanManagerEvents_SinkHelper = new DIScanManagerEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(dIScanManagerEvents_SinkHelper, out pdwCookie);
				dIScanManagerEvents_SinkHelper.m_dwCookie = pdwCookie;
				dIScanManagerEvents_SinkHelper.m_ScanStoppedDelegate = handler;
				m_aEventSinkHelpers.Add(dIScanManagerEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_ScanStopped(DIScanManagerEvents_ScanStoppedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					while (true)
					{
						DIScanManagerEvents_SinkHelper dIScanManagerEvents_SinkHelper = (DIScanManagerEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Sinks made for NewImage have a null field here and are skipped.
						if (dIScanManagerEvents_SinkHelper.m_ScanStoppedDelegate != null && dIScanManagerEvents_SinkHelper.m_ScanStoppedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(dIScanManagerEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
						if (index >= count)
						{
							return;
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
		/// Same rule as the batch provider: source must be a connection point container, and lookup
		/// waits for the first add.
		/// </summary>
		public DIScanManagerEvents_EventProvider(object source)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)source;
		}

		/// <summary>
		/// Unadvises all remaining sinks of both events and releases the point; a provider with no
		/// handlers has nothing to undo.
		/// </summary>
		public void Dispose()
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint != null)
				{
					foreach (DIScanManagerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Same COM attributes as the scan-manager sink; this sink carries a single delegate for its
	/// single event.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ICollectionEvents_SinkHelper : ICollectionEvents
	{
		public ICollectionEvents_OnCollectionChangedEventHandler m_OnCollectionChangedDelegate;

		/// <summary>
		/// Cookie from Advise, stored by the provider and later passed to Unadvise.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The four arguments are forwarded unchanged and in order; with no delegate set the call
		/// is dropped.
		/// </summary>
		public void OnCollectionChanged(bool A_1, IIntsCollection A_2, IIntsCollection A_3, IIntsCollection A_4)
		{
			if (m_OnCollectionChangedDelegate != null)
			{
				m_OnCollectionChangedDelegate(A_1, A_2, A_3, A_4);
			}
		}

		internal ICollectionEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnCollectionChangedDelegate = null;
		}
	}

	internal sealed partial class ICollectionEvents_EventProvider : ICollectionEvents_Event, IDisposable
	{
		/// <summary>
		/// Kept for the provider's life so Init can run again after a release.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// One sink per added handler; Init creates it and it is cleared together with the
		/// connection point.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null before the first add and after the last removal or Dispose.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Follows the batch provider's Init with its own interface id.
		/// </summary>
		private void Init()
		{
			IConnectionPoint ppCP = null;
			Guid riid = new Guid(new byte[] { 92, 32, 0, 192, 0, 0, 226, 74, 182, 223, 185, 200, 115, 233, 183, 142 });
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
			m_ConnectionPoint = ppCP;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call advises a new sink, so a handler added twice is called twice per change.
		/// </summary>
		public void add_OnCollectionChanged(ICollectionEvents_OnCollectionChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ICollectionEvents_SinkHelper iCollectionEvents_SinkHelper = new ICollectionEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(iCollectionEvents_SinkHelper, out pdwCookie);
				iCollectionEvents_SinkHelper.m_dwCookie = pdwCookie;
				iCollectionEvents_SinkHelper.m_OnCollectionChangedDelegate = handler;
				m_aEventSinkHelpers.Add(iCollectionEvents_SinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public void remove_OnCollectionChanged(ICollectionEvents_OnCollectionChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 >= count)
					{
						return;
					}
					while (true)
					{
						ICollectionEvents_SinkHelper iCollectionEvents_SinkHelper = (ICollectionEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Only the first sink with an equal delegate is detached.
						if (iCollectionEvents_SinkHelper.m_OnCollectionChangedDelegate != null && iCollectionEvents_SinkHelper.m_OnCollectionChangedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(iCollectionEvents_SinkHelper.m_dwCookie);
							// With this provider's single event, count <= 1 means the last handler
							// has just been removed.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index++;
						if (index >= count)
						{
							return;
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
		/// source must implement IConnectionPointContainer or the cast throws; no lookup happens
		/// until the first add.
		/// </summary>
		public ICollectionEvents_EventProvider(object source)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)source;
		}

		/// <summary>
		/// Unadvises every remaining sink and releases the point; with no handlers it leaves state
		/// as it is.
		/// </summary>
		public void Dispose()
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint != null)
				{
					foreach (ICollectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Holds four delegate fields, one per IProcessingEvents method, and each method forwards only
	/// to its own field. ClassInterfaceType.None and FHidden work as on the other sinks.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IProcessingEvents_SinkHelper : IProcessingEvents
	{
		public IProcessingEvents_OnProgressEventHandler m_OnProgressDelegate;

		public IProcessingEvents_OnErrorEventHandler m_OnErrorDelegate;

		public IProcessingEvents_OnWarningEventHandler m_OnWarningDelegate;

		public IProcessingEvents_OnMessageEventHandler m_OnMessageDelegate;

		/// <summary>
		/// Cookie from Advise, passed later to Unadvise.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// A_2 is passed by ref so a handler can change it and the COM caller sees the new value.
		/// </summary>
		public void OnProgress(int A_1, ref bool A_2)
		{
			if (m_OnProgressDelegate != null)
			{
				m_OnProgressDelegate(A_1, ref A_2);
			}
		}

		/// <summary>
		/// Dropped when no error delegate is set.
		/// </summary>
		public void OnError(string A_1)
		{
			if (m_OnErrorDelegate != null)
			{
				m_OnErrorDelegate(A_1);
			}
		}

		public void OnWarning(string A_1)
		{
			if (m_OnWarningDelegate != null)
			{
				m_OnWarningDelegate(A_1);
			}
		}

		public void OnMessage(string A_1)
		{
			if (m_OnMessageDelegate != null)
			{
				m_OnMessageDelegate(A_1);
			}
		}

		/// <summary>
		/// Internal, so only this assembly creates it; all four delegates start null until one is
		/// assigned.
		/// </summary>
		internal IProcessingEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnProgressDelegate = null;
			m_OnErrorDelegate = null;
			m_OnWarningDelegate = null;
			m_OnMessageDelegate = null;
		}
	}
}
