/*
 * Wraps a creatable COM script object for managed use: callers load a script file, run, pause,
 * step or stop it, read and write its variables, save results, and subscribe to its script and
 * trace events. Every method and event accessor is extern with a runtime-supplied body, so each
 * call is forwarded to the COM object. Creating an instance with new activates the COM class whose
 * CLSID is the Guid, and casting it to an interface queries the object for that interface.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FCanCreate marks the class as creatable, and ClassInterface None stops the runtime from
    /// exposing a class interface of its own. ComSourceInterfaces lists the event source interfaces
    /// as names separated by a null character and ended by two; this list lets the extern events
    /// below connect to the object's connection points.
    /// </summary>
    [ComImport()]
    [Guid("60F4AA74-67B3-4C24-88A9-754FC2C4031E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("TestScriptRunnerLib._IScriptEvents\0TestScriptRunnerLib._ITraceEvents\0\0")]
    public class ScriptClass : IScript, Script, _IScriptEvents_Event, IBatchQueueItem, _ITraceEvents_Event {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Load([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Run();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pause();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveResults([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// The getter and setter of the COM property VariableValue share DispId 14. C# has no named
        /// indexed properties, so they appear as two methods that take the variable Name as the
        /// index.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Array get_VariableValue([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_VariableValue([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] System.Array pVal);
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Step();
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PlaybackFile([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void VariableDetails([In()] uint Index, [MarshalAs(UnmanagedType.BStr)] out string pName, [MarshalAs(UnmanagedType.BStr)] out string pTextValue);
        
        /// <summary>
        /// Execute passes a file name and an ITrace callback. The callback reaches the COM side as
        /// an interface pointer, so the COM side can call Log on the managed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Execute([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [In()] [MarshalAs(UnmanagedType.Interface)] ITrace Trace);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Abort();
        
        /// <summary>
        /// Reset is implemented explicitly because the class also declares an event named Reset,
        /// and C# does not allow a method and an event with the same name. Callers must reach Reset
        /// through an IBatchQueueItem reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IBatchQueueItem.Reset();
        
        /// <summary>
        /// PauseOnError is also an explicit implementation, so it too can only be reached through
        /// IBatchQueueItem.
        /// </summary>
        extern bool IBatchQueueItem.PauseOnError {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        /// <summary>
        /// The script's events and its trace. Adding a handler reaches the provider that the event
        /// interface's ComEventInterface attribute names.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IScriptEvents_ExecutedEventHandler Executed;

        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IScriptEvents_ResultsResetEventHandler ResultsReset;

        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IScriptEvents_StartedEventHandler Started;

        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _IScriptEvents_ResetEventHandler Reset;

        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _ITraceEvents_LogEventHandler Log;

        [method: MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern event _ITraceEvents_LogClearEventHandler LogClear;
    }
}
