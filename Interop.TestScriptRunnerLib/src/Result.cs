/*
 * Defines the outcome codes that ITester3.Execute returns. TestPassed is 0, which is also the
 * enum's default value.
 */
namespace TestScriptRunnerLib {
    public enum Result {
        
        TestPassed = 0,
        
        TestFailed = 1,
        
        TestNotImplemented = 2,
        
        TestWarning = 3,
        
        TestError = 4,
        
        TestNotRun = 5,
        
        TestAborted = 6,
    }
}
