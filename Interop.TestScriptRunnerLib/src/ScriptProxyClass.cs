/*
 * Wraps a creatable COM proxy object that offers Load, SaveAs and Save for script files, plus a
 * pair of calls that get and set two strings named Type and parameters. Each extern method is
 * forwarded by the runtime to the COM object.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("A123075A-C492-4962-BC03-94F7954D90A8")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ScriptProxyClass : IScriptProxy, ScriptProxy {
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveAs([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
        
        /// <summary>
        /// Both strings come back as out BSTRs in the same order that SetSerialParameters takes
        /// them. Managed code does not parse either string.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetSerialParameters([MarshalAs(UnmanagedType.BStr)] out string Type, [MarshalAs(UnmanagedType.BStr)] out string parameters);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetSerialParameters([In()] [MarshalAs(UnmanagedType.BStr)] string Type, [In()] [MarshalAs(UnmanagedType.BStr)] string parameters);
    }
}
