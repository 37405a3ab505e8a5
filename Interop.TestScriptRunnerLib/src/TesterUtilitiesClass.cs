/*
 * Wraps the creatable COM utilities object so managed code can call Format, VariableValue,
 * TesterCreator and BatchQueueItemCreator on it, with every call forwarded by the runtime.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("093575EC-92C1-4301-8C81-9FF30852DAB2")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TesterUtilitiesClass : ITesterUtilities1, TesterUtilities, ITesterUtilities {
        
        /// <summary>
        /// These public methods match ITesterUtilities1's members and DispIds 1 to 4, so a call
        /// through that interface or through the class lands here.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In()] uint FormatIndex, [In()] System.Array parameters);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Array VariableValue([In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ITesterCreator TesterCreator([In()] [MarshalAs(UnmanagedType.BStr)] string guidString);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBatchQueueItemCreator BatchQueueItemCreator([In()] [MarshalAs(UnmanagedType.BStr)] string guidString);
        
        /// <summary>
        /// ITesterUtilities1 redeclares the base members with new, so ITesterUtilities's members
        /// are separate interface members and need their own implementations. These explicit forms
        /// are only reached through an ITesterUtilities reference, and each has the same signature
        /// as its public counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string ITesterUtilities.Format([In()] uint FormatIndex, [In()] System.Array parameters);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern System.Array ITesterUtilities.VariableValue([In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ITesterCreator ITesterUtilities.TesterCreator([In()] [MarshalAs(UnmanagedType.BStr)] string guidString);
    }
}
