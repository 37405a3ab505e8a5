/*
 * Declares the .NET interop view of a COM test-script runner, so managed code can build and run a
 * batch queue and read and set application-wide settings. BatchQueueClass is an imported coclass:
 * creating it activates the registered COM object, and each extern member hands its call to that
 * object through the runtime. Handlers attached to its events are reached through the source
 * interfaces it lists. IApplicationManager is an imported interface reached by vtable slot or by
 * DISPID, and the two enums carry plain integers across the boundary, so their values must match
 * the server's. Strings travel as BSTRs, which the marshaler converts to and from managed strings.
 */
namespace TestScriptRunnerLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibTypeFlags.FCanCreate lets the class be created directly with new,
    /// which activates the COM object registered under the Guid below.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("TestScriptRunnerLib._IBatchQueueEvents\0TestScriptRunnerLib._ITraceEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("25BD8987-1718-4605-9090-727AF363ED72")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class BatchQueueClass : IBatchQueue, BatchQueue, _IBatchQueueEvents_Event, _ITraceEvents_Event {
        
        /// <summary>
        /// Both strings go in as in-only BSTRs. The uint result has the same type as the Id taken
        /// by Remove, Abort and the per-item get_ accessors below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern uint Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EmailAddresses);
        
        /// <summary>
        /// Takes an Id, not a queue index. get_Id is the member that turns an Index into such an
        /// Id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] uint Id);
        
        /// <summary>
        /// Stop, Run, Pause and, further down, Step take no arguments and act on the queue as a
        /// whole. Abort is the call that targets a single Id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void Stop();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void Run();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern void Pause();
        
        /// <summary>
        /// Clear and Reset are both argument-free but carry separate DISPIDs, 13 and 14, so
        /// late-bound callers reach two distinct server members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void Clear();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void Reset();
        
        /// <summary>
        /// The name goes in as an in-only BSTR, so the server cannot change the caller's string,
        /// and only a bool comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern bool FileTypeValid([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the getter of an indexed property from the
        /// type library. C# cannot declare named properties with parameters, so it shows up as a
        /// method. It maps an Index to the uint Id that the following accessors expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern uint get_Id([System.Runtime.InteropServices.InAttribute()] uint Index);
        
        /// <summary>
        /// get_FileName, get_EmailAddresses and get_Description each return a BSTR that the
        /// marshaler copies into a new managed string and then frees, so the caller owns only the
        /// managed copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_FileName([System.Runtime.InteropServices.InAttribute()] uint Id);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_EmailAddresses([System.Runtime.InteropServices.InAttribute()] uint Id);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Description([System.Runtime.InteropServices.InAttribute()] uint Id);
        
        /// <summary>
        /// ComAliasName records that the return is the type library's BatchQueueItemStatus alias.
        /// The value arrives as its integer and is read through the enum at the end of this file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("TestScriptRunnerLib.BatchQueueItemStatus")]
        public virtual extern BatchQueueItemStatus get_Status([System.Runtime.InteropServices.InAttribute()] uint Id);
        
        /// <summary>
        /// The per-item counterpart of Stop. It needs an Id, which can be taken from get_Id or from
        /// Add and AddAt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void Abort([System.Runtime.InteropServices.InAttribute()] uint Id);
        
        /// <summary>
        /// Load and SaveAs take a file name, while Save, declared below, takes none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void SaveAs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern void Save();
        
        /// <summary>
        /// set_Position and get_Position share DISPID 30 because they are the put and get halves of
        /// one indexed property keyed by Id. IDispatch tells them apart by the invoke kind, not by
        /// the number, so giving one of them a different DISPID would break late-bound access.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern void set_Position([System.Runtime.InteropServices.InAttribute()] uint Id, [System.Runtime.InteropServices.InAttribute()] uint Pos);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern uint get_Position([System.Runtime.InteropServices.InAttribute()] uint Id);
        
        /// <summary>
        /// Like Add, but with a leading Position of the same uint type that get_Position returns
        /// and set_Position takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern uint AddAt([System.Runtime.InteropServices.InAttribute()] uint Position, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string EmailAddresses);
        
        /// <summary>
        /// Hands back five values at once through out parameters, keyed by Index, and one of those
        /// outputs is an Id. Because the parameters are Out without In, nothing is sent in those
        /// slots, and each BStr output arrives as a new managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern void ResultDetails([System.Runtime.InteropServices.InAttribute()] uint Index, [System.Runtime.InteropServices.OutAttribute()] out uint Id, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string FileName, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Comment, [System.Runtime.InteropServices.OutAttribute()] out bool Passed);
        
        /// <summary>
        /// Keyed by the same Index as ResultDetails, not by an item Id. The comment travels as an
        /// in-only BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern void AddResultComment([System.Runtime.InteropServices.InAttribute()] uint Index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Comment);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern void Step();
        
        /// <summary>
        /// The queue's events and its trace. Adding a handler reaches the provider that the event
        /// interface's ComEventInterface attribute names.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _IBatchQueueEvents_StartedEventHandler Started;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _IBatchQueueEvents_FinishedEventHandler Finished;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _IBatchQueueEvents_AddedEventHandler Added;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _IBatchQueueEvents_RemovedEventHandler Removed;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _IBatchQueueEvents_MovedEventHandler Moved;
        
        /// <summary>
        /// Log and LogClear come from _ITraceEvents, the second name in the class's
        /// ComSourceInterfaces list. The five events above come from _IBatchQueueEvents. That list
        /// separates the names with \0 and ends with a double \0.
        /// </summary>
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ITraceEvents_LogEventHandler Log;
        
        [method: System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event _ITraceEvents_LogClearEventHandler LogClear;
    }
    
    /// <summary>
    /// FNonExtensible fixes the dispatch members to those in the type library. With no
    /// InterfaceType attribute, the runtime treats an imported interface as dual, so early-bound
    /// calls use vtable slots in declaration order. Reordering, inserting or removing a member here
    /// shifts every later slot.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A21858C2-DD6C-4644-9CD4-211630F58834")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IApplicationManager {
        
        /// <summary>
        /// No member of this interface has PreserveSig, so a failing HRESULT from any call surfaces
        /// as a COM exception, and the declared return value is the retval. Register returns
        /// nothing, so its outcome has to be read through IsLicensed, LicenseKey and DaysLeft, or
        /// caught as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Register([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserKey);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool IsLicensed();
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string LicenseKey();
        
        /// <summary>
        /// Unsigned, so from .NET the value can never be negative.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        uint DaysLeft();
        
        /// <summary>
        /// System variables are keyed by Name. AddSystemVariable takes a value with the name, and
        /// RemoveSystemVariable needs only the name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void AddSystemVariable([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void RemoveSystemVariable([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// The type library's SystemVariableValue property takes a Name, so it is declared as the
        /// C# indexer, and IndexerName keeps its COM-visible name. A type can have only one indexer
        /// name, which is why get_UserVariableValue, with the same shape, stays a plain method.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("SystemVariableValue")]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name] {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Pairs with get_SystemVariableNames, which takes a uint Index. To walk the variables,
        /// read names by index and then read each value through the indexer by name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        uint SystemVariableCount {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            get;
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_SystemVariableNames([System.Runtime.InteropServices.In()] uint Index);
        
        /// <summary>
        /// The GUID travels as text in a BSTR, not as a System.Guid, so callers format it
        /// themselves. The outcome comes back as the bool result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        bool AddTesterCreator([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string guidString);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        bool RemoveTesterCreator([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string guidString);
        
        /// <summary>
        /// This count pairs with get_TesterCreators, which returns strings. AllTestCreatorsCount
        /// further down pairs instead with get_AllTestCreators, which returns ITesterCreator
        /// objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        uint TesterCreatorCount {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            get;
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_TesterCreators([System.Runtime.InteropServices.In()] uint Index);
        
        /// <summary>
        /// Read-write, with both accessors on DISPID 14. The setter passes its value as an in-only
        /// BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        string SMTPServerName {
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Takes the user name and password together in one call. The interface offers
        /// smtpAuthenticationUserName to read back only the name, and it has no getter for the
        /// password.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void smtpAuthentication([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        string smtpAuthenticationUserName {
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-write, with both accessors on DISPID 17. BatchQueueClass.Add and AddAt also take an
        /// EmailAddresses string for each item they queue.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        string EmailAddresses {
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        uint AllTestCreatorsCount {
            [System.Runtime.InteropServices.DispIdAttribute(18)]
            get;
        }
        
        /// <summary>
        /// MarshalAs Interface returns a COM interface pointer, which the runtime wraps as an
        /// ITesterCreator. The caller works with the wrapper, not with a managed object.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ITesterCreator get_AllTestCreators([System.Runtime.InteropServices.In()] uint Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        string Version {
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        string BuildTimeStamp {
            [System.Runtime.InteropServices.DispIdAttribute(21)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void LoadCreators();
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void UnloadCreators();
        
        /// <summary>
        /// The parameter is named guid, while the matching remove uses guidString. Both carry the
        /// GUID as BSTR text and report through a bool result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        bool AddBatchQueueItemCreator([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string guid);
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        uint BatchQueueItemCreatorCount {
            [System.Runtime.InteropServices.DispIdAttribute(25)]
            get;
        }
        
        /// <summary>
        /// Indexed by a uint Index and paired with BatchQueueItemCreatorCount above. Each call
        /// returns one string.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_BatchQueueItemCreatorCreators([System.Runtime.InteropServices.In()] uint Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        bool RemoveBatchQueueItemCreator([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string guidString);
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        bool ActivationRequired();
        
        /// <summary>
        /// Sends domain, user name and password in one call. Only proxyServerDomain and
        /// proxyServerUserName can be read back, and the password has no getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        void proxyServerDetails([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Domain, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        string proxyServerDomain {
            [System.Runtime.InteropServices.DispIdAttribute(30)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        string proxyServerUserName {
            [System.Runtime.InteropServices.DispIdAttribute(31)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns a bool and hands back a message string through an out BSTR. Out without In means
        /// nothing is sent from .NET in that slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        bool Activate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserKey, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string EmailAddress, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string message);
        
        /// <summary>
        /// Has the same shape as Activate: a bool result plus one out BSTR, which the marshaler
        /// turns into a new managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        bool CreateTrialLicense([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string EmailAddress, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string KeyOrMessage);
        
        /// <summary>
        /// User variables repeat the system-variable pattern on DISPIDs 34 to 38. Their value is
        /// read through the get_UserVariableValue method rather than an indexer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        void AddUserVariable([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        void RemoveUserVariable([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_UserVariableValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        uint UserVariableCount {
            [System.Runtime.InteropServices.DispIdAttribute(37)]
            get;
        }
        
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_UserVariableNames([System.Runtime.InteropServices.In()] uint Index);
        
        /// <summary>
        /// Takes no input and returns a bool plus one out BSTR, Response.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        bool ReleaseLicense([System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Response);
        
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        bool UpgradeRequired();
        
        /// <summary>
        /// MarshalAs IUnknown returns an untyped COM object. The caller must cast it to the
        /// interface it expects before using it, and a cast to an interface the object does not
        /// support fails at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object LoadResults([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
    }
    
    /// <summary>
    /// Values 0 to 4 cross COM as plain integers and must match the server's. BatchQueueNotRunning
    /// is 4, not 0, so default(BatchQueueState), such as a field that has never been set, reads as
    /// BatchQueueRunning.
    /// </summary>
    public enum BatchQueueState {
        
        BatchQueueRunning = 0,
        
        BatchQueuePausing = 1,
        
        BatchQueuePaused = 2,
        
        BatchQueueStopping = 3,
        
        BatchQueueNotRunning = 4,
    }
    
    /// <summary>
    /// get_Status returns this type. Here 0, the default, is BatchQueueItemNotRunning. C# enums
    /// accept undefined values, so if the server sent, for example, 7, the result would be
    /// (BatchQueueItemStatus)7, which matches no named member, and a switch over the named cases
    /// would miss it.
    /// </summary>
    public enum BatchQueueItemStatus {
        
        BatchQueueItemNotRunning = 0,
        
        BatchQueueItemRunning = 1,
        
        /// <summary>
        /// Passed is 2 and Failed is 3. Both differ from the ResultDetails Passed flag, which is a
        /// separate bool output keyed by result Index.
        /// </summary>
        BatchQueueItemPassed = 2,
        
        BatchQueueItemFailed = 3,
        
        BatchQueueItemAborted = 4,
    }
}
