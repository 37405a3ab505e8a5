using System;

namespace WelleZa
{
    /// <summary>
    /// SeleniumTester plugin TesterCreator class
    /// </summary>
    public class SeleniumTesterCreator : TestScriptRunnerLib.ITesterCreator1, TestScriptRunnerLib.ITesterCreator
    {
        /// <summary>
        /// Number of different testers supported by this plugin
        /// </summary>
        public uint NumberOfTypes { get { return 1; } }
        /// <summary>
        /// SeleniumTester plugin version
        /// </summary>
        public string Version { get { return "1.0a"; } }
        /// <summary>
        /// Create a tester of the indicated type.
        /// </summary>
        /// <param name="TesterNumber">The tester type to create</param>
        /// <returns>An ITester instance; throws if TesterNumber is invalid</returns>
        public TestScriptRunnerLib.ITester create(uint TesterNumber)
        {
            // A new SeleniumTester is built on every call, so two calls with zero give two
            // separate testers.
            TestScriptRunnerLib.ITester tester;
            // Type numbers run from zero to NumberOfTypes minus one, so zero is the only valid
            // value while NumberOfTypes returns 1.
            if (TesterNumber == 0)
                tester = new SeleniumTester();
            else
                throw new Exception("SeleniumTesterCreator.create TesterNumber " + TesterNumber + " invalid.");
            // Reached only for type zero; any other value has already thrown.
            return tester;
        }
    }
}
