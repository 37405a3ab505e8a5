/*
 * Adapts _IScriptEvents calls into invocations of four public delegate fields: Executed forwards
 * its ScriptItemId, while ResultsReset, Started and Reset carry no arguments. Each method checks
 * only its own field, so an unassigned handler turns that notification into a no-op, and a
 * multicast delegate runs all of its targets in order. The internal constructor starts every field
 * as null and m_dwCookie at 0, and this class never touches them again.
 */
namespace TestScriptRunnerLib
{
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IScriptEvents_SinkHelper : _IScriptEvents
    {
        
        public _IScriptEvents_ExecutedEventHandler m_ExecutedDelegate;
        
        public _IScriptEvents_ResultsResetEventHandler m_ResultsResetDelegate;
        
        public _IScriptEvents_StartedEventHandler m_StartedDelegate;
        
        public _IScriptEvents_ResetEventHandler m_ResetDelegate;
        
        public int m_dwCookie;
        
        #region _IScriptEvents Members
        
        /// <summary>
        /// A handler exception is not caught here, so it leaves this method back to the caller.
        /// </summary>
        public void Executed(uint ScriptItemId)
        {
            if ((this.m_ExecutedDelegate != null))
            {
                this.m_ExecutedDelegate(ScriptItemId);
            }
        }
        
        public void ResultsReset()
        {
            if ((this.m_ResultsResetDelegate != null))
            {
                this.m_ResultsResetDelegate();
            }
        }
        
        public void Started()
        {
            if ((this.m_StartedDelegate != null))
            {
                this.m_StartedDelegate();
            }
        }
        
        public void Reset()
        {
            if ((this.m_ResetDelegate != null))
            {
                this.m_ResetDelegate();
            }
        }
        #endregion
        
        internal _IScriptEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ExecutedDelegate = null;
            this.m_ResultsResetDelegate = null;
            this.m_StartedDelegate = null;
            this.m_ResetDelegate = null;
        }
    }
}
