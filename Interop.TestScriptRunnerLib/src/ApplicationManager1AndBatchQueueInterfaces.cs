/*
 * Declares the managed view of a native COM component's dual interfaces: an application manager
 * for licensing, system and user variables and creator registration; a batch queue whose entries
 * are added, ordered, run and saved; and the items that execute a queued file and report status.
 * No member has a managed body. The runtime forwards each call through a COM wrapper to the native
 * object, marshals strings as BSTRs and turns a failing HRESULT into an exception. Queue entries
 * are addressed by the uint Id that Add and AddAt return, while get_Id, ResultDetails and
 * AddResultComment take a positional Index instead. Each derived item interface repeats its base's
 * members alongside its own, because a ComImport interface's vtable is built only from what it
 * declares itself.
 */
namespace TestScriptRunnerLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType combines the Dual, NonExtensible and Dispatchable flags. Members can be
    /// reached through the vtable or through IDispatch by DispId, so the declaration order below
    /// must match the native vtable order exactly. Reordering, inserting or removing a member
    /// shifts every later slot and makes calls land on the wrong native method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("6DF48B27-3A9C-4EBB-A225-17AB538D419F")]
    public interface IApplicationManager1 : IApplicationManager {

        /// <summary>
        /// InternalCall with MethodCodeType.Runtime gives this member no managed body, and the COM
        /// wrapper forwards the call to the native object. PreserveSig is not set, so the native
        /// HRESULT is checked and a failure is thrown as an exception. Any native retval becomes
        /// the C# return value. With no InterfaceType attribute the interface defaults to dual, so
        /// its slots follow the IUnknown and IDispatch methods. The same rules hold for every
        /// member below.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Register([In, MarshalAs(UnmanagedType.BStr)] string UserKey);

        /// <summary>
        /// A bool in COM interop marshals as VARIANT_BOOL by default. A native VARIANT_TRUE (-1)
        /// arrives as true and 0 arrives as false.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsLicensed();

        /// <summary>
        /// The native side allocates the returned BSTR. The marshaler copies it into a managed
        /// string and frees it, and a null BSTR arrives as null.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string LicenseKey();

        /// <summary>
        /// The result is unsigned. Casting it to int needs a range check, because values above
        /// 2147483647 do not fit.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        uint DaysLeft();

        /// <summary>
        /// In-only BSTR arguments are allocated by the marshaler for the call's duration and freed
        /// afterwards, so the native side must copy any value it keeps.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddSystemVariable([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveSystemVariable([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// DispIds jump from 6 to 9. Late-bound callers pass these numbers to IDispatch.Invoke, so
        /// each must stay as listed rather than be renumbered. A C# interface property cannot take
        /// an argument, so this indexed getter is declared as a get_ method that takes the Index.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_SystemVariableNames([In] uint Index);

        /// <summary>
        /// The GUID travels as a BSTR, not as a System.Guid. The VARIANT_BOOL result comes back as
        /// a bool, as it does for the matching Remove call below.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool AddTesterCreator([In, MarshalAs(UnmanagedType.BStr)] string guidString);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool RemoveTesterCreator([In, MarshalAs(UnmanagedType.BStr)] string guidString);

        /// <summary>
        /// Returns a string per index, whereas get_AllTestCreators below returns a live
        /// ITesterCreator object.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_TesterCreators([In] uint Index);

        /// <summary>
        /// The user name and password cross as ordinary in-only BSTRs, copied for the call like any
        /// other string argument.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void smtpAuthentication([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
        /// ITesterCreator. The native reference is held until that wrapper is released or
        /// finalized.
        /// </summary>
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        ITesterCreator get_AllTestCreators([In] uint Index);

        /// <summary>
        /// LoadCreators and UnloadCreators take no arguments and return nothing, so any native
        /// failure reaches the caller only as an exception from the HRESULT.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadCreators();

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UnloadCreators();

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool AddBatchQueueItemCreator([In, MarshalAs(UnmanagedType.BStr)] string guid);

        /// <summary>
        /// Indexed by uint in the same way as get_TesterCreators. The matching Add and Remove calls
        /// identify a creator by its GUID string.
        /// </summary>
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_BatchQueueItemCreatorCreators([In] uint Index);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool RemoveBatchQueueItemCreator([In, MarshalAs(UnmanagedType.BStr)] string guidString);

        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ActivationRequired();

        /// <summary>
        /// Domain, user name and password are three separate in-only BSTRs, in that order, and a
        /// swapped argument is not detected at compile time.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void proxyServerDetails([In, MarshalAs(UnmanagedType.BStr)] string Domain, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// The message out parameter has no [In], so the native side allocates the BSTR and the
        /// marshaler converts and frees it. If the HRESULT fails, an exception is thrown and
        /// message cannot be read.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Activate([In, MarshalAs(UnmanagedType.BStr)] string UserKey, [In, MarshalAs(UnmanagedType.BStr)] string EmailAddress, [MarshalAs(UnmanagedType.BStr)] out string message);

        /// <summary>
        /// Uses the same out-BSTR pattern as Activate: the bool result and the single out string
        /// both come from one native call.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CreateTrialLicense([In, MarshalAs(UnmanagedType.BStr)] string EmailAddress, [MarshalAs(UnmanagedType.BStr)] out string KeyOrMessage);

        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddUserVariable([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Value);

        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveUserVariable([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Unlike the other get_ members, this one is keyed by a Name string rather than a uint
        /// index.
        /// </summary>
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_UserVariableValue([In, MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// A caller can list user variable names by index and then read each value by passing the
        /// name to get_UserVariableValue.
        /// </summary>
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_UserVariableNames([In] uint Index);

        /// <summary>
        /// Response is an out BSTR that the native side allocates, and it is only readable when the
        /// call does not throw.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ReleaseLicense([MarshalAs(UnmanagedType.BStr)] out string Response);

        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool UpgradeRequired();

        /// <summary>
        /// The result is marshaled as a bare IUnknown and surfaces as object. Casting it to a COM
        /// interface makes the wrapper call QueryInterface, and the cast throws
        /// InvalidCastException if the native object does not support that interface.
        /// </summary>
        [DispId(41)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object LoadResults([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// This is the last slot. A member appended after it leaves every earlier slot where it is.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool HasAdminRights();
    }

    /// <summary>
    /// Queue entries are identified by uint values. Some members take an Id returned by Add or
    /// AddAt, and others take a zero-based-or-not positional Index whose base the code does not
    /// show.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("ABC83D1B-BF84-4844-8E92-D9AE931458DB")]
    public interface IBatchQueue {

        /// <summary>
        /// Returns the new entry's Id, which Remove, Abort, the get_ accessors and set_Position
        /// then take.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        uint Add([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string EmailAddresses);

        /// <summary>
        /// Takes an Id, not a position, so removing an entry does not require knowing where it sits
        /// in the queue.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In] uint Id);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Stop();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Run();

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Pause();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();

        /// <summary>
        /// Returns a VARIANT_BOOL for a file name without adding anything, so it can be checked
        /// before calling Add or AddAt.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool FileTypeValid([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Maps a position to an Id. For example, if the entry Add returned as 7 sits at index 0,
        /// get_Id(0) yields 7 and get_FileName(7) yields its file.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        uint get_Id([In] uint Index);

        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_FileName([In] uint Id);

        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_EmailAddresses([In] uint Id);

        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string get_Description([In] uint Id);

        /// <summary>
        /// ComAliasName only records the type library's name for the enum. The value itself crosses
        /// as the enum's underlying integer.
        /// </summary>
        [DispId(21)]
        [return: ComAliasName("TestScriptRunnerLib.BatchQueueItemStatus")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        BatchQueueItemStatus get_Status([In] uint Id);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Abort([In] uint Id);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();

        /// <summary>
        /// The put and get of the indexed Position property share DispId 30, and IDispatch tells
        /// them apart by the put or get invoke flag. Here they are two methods because C# cannot
        /// declare an indexed property. The setter is declared first, so it takes the earlier slot,
        /// and swapping the two swaps their slots.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_Position([In] uint Id, [In] uint Pos);

        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        uint get_Position([In] uint Id);

        /// <summary>
        /// Inserts at a given Position instead of appending, and returns the new entry's Id as Add
        /// does.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        uint AddAt([In] uint Position, [In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string EmailAddresses);

        /// <summary>
        /// Fills five out values from one native call. Passed marshals as a VARIANT_BOOL, and the
        /// three strings are native-allocated BSTRs that the marshaler frees after copying.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResultDetails([In] uint Index, out uint Id, [MarshalAs(UnmanagedType.BStr)] out string Name, [MarshalAs(UnmanagedType.BStr)] out string FileName, [MarshalAs(UnmanagedType.BStr)] out string Comment, out bool Passed);

        /// <summary>
        /// Addresses a result by Index, matching ResultDetails, rather than by queue entry Id.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddResultComment([In] uint Index, [In, MarshalAs(UnmanagedType.BStr)] string Comment);

        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Step();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("6A514573-B03A-42A2-829C-90A55E141C77")]
    public interface IBatchQueueItem {

        /// <summary>
        /// Trace is passed as an interface pointer. A managed ITrace implementation is exposed to
        /// the native side through a COM callable wrapper.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Execute([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.Interface)] ITrace Trace);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Abort();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();

        /// <summary>
        /// Getter and setter share DispId 10, and the getter is declared first, so its slot comes
        /// first.
        /// </summary>
        [DispId(10)]
        bool PauseOnError {

            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(10)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }

    /// <summary>
    /// Because its vtable comes only from its own declarations, this interface lists Execute,
    /// Abort, Reset and PauseOnError again, interleaved with the new members in DispId order from 1
    /// to 12. The members inherited from IBatchQueueItem add no slots here.
    /// </summary>
    [ComImport, Guid("F4108A91-3C48-4C36-8955-715E60558B4B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IBatchQueueItem1 : IBatchQueueItem {

        [DispId(1)]
        string Version {

            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(2)]
        string Description {

            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Execute([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.Interface)] ITrace Trace);

        [DispId(4)]
        [ComAliasName("TestScriptRunnerLib.BatchQueueItemStatus")]
        BatchQueueItemStatus Status {

            [DispId(4)]
            [return: ComAliasName("TestScriptRunnerLib.BatchQueueItemStatus")]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Abort();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();

        [DispId(10)]
        bool PauseOnError {

            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(10)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// ResultsFile is read-only, while ResultsDirectory below also has a setter.
        /// </summary>
        [DispId(11)]
        string ResultsFile {

            [DispId(11)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(12)]
        string ResultsDirectory {

            [DispId(12)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            // The setter's value is marshaled as an in-only BSTR, so the native side must copy it
            // to keep it.
            [DispId(12)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }

    /// <summary>
    /// Repeats every IBatchQueueItem1 member in the same order and then appends VersionUnderTest.
    /// Its first slots therefore line up with IBatchQueueItem1's.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("6FEF2837-9750-413F-90E3-869E81078959")]
    public interface IBatchQueueItem2 : IBatchQueueItem1 {

        [DispId(1)]
        string Version {

            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(2)]
        string Description {

            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// The new modifier only hides the inherited C# member and has no effect on marshaling or
        /// slot position.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void Execute([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.Interface)] ITrace Trace);

        [DispId(4)]
        [ComAliasName("TestScriptRunnerLib.BatchQueueItemStatus")]
        new BatchQueueItemStatus Status {

            [DispId(4)]
            [return: ComAliasName("TestScriptRunnerLib.BatchQueueItemStatus")]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void Abort();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void Reset();

        [DispId(10)]
        new bool PauseOnError {

            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(10)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(11)]
        string ResultsFile {

            [DispId(11)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        [DispId(12)]
        new string ResultsDirectory {

            [DispId(12)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(12)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Appended after every repeated member, so its getter and setter occupy the last two
        /// slots, getter first.
        /// </summary>
        [DispId(13)]
        string VersionUnderTest {

            [DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(13)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }
}
