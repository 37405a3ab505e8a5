/*
 * Declares the dual COM callback interface for logging, in which Log receives a LoggingLevel and a
 * message string. An object implementing it can be passed to ITester3.SetTrace or
 * ScriptClass.Execute.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("6002B1C0-EE20-4D9D-9E05-2EC8A20B5E66")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITrace {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Log([In()] [ComAliasName("TestScriptRunnerLib.LoggingLevel")] TestScriptRunnerLib.LoggingLevel Level, [In()] [MarshalAs(UnmanagedType.BStr)] string String);
    }
}
