/*
 * Log levels take the values 0 (finest) to 6 (severe) in declaration order, so reordering them
 * changes what crosses COM.
 */
namespace TestScriptRunnerLib
{
    using System;
    using System.Runtime.InteropServices;

    [CLSCompliant(false), ComVisible(true)]
    [TypeLibType((short) 0)]
    public enum LoggingLevel
    {
        finest,
        finer,
        fine,
        configuration,
        information,
        warning,
        severe
    }
}
