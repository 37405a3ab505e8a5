/*
 * Declares the managed views of a test-script runner's COM objects. A creator builds batch-queue
 * items by index. A runner configures, executes and reports on one queued run. Script and
 * script-item interfaces load and step scripts and record results. A proxy saves scripts and holds
 * serial settings. Three tester interfaces each extend the previous one. Every call is forwarded
 * by the runtime to the underlying COM object, strings cross as BSTRs, and each member's DispId
 * must match the COM side so that late-bound callers reach the same member as vtable callers.
 */
namespace TestScriptRunnerLib
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;


	/// <summary>
	/// TypeLibType combines the FDual, FNonExtensible and FDispatchable flags. These
	/// interfaces can therefore be called both through the vtable and through IDispatch by DispId.
	/// The same value is used on every interface in this file.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("B707DD1F-A012-488A-ACD9-8A668395C3CC")]
	public interface IBatchQueueItemCreator
	{
		[DispId(1)]
		string Version
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// Returns the new item as a COM interface pointer; nothing here checks Index, so its
		/// accepted range is set by the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IBatchQueueItem create([In] uint Index);
		[DispId(3)]
		uint NumberOfFileTypes
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
			get;
		}

		/// <summary>
		/// IndexerName makes the indexer's property name FileType instead of Item, so late-bound
		/// callers use FileType with DispId 4 while C# callers still write creator[index].
		/// </summary>
		[IndexerName("FileType")]
		[DispId(4)]
		string this[[In] uint Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}

	/// <summary>
	/// Controls one batch run. FileName, ResultsDirectory, VersionUnderTest, EmailAddresses and
	/// PauseOnError are writable settings, Execute, Abort and Reset act on the run, and Status,
	/// Item, ResultsFile, Version and Description are read-only.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("1293AA76-9F7C-4358-B38F-E3EC29B69AA3")]
	public interface IBatchQueueRunner
	{
		[DispId(1)]
		string Version
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(2)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		void Execute();
		/// <summary>
		/// ComAliasName only records the type-library alias in metadata; the value itself is passed
		/// as the BatchQueueItemStatus enum.
		/// </summary>
		[DispId(4)]
		[ComAliasName("TestScriptRunnerLib.BatchQueueItemStatus")]
		BatchQueueItemStatus Status
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
			[return: ComAliasName("TestScriptRunnerLib.BatchQueueItemStatus")]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		void Abort();
		/// <summary>
		/// The getter and setter share DispId 6; a dispatch caller picks between them by invoke
		/// kind (property get or put), not by a separate id.
		/// </summary>
		[DispId(6)]
		string EmailAddresses
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// The trace object is passed in as a COM interface pointer; the In attribute makes it a
		/// one-way argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		void SetTrace([In, MarshalAs(UnmanagedType.Interface)] ITrace Trace);
		[DispId(8)]
		string FileName
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		void Reset();
		[DispId(10)]
		IBatchQueueItem Item
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// In COM interop a bool marshals as VARIANT_BOOL by default, so true arrives on the COM
		/// side as VARIANT_TRUE rather than 1.
		/// </summary>
		[DispId(11)]
		bool PauseOnError
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
			[param: In]
			set;
		}
		[DispId(12)]
		string ResultsFile
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(13)]
		string ResultsDirectory
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(14)]
		string VersionUnderTest
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
	}

	/// <summary>
	/// Loads and drives one script. The DispIds are not consecutive, and they are the numbers that
	/// late-bound callers must use. The vtable order is the declaration order below.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("65031B08-B264-4FE8-84CE-BC8A210AC2FC")]
	public interface IScript
	{
		/// <summary>
		/// Load reports its outcome as a bool rather than through an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		bool Load([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		void Stop();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		void Run();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		void Pause();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		void SaveResults([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		/// <summary>
		/// This and set_VariableValue share DispId 14 because together they form one indexed
		/// property keyed by Name; C# cannot declare a named indexed property, so the getter and
		/// setter appear as two methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		System.Array get_VariableValue([In, MarshalAs(UnmanagedType.BStr)] string Name);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		void set_VariableValue([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] System.Array pVal);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
		void Step();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
		void PlaybackFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		/// <summary>
		/// Reads one variable by position and returns its name and a text form of its value through
		/// two out BSTRs, so a caller can list variables without knowing their names.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
		void VariableDetails([In] uint Index, [MarshalAs(UnmanagedType.BStr)] out string pName, [MarshalAs(UnmanagedType.BStr)] out string pTextValue);
	}

	/// <summary>
	/// Stores and reads a script item's results. Each entry carries a Result, an iteration number,
	/// a time and a value array, and counts are kept per Result value.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("D28F3ACD-2782-4196-976A-FA931B98AC1E")]
	public interface IScriptItem
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		void ResetResults();
		/// <summary>
		/// A parameterized property getter: the count is asked for one Result value at a time, so a
		/// total across all values takes one call per value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		uint get_ResultCount([In, ComAliasName("TestScriptRunnerLib.Result")] Result Type);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		void SetResultStatus([In, ComAliasName("TestScriptRunnerLib.Result")] Result Result);
		/// <summary>
		/// Appends one entry built from the outcome, the iteration number, the elapsed seconds and
		/// the parameter array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
		void AddResult([In, ComAliasName("TestScriptRunnerLib.Result")] Result Result, [In] uint iteration, [In] double timeTakenSec, [In] System.Array parameters);
		/// <summary>
		/// Reads entry Index back into five out values. The time comes back twice: once as a long
		/// (pTime) and once as seconds in a double.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
		void Results([In] uint Index, [ComAliasName("TestScriptRunnerLib.Result")] out Result pResult, out uint iteration, out long pTime, out double timeTakenSec, out System.Array values);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
		void ClearAllBreakpoints();
	}

	/// <summary>
	/// Persists a script through Load, SaveAs and Save, and exchanges serial settings as a pair of
	/// strings.
	/// </summary>
	[ComImport, Guid("453F94D6-2B73-4FF2-8F39-E75216ECCEA7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IScriptProxy
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		void Load([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		void Save();
		/// <summary>
		/// GetSerialParameters and SetSerialParameters use the same two strings in the same order,
		/// Type then parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		void GetSerialParameters([MarshalAs(UnmanagedType.BStr)] out string Type, [MarshalAs(UnmanagedType.BStr)] out string parameters);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		void SetSerialParameters([In, MarshalAs(UnmanagedType.BStr)] string Type, [In, MarshalAs(UnmanagedType.BStr)] string parameters);
	}

	/// <summary>
	/// Describes a tester as a numbered list of actions. ActionCount and the Actions indexer
	/// enumerate them, ActionDocumentation describes their inputs and outputs, and Execute runs one
	/// of them. Open and Close bracket use and report success as a bool.
	/// </summary>
	[ComImport, Guid("5BD62C45-47CF-4E12-87B4-A4AB34CB0419"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface ITester
	{
		[DispId(1)]
		uint ActionCount
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			get;
		}
		/// <summary>
		/// Exposed by name as Actions with DispId 2 and read in C# as tester[actionNumber].
		/// </summary>
		[IndexerName("Actions"), DispId(2)]
		string this[[In] uint ActionNumber]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// Runs action ActionNumber with the parameters array and returns its Result. Any output
		/// values come back through the values array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: ComAliasName("TestScriptRunnerLib.Result")]
		Result Execute([In] uint ActionNumber, [In] System.Array parameters, out System.Array values);
		/// <summary>
		/// Returns the action's text description and two arrays describing its input and output
		/// parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		void ActionDocumentation([In] uint ActionNumber, [MarshalAs(UnmanagedType.BStr)] out string Description, out System.Array inParameters, out System.Array outParameters);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		bool Open([In] System.Array parameters);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		bool Close();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		void Abort();
		[DispId(8)]
		string TesterType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(9)]
		string Status
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		void SetTrace([In, MarshalAs(UnmanagedType.Interface)] ITrace Trace);
	}

	/// <summary>
	/// Extends ITester with Version and scriptDirectory. The inherited members are redeclared with
	/// new, in the same order, because the runtime builds a ComImport interface's vtable only from
	/// the members the interface itself declares. Dropping or reordering them would shift the slots
	/// of the members added here.
	/// </summary>
	[ComImport, Guid("E05D6237-E80F-4A08-9CAD-EBA37CF8C951"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface ITester1 : ITester
	{
		[DispId(1)]
		new uint ActionCount
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			get;
		}
		[IndexerName("Actions"), DispId(2)]
		new string this[[In] uint ActionNumber]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: ComAliasName("TestScriptRunnerLib.Result")]
		new Result Execute([In] uint ActionNumber, [In] System.Array parameters, out System.Array values);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		new void ActionDocumentation([In] uint ActionNumber, [MarshalAs(UnmanagedType.BStr)] out string Description, out System.Array inParameters, out System.Array outParameters);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		new bool Open([In] System.Array parameters);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		new bool Close();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		new void Abort();
		[DispId(8)]
		new string TesterType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(9)]
		new string Status
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		new void SetTrace([In, MarshalAs(UnmanagedType.Interface)] ITrace Trace);
		/// <summary>
		/// New members start at DispId 11, after the ten inherited ids, so the ids stay unique
		/// across the chain.
		/// </summary>
		[DispId(11)]
		string Version
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		void scriptDirectory([In, MarshalAs(UnmanagedType.BStr)] string dir);
	}

	/// <summary>
	/// Extends ITester1 with Description and ConstructorDocumentation. For the same vtable-layout
	/// reason, every inherited member of both base interfaces is redeclared first, in order.
	/// </summary>
	[ComImport, Guid("5AD5CFD0-6B6F-49F2-8925-25E9A5328108"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface ITester2 : ITester1
	{
		[DispId(1)]
		new uint ActionCount
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			get;
		}
		[IndexerName("Actions"), DispId(2)]
		new string this[[In] uint ActionNumber]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: ComAliasName("TestScriptRunnerLib.Result")]
		new Result Execute([In] uint ActionNumber, [In] System.Array parameters, out System.Array values);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		new void ActionDocumentation([In] uint ActionNumber, [MarshalAs(UnmanagedType.BStr)] out string Description, out System.Array inParameters, out System.Array outParameters);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		new bool Open([In] System.Array parameters);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		new bool Close();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		new void Abort();
		[DispId(8)]
		new string TesterType
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(9)]
		new string Status
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		new void SetTrace([In, MarshalAs(UnmanagedType.Interface)] ITrace Trace);
		[DispId(11)]
		new string Version
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		new void scriptDirectory([In, MarshalAs(UnmanagedType.BStr)] string dir);
		/// <summary>
		/// Declared new at DispId 13. It is unrelated to the Description out parameter of
		/// ActionDocumentation.
		/// </summary>
		[DispId(13)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// Has the same shape as ActionDocumentation without an action number or an output array: a
		/// description plus an array of input parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		void ConstructorDocumentation([MarshalAs(UnmanagedType.BStr)] out string Description, out System.Array inParameters);
	}
}
