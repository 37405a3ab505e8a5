namespace TestScriptRunnerLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The batch queue's events as .NET events.
    /// ComEventInterface names the source interface and the provider that the runtime creates, with
    /// the COM object, when a client adds a handler to one of these events.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComEventInterface(typeof(_IBatchQueueEvents), typeof(_IBatchQueueEvents_EventProvider))]
    public interface _IBatchQueueEvents_Event
    {
        event _IBatchQueueEvents_StartedEventHandler Started;

        event _IBatchQueueEvents_FinishedEventHandler Finished;

        event _IBatchQueueEvents_AddedEventHandler Added;

        event _IBatchQueueEvents_RemovedEventHandler Removed;

        event _IBatchQueueEvents_MovedEventHandler Moved;
    }
}
