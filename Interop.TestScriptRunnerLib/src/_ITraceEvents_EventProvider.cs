/*
 * Turns the trace COM connection point into two .NET events, Log and LogClear. Both share one
 * connection point and one helper list, created by Init on the first subscription. Each add
 * advises a new helper holding one handler, and each remove unadvises the first matching helper.
 * Once the last helper of either event goes, the connection point is released and a later add
 * reconnects.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    
    internal sealed partial class _ITraceEvents_EventProvider : _ITraceEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by Log and LogClear, so removing the only Log handler keeps the connection open
        /// while a LogClear handler remains.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Only runs under an add accessor's lock, when no connection point is held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tempConnectionPoint = null;
            // Interface identifier used to find the trace events' connection point on the
            // container.
            Guid tempGuid = new Guid(new byte[] {150,7,194,67,78,59,181,65,178,118,30,191,106,152,8,65 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Adding the same handler twice creates two helpers with separate cookies.
        /// </summary>
        public event _ITraceEvents_LogEventHandler Log
        {
            add
            {
                _ITraceEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _ITraceEvents_SinkHelper();
                    inttemp = 0;
                    // A failing Advise leaves the list unchanged, while the connection point from
                    // Init stays set.
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    tempSinkHelper.m_dwCookie = inttemp;
                    tempSinkHelper.m_LogDelegate = value;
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
                _ITraceEvents_SinkHelper tempSinkHelper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    // Removing without any prior add, or after full teardown, does nothing because
                    // the list is null.
                    if ((m_aEventSinkHelpers != null))
                    {
                        intCount = m_aEventSinkHelpers.Count;
                        intIndex = 0;
                        if ((0 < intCount))
                        {
                            do
                            {
                                tempSinkHelper = ((_ITraceEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                // Helpers created for LogClear have a null Log field and never
                                // match here.
                                if (((tempSinkHelper.m_LogDelegate != null) 
                                            && (tempSinkHelper.m_LogDelegate.Equals(value) == true)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(intIndex);
                                    m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                    // With intCount above 1 other subscriptions survive; for
                                    // example, one Log and one LogClear handler give intCount 2,
                                    // so removing Log keeps the connection.
                                    if ((intCount > 1))
                                    {
                                        break;
                                    }
                                    // Reached only when the removed helper was the list's sole
                                    // entry; nulling both fields makes the next add call Init.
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
        /// LogClear mirrors Log and stores its handler in the helper's LogClear field.
        /// </summary>
        public event _ITraceEvents_LogClearEventHandler LogClear
        {
            add
            {
                _ITraceEvents_SinkHelper tempSinkHelper;
                int inttemp;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null))
                    {
                        Init();
                    }
                    tempSinkHelper = new _ITraceEvents_SinkHelper();
                    inttemp = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out inttemp);
                    tempSinkHelper.m_dwCookie = inttemp;
                    tempSinkHelper.m_LogClearDelegate = value;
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
                _ITraceEvents_SinkHelper tempSinkHelper;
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
                                tempSinkHelper = ((_ITraceEvents_SinkHelper) (m_aEventSinkHelpers[intIndex]));
                                if (((tempSinkHelper.m_LogClearDelegate != null) 
                                            && (tempSinkHelper.m_LogClearDelegate.Equals(value) == true)))
                                {
                                    m_aEventSinkHelpers.RemoveAt(intIndex);
                                    m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                    // intCount of 1 means the list is now empty, so the shared
                                    // connection is released below.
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
        /// Stores the container only; the cast throws InvalidCastException if the object isn't an
        /// IConnectionPointContainer.
        /// </summary>
        public _ITraceEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Calls the class's finalization logic and then suppresses the finalizer so it runs only
        /// once.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
