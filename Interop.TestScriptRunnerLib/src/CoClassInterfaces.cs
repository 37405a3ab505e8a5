namespace TestScriptRunnerLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interfaces: each carries the Guid of its class's default interface, and CoClass
    /// names the class that new creates through COM. Script and BatchQueue also carry the events of
    /// their default source interface.
    /// </summary>
    [ComImport]
    [Guid("6DF48B27-3A9C-4EBB-A225-17AB538D419F")]
    [CoClass(typeof(ApplicationManagerClass))]
    public interface ApplicationManager : IApplicationManager1
    {
    }

    [ComImport]
    [Guid("ABC83D1B-BF84-4844-8E92-D9AE931458DB")]
    [CoClass(typeof(BatchQueueClass))]
    public interface BatchQueue : IBatchQueue, _IBatchQueueEvents_Event
    {
    }

    [ComImport]
    [Guid("65031B08-B264-4FE8-84CE-BC8A210AC2FC")]
    [CoClass(typeof(ScriptClass))]
    public interface Script : IScript, _IScriptEvents_Event
    {
    }

    [ComImport]
    [Guid("D28F3ACD-2782-4196-976A-FA931B98AC1E")]
    [CoClass(typeof(ScriptItemClass))]
    public interface ScriptItem : IScriptItem
    {
    }

    [ComImport]
    [Guid("453F94D6-2B73-4FF2-8F39-E75216ECCEA7")]
    [CoClass(typeof(ScriptProxyClass))]
    public interface ScriptProxy : IScriptProxy
    {
    }

    [ComImport]
    [Guid("AB1C4B4D-B823-424F-B542-AD2068F3850A")]
    [CoClass(typeof(TesterUtilitiesClass))]
    public interface TesterUtilities : ITesterUtilities1
    {
    }
}
