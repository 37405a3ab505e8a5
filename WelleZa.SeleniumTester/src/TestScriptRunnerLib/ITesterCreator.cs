/*
 * Declares a COM factory for testers: NumberOfTypes reports how many kinds it offers, and create
 * returns an ITester interface pointer for a tester number.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("B1FB4E3E-F9D9-42A6-BFA3-47862C37A053"), CLSCompliant(false), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComVisible(true), ComImport]
    public interface ITesterCreator
    {
        [DispId(1)]
        uint NumberOfTypes { [DispId(1)] get; }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITester create([In] uint TesterNumber);
    }
}
