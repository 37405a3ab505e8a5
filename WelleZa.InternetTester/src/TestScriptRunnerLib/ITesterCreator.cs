/*
 * Declares the COM factory that builds testers: NumberOfTypes tells how many kinds exist and
 * create builds one by index. ITester1's repetition pattern applies here too, before Version is
 * appended.
 */
using System;
using System.Runtime.InteropServices;

namespace TestScriptRunnerLib
{

	// ITesterCreator interface
	[ComImport]
	[Guid("B1FB4E3E-F9D9-42A6-BFA3-47862C37A053")]
	public interface ITesterCreator
	{
		uint NumberOfTypes
		{
			[DispId(1)]
			get;
		}
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITester create([In] uint TesterNumber);
	}

	[ComImport]
	[Guid("0D274AEE-BCAF-4FA2-9985-5286D5499DEA")]
	public interface ITesterCreator1 : ITesterCreator
	{
		new uint NumberOfTypes
		{
			[DispId(1)]
			get;
		}
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		new ITester create([In] uint TesterNumber);
		string Version
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(3)]
			get;
		}
	}
}
