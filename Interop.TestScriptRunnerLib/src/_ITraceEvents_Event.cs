namespace TestScriptRunnerLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The trace events of a script or queue as .NET events.
    /// ComEventInterface names the source interface and the provider that the runtime creates, with
    /// the COM object, when a client adds a handler to one of these events.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComEventInterface(typeof(_ITraceEvents), typeof(_ITraceEvents_EventProvider))]
    public interface _ITraceEvents_Event
    {
        event _ITraceEvents_LogEventHandler Log;

        event _ITraceEvents_LogClearEventHandler LogClear;
    }
}
