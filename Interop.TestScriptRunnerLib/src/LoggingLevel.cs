/*
 * Defines seven logging levels for ITrace.Log, numbered from finest at 0 up to severe at 6.
 */
namespace TestScriptRunnerLib {
    public enum LoggingLevel {
        
        finest = 0,
        
        finer = 1,
        
        fine = 2,
        
        configuration = 3,
        
        information = 4,
        
        warning = 5,
        
        severe = 6,
    }
}
