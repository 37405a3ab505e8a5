/*
 * Wraps a COM class so managed code can create it with new and call it like an ordinary object.
 * The class holds no fields: every member is an extern declaration whose call the runtime marshals
 * to the one underlying COM object, converting strings to and from BSTRs. The members form two
 * sets that reach the same object. The first is public virtual methods with dispatch ids. The
 * second is explicit IApplicationManager implementations, usable only through a reference of that
 * interface type. Only that second set adds the count, SMTP, e-mail, proxy, version and build-time
 * properties.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TestScriptRunnerLib
{
    /// <summary>
    /// ComImport with this Guid makes new ApplicationManagerClass() create the COM object
    /// registered under that class id, and construction throws COMException when no such class is
    /// registered. ClassInterfaceType.None generates no class interface, so COM callers see only
    /// the implemented interfaces.
    /// </summary>
    [ComImport]
    [Guid("BAA9183F-BFF1-42FA-8D62-9D2935A6BEAC")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ApplicationManagerClass : IApplicationManager1, ApplicationManager, IApplicationManager
    {
        /// <summary>
        /// Each DispId is the dispatch id used by late-bound IDispatch calls. It must match the id
        /// the COM object publishes, or late-bound callers reach a different member. Because these
        /// signatures return values directly rather than an HRESULT, a failing HRESULT from any
        /// call surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Register([In][MarshalAs(UnmanagedType.BStr)] string UserKey);

        /// <summary>
        /// The bool is converted from the COM boolean the object returns. A false result carries no
        /// reason with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool IsLicensed();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string LicenseKey();

        /// <summary>
        /// The result is an unsigned 32-bit count, so it can never be negative. No separate signal
        /// exists for zero days versus any other state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern uint DaysLeft();

        /// <summary>
        /// Name and Value each cross as a BSTR, and a null string is passed as a null BSTR rather
        /// than an empty one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void AddSystemVariable([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void RemoveSystemVariable([In][MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// SpecialName and the get_ prefix mark this as the accessor of an indexed property,
        /// written as a plain method taking an unsigned index. A SystemVariableCount getter exists
        /// only on IApplicationManager, so a caller on the class type has no count to bound the
        /// index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_SystemVariableNames([In] uint Index);

        /// <summary>
        /// The GUID is passed as text, not as System.Guid. The bool result is whatever the COM
        /// object reports for the add.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool AddTesterCreator([In][MarshalAs(UnmanagedType.BStr)] string guidString);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool RemoveTesterCreator([In][MarshalAs(UnmanagedType.BStr)] string guidString);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_TesterCreators([In] uint Index);

        /// <summary>
        /// The credentials cross as two BSTRs. Only the user name can be read back, through
        /// IApplicationManager.smtpAuthenticationUserName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void smtpAuthentication([In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// ITesterCreator. AllTestCreatorsCount, again only on IApplicationManager, is the count
        /// available alongside this index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ITesterCreator get_AllTestCreators([In] uint Index);

        /// <summary>
        /// LoadCreators and UnloadCreators return nothing. Success is known only from the absence
        /// of an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void LoadCreators();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void UnloadCreators();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern bool AddBatchQueueItemCreator([In][MarshalAs(UnmanagedType.BStr)] string guid);

        /// <summary>
        /// Another indexed-property accessor, taking an unsigned index. BatchQueueItemCreatorCount
        /// is on IApplicationManager only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_BatchQueueItemCreatorCreators([In] uint Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern bool RemoveBatchQueueItemCreator([In][MarshalAs(UnmanagedType.BStr)] string guidString);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern bool ActivationRequired();

        /// <summary>
        /// Takes three BSTRs. Domain and user name can later be read through IApplicationManager,
        /// but the password has no getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern void proxyServerDetails([In][MarshalAs(UnmanagedType.BStr)] string Domain, [In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// message is an out BSTR filled by the COM object. The marshaller converts it to a managed
        /// string and frees the native copy, so the caller owns nothing native.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern bool Activate([In][MarshalAs(UnmanagedType.BStr)] string UserKey, [In][MarshalAs(UnmanagedType.BStr)] string EmailAddress, [MarshalAs(UnmanagedType.BStr)] out string message);

        /// <summary>
        /// The bool return and the KeyOrMessage out string are both set by the COM object in one
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern bool CreateTrialLicense([In][MarshalAs(UnmanagedType.BStr)] string EmailAddress, [MarshalAs(UnmanagedType.BStr)] out string KeyOrMessage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern void AddUserVariable([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void RemoveUserVariable([In][MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Unlike the other indexed accessors, this one is keyed by a name string rather than an
        /// unsigned index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_UserVariableValue([In][MarshalAs(UnmanagedType.BStr)] string Name);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_UserVariableNames([In] uint Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern bool ReleaseLicense([MarshalAs(UnmanagedType.BStr)] out string Response);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern bool UpgradeRequired();

        /// <summary>
        /// The result arrives as a bare IUnknown wrapped in object. Casting it to an interface
        /// performs QueryInterface and throws InvalidCastException if the object lacks that
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object LoadResults([In][MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern bool HasAdminRights();

        /// <summary>
        /// From here on, members are explicit IApplicationManager implementations. They carry no
        /// DispId and are callable only through an IApplicationManager-typed reference, for example
        /// ((IApplicationManager)manager).IsLicensed().
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IApplicationManager.Register([In][MarshalAs(UnmanagedType.BStr)] string UserKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IApplicationManager.IsLicensed();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IApplicationManager.LicenseKey();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern uint IApplicationManager.DaysLeft();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IApplicationManager.AddSystemVariable([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IApplicationManager.RemoveSystemVariable([In][MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// A read-only indexer keyed by a name string, returned as a BSTR. Being explicit,
        /// manager["x"] only compiles on an IApplicationManager reference.
        /// </summary>
        extern string IApplicationManager.this[[In][MarshalAs(UnmanagedType.BStr)] string Name]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// This count is exposed only here and not as a public member of the class.
        /// </summary>
        extern uint IApplicationManager.SystemVariableCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IApplicationManager.AddTesterCreator([In][MarshalAs(UnmanagedType.BStr)] string guidString);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IApplicationManager.RemoveTesterCreator([In][MarshalAs(UnmanagedType.BStr)] string guidString);

        extern uint IApplicationManager.TesterCreatorCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Readable and writable. The setter passes the value in as a BSTR, and the getter returns
        /// a new managed string on each read.
        /// </summary>
        extern string IApplicationManager.SMTPServerName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IApplicationManager.smtpAuthentication([In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// Read-only, returning the user name given to smtpAuthentication. No property returns the
        /// password.
        /// </summary>
        extern string IApplicationManager.smtpAuthenticationUserName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A single string, readable and writable like SMTPServerName. Any splitting into separate
        /// addresses is not done on this side.
        /// </summary>
        extern string IApplicationManager.EmailAddresses
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This count is exposed only through the interface. A caller holding the class type has no
        /// bound for get_AllTestCreators.
        /// </summary>
        extern uint IApplicationManager.AllTestCreatorsCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Version and BuildTimeStamp are read-only strings with no setters.
        /// </summary>
        extern string IApplicationManager.Version
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern string IApplicationManager.BuildTimeStamp
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IApplicationManager.LoadCreators();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IApplicationManager.UnloadCreators();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IApplicationManager.AddBatchQueueItemCreator([In][MarshalAs(UnmanagedType.BStr)] string guid);

        /// <summary>
        /// Like the other counts here, it has no public counterpart on the class.
        /// </summary>
        extern uint IApplicationManager.BatchQueueItemCreatorCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IApplicationManager.RemoveBatchQueueItemCreator([In][MarshalAs(UnmanagedType.BStr)] string guidString);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IApplicationManager.ActivationRequired();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IApplicationManager.proxyServerDetails([In][MarshalAs(UnmanagedType.BStr)] string Domain, [In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// Read-only, returning the domain given to proxyServerDetails.
        /// </summary>
        extern string IApplicationManager.proxyServerDomain
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        extern string IApplicationManager.proxyServerUserName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Same out-BSTR handling as the public Activate. The returned message string belongs to
        /// the caller once the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IApplicationManager.Activate([In][MarshalAs(UnmanagedType.BStr)] string UserKey, [In][MarshalAs(UnmanagedType.BStr)] string EmailAddress, [MarshalAs(UnmanagedType.BStr)] out string message);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IApplicationManager.CreateTrialLicense([In][MarshalAs(UnmanagedType.BStr)] string EmailAddress, [MarshalAs(UnmanagedType.BStr)] out string KeyOrMessage);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IApplicationManager.AddUserVariable([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IApplicationManager.RemoveUserVariable([In][MarshalAs(UnmanagedType.BStr)] string Name);

        extern uint IApplicationManager.UserVariableCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Response is an out BSTR filled by the COM object alongside the bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IApplicationManager.ReleaseLicense([MarshalAs(UnmanagedType.BStr)] out string Response);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IApplicationManager.UpgradeRequired();

        /// <summary>
        /// Same IUnknown result as the public LoadResults: callers must cast it to a known
        /// interface before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        extern object IApplicationManager.LoadResults([In][MarshalAs(UnmanagedType.BStr)] string FileName);
    }
}
