/*
 * Declares managed views of two COM event interfaces, one for script run notifications and one for
 * trace logging. It also declares delegate types matching each event method, and integer
 * enumerations for test results, run and batch states, script item kinds and levels. The
 * interfaces are imported, not implemented here. Calls reach them through IDispatch by the DispId
 * on each method, so those numbers and the GUIDs must match the COM type library. The delegates
 * are hidden from COM and give managed code handler signatures that mirror the interface methods
 * parameter for parameter.
 */
namespace TestScriptRunnerLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because this interface is dispatch-only, each member is invoked by its DispId rather than by
    /// vtable slot, so the attribute values, not the member order, decide which method a COM call
    /// reaches.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("06019EC7-9942-45EA-8245-F4133C2F1B36")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IScriptEvents {
        
        /// <summary>
        /// The DispIds used here are 1, 2, 4 and 5, with 3 unused, so a new member must not take
        /// any of these numbers; ScriptItemId arrives as an unsigned 32-bit value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Executed([System.Runtime.InteropServices.InAttribute()] uint ScriptItemId);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ResultsReset();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Started();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
    }

    // Local Delegates

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IScriptEvents_ExecutedEventHandler(
                            [System.Runtime.InteropServices.InAttribute()] uint ScriptItemId);

    /// <summary>
    /// Like the Executed handler above, these delegates are hidden from COM, and each one takes no
    /// arguments to match Reset, ResultsReset and Started.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IScriptEvents_ResetEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IScriptEvents_ResultsResetEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IScriptEvents_StartedEventHandler();
}
namespace TestScriptRunnerLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The trace interface follows the same dispatch-only pattern as the script events, under its
    /// own GUID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("43C20796-3B4E-41B5-B276-1EBF6A980841")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _ITraceEvents {
        
        /// <summary>
        /// All three strings are marshalled as BSTRs, Time is a signed 64-bit integer passed
        /// separately from the double seconds, and Level is marshalled under the LoggingLevel
        /// alias.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Log([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] uint lineNumber, [System.Runtime.InteropServices.InAttribute()] long Time, [System.Runtime.InteropServices.InAttribute()] double seconds, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("TestScriptRunnerLib.LoggingLevel")] TestScriptRunnerLib.LoggingLevel Level, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string variableName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string message);
        
        /// <summary>
        /// LogClear has DispId 2 and no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LogClear();
    }

    // Local Delegates

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITraceEvents_LogEventHandler([System.Runtime.InteropServices.InAttribute()] string FileName, [System.Runtime.InteropServices.InAttribute()] uint lineNumber, [System.Runtime.InteropServices.InAttribute()] long Time, [System.Runtime.InteropServices.InAttribute()] double seconds, [System.Runtime.InteropServices.InAttribute()] TestScriptRunnerLib.LoggingLevel Level, [System.Runtime.InteropServices.InAttribute()] string variableName, [System.Runtime.InteropServices.InAttribute()] string message);

    /// <summary>
    /// The Log handler above takes the same seven parameters in the same order as Log, but leaves
    /// out the BSTR marshalling attributes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITraceEvents_LogClearEventHandler();

    // Local Enumerations

    public enum __MIDL___MIDL_itf_TestScriptRunner_0000_0000_0001
    {
        /// <summary>
        /// Values are explicit, 0 through 6, so reordering these lines does not change what crosses
        /// the interop boundary.
        /// </summary>
        TestPassed = 0, 
        TestFailed = 1, 
        TestNotImplemented = 2, 
        TestWarning = 3, 
        TestError = 4, 
        TestNotRun = 5, 
        TestAborted = 6, 
    }

    public enum __MIDL___MIDL_itf_TestScriptRunner_0000_0000_0002
    {
        /// <summary>
        /// The values here are implicit, so ScriptRunning is 0 and ScriptNotRunning is 4, and
        /// inserting a member would renumber every later one.
        /// </summary>
        ScriptRunning, 
        ScriptPausing, 
        ScriptPaused, 
        ScriptStopping, 
        ScriptNotRunning, 
    }

    public enum __MIDL___MIDL_itf_TestScriptRunner_0000_0000_0003
    {
        /// <summary>
        /// These are implicit 0 through 4, with BatchQueueItemNotRunning at 0.
        /// </summary>
        BatchQueueItemNotRunning, 
        BatchQueueItemRunning, 
        BatchQueueItemPassed, 
        BatchQueueItemFailed, 
        BatchQueueItemAborted, 
    }

    public enum __MIDL___MIDL_itf_TestScriptRunner_0000_0000_0004
    {
        /// <summary>
        /// These are implicit 0 through 4, and they follow the same order as the script run states
        /// above.
        /// </summary>
        BatchQueueRunning, 
        BatchQueuePausing, 
        BatchQueuePaused, 
        BatchQueueStopping, 
        BatchQueueNotRunning, 
    }

    public enum __MIDL___MIDL_itf_TestScriptRunner_0000_0000_0005
    {
        /// <summary>
        /// Implicit values start at 0, so errorItem is 0, rootItem is 1, ifItem is 2, thenItem is 3
        /// and elseItem is 4.
        /// </summary>
        errorItem, 
        rootItem, 
        ifItem, 
        thenItem, 
        elseItem, 
        /// <summary>
        /// Setting whileItem to 6 leaves 5 unassigned, and doItem then follows assignmentItem as 9.
        /// </summary>
        whileItem = 6, 
        actionItem = 7, 
        assignmentItem = 8, 
        doItem, 
        /// <summary>
        /// Setting lessThanItem to 11 leaves 10 unassigned, and counting resumes from here, so
        /// notEqualItem is 16, stringItem is 18 and resultItem is 27.
        /// </summary>
        lessThanItem = 11, 
        lessThanOrEqualItem, 
        equalItem, 
        greaterThanOrEqualItem, 
        greaterThanItem, 
        notEqualItem, 
        integerItem, 
        stringItem, 
        idItem, 
        newItem, 
        deleteItem, 
        arithmeticItem, 
        incrementItem, 
        decrementItem, 
        commentItem, 
        testResultItem, 
        resultItem, 
        /// <summary>
        /// Setting includeItem to 29 leaves 28 unassigned after resultItem at 27, so endIncludeItem
        /// is 30 and sleepItem is 31.
        /// </summary>
        includeItem = 29, 
        endIncludeItem, 
        sleepItem, 
        boolItem, 
        doubleItem, 
        sprintfItem, 
        arrayIndexItem, 
        andItem, 
        orItem, 
        notItem, 
        assertItem, 
        hexItem, 
        octalItem, 
        sscanfItem, 
        defaultItem, 
        arrayLengthItem, 
        ignoreResultItem, 
        functionItem, 
        functionCallItem, 
        arrayItem, 
        moveLogFileItem, 
        copyLogFileItem, 
        returnItem, 
        localItem, 
        /// <summary>
        /// Counting from includeItem at 29, abortItem ends the list at 53.
        /// </summary>
        abortItem, 
    }

    public enum __MIDL___MIDL_itf_TestScriptRunner_0000_0000_0006
    {
        /// <summary>
        /// Values rise explicitly from finest at 0 to severe at 6, so comparing two values
        /// numerically follows their declaration order.
        /// </summary>
        finest = 0, 
        finer = 1, 
        fine = 2, 
        configuration = 3, 
        information = 4, 
        warning = 5, 
        severe = 6, 
    }
}
