/*
 * Declares the dual COM interface through which managed code drives a tester object: it counts and
 * names actions, calls Execute with an action number and an argument array, opens and closes the
 * tester, and reads its type, status, version and documentation. Every member's body is supplied
 * by the runtime, which forwards the call to the COM object, so no logic runs in managed code.
 * Member order and DispIds must match the COM definition, because a dual interface is called
 * through vtable slots in declaration order and also through IDispatch by DispId.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ITester3 extends ITester2. When a COM object is cast to this type, the runtime uses this
    /// Guid as the interface ID in its QueryInterface request.
    /// </summary>
    [ComImport()]
    [Guid("E526DF09-6709-4166-94DB-AA0B245B58B4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITester3 : ITester2 {
        
        [DispId(1)]
        uint ActionCount {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// IndexerName gives this indexer the property name Actions, so it matches the COM name
        /// while C# callers still write tester[n].
        /// </summary>
        [IndexerName("Actions")]
        [DispId(2)]
        string this[[In()] uint ActionNumber] {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The COM side returns the outcome as a Result integer and fills values as an out array,
        /// so the caller passes no output array in.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("TestScriptRunnerLib.Result")]
        TestScriptRunnerLib.Result Execute([In()] uint ActionNumber, [In()] System.Array parameters, out System.Array values);
        
        /// <summary>
        /// All three outputs are out parameters. The caller receives new objects from the COM side
        /// and does not need to initialise them first.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActionDocumentation([In()] uint ActionNumber, [MarshalAs(UnmanagedType.BStr)] out string Description, out System.Array inParameters, out System.Array outParameters);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Open([In()] System.Array parameters);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Close();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Abort();
        
        [DispId(8)]
        string TesterType {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(9)]
        string Status {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The ITrace reference is passed as a COM interface pointer, so a managed ITrace
        /// implementation gets wrapped and the COM side can call Log on it.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetTrace([In()] [MarshalAs(UnmanagedType.Interface)] ITrace Trace);
        
        [DispId(11)]
        string Version {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void scriptDirectory([In()] [MarshalAs(UnmanagedType.BStr)] string dir);
        
        [DispId(13)]
        string Description {
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ConstructorDocumentation([MarshalAs(UnmanagedType.BStr)] out string Description, out System.Array inParameters);
        
        [DispId(15)]
        uint NumberOfReturnedTesters {
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// The result crosses as a COM interface pointer and is returned to managed code wrapped as
        /// an ITester.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITester createReturnedTester([In()] uint TesterNumber);
    }
}
