/*
 * Bridges the batch-queue COM connection point to five .NET events, Started, Finished, Added,
 * Removed and Moved. All five share one connection point and one list of sink helpers. The
 * constructor only stores the connection-point container. The first subscription runs Init to look
 * up the connection point and create the list. Each add registers a new sink helper with Advise
 * and keeps its cookie. Each remove unregisters the first helper holding an equal delegate, and
 * once no helper of any event is left it releases the connection point so a later add starts over.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    
    internal sealed partial class _IBatchQueueEvents_EventProvider : _IBatchQueueEvents_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor and read only by Init; the accessors never clear it, so the
        /// provider can reconnect after a full teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful subscription, shared across all five events. It is
        /// null before the first add and again after the last remove, and each remove accessor
        /// checks for that before scanning.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by every subscription; a null value is what makes an add accessor call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Called only from add accessors while the monitor is held, so two threads can't both
        /// initialise the connection point and list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tempConnectionPoint = null;
            // Interface identifier passed to FindConnectionPoint, selecting which outgoing
            // interface of the container these events come from.
            Guid tempGuid = new Guid(new byte[] {94,120,47,75,233,99,81,79,178,48,129,39,223,237,6,87 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            // A fresh empty list goes with each fresh connection point; Init only runs when the
            // previous connection point was never obtained or has been released.
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Creates one sink helper per handler, so adding the same delegate twice gives two helpers
        /// and two cookies, and takes two removes to undo.
        /// </summary>
        public event _IBatchQueueEvents_StartedEventHandler Started
        {
            add
            {
                _IBatchQueueEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    // Locks on the provider instance; lockTaken lets the finally block exit the
                    // monitor only if it was actually entered.
                    Monitor.Enter(this, ref lockTaken);
                    // Connects lazily on the first subscription, or again after the last handler
                    // of any event was removed and the connection point released.
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _IBatchQueueEvents_SinkHelper();
                    inttemp = 0;
                    // Registers the helper as an event sink. If Advise throws, the helper never
                    // reaches the list and the lock is still released, but a connection point
                    // obtained by Init just before stays in place.
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    // The cookie is the only handle Unadvise accepts, so it travels with the
                    // helper.
                    tempSinkHelper.m_dwCookie = inttemp;
                    // Only this delegate field is set on the helper; the other event fields stay
                    // null, which is how each remove accessor picks out its own helpers.
                    tempSinkHelper.m_StartedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intIndex;
                int intCount;
                _IBatchQueueEvents_SinkHelper tempSinkHelper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    // A remove before any add, or after the last remove, finds a null list and
                    // does nothing.
                    if ((m_aEventSinkHelpers != null))
                    {
                        // Taken before RemoveAt, so after a match it still holds the size the list
                        // had before the removal.
                        intCount = m_aEventSinkHelpers.Count;
                        intIndex = 0;
                        if ((0 < intCount))
                        {
                            do
                            {
                                tempSinkHelper = ((_IBatchQueueEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                // The first matching helper wins. Helpers of other events have a
                                // null Started field and are skipped, and if nothing matches the
                                // loop ends at intCount with no change.
                                if (((tempSinkHelper.m_StartedDelegate != null) 
                                            && (tempSinkHelper.m_StartedDelegate.Equals(value) == true)))
                                {
                                    // The helper leaves the list before Unadvise runs, so if
                                    // Unadvise throws, the entry is already gone while the
                                    // connection point stays open.
                                    m_aEventSinkHelpers.RemoveAt(intIndex);
                                    m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                    // Other subscriptions of this or any other event remain, so
                                    // the connection is kept. For example, with one Started and
                                    // one Finished handler, removing Started sees intCount 2 and
                                    // stops here; removing Finished afterwards sees 1 and falls
                                    // through to the release.
                                    if ((intCount > 1))
                                    {
                                        break;
                                    }
                                    // The last subscription is gone, so the COM connection point
                                    // is released and both fields are nulled; the next add then
                                    // calls Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                intIndex = (intIndex + 1);
                            }
                            while ((intIndex < intCount));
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
        }
        /// <summary>
        /// Same pattern as Started; the handler is kept in the helper's Finished field and counts
        /// toward the shared list.
        /// </summary>
        public event _IBatchQueueEvents_FinishedEventHandler Finished
        {
            add
            {
                _IBatchQueueEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _IBatchQueueEvents_SinkHelper();
                    inttemp = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    tempSinkHelper.m_dwCookie = inttemp;
                    tempSinkHelper.m_FinishedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intIndex;
                int intCount;
                _IBatchQueueEvents_SinkHelper tempSinkHelper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    // Without this null check, removing from a provider that was never subscribed,
                    // or was fully torn down, would dereference a null list.
                    if ((m_aEventSinkHelpers != null))
                    {
                        intCount = m_aEventSinkHelpers.Count;
                        intIndex = 0;
                        if ((0 < intCount))
                        {
                            do
                            {
                                tempSinkHelper = ((_IBatchQueueEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                // Only helpers created by the Finished add accessor have this
                                // field set, so handlers of other events never match here.
                                if (((tempSinkHelper.m_FinishedDelegate != null) 
                                            && (tempSinkHelper.m_FinishedDelegate.Equals(value) == true)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(intIndex);
                                    m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                    // Taken when intCount was 1, meaning the list is now empty and
                                    // the shared connection is torn down below.
                                    if ((intCount > 1))
                                    {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                intIndex = (intIndex + 1);
                            }
                            while ((intIndex < intCount));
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
        }
        /// <summary>
        /// Added uses the same shared connection point and helper list; only the delegate field on
        /// the helper differs.
        /// </summary>
        public event _IBatchQueueEvents_AddedEventHandler Added
        {
            add
            {
                _IBatchQueueEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _IBatchQueueEvents_SinkHelper();
                    inttemp = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    tempSinkHelper.m_dwCookie = inttemp;
                    tempSinkHelper.m_AddedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intIndex;
                int intCount;
                _IBatchQueueEvents_SinkHelper tempSinkHelper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_aEventSinkHelpers != null))
                    {
                        intCount = m_aEventSinkHelpers.Count;
                        intIndex = 0;
                        if ((0 < intCount))
                        {
                            do
                            {
                                tempSinkHelper = ((_IBatchQueueEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                // Matching uses delegate Equals, so a separately created delegate
                                // for the same method and target also matches and removes the
                                // earlier subscription.
                                if (((tempSinkHelper.m_AddedDelegate != null) 
                                            && (tempSinkHelper.m_AddedDelegate.Equals(value) == true)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(intIndex);
                                    m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                    if ((intCount > 1))
                                    {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                intIndex = (intIndex + 1);
                            }
                            while ((intIndex < intCount));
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
        }
        /// <summary>
        /// Removed follows the same subscription pattern; its helpers carry only the Removed
        /// delegate.
        /// </summary>
        public event _IBatchQueueEvents_RemovedEventHandler Removed
        {
            add
            {
                _IBatchQueueEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _IBatchQueueEvents_SinkHelper();
                    inttemp = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    tempSinkHelper.m_dwCookie = inttemp;
                    tempSinkHelper.m_RemovedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intIndex;
                int intCount;
                _IBatchQueueEvents_SinkHelper tempSinkHelper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_aEventSinkHelpers != null))
                    {
                        intCount = m_aEventSinkHelpers.Count;
                        intIndex = 0;
                        if ((0 < intCount))
                        {
                            do
                            {
                                tempSinkHelper = ((_IBatchQueueEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                if (((tempSinkHelper.m_RemovedDelegate != null) 
                                            && (tempSinkHelper.m_RemovedDelegate.Equals(value) == true)))
                                {
                                    // The list is changed under the lock, so a concurrent add
                                    // can't observe a helper that is about to be unadvised.
                                    m_aEventSinkHelpers.RemoveAt(intIndex);
                                    m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                    if ((intCount > 1))
                                    {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                intIndex = (intIndex + 1);
                            }
                            while ((intIndex < intCount));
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
        }
        /// <summary>
        /// Moved follows the same subscription pattern and shares the connection with the other
        /// four events.
        /// </summary>
        public event _IBatchQueueEvents_MovedEventHandler Moved
        {
            add
            {
                _IBatchQueueEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _IBatchQueueEvents_SinkHelper();
                    inttemp = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    tempSinkHelper.m_dwCookie = inttemp;
                    tempSinkHelper.m_MovedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int intIndex;
                int intCount;
                _IBatchQueueEvents_SinkHelper tempSinkHelper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_aEventSinkHelpers != null))
                    {
                        intCount = m_aEventSinkHelpers.Count;
                        intIndex = 0;
                        if ((0 < intCount))
                        {
                            do
                            {
                                tempSinkHelper = ((_IBatchQueueEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                if (((tempSinkHelper.m_MovedDelegate != null) 
                                            && (tempSinkHelper.m_MovedDelegate.Equals(value) == true)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(intIndex);
                                    m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                    if ((intCount > 1))
                                    {
                                        break;
                                    }
                                    // Reached only when the helper just removed was the single
                                    // remaining entry of the whole provider.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                intIndex = (intIndex + 1);
                            }
                            while ((intIndex < intCount));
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
        }

        /// <summary>
        /// Only stores the container and makes no COM call until the first add. The explicit cast
        /// throws InvalidCastException if the object doesn't support IConnectionPointContainer.
        /// </summary>
        public _IBatchQueueEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Runs the class's finalization logic directly, then suppresses the garbage-collector
        /// finalizer so that logic doesn't run a second time.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
