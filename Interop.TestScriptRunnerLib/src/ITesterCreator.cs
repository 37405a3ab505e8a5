/*
 * Declares the dual COM interface of a tester factory: NumberOfTypes reports a count and create
 * returns an ITester for a given uint number, with both calls forwarded by the runtime to the COM
 * object.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("B1FB4E3E-F9D9-42A6-BFA3-47862C37A053")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITesterCreator {
        
        [DispId(1)]
        uint NumberOfTypes {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITester create([In()] uint TesterNumber);
    }
}
