/*
 * Defines five states of a running script, with ScriptRunning as 0 and ScriptNotRunning as 4.
 */
namespace TestScriptRunnerLib {
    public enum ScriptState {
        
        ScriptRunning = 0,
        
        ScriptPausing = 1,
        
        ScriptPaused = 2,
        
        ScriptStopping = 3,
        
        ScriptNotRunning = 4,
    }
}
