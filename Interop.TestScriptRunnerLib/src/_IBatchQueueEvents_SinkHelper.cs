/*
 * Receives the five batch-queue notifications through the _IBatchQueueEvents interface and
 * forwards each one, with its uint Id, to the matching public delegate field. A notification whose
 * delegate field is null is dropped silently, so callbacks can be enabled one at a time by
 * assigning only the fields that are wanted. The constructor is internal, so instances are created
 * only inside this assembly. It starts with every delegate null and m_dwCookie at 0, and nothing
 * in this class reads or changes the cookie afterwards.
 */
namespace TestScriptRunnerLib
{
    /// <summary>
    /// FHidden marks the type as hidden in type-library browsers, and ClassInterfaceType.None means
    /// COM clients reach it only through the _IBatchQueueEvents interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IBatchQueueEvents_SinkHelper : _IBatchQueueEvents
    {
        
        public _IBatchQueueEvents_StartedEventHandler m_StartedDelegate;
        
        public _IBatchQueueEvents_FinishedEventHandler m_FinishedDelegate;
        
        public _IBatchQueueEvents_AddedEventHandler m_AddedDelegate;
        
        public _IBatchQueueEvents_RemovedEventHandler m_RemovedDelegate;
        
        public _IBatchQueueEvents_MovedEventHandler m_MovedDelegate;
        
        public int m_dwCookie;
        
        #region _IBatchQueueEvents Members
        
        /// <summary>
        /// Id is passed to the handler unchanged. An exception thrown by the handler
        /// propagates back out of this call to the runner.
        /// </summary>
        public void Started(uint Id)
        {
            if ((this.m_StartedDelegate != null))
            {
                this.m_StartedDelegate(Id);
            }
        }
        
        public void Finished(uint Id)
        {
            if ((this.m_FinishedDelegate != null))
            {
                this.m_FinishedDelegate(Id);
            }
        }
        
        public void Added(uint Id)
        {
            if ((this.m_AddedDelegate != null))
            {
                this.m_AddedDelegate(Id);
            }
        }
        
        public void Removed(uint Id)
        {
            if ((this.m_RemovedDelegate != null))
            {
                this.m_RemovedDelegate(Id);
            }
        }
        
        public void Moved(uint Id)
        {
            if ((this.m_MovedDelegate != null))
            {
                this.m_MovedDelegate(Id);
            }
        }
        #endregion
        
        internal _IBatchQueueEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_StartedDelegate = null;
            this.m_FinishedDelegate = null;
            this.m_AddedDelegate = null;
            this.m_RemovedDelegate = null;
            this.m_MovedDelegate = null;
        }
    }
}
