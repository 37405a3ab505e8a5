/*
 * Extends the tester-factory interface with a read-only Version string, which carries DispId 3.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("0D274AEE-BCAF-4FA2-9985-5286D5499DEA")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITesterCreator1 : ITesterCreator {
        
        /// <summary>
        /// NumberOfTypes and create are redeclared with new because a managed COM interface does
        /// not inherit its base's vtable slots. Listing them first keeps them in the slots the COM
        /// side expects, ahead of Version.
        /// </summary>
        [DispId(1)]
        new uint NumberOfTypes {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ITester create([In()] uint TesterNumber);
        
        [DispId(3)]
        string Version {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
