// Stand-in for the host program, the native test-script runner, which is not here and is not
// rebuilt: one of its COM objects (a script, a batch queue) seen from the event side. It offers a
// connection point for each of its source interfaces, and its Raise calls every sink advised
// there, as the host does when it fires an event.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ScriptRunnerHost
{
    public sealed class StandInHost : IConnectionPointContainer
    {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

        readonly Dictionary<Guid, StandInConnectionPoint> points = new Dictionary<Guid, StandInConnectionPoint>();

        public StandInHost(params Type[] sourceInterfaces)
        {
            foreach (Type sourceInterface in sourceInterfaces)
                points.Add(sourceInterface.GUID, new StandInConnectionPoint(this, sourceInterface));
        }

        // The connection point of one source interface.
        public StandInConnectionPoint Point(Type sourceInterface)
        {
            return points[sourceInterface.GUID];
        }

        // Fires an event: calls every sink advised on the connection point of TSink.
        public void Raise<TSink>(Action<TSink> call)
        {
            foreach (object sink in Point(typeof(TSink)).Sinks.Values)
                call((TSink)sink);
        }

        // What the runtime does when a client adds a handler to an event of a COM object: it
        // creates the provider that the event interface's ComEventInterface attribute names,
        // with the object.
        public TEvents Events<TEvents>()
        {
            ComEventInterfaceAttribute attribute = typeof(TEvents).GetCustomAttribute<ComEventInterfaceAttribute>();
            return (TEvents)Activator.CreateInstance(attribute.EventProvider, this);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            StandInConnectionPoint point;
            if (!points.TryGetValue(riid, out point))
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        public sealed class StandInConnectionPoint : IConnectionPoint
        {
            readonly StandInHost host;
            readonly Type sourceInterface;
            readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
            int lastCookie;

            internal StandInConnectionPoint(StandInHost host, Type sourceInterface)
            {
                this.host = host;
                this.sourceInterface = sourceInterface;
            }

            // The advised sinks by their cookies.
            public IReadOnlyDictionary<int, object> Sinks
            {
                get { lock (sinks) return new Dictionary<int, object>(sinks); }
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                if (!sourceInterface.IsInstanceOfType(pUnkSink))
                    throw new COMException("The sink does not implement " + sourceInterface.Name, CONNECT_E_CANNOTCONNECT);
                lock (sinks)
                {
                    pdwCookie = ++lastCookie;
                    sinks.Add(pdwCookie, pUnkSink);
                }
            }

            public void Unadvise(int dwCookie)
            {
                lock (sinks)
                {
                    if (!sinks.Remove(dwCookie))
                        throw new COMException("No connection " + dwCookie, CONNECT_E_NOCONNECTION);
                }
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = sourceInterface.GUID;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = host;
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotSupportedException();
            }
        }
    }
}
