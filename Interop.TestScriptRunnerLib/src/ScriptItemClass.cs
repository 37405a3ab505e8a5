/*
 * Wraps a creatable COM script item whose methods are all forwarded by the runtime to the COM
 * object. AddResult takes a Result, an iteration number, a time in seconds and an argument array.
 * Results returns those same kinds of value for a given index, plus a 64-bit time value.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("5442C27A-0B53-4E1E-9EAA-54AD897C9A7A")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ScriptItemClass : IScriptItem, ScriptItem {
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetResults();
        
        /// <summary>
        /// get_ResultCount is the getter of an indexed COM property that takes a Result kind as its
        /// index. It is written as a method because C# cannot declare it as a named indexer.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern uint get_ResultCount([In()] [ComAliasName("TestScriptRunnerLib.Result")] TestScriptRunnerLib.Result Type);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetResultStatus([In()] [ComAliasName("TestScriptRunnerLib.Result")] TestScriptRunnerLib.Result Result);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddResult([In()] [ComAliasName("TestScriptRunnerLib.Result")] TestScriptRunnerLib.Result Result, [In()] uint iteration, [In()] double timeTakenSec, [In()] System.Array parameters);
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Results([In()] uint Index, [ComAliasName("TestScriptRunnerLib.Result")] out TestScriptRunnerLib.Result pResult, out uint iteration, out long pTime, out double timeTakenSec, out System.Array values);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearAllBreakpoints();
    }
}
