/*
 * Forwards _ITraceEvents calls to two public delegate fields, passing Log's seven arguments
 * through in the same order and LogClear with none; a null field makes its notification do
 * nothing.
 */
namespace TestScriptRunnerLib
{
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ITraceEvents_SinkHelper : _ITraceEvents
    {
        
        public _ITraceEvents_LogEventHandler m_LogDelegate;
        
        public _ITraceEvents_LogClearEventHandler m_LogClearDelegate;
        
        public int m_dwCookie;
        
        #region _ITraceEvents Members
        
        public void Log(string FileName, uint lineNumber, long Time, double seconds, TestScriptRunnerLib.LoggingLevel Level, string variableName, string message)
        {
            if ((this.m_LogDelegate != null))
            {
                this.m_LogDelegate(FileName, lineNumber, Time, seconds, Level, variableName, message);
            }
        }
        
        public void LogClear()
        {
            if ((this.m_LogClearDelegate != null))
            {
                this.m_LogClearDelegate();
            }
        }
        #endregion
        
        /// <summary>
        /// Everything starts unassigned, so no trace callback fires until something sets
        /// m_LogDelegate or m_LogClearDelegate, and m_dwCookie stays 0 unless it is set from
        /// outside this class.
        /// </summary>
        internal _ITraceEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_LogDelegate = null;
            this.m_LogClearDelegate = null;
        }
    }
}
