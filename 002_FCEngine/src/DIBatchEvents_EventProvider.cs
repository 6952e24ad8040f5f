/*
 * Forwards COM connection-point events from a source object to .NET delegates for seven batch
 * events. The constructor only casts the source to IConnectionPointContainer, and Init looks up
 * the connection point lazily on the first add_ call. Each add_ call creates a new sink helper,
 * advises it on the point, and stores the helper with its cookie and its one handler in a shared
 * list. Each remove_ call unadvises the first helper holding that handler, and releases the point
 * once the list empties, so a later add_ calls Init again. Dispose unadvises every remaining
 * helper and releases the point. All of these lock the instance around the shared fields.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;



namespace FCEngine
{
	internal sealed partial class DIBatchEvents_EventProvider : DIBatchEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor; Init asks it for the connection point each time the
		/// provider reconnects.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one helper per add_ call, each with one cookie and one handler; it is null before
		/// the first add_ and again after the last removal or Dispose.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected yet or already released; every add_ tests it to decide whether
		/// Init must run first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Replaces any existing helper list with a new empty one, so it is only called while
		/// m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint aPoint = null;
			// The byte array is the interface id of the event interface whose connection point is
			// requested.
			Guid tmp = new Guid(new byte[] { 74, 32, 0, 192, 0, 0, 226, 74, 182, 223, 185, 200, 115, 233, 183, 142 });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out aPoint) ;
			this.m_ConnectionPoint = aPoint;
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call advises a separate sink, so adding the same handler twice makes it run twice
		/// per event and needs two removals.
		/// </summary>
		public void add_OnBatchProgress(DIBatchEvents_OnBatchProgressEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DIBatchEvents_SinkHelper aSinker = new DIBatchEvents_SinkHelper();
				int dwCookie;
				// The cookie returned here is the only handle Unadvise accepts later, so it is
				// stored on the helper.
				this.m_ConnectionPoint.Advise(aSinker, out dwCookie);
				aSinker.m_dwCookie = dwCookie;
				aSinker.m_OnBatchProgressDelegate = handler;
				this.m_aEventSinkHelpers.Add(aSinker);
			}
			
		}
		
		/// <summary>
		/// Example: helpers A (page handler) and B (batch handler h); removing h gives aCount 2,
		/// index 0 is skipped because A's batch field is null, index 1 matches, B is unadvised, and
		/// since 2 &gt; 1 the point stays connected.
		/// </summary>
		public void remove_OnBatchProgress(DIBatchEvents_OnBatchProgressEventHandler handler)
		{
			lock (this)
			{
				// The list is null when nothing was added or everything was already removed, so
				// the call then does nothing.
				if (this.m_aEventSinkHelpers != null)
				{
					int aCount = this.m_aEventSinkHelpers.Count;
					int aIndex = 0;
					// The guard keeps the do-while from reading index 0 of an empty list.
					if (aIndex < aCount)
					{
						do 
						{
							DIBatchEvents_SinkHelper aEventSink = ((DIBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[aIndex]));
							// Helpers created for other events leave this field null and are
							// skipped; delegate Equals compares target and method.
							if (((!(aEventSink.m_OnBatchProgressDelegate == null) && (aEventSink.m_OnBatchProgressDelegate.Equals(handler) == true))))
							{
								this.m_aEventSinkHelpers.RemoveAt(aIndex);
								this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
								// aCount was taken before RemoveAt, so a value of 1 means the list
								// is now empty; nulling both fields makes the next add_ reconnect
								// through Init.
								if (aCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								
								// Only the first matching helper is removed per call.
								break;
							}
							
							aIndex = unchecked((aIndex + 1));
						}
						while ((aIndex < aCount));
					}
				}
			}
			
		}
		
		/// <summary>
		/// Same pattern as add_OnBatchProgress, with the handler stored in the page-progress field.
		/// </summary>
		public void add_OnPageProgress(DIBatchEvents_OnPageProgressEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DIBatchEvents_SinkHelper aSinker = new DIBatchEvents_SinkHelper();
				int dwCookie;
				this.m_ConnectionPoint.Advise(aSinker, out dwCookie);
				aSinker.m_dwCookie = dwCookie;
				aSinker.m_OnPageProgressDelegate = handler;
				this.m_aEventSinkHelpers.Add(aSinker);
			}
			
		}
		
		/// <summary>
		/// Matches only helpers whose page-progress field equals the handler, releasing the point
		/// when the last helper goes.
		/// </summary>
		public void remove_OnPageProgress(DIBatchEvents_OnPageProgressEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int aCount = this.m_aEventSinkHelpers.Count;
					int aIndex = 0;
					if (aIndex < aCount)
					{
						do 
						{
							DIBatchEvents_SinkHelper aEventSink = ((DIBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[aIndex]));
							if (((!(aEventSink.m_OnPageProgressDelegate == null) && (aEventSink.m_OnPageProgressDelegate.Equals(handler) == true))))
							{
								this.m_aEventSinkHelpers.RemoveAt(aIndex);
								this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
								if (aCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								
								break;
							}
							
							aIndex = unchecked((aIndex + 1));
						}
						while ((aIndex < aCount));
					}
				}
			}
			
		}
		
		/// <summary>
		/// Same pattern, storing the handler in the rectangle-processed field of its own sink.
		/// </summary>
		public void add_OnPageRectProcessed(DIBatchEvents_OnPageRectProcessedEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DIBatchEvents_SinkHelper aSinker = new DIBatchEvents_SinkHelper();
				int dwCookie;
				this.m_ConnectionPoint.Advise(aSinker, out dwCookie);
				aSinker.m_dwCookie = dwCookie;
				aSinker.m_OnPageRectProcessedDelegate = handler;
				this.m_aEventSinkHelpers.Add(aSinker);
			}
			
		}
		
		/// <summary>
		/// Matches on the rectangle-processed field; other fields are ignored.
		/// </summary>
		public void remove_OnPageRectProcessed(DIBatchEvents_OnPageRectProcessedEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int aCount = this.m_aEventSinkHelpers.Count;
					int aIndex = 0;
					if (aIndex < aCount)
					{
						do 
						{
							DIBatchEvents_SinkHelper aEventSink = ((DIBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[aIndex]));
							if (((!(aEventSink.m_OnPageRectProcessedDelegate == null) && (aEventSink.m_OnPageRectProcessedDelegate.Equals(handler) == true))))
							{
								this.m_aEventSinkHelpers.RemoveAt(aIndex);
								this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
								if (aCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								
								break;
							}
							
							aIndex = unchecked((aIndex + 1));
						}
						while ((aIndex < aCount));
					}
				}
			}
			
		}
		
		/// <summary>
		/// Same pattern, storing the handler in the recognizer-tip field.
		/// </summary>
		public void add_OnRecognizerTip(DIBatchEvents_OnRecognizerTipEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DIBatchEvents_SinkHelper aSinker = new DIBatchEvents_SinkHelper();
				int dwCookie;
				this.m_ConnectionPoint.Advise(aSinker, out dwCookie);
				aSinker.m_dwCookie = dwCookie;
				aSinker.m_OnRecognizerTipDelegate = handler;
				this.m_aEventSinkHelpers.Add(aSinker);
			}
			
		}
		
		/// <summary>
		/// Matches on the recognizer-tip field and removes only the first match.
		/// </summary>
		public void remove_OnRecognizerTip(DIBatchEvents_OnRecognizerTipEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int aCount = this.m_aEventSinkHelpers.Count;
					int aIndex = 0;
					if (aIndex < aCount)
					{
						do 
						{
							DIBatchEvents_SinkHelper aEventSink = ((DIBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[aIndex]));
							if (((!(aEventSink.m_OnRecognizerTipDelegate == null) && (aEventSink.m_OnRecognizerTipDelegate.Equals(handler) == true))))
							{
								this.m_aEventSinkHelpers.RemoveAt(aIndex);
								this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
								if (aCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								
								break;
							}
							
							aIndex = unchecked((aIndex + 1));
						}
						while ((aIndex < aCount));
					}
				}
			}
			
		}
		
		/// <summary>
		/// Same pattern, storing the handler in the process-messages field.
		/// </summary>
		public void add_OnProcessMessages(DIBatchEvents_OnProcessMessagesEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DIBatchEvents_SinkHelper aSinker = new DIBatchEvents_SinkHelper();
				int dwCookie;
				this.m_ConnectionPoint.Advise(aSinker, out dwCookie);
				aSinker.m_dwCookie = dwCookie;
				aSinker.m_OnProcessMessagesDelegate = handler;
				this.m_aEventSinkHelpers.Add(aSinker);
			}
			
		}
		
		/// <summary>
		/// Matches on the process-messages field; when the removed helper was the last one, the
		/// point is released.
		/// </summary>
		public void remove_OnProcessMessages(DIBatchEvents_OnProcessMessagesEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int aCount = this.m_aEventSinkHelpers.Count;
					int aIndex = 0;
					if (aIndex < aCount)
					{
						do 
						{
							DIBatchEvents_SinkHelper aEventSink = ((DIBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[aIndex]));
							if (((!(aEventSink.m_OnProcessMessagesDelegate == null) && (aEventSink.m_OnProcessMessagesDelegate.Equals(handler) == true))))
							{
								this.m_aEventSinkHelpers.RemoveAt(aIndex);
								this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
								if (aCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								
								break;
							}
							
							aIndex = unchecked((aIndex + 1));
						}
						while ((aIndex < aCount));
					}
				}
			}
			
		}
		
		/// <summary>
		/// Same pattern, storing the handler in the error field.
		/// </summary>
		public void add_OnError(DIBatchEvents_OnErrorEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DIBatchEvents_SinkHelper aSinker = new DIBatchEvents_SinkHelper();
				int dwCookie;
				this.m_ConnectionPoint.Advise(aSinker, out dwCookie);
				aSinker.m_dwCookie = dwCookie;
				aSinker.m_OnErrorDelegate = handler;
				this.m_aEventSinkHelpers.Add(aSinker);
			}
			
		}
		
		/// <summary>
		/// Matches on the error field and unadvises that helper's cookie.
		/// </summary>
		public void remove_OnError(DIBatchEvents_OnErrorEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int aCount = this.m_aEventSinkHelpers.Count;
					int aIndex = 0;
					if (aIndex < aCount)
					{
						do 
						{
							DIBatchEvents_SinkHelper aEventSink = ((DIBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[aIndex]));
							if (((!(aEventSink.m_OnErrorDelegate == null) && (aEventSink.m_OnErrorDelegate.Equals(handler) == true))))
							{
								this.m_aEventSinkHelpers.RemoveAt(aIndex);
								this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
								if (aCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								
								break;
							}
							
							aIndex = unchecked((aIndex + 1));
						}
						while ((aIndex < aCount));
					}
				}
			}
			
		}
		
		/// <summary>
		/// Same pattern, storing the handler in the warning field.
		/// </summary>
		public void add_OnWarning(DIBatchEvents_OnWarningEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				DIBatchEvents_SinkHelper aSinker = new DIBatchEvents_SinkHelper();
				int dwCookie;
				this.m_ConnectionPoint.Advise(aSinker, out dwCookie);
				aSinker.m_dwCookie = dwCookie;
				aSinker.m_OnWarningDelegate = handler;
				this.m_aEventSinkHelpers.Add(aSinker);
			}
			
		}
		
		/// <summary>
		/// Matches on the warning field; the last removal releases the point and clears the list.
		/// </summary>
		public void remove_OnWarning(DIBatchEvents_OnWarningEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int aCount = this.m_aEventSinkHelpers.Count;
					int aIndex = 0;
					if (aIndex < aCount)
					{
						do 
						{
							DIBatchEvents_SinkHelper aEventSink = ((DIBatchEvents_SinkHelper)(this.m_aEventSinkHelpers[aIndex]));
							if (((!(aEventSink.m_OnWarningDelegate == null) && (aEventSink.m_OnWarningDelegate.Equals(handler) == true))))
							{
								this.m_aEventSinkHelpers.RemoveAt(aIndex);
								this.m_ConnectionPoint.Unadvise(aEventSink.m_dwCookie);
								if (aCount <= 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								
								break;
							}
							
							aIndex = unchecked((aIndex + 1));
						}
						while ((aIndex < aCount));
					}
				}
			}
			
		}
		
		/// <summary>
		/// source must implement IConnectionPointContainer, otherwise the cast throws here.
		/// </summary>
		public DIBatchEvents_EventProvider(object source)
		{
			// No connection point is requested here; that waits until the first add_ call.
			this.m_ConnectionPointContainer = ((IConnectionPointContainer)(source));
		}
		
		public void Dispose()
		{
			lock (this)
			{
				// With no connection point there is nothing to unadvise or release, so only the
				// reflection call below runs.
				if (this.m_ConnectionPoint != null)
				{
					// Unadvises every helper whatever event it serves, using the cookie stored
					// when it was added.
					foreach (DIBatchEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			// Finds the non-public instance Finalize method by reflection and invokes it on this
			// object, outside the lock.
			this.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			// Stops the garbage collector from running the finalizer later for this object.
			System.GC.SuppressFinalize(this);
		}
	}
}
