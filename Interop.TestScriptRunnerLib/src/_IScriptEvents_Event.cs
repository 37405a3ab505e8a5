namespace TestScriptRunnerLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The script's events as .NET events.
    /// ComEventInterface names the source interface and the provider that the runtime creates, with
    /// the COM object, when a client adds a handler to one of these events.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComEventInterface(typeof(_IScriptEvents), typeof(_IScriptEvents_EventProvider))]
    public interface _IScriptEvents_Event
    {
        event _IScriptEvents_ExecutedEventHandler Executed;

        event _IScriptEvents_ResultsResetEventHandler ResultsReset;

        event _IScriptEvents_StartedEventHandler Started;

        event _IScriptEvents_ResetEventHandler Reset;
    }
}
