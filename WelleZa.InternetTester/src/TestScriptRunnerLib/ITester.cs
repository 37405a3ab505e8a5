/*
 * Declares the COM contracts between a script runner and a tester plug-in. They cover the result
 * and logging-level enums, a trace callback the tester logs through, and three tester interface
 * versions. Actions are addressed by number and described through out-parameters. Each later
 * interface redeclares every inherited member with `new` and the same DispId, then appends its own
 * members.
 */
using System;
using System.Runtime.InteropServices;

namespace TestScriptRunnerLib
{
	// trace levels as defined by Java logger
	public enum LoggingLevel
	{
		/// <summary>
		/// Members carry implicit values from 0 (finest) to 6 (severe), and the numbers are what
		/// cross the COM boundary, so reordering or inserting a member changes what the other side
		/// receives.
		/// </summary>
		finest,
		finer,
		fine,
		configuration,
		information,
		warning,
		severe
	}

	// test result
	public enum Result
	{
		/// <summary>
		/// Implicit values run from TestPassed = 0 to TestAborted = 6; inserting a member shifts
		/// every later number seen by COM callers.
		/// </summary>
		TestPassed,
		TestFailed,
		TestNotImplemented,
		TestWarning,
		TestError,
		TestNotRun,
		TestAborted
	}

	// trace interface
	[ComImport]
	[Guid("6002B1C0-EE20-4D9D-9E05-2EC8A20B5E66")]
	public interface ITrace
	{
		/// <summary>
		/// Late-bound callers reach Log through dispatch id 1.
		/// </summary>
		[DispId(1)]
		void Log([In] LoggingLevel Level, [MarshalAs(UnmanagedType.BStr), In] string String);
	}

	// tester interface
	[ComImport]
	[Guid("5BD62C45-47CF-4E12-87B4-A4AB34CB0419")]
	public interface ITester
	{
		/// <summary>
		/// Action numbers accepted by implementations run from 0 to ActionCount - 1.
		/// </summary>
		uint ActionCount
		{
			[DispId(1)]
			get;
		}

		/// <summary>
		/// Returns the outcome as a Result and hands any produced data back through the out array;
		/// dispatch ids skip from 1 to 3 here.
		/// </summary>
		[DispId(3)]
		Result Execute([In] uint ActionNumber, [In] Array parameters, out Array values);

		/// <summary>
		/// Describes one action: a text plus arrays describing its input and output parameters, all
		/// returned through out-parameters.
		/// </summary>
		[DispId(4)]
		void ActionDocumentation([In] uint ActionNumber, [MarshalAs(UnmanagedType.BStr), Out] out string Description, out Array inParameters, out Array outParameters);

		[DispId(5)]
		bool Open([In] Array parameters);

		[DispId(6)]
		bool Close();

		[DispId(7)]
		void Abort();

		string TesterType
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(8)]
			get;
		}

		string Status
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(9)]
			get;
		}

		[DispId(10)]
		void SetTrace([In][MarshalAs(UnmanagedType.Interface)] ITrace Trace);
	}

	// tester1 interface
	[ComImport]
	[Guid("E05D6237-E80F-4A08-9CAD-EBA37CF8C951")]
	public interface ITester1 : ITester
	{
		/// <summary>
		/// A ComImport interface does not inherit its base's slots, so every ITester member is
		/// repeated here in the same order before the new members are added.
		/// </summary>
		new uint ActionCount
		{
			[DispId(1)]
			get;
		}

		[DispId(3)]
		new Result Execute([In] uint ActionNumber, [In] Array parameters, out Array values);

		[DispId(4)]
		new void ActionDocumentation([In] uint ActionNumber, [MarshalAs(UnmanagedType.BStr), Out] out string Description, out Array inParameters, out Array outParameters);

		[DispId(5)]
		new bool Open([In] Array parameters);

		[DispId(6)]
		new bool Close();

		[DispId(7)]
		new void Abort();

		new string TesterType
		{
			[DispId(8)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		new string Status
		{
			[DispId(9)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(10)]
		new void SetTrace([In][MarshalAs(UnmanagedType.Interface)] ITrace Trace);

		/// <summary>
		/// First member added by this version, at dispatch id 11.
		/// </summary>
		string Version
		{
			[DispId(11)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(12)]
		void scriptDirectory([In][MarshalAs(UnmanagedType.BStr)] string dir);
	}

	// tester2 interface
	[ComImport]
	[Guid("5AD5CFD0-6B6F-49F2-8925-25E9A5328108")]
	public interface ITester2 : ITester1, ITester
	{
		/// <summary>
		/// Repeats ITester1's members in the same order and with the same ids, so this layout
		/// extends it.
		/// </summary>
		new uint ActionCount
		{
			[DispId(1)]
			get;
		}

		[DispId(3)]
		new Result Execute([In] uint ActionNumber, [In] Array parameters, out Array values);

		[DispId(4)]
		new void ActionDocumentation([In] uint ActionNumber, [MarshalAs(UnmanagedType.BStr), Out] out string Description, out Array inParameters, out Array outParameters);

		[DispId(5)]
		new bool Open([In] Array parameters);

		[DispId(6)]
		new bool Close();

		[DispId(7)]
		new void Abort();

		new string TesterType
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(8)]
			get;
		}

		new string Status
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(9)]
			get;
		}

		[DispId(10)]
		new void SetTrace([In][MarshalAs(UnmanagedType.Interface)] ITrace Trace);

		new string Version
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(11)]
			get;
		}

		[DispId(12)]
		new void scriptDirectory([In][MarshalAs(UnmanagedType.BStr)] string dir);

		/// <summary>
		/// Members from here on are new in this version, at dispatch ids 13 and 14.
		/// </summary>
		string Description
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(13)]
			get;
		}

		/// <summary>
		/// Like ActionDocumentation, but for the arguments needed to construct the tester.
		/// </summary>
		[DispId(14)]
		void ConstructorDocumentation([MarshalAs(UnmanagedType.BStr), Out] out string Description, out Array inParameters);
	}
}
