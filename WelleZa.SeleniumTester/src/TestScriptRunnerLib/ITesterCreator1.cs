/*
 * Extends the tester factory with a Version string.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("0D274AEE-BCAF-4FA2-9985-5286D5499DEA")]
    [CLSCompliant(false), ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [ComImport]
    public interface ITesterCreator1 : ITesterCreator
    {
        /// <summary>
        /// The base members are redeclared in their original order, so this ComImport interface's
        /// vtable matches ITesterCreator before Version at DispId 3.
        /// </summary>
        [DispId(1)]
        new uint NumberOfTypes { [DispId(1)] get; }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new ITester create([In] uint TesterNumber);

        [DispId(3)]
        string Version { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
