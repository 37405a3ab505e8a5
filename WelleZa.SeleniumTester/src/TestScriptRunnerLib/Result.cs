/*
 * Test outcomes take the values 0 (TestPassed) to 6 (TestAborted) in declaration order, so
 * reordering them changes the values crossing COM.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;

    [CLSCompliant(false), ComVisible(true)]
    [TypeLibType((short) 0)]
    public enum Result
    {
        TestPassed,
        TestFailed,
        TestNotImplemented,
        TestWarning,
        TestError,
        TestNotRun,
        TestAborted
    }
}
