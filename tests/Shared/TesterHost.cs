using System.Collections.Generic;
using TestScriptRunnerLib;

namespace WelleZa.Tests
{
    // The host's side of a plug-in's tester, as the tests play it; each plug-in's test project
    // compiles this file against that plug-in's own TestScriptRunnerLib interfaces.
    class RecordingTrace : ITrace
    {
        public readonly List<string> Lines = new List<string>();

        public void Log(LoggingLevel Level, string String)
        {
            lock (Lines) Lines.Add(Level + " " + String);
        }
    }

    static class TesterHost
    {
        // The host reads the Actions property through COM; the plug-ins answer it with get_Actions.
        public static string ActionName(ITester tester, uint number)
        {
            return (string)tester.GetType().GetMethod("get_Actions").Invoke(tester, new object[] { number });
        }

        public static uint ActionNumber(ITester tester, string name)
        {
            for (uint n = 0; n < tester.ActionCount; n++)
            {
                if (ActionName(tester, n) == name)
                    return n;
            }
            throw new KeyNotFoundException(name);
        }
    }
}
