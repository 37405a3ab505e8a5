/*
 * Extends the tester contract again with a Description string and ConstructorDocumentation, which
 * returns a description and an array of input parameters through out arguments.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("5AD5CFD0-6B6F-49F2-8925-25E9A5328108")]
    [CLSCompliant(false), ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [ComImport]
    public interface ITester2 : ITester1, ITester
    {
        /// <summary>
        /// The ITester and ITester1 members come first, in their original order with DispIds 1 and
        /// 3 to 12, so this ComImport interface's vtable keeps its predecessors' layout and the new
        /// members land after them.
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
        new string Version { [DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(12)]
        new void scriptDirectory([In, MarshalAs(UnmanagedType.BStr)] string dir);

        [DispId(13)]
        string Description { [DispId(13)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Unlike ActionDocumentation, this takes no action number and returns no array of output
        /// parameters.
        /// </summary>
        [DispId(14)]
        void ConstructorDocumentation([MarshalAs(UnmanagedType.BStr)] out string Description, out Array inParameters);
    }
}
