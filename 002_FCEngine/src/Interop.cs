/*
 * Bridges COM connection-point events to .NET delegates for four event interfaces. For each one, a
 * sink helper class implements the event interface and forwards each call to the delegate field it
 * holds, skipping a field that is null. For three of them, an event provider class also appears.
 * The provider casts its source to IConnectionPointContainer and finds the connection point lazily
 * on the first add. Each add advises a new sink, stores its cookie and keeps it in one shared
 * list. Each remove unadvises one matching sink, and Dispose unadvises every sink still listed;
 * all of these run under lock(this) and release the connection point once no sink remains.
 */
using System;
using System.Runtime.InteropServices;

namespace FCEngine
{
    /// <summary>
    /// ClassInterfaceType.None means COM reaches this sink only through the event interface it
    /// implements, and FHidden hides the class in the type library. One sink is advised per
    /// subscribed handler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DIProcessingEvents_SinkHelper : DIProcessingEvents
    {
        #region Delegates
        // the client-event delegate...
        public DIProcessingEvents_OnProgressEventHandler m_OnProgressDelegate;
        /// <summary>
        /// The provider's add methods assign exactly one of these four fields per sink and leave
        /// the others null, so calls from the source for the other event kinds reach nothing on
        /// that sink.
        /// </summary>
        public DIProcessingEvents_OnErrorEventHandler m_OnErrorDelegate;
        public DIProcessingEvents_OnWarningEventHandler m_OnWarningDelegate;
        public DIProcessingEvents_OnMessageEventHandler m_OnMessageDelegate;
        #endregion Delegates

        #region Delegate Implementations
        /// <summary>
        /// Whatever the handler writes to A_2 goes back to the COM caller through the ref
        /// parameter; with no handler, A_2 returns unchanged.
        /// </summary>
        public void OnProgress(int  A_1, ref bool  A_2)
        {
            // This null check drops the event when this sink carries a handler for a different
            // event kind. It also drops events that arrive after Advise but before the provider
            // assigns the delegate.
            if (m_OnProgressDelegate != null)
            {
                this.m_OnProgressDelegate(A_1, ref A_2);
            }
        }

        /// <summary>
        /// Forwards the string unchanged, with no return value back to the source.
        /// </summary>
        public void OnError(string A_1)
        {
            if (m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(A_1);
            }
        }

        public void OnWarning(string A_1)
        {
            if (m_OnWarningDelegate != null)
            {
                this.m_OnWarningDelegate(A_1);
            }
        }

        public void OnMessage(string A_1)
        {
            if (m_OnMessageDelegate != null)
            {
                this.m_OnMessageDelegate(A_1);
            }
        }
        #endregion Delegate Implementations

        #region Helper Variables
        /// <summary>
        /// Holds the cookie that IConnectionPoint.Advise returned for this sink; Unadvise needs
        /// that exact value to detach it. It stays 0 until the provider advises the sink.
        /// </summary>
        public int m_dwCookie;
        #endregion Helper Variables

        #region Constructor
        /// <summary>
        /// The constructor is internal, so only this assembly creates sinks, through the provider's
        /// add methods.
        /// </summary>
        internal DIProcessingEvents_SinkHelper()
        {
            // set cookie to zero...
            this.m_dwCookie = 0;

            // reset delegate variables...
            m_OnProgressDelegate = null;
            m_OnErrorDelegate = null;
            m_OnWarningDelegate = null;
            m_OnMessageDelegate = null;
        }
        #endregion Constructor
    }

    internal sealed partial class DIProcessingEvents_EventProvider : DIProcessingEvents_Event, IDisposable
    {
        #region Helper Variables
        /// <summary>
        /// Holds the container cast from the constructor's source; only Init reads it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the sinks for all four events in one list, in subscription order. It is null
        /// before the first add and again after the last sink is removed or after Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Init sets this field together with the list, and remove and Dispose clear it together
        /// with the list. A null value therefore means no sinks are advised.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        #endregion Helper Variables

        #region Event Helper Implementations
        /// <summary>
        /// Runs only from the add methods, inside their lock, when no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;

            // get an IConnectionPoint interface on the 
            // container object...
            Guid tempGuid = new Guid(new byte[] { 
            197, 32, 0, 192, 0, 0, 226, 74, 182, 223, 
            185, 200, 115, 233, 183, 142
         });
            // Asks the container for the connection point of the outgoing interface whose 16-byte
            // identifier is built above. If this call throws, both fields keep their null values.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            // Starts an empty list, so no cookie from an earlier connection point is carried over.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnProgress(DIProcessingEvents_OnProgressEventHandler handler)
        {
            // Serializes add, remove and Dispose on this provider, so the list and connection
            // point change together.
            lock (this)
            {
                // This runs on the first add, and again after a removal or Dispose has released
                // the connection point.
                if (m_ConnectionPoint == null) Init();
                DIProcessingEvents_SinkHelper tempSinkHelper = new DIProcessingEvents_SinkHelper();
                int tempCookie = 0;
                // If Advise throws, the sink never enters the list, so the list holds only sinks
                // that have a cookie.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                // Assigns the handler after Advise. Events delivered in between hit the null check
                // in the sink and are ignored.
                tempSinkHelper.m_OnProgressDelegate = handler;
                // The list keeps the sink reachable and keeps its cookie for the later Unadvise.
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// Detaches only the first sink whose delegate equals handler. A handler that is not
        /// subscribed, or an empty or released list, makes this a no-op.
        /// </summary>
        public void remove_OnProgress(DIProcessingEvents_OnProgressEventHandler handler)
        {
            lock (this)
            {
                // A null list means nothing was ever added, or the connection point has already
                // been released.
                if (m_aEventSinkHelpers == null) return;
                // Counts the sinks before any removal. The test after Unadvise uses this count to
                // tell whether the removed sink was the last one.
                int tempCount = m_aEventSinkHelpers.Count;
                int i = 0;
                if (0 >= tempCount) return;
                do
                {
                    DIProcessingEvents_SinkHelper tempSinkHelper = (DIProcessingEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate.Equals matches a delegate with the same target and method, so a
                    // separately created delegate for the same method still matches. Sinks that
                    // hold other event kinds have a null field here and are skipped.
                    if ((tempSinkHelper.m_OnProgressDelegate != null) && ((tempSinkHelper.m_OnProgressDelegate.Equals(handler) == true) ? true : false))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Removes the sink from the list, then detaches its cookie from the
                        // source.
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // Example: with two sinks, tempCount is 2, so the loop stops and one sink
                        // stays connected. Removing that sink later sees tempCount 1 and falls
                        // through to release the connection point.
                        if (tempCount > 1) break;
                        // Only the sole remaining sink reaches this point. Releasing the
                        // connection point and clearing both fields makes the next add call Init
                        // again.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                    i++;
                } while (i < tempCount);
            }
        }

        public void add_OnError(DIProcessingEvents_OnErrorEventHandler handler)
        {
            lock (this)
            {
                // The connection point is shared with the other three events, so an earlier add
                // for any kind skips Init.
                if (m_ConnectionPoint == null) Init();
                DIProcessingEvents_SinkHelper tempSinkHelper = new DIProcessingEvents_SinkHelper();
                int tempCookie = 0;
                // This is a separate Advise, so each error handler gets its own cookie, even when
                // the same handler is added twice.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        public void remove_OnError(DIProcessingEvents_OnErrorEventHandler handler)
        {
            lock (this)
            {
                // Returns at once when nothing is listed. A handler passed as null never matches,
                // because sinks with a null delegate are skipped.
                if (m_aEventSinkHelpers == null) return;
                int tempCount = m_aEventSinkHelpers.Count;
                int i = 0;
                if (0 >= tempCount) return;
                do
                {
                    DIProcessingEvents_SinkHelper tempSinkHelper = (DIProcessingEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Scans in subscription order and removes only the first match. A handler
                    // added twice needs two removes.
                    if ((tempSinkHelper.m_OnErrorDelegate != null) && ((tempSinkHelper.m_OnErrorDelegate.Equals(handler) == true) ? true : false))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // The count was taken before removal: above 1 means other sinks of any
                        // event kind still need the connection point.
                        if (tempCount > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                    i++;
                } while (i < tempCount);
            }
        }

        public void add_OnWarning(DIProcessingEvents_OnWarningEventHandler handler)
        {
            lock (this)
            {
                // Init runs here only when no handler of any kind is subscribed.
                if (m_ConnectionPoint == null) Init();
                DIProcessingEvents_SinkHelper tempSinkHelper = new DIProcessingEvents_SinkHelper();
                int tempCookie = 0;
                // Each warning handler gets its own sink and cookie from this call.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnWarningDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        public void remove_OnWarning(DIProcessingEvents_OnWarningEventHandler handler)
        {
            lock (this)
            {
                // Removing after Dispose returns here, because Dispose cleared the list.
                if (m_aEventSinkHelpers == null) return;
                int tempCount = m_aEventSinkHelpers.Count;
                int i = 0;
                if (0 >= tempCount) return;
                do
                {
                    DIProcessingEvents_SinkHelper tempSinkHelper = (DIProcessingEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only sinks whose warning delegate equals handler match. The first match ends
                    // the loop.
                    if ((tempSinkHelper.m_OnWarningDelegate != null) && ((tempSinkHelper.m_OnWarningDelegate.Equals(handler) == true) ? true : false))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // The connection point is released only when the removed sink was the only
                        // entry.
                        if (tempCount > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                    i++;
                } while (i < tempCount);
            }
        }

        public void add_OnMessage(DIProcessingEvents_OnMessageEventHandler handler)
        {
            lock (this)
            {
                // Lazily finds the connection point when none is held.
                if (m_ConnectionPoint == null) Init();
                DIProcessingEvents_SinkHelper tempSinkHelper = new DIProcessingEvents_SinkHelper();
                int tempCookie = 0;
                // Registers a new sink for this single message handler and gets its cookie back.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnMessageDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        public void remove_OnMessage(DIProcessingEvents_OnMessageEventHandler handler)
        {
            lock (this)
            {
                // Same lifecycle as the other removes: a null or empty list makes this a no-op.
                if (m_aEventSinkHelpers == null) return;
                int tempCount = m_aEventSinkHelpers.Count;
                int i = 0;
                if (0 >= tempCount) return;
                do
                {
                    DIProcessingEvents_SinkHelper tempSinkHelper = (DIProcessingEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Matches the first sink whose message delegate equals handler.
                    if ((tempSinkHelper.m_OnMessageDelegate != null) && ((tempSinkHelper.m_OnMessageDelegate.Equals(handler) == true) ? true : false))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // Other listed sinks keep the connection point alive.
                        if (tempCount > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                    i++;
                } while (i < tempCount);
            }
        }
        #endregion Event Helper Implementations

        #region Constructor
        /// <summary>
        /// The cast throws InvalidCastException if source does not implement
        /// IConnectionPointContainer. A null source passes the cast, and the failure then surfaces in
        /// Init on the first add.
        /// </summary>
        public DIProcessingEvents_EventProvider(object source)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)source;
        }
        #endregion Constructor

        #region Dispose
        /// <summary>
        /// Detaches every sink still listed and releases the connection point, then runs
        /// finalization by hand.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // Skips the cleanup when nothing is advised, so a second Dispose does no COM work.
                if (m_ConnectionPoint != null)
                {
                    // Each cookie is unadvised, whatever event kind its sink carries.
                    foreach (DIProcessingEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // The object is not used again, because both fields are cleared next.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock: looks up the non-public instance Finalize on the runtime type
            // by reflection and invokes it directly.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Stops the garbage collector from calling the finalizer later, since it has just run.
            GC.SuppressFinalize(this);
        }
        #endregion Dispose
    }

    /// <summary>
    /// A one-event sink with the same shape as the processing sink. The collection-change call has
    /// a bool and three IIntsCollection arguments, which are forwarded as given.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DICollectionEvents_SinkHelper : DICollectionEvents
    {
        #region Delegates
        // the client-event delegate...
        public DICollectionEvents_OnCollectionChangedEventHandler m_OnCollectionChangedDelegate;
        #endregion Delegates

        #region Delegate Implementations
        /// <summary>
        /// Passes all four arguments straight to the handler. With no handler, the call is ignored.
        /// </summary>
        public void OnCollectionChanged(bool  A_1, IIntsCollection A_2, IIntsCollection A_3, IIntsCollection A_4)
        {
            if (m_OnCollectionChangedDelegate != null)
            {
                this.m_OnCollectionChangedDelegate(A_1, A_2, A_3, A_4);
            }
        }
        #endregion Delegate Implementations

        #region Helper Variables
        /// <summary>
        /// Holds the cookie from Advise, which Unadvise needs; it is 0 until the provider advises
        /// the sink.
        /// </summary>
        public int m_dwCookie;
        #endregion Helper Variables

        #region Constructor
        internal DICollectionEvents_SinkHelper()
        {
            // set cookie to zero...
            this.m_dwCookie = 0;

            // reset delegate variables...
            m_OnCollectionChangedDelegate = null;
        }
        #endregion Constructor
    }

    internal sealed partial class DICollectionEvents_EventProvider : DICollectionEvents_Event, IDisposable
    {
        #region Helper Variables
        /// <summary>
        /// Set from the constructor's cast; only Init reads it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the collection-change sinks, one per added handler. It is null until the first add
        /// and after release.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        #endregion Helper Variables

        #region Event Helper Implementations
        /// <summary>
        /// Same lazy lookup as the processing provider, with a different 16-byte interface
        /// identifier.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;

            // get an IConnectionPoint interface on the 
            // container object...
            Guid tempGuid = new Guid(new byte[] { 
            93, 32, 0, 192, 0, 0, 226, 74, 182, 223, 185, 
            200, 115, 233, 183, 142
         });
            // Asks the container for the connection point; if this throws, both fields keep their
            // null values.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnCollectionChanged(DICollectionEvents_OnCollectionChangedEventHandler handler)
        {
            lock (this)
            {
                // When the last handler has been removed, this reconnects by calling Init again.
                if (m_ConnectionPoint == null) Init();
                DICollectionEvents_SinkHelper tempSinkHelper = new DICollectionEvents_SinkHelper();
                int tempCookie = 0;
                // If Advise throws, the sink is never listed.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnCollectionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose delegate equals handler. When it was the only sink, the
        /// connection point is released and the next add re-runs Init.
        /// </summary>
        public void remove_OnCollectionChanged(DICollectionEvents_OnCollectionChangedEventHandler handler)
        {
            lock (this)
            {
                // A null list means there is nothing to remove.
                if (m_aEventSinkHelpers == null) return;
                // This count is taken before RemoveAt and decides below whether the connection
                // point is released.
                int tempCount = m_aEventSinkHelpers.Count;
                int i = 0;
                if (0 >= tempCount) return;
                do
                {
                    DICollectionEvents_SinkHelper tempSinkHelper = (DICollectionEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Equality of delegates, not reference identity, decides the match.
                    if ((tempSinkHelper.m_OnCollectionChangedDelegate != null) && ((tempSinkHelper.m_OnCollectionChangedDelegate.Equals(handler) == true) ? true : false))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // Example: three handlers give tempCount 3, so removing one leaves two
                        // advised and keeps the connection point.
                        if (tempCount > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                    i++;
                } while (i < tempCount);
            }
        }
        #endregion Event Helper Implementations

        #region Constructor
        /// <summary>
        /// source must implement IConnectionPointContainer. Otherwise the cast throws here.
        /// </summary>
        public DICollectionEvents_EventProvider(object source)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)source;
        }
        #endregion Constructor

        #region Dispose
        /// <summary>
        /// Unadvises every listed cookie, releases the connection point, then runs Finalize via
        /// reflection.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // Nothing is advised when the connection point is null, so the COM calls are
                // skipped.
                if (m_ConnectionPoint != null)
                {
                    foreach (DICollectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Invokes Finalize via reflection outside the lock; SuppressFinalize then prevents a
            // second run by the garbage collector.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
        #endregion Dispose
    }

    /// <summary>
    /// The scan sink holds two delegate fields, and one sink carries only one of them.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IScanManagerEvents_SinkHelper : IScanManagerEvents
    {
        #region Delegates
        // the client-event delegate...
        public IScanManagerEvents_NewImageEventHandler m_NewImageDelegate;
        /// <summary>
        /// Stays null on sinks created by add_NewImage, so ScanStopped calls on those sinks do
        /// nothing.
        /// </summary>
        public IScanManagerEvents_ScanStoppedEventHandler m_ScanStoppedDelegate;
        #endregion Delegates

        #region Delegate Implementations
        /// <summary>
        /// The ref bool that the handler sets is written back to the COM caller.
        /// </summary>
        public void NewImage(string A_1, ref bool A_2)
        {
            if (m_NewImageDelegate != null)
            {
                this.m_NewImageDelegate(A_1, ref A_2);
            }
        }

        /// <summary>
        /// No arguments are passed; the call is forwarded only when a handler is set.
        /// </summary>
        public void ScanStopped()
        {
            if (m_ScanStoppedDelegate != null)
            {
                this.m_ScanStoppedDelegate();
            }
        }
        #endregion Delegate Implementations

        #region Helper Variables
        /// <summary>
        /// Holds the Advise cookie; it is 0 before advising.
        /// </summary>
        public int m_dwCookie;
        #endregion Helper Variables

        #region Constructor
        internal IScanManagerEvents_SinkHelper()
        {
            // set cookie to zero...
            this.m_dwCookie = 0;

            // reset delegate variables...
            m_NewImageDelegate = null;
            m_ScanStoppedDelegate = null;
        }
        #endregion Constructor
    }

    internal sealed partial class IScanManagerEvents_EventProvider : IScanManagerEvents_Event, IDisposable
    {
        #region Helper Variables
        /// <summary>
        /// Holds the source as IConnectionPointContainer; only Init reads it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds sinks for both scan events in one list, so the last removal of either kind
        /// releases the connection point.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        #endregion Helper Variables

        #region Event Helper Implementations
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;

            // get an IConnectionPoint interface on the 
            // container object...
            Guid tempGuid = new Guid(new byte[] { 
            99, 32, 0, 192, 0, 0, 226, 74, 182, 223, 185, 
            200, 115, 233, 183, 142
         });
            // Looks up the scan event connection point using the identifier built from the bytes
            // above.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_NewImage(IScanManagerEvents_NewImageEventHandler handler)
        {
            lock (this)
            {
                // Connects lazily, under the lock, on the first subscription of either kind.
                if (m_ConnectionPoint == null) Init();
                IScanManagerEvents_SinkHelper tempSinkHelper = new IScanManagerEvents_SinkHelper();
                int tempCookie = 0;
                // Registers the sink and gets back the cookie stored on it.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_NewImageDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        public void remove_NewImage(IScanManagerEvents_NewImageEventHandler handler)
        {
            lock (this)
            {
                // No list means no subscriptions remain.
                if (m_aEventSinkHelpers == null) return;
                int tempCount = m_aEventSinkHelpers.Count;
                int i = 0;
                if (0 >= tempCount) return;
                do
                {
                    IScanManagerEvents_SinkHelper tempSinkHelper = (IScanManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Removes only the first sink whose NewImage delegate equals handler.
                    if ((tempSinkHelper.m_NewImageDelegate != null) && ((tempSinkHelper.m_NewImageDelegate.Equals(handler) == true) ? true : false))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // A ScanStopped sink still listed keeps the connection point alive.
                        if (tempCount > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                    i++;
                } while (i < tempCount);
            }
        }

        public void add_ScanStopped(IScanManagerEvents_ScanStoppedEventHandler handler)
        {
            lock (this)
            {
                // Shares the connection point with NewImage subscriptions.
                if (m_ConnectionPoint == null) Init();
                IScanManagerEvents_SinkHelper tempSinkHelper = new IScanManagerEvents_SinkHelper();
                int tempCookie = 0;
                // Each ScanStopped handler gets its own sink and cookie.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_ScanStoppedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }

        public void remove_ScanStopped(IScanManagerEvents_ScanStoppedEventHandler handler)
        {
            lock (this)
            {
                // A null list means nothing was ever added or everything has been released.
                if (m_aEventSinkHelpers == null) return;
                int tempCount = m_aEventSinkHelpers.Count;
                int i = 0;
                if (0 >= tempCount) return;
                do
                {
                    IScanManagerEvents_SinkHelper tempSinkHelper = (IScanManagerEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only sinks whose ScanStopped delegate equals handler can match.
                    if ((tempSinkHelper.m_ScanStoppedDelegate != null) && ((tempSinkHelper.m_ScanStoppedDelegate.Equals(handler) == true) ? true : false))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                        // Example: one NewImage sink plus one ScanStopped sink gives tempCount 2,
                        // so removing either keeps the connection point.
                        if (tempCount > 1) break;
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                    i++;
                } while (i < tempCount);
            }
        }
        #endregion Event Helper Implementations

        #region Constructor
        /// <summary>
        /// source must implement IConnectionPointContainer. Otherwise the cast throws here.
        /// </summary>
        public IScanManagerEvents_EventProvider(object source)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)source;
        }
        #endregion Constructor

        #region Dispose
        /// <summary>
        /// Unadvises all remaining scan sinks, then releases and clears the shared state.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // When nothing is advised, only the reflection and SuppressFinalize steps below
                // run.
                if (m_ConnectionPoint != null)
                {
                    foreach (IScanManagerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Calls Finalize through reflection after the lock is released.
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
        #endregion Dispose
    }

    /// <summary>
    /// The batch sink forwards seven event kinds, each through its own delegate field.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class DIBatchEvents_SinkHelper : DIBatchEvents
    {
        #region Delegates
        // the client-event delegate...
        public DIBatchEvents_OnBatchProgressEventHandler m_OnBatchProgressDelegate;
        /// <summary>
        /// The later fields follow the same rule: a field left null turns the matching callback
        /// into a no-op.
        /// </summary>
        public DIBatchEvents_OnPageProgressEventHandler m_OnPageProgressDelegate;
        public DIBatchEvents_OnPageRectProcessedEventHandler m_OnPageRectProcessedDelegate;
        public DIBatchEvents_OnRecognizerTipEventHandler m_OnRecognizerTipDelegate;
        public DIBatchEvents_OnProcessMessagesEventHandler m_OnProcessMessagesDelegate;
        public DIBatchEvents_OnErrorEventHandler m_OnErrorDelegate;
        public DIBatchEvents_OnWarningEventHandler m_OnWarningDelegate;
        #endregion Delegates

        #region Delegate Implementations
        /// <summary>
        /// Forwards the batch object and both integers unchanged.
        /// </summary>
        public void OnBatchProgress(IBatch A_1, int A_2, int A_3)
        {
            if (m_OnBatchProgressDelegate != null)
            {
                this.m_OnBatchProgressDelegate(A_1, A_2, A_3);
            }
        }

        public void OnPageProgress(IPage A_1, int A_2)
        {
            if (m_OnPageProgressDelegate != null)
            {
                this.m_OnPageProgressDelegate(A_1, A_2);
            }
        }

        /// <summary>
        /// Passes the page and five integers through in the same order.
        /// </summary>
        public void OnPageRectProcessed(IPage A_1, int A_2, int A_3, int A_4, int A_5, int A_6)
        {
            if (m_OnPageRectProcessedDelegate != null)
            {
                this.m_OnPageRectProcessedDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
            }
        }

        public void OnRecognizerTip(IPage A_1, string A_2)
        {
            if (m_OnRecognizerTipDelegate != null)
            {
                this.m_OnRecognizerTipDelegate(A_1, A_2);
            }
        }

        /// <summary>
        /// The only argument is a ref bool, and the handler's value returns to the caller.
        /// </summary>
        public void OnProcessMessages(ref bool A_1)
        {
            if (m_OnProcessMessagesDelegate != null)
            {
                this.m_OnProcessMessagesDelegate(ref A_1);
            }
        }

        /// <summary>
        /// The handler's change to A_3 flows back to the COM caller through ref.
        /// </summary>
        public void OnError(IPage A_1, string A_2, ref bool A_3)
        {
            if (m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(A_1, A_2, ref A_3);
            }
        }

        /// <summary>
        /// Forwards three values unchanged. A_5 is by ref, so a value the handler writes goes back
        /// to the source.
        /// </summary>
        public void OnWarning(IPage A_1, string A_2, string A_3, int A_4, ref int A_5)
        {
            if (m_OnWarningDelegate != null)
            {
                this.m_OnWarningDelegate(A_1, A_2, A_3, A_4, ref A_5);
            }
        }
        #endregion Delegate Implementations

        #region Helper Variables
        /// <summary>
        /// Stays 0 until a cookie is written here; Unadvise needs the value Advise returned.
        /// </summary>
        public int m_dwCookie;
        #endregion Helper Variables

        #region Constructor
        /// <summary>
        /// The internal constructor starts the sink with cookie 0 and all seven delegates null.
        /// </summary>
        internal DIBatchEvents_SinkHelper()
        {
            // set cookie to zero...
            this.m_dwCookie = 0;

            // reset delegate variables...
            m_OnBatchProgressDelegate = null;
            m_OnPageProgressDelegate = null;
            m_OnPageRectProcessedDelegate = null;
            m_OnRecognizerTipDelegate = null;
            m_OnProcessMessagesDelegate = null;
            m_OnErrorDelegate = null;
            m_OnWarningDelegate = null;
        }
        #endregion Constructor
    }
}
