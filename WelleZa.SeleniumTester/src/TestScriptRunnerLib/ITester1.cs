/*
 * Extends the tester contract with a Version string and a scriptDirectory call that passes a
 * directory path as a BSTR.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;

    [CLSCompliant(false), ComVisible(true)]
    [Guid("E05D6237-E80F-4A08-9CAD-EBA37CF8C951")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [ComImport]
    public interface ITester1 : ITester
    {
        /// <summary>
        /// Each inherited member is redeclared with new, in the same order and with the same
        /// DispIds as ITester, because a ComImport interface's vtable holds only the members it
        /// declares itself. Dropping or reordering them shifts the slots of Version and
        /// scriptDirectory.
        /// </summary>
        [DispId(1)]
        new uint ActionCount { [DispId(1)] get; }

        [DispId(3)]
        new Result Execute([In] uint ActionNumber, [In] Array parameters, out Array values);

        [DispId(4)]
        new void ActionDocumentation([In] uint ActionNumber, [MarshalAs(UnmanagedType.BStr)] out string Description, out Array inParameters, out Array outParameters);

        [DispId(5)]
        new bool Open([In] Array parameters);

        [DispId(6)]
        new bool Close();

        [DispId(7)]
        new void Abort();

        [DispId(8)]
        new string TesterType { [DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(9)]
        new string Status { [DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(10)]
        new void SetTrace([In, MarshalAs(UnmanagedType.Interface)] ITrace Trace);

        [DispId(11)]
        string Version { [DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(12)]
        void scriptDirectory([In, MarshalAs(UnmanagedType.BStr)] string dir);
    }
}
