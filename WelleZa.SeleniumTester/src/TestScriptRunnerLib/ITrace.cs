/*
 * Declares the COM callback a tester logs through: each Log call passes a LoggingLevel and a
 * message marshalled as a BSTR.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("6002B1C0-EE20-4D9D-9E05-2EC8A20B5E66"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComVisible(true), ComImport, CLSCompliant(false)]
    public interface ITrace
    {
        [DispId(1)]
        void Log([In] LoggingLevel Level, [In, MarshalAs(UnmanagedType.BStr)] string String);
    }
}
