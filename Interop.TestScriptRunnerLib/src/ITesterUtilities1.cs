/*
 * Extends the utility interface with BatchQueueItemCreator, which returns an
 * IBatchQueueItemCreator for a GUID passed as text.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("AB1C4B4D-B823-424F-B542-AD2068F3850A")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITesterUtilities1 : ITesterUtilities {
        
        /// <summary>
        /// The three base members are repeated with new and the same DispIds so they fill the first
        /// three vtable slots in the base's order. Removing or reordering them would shift
        /// BatchQueueItemCreator into the wrong slot.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string Format([In()] uint FormatIndex, [In()] System.Array parameters);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new System.Array VariableValue([In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ITesterCreator TesterCreator([In()] [MarshalAs(UnmanagedType.BStr)] string guidString);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBatchQueueItemCreator BatchQueueItemCreator([In()] [MarshalAs(UnmanagedType.BStr)] string guidString);
    }
}
