/*
 * Declares the dispatch-only event interface of a batch queue, plus one delegate per event method,
 * each taking the uint Id that the event reports. The COM source calls Started, Finished, Added,
 * Removed and Moved by DispIds 1 to 5, so a sink must keep those numbers.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible false keeps these delegates out of what COM sees. They exist for managed
    /// handlers, and their signatures match the interface methods one for one.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IBatchQueueEvents_StartedEventHandler([In()] uint Id);
    
    [ComVisible(false)]
    public delegate void _IBatchQueueEvents_FinishedEventHandler([In()] uint Id);
    
    [ComVisible(false)]
    public delegate void _IBatchQueueEvents_AddedEventHandler([In()] uint Id);
    
    [ComVisible(false)]
    public delegate void _IBatchQueueEvents_RemovedEventHandler([In()] uint Id);
    
    [ComVisible(false)]
    public delegate void _IBatchQueueEvents_MovedEventHandler([In()] uint Id);
    
    /// <summary>
    /// InterfaceIsIDispatch means calls arrive only through IDispatch by DispId, so the interface
    /// has no vtable slots of its own.
    /// </summary>
    [ComImport()]
    [Guid("4B2F785E-63E9-4F51-B230-8127DFED0657")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IBatchQueueEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Started([In()] uint Id);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Finished([In()] uint Id);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Added([In()] uint Id);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Removed([In()] uint Id);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Moved([In()] uint Id);
    }
}
