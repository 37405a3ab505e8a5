/*
 * Declares the dual COM interface of a utility object: Format takes an index and an argument array
 * and returns a string, VariableValue turns a string into an array, and TesterCreator returns an
 * ITesterCreator for a GUID passed as text. The runtime forwards each call to the COM object.
 */
namespace TestScriptRunnerLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("9B3C4145-52E7-4F08-88F4-F5D6BD2C6ACF")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ITesterUtilities {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Format([In()] uint FormatIndex, [In()] System.Array parameters);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        System.Array VariableValue([In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// guidString travels as a BSTR with no managed body in between, so any parsing of the GUID
        /// text happens on the COM side.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITesterCreator TesterCreator([In()] [MarshalAs(UnmanagedType.BStr)] string guidString);
    }
}
