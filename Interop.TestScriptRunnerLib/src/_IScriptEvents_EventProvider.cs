/*
 * Exposes the script COM connection point as four .NET events, Executed, ResultsReset, Started and
 * Reset. All four use one lazily found connection point and one list of sink helpers. An add looks
 * up the connection point if needed, advises a new helper carrying the handler, and records its
 * cookie. A remove unadvises the first helper whose delegate for that event equals the handler.
 * When the list had held only that one helper, it releases the connection point and clears both
 * fields.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    
    internal sealed partial class _IScriptEvents_EventProvider : _IScriptEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept for the provider's lifetime and used only by Init, so a provider whose connection
        /// was torn down can reconnect on the next add.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per subscription across all four events; the count of this shared list decides
        /// when the connection point is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and after the last remove; the add accessors test this field to
        /// decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs inside an add accessor's lock, never on its own, so the connection point and list
        /// are always set together.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tempConnectionPoint = null;
            // Interface identifier passed to FindConnectionPoint to pick the script events'
            // outgoing interface.
            Guid tempGuid = new Guid(new byte[] {199,158,1,6,66,153,234,69,130,69,244,19,60,47,27,54 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Each add makes its own helper and cookie, so one handler subscribed twice is advised
        /// twice.
        /// </summary>
        public event _IScriptEvents_ExecutedEventHandler Executed
        {
            add
            {
                _IScriptEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    // The monitor is the provider instance; lockTaken keeps the finally block from
                    // exiting a monitor that was never entered.
                    Monitor.Enter(this, ref lockTaken);
                    // True on first use and after the last handler was removed, since the remove
                    // accessors null this field on teardown.
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _IScriptEvents_SinkHelper();
                    inttemp = 0;
                    // If Advise fails, nothing is added to the list, yet the connection point
                    // found by Init is kept for the next attempt.
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    tempSinkHelper.m_dwCookie = inttemp;
                    // Sets only the Executed field, leaving the helper's other delegate fields
                    // null so other events' remove accessors skip it.
                    tempSinkHelper.m_ExecutedDelegate = value;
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
                _IScriptEvents_SinkHelper tempSinkHelper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    // A null list means no subscription exists, so the remove is a no-op.
                    if ((m_aEventSinkHelpers != null))
                    {
                        intCount = m_aEventSinkHelpers.Count;
                        intIndex = 0;
                        if ((0 < intCount))
                        {
                            do
                            {
                                tempSinkHelper = ((_IScriptEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                // Compares with Equals and stops at the first match, so of two
                                // identical subscriptions only the earlier one is removed per
                                // call.
                                if (((tempSinkHelper.m_ExecutedDelegate != null) 
                                            && (tempSinkHelper.m_ExecutedDelegate.Equals(value) == true)))
                                {
                                    // Removal from the list happens before Unadvise, so a throwing
                                    // Unadvise still leaves the helper out of the list.
                                    m_aEventSinkHelpers.RemoveAt(intIndex);
                                    m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                    // Keeps the connection while any subscription of any event
                                    // remains; for example, with two Executed handlers, removing
                                    // one sees intCount 2 and stops.
                                    if ((intCount > 1))
                                    {
                                        break;
                                    }
                                    // Taken only when the removed helper was the last entry;
                                    // releasing and nulling the fields makes the next add rerun
                                    // Init.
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
        /// ResultsReset follows the same pattern, keeping its handler in the helper's ResultsReset
        /// field.
        /// </summary>
        public event _IScriptEvents_ResultsResetEventHandler ResultsReset
        {
            add
            {
                _IScriptEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _IScriptEvents_SinkHelper();
                    inttemp = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    tempSinkHelper.m_dwCookie = inttemp;
                    tempSinkHelper.m_ResultsResetDelegate = value;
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
                _IScriptEvents_SinkHelper tempSinkHelper;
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
                                tempSinkHelper = ((_IScriptEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                // Helpers of the other three events carry a null ResultsReset
                                // field and are passed over.
                                if (((tempSinkHelper.m_ResultsResetDelegate != null) 
                                            && (tempSinkHelper.m_ResultsResetDelegate.Equals(value) == true)))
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
        /// Started uses the same shared connection and list, storing its handler in the helper's
        /// Started field.
        /// </summary>
        public event _IScriptEvents_StartedEventHandler Started
        {
            add
            {
                _IScriptEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _IScriptEvents_SinkHelper();
                    inttemp = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    tempSinkHelper.m_dwCookie = inttemp;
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
                _IScriptEvents_SinkHelper tempSinkHelper;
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
                                tempSinkHelper = ((_IScriptEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                if (((tempSinkHelper.m_StartedDelegate != null) 
                                            && (tempSinkHelper.m_StartedDelegate.Equals(value) == true)))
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
        /// Reset follows the same pattern; its helpers count toward the same teardown test as the
        /// other events.
        /// </summary>
        public event _IScriptEvents_ResetEventHandler Reset
        {
            add
            {
                _IScriptEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _IScriptEvents_SinkHelper();
                    inttemp = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    tempSinkHelper.m_dwCookie = inttemp;
                    tempSinkHelper.m_ResetDelegate = value;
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
                _IScriptEvents_SinkHelper tempSinkHelper;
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
                                tempSinkHelper = ((_IScriptEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                // A handler never added to Reset matches nothing, and the loop
                                // ends at intCount without changing state.
                                if (((tempSinkHelper.m_ResetDelegate != null) 
                                            && (tempSinkHelper.m_ResetDelegate.Equals(value) == true)))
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
        /// Stores the container without contacting it; the cast throws InvalidCastException if the
        /// object lacks IConnectionPointContainer.
        /// </summary>
        public _IScriptEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Invokes the class's finalization logic, then suppresses the finalizer so it isn't run
        /// again by the garbage collector.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
