/*
 * Declares the dual COM interface a tester implements: it numbers its actions, documents and
 * executes each one by number, opens with parameters, closes or aborts, and reports its type and
 * status, sending log messages through the ITrace given to SetTrace.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), Guid("5BD62C45-47CF-4E12-87B4-A4AB34CB0419"), ComVisible(true), CLSCompliant(false), ComImport]
    public interface ITester
    {
        /// <summary>
        /// Member order fixes the vtable layout of this ComImport interface, so reordering members
        /// breaks calls from COM clients.
        /// </summary>
        [DispId(1)]
        uint ActionCount { [DispId(1)] get; }

        [DispId(3)]
        Result Execute([In] uint ActionNumber, [In] Array parameters, out Array values);

        [DispId(4)]
        void ActionDocumentation([In] uint ActionNumber, [MarshalAs(UnmanagedType.BStr)] out string Description, out Array inParameters, out Array outParameters);

        [DispId(5)]
        bool Open([In] Array parameters);

        [DispId(6)]
        bool Close();

        [DispId(7)]
        void Abort();

        [DispId(8)]
        string TesterType { [DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(9)]
        string Status { [DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(10)]
        void SetTrace([In, MarshalAs(UnmanagedType.Interface)] ITrace Trace);
    }
}
