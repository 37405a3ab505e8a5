namespace TestScriptRunnerLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The other half of each event provider: Finalize, which Dispose calls, unadvises every sink
    /// in the list and releases the connection point, under the lock that add and remove take.
    /// </summary>
    internal sealed partial class _IScriptEvents_EventProvider
    {
        void Finalize()
        {
            lock (this)
            {
                EventProviderCleanup.Release(m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_IScriptEvents_SinkHelper) sink).m_dwCookie);
            }
        }
    }

    internal sealed partial class _ITraceEvents_EventProvider
    {
        void Finalize()
        {
            lock (this)
            {
                EventProviderCleanup.Release(m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_ITraceEvents_SinkHelper) sink).m_dwCookie);
            }
        }
    }

    internal sealed partial class _IBatchQueueEvents_EventProvider
    {
        void Finalize()
        {
            lock (this)
            {
                EventProviderCleanup.Release(m_ConnectionPoint, m_aEventSinkHelpers, sink => ((_IBatchQueueEvents_SinkHelper) sink).m_dwCookie);
            }
        }
    }

    internal static class EventProviderCleanup
    {
        /// <summary>
        /// Nothing is thrown: a cleanup that fails, for example where the platform refuses
        /// ReleaseComObject, ends quietly.
        /// </summary>
        internal static void Release(IConnectionPoint connectionPoint, ArrayList sinkHelpers, Func<object, int> cookie)
        {
            try
            {
                if (connectionPoint != null)
                {
                    foreach (object sinkHelper in sinkHelpers)
                    {
                        connectionPoint.Unadvise(cookie(sinkHelper));
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(connectionPoint);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
