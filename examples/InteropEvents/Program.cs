// Example client of the interop library: handlers on a script's events, on its trace log and on
// a batch queue's events. The host program that raises them is not here: the stand-in host in
// stubs/ plays a script and a queue, and raises their events with arguments.
//   dotnet run --project examples/InteropEvents
using System;
using ScriptRunnerHost;
using TestScriptRunnerLib;

namespace InteropEvents
{
    static class Program
    {
        static void Main()
        {
            StandInHost script = new StandInHost(typeof(_IScriptEvents), typeof(_ITraceEvents));
            StandInHost queue = new StandInHost(typeof(_IBatchQueueEvents), typeof(_ITraceEvents));

            // the providers that the runtime gives a client of the script's and the queue's events
            _IScriptEvents_Event scriptEvents = script.Events<_IScriptEvents_Event>();
            _ITraceEvents_Event trace = script.Events<_ITraceEvents_Event>();
            _IBatchQueueEvents_Event queueEvents = queue.Events<_IBatchQueueEvents_Event>();

            scriptEvents.Started += () => Console.WriteLine("script Started");
            scriptEvents.Executed += id => Console.WriteLine("script Executed item " + id);
            scriptEvents.Reset += () => Console.WriteLine("script Reset");
            scriptEvents.ResultsReset += () => Console.WriteLine("script ResultsReset");
            trace.Log += (file, line, time, seconds, level, variable, message) =>
                Console.WriteLine("trace Log " + file + ":" + line + " at " + time + " after " + seconds + "s " + level + " " + variable + ": " + message);
            trace.LogClear += () => Console.WriteLine("trace LogClear");
            _IBatchQueueEvents_AddedEventHandler first = id => Console.WriteLine("queue Added item " + id + " (first handler)");
            _IBatchQueueEvents_AddedEventHandler second = id => Console.WriteLine("queue Added item " + id + " (second handler)");
            queueEvents.Added += first;
            queueEvents.Added += second;
            queueEvents.Started += id => Console.WriteLine("queue Started item " + id);
            queueEvents.Moved += id => Console.WriteLine("queue Moved item " + id);
            queueEvents.Finished += id => Console.WriteLine("queue Finished item " + id);
            queueEvents.Removed += id => Console.WriteLine("queue Removed item " + id);

            Console.WriteLine("-- the host raises the events");
            script.Raise<_IScriptEvents>(s => { s.Started(); s.Executed(3); s.Reset(); s.ResultsReset(); });
            script.Raise<_ITraceEvents>(t => { t.Log("login.tst", 12, 639012345678900000, 1.5, LoggingLevel.information, "user", "logged in"); t.LogClear(); });
            queue.Raise<_IBatchQueueEvents>(q => { q.Added(7); q.Started(7); q.Moved(7); q.Finished(7); q.Removed(7); });

            Console.WriteLine("-- the second Added handler removed, the host adds item 8");
            queueEvents.Added -= second;
            queue.Raise<_IBatchQueueEvents>(q => q.Added(8));

            Console.WriteLine("-- the providers disposed, the host raises again");
            ((IDisposable)scriptEvents).Dispose();
            ((IDisposable)trace).Dispose();
            ((IDisposable)queueEvents).Dispose();
            script.Raise<_IScriptEvents>(s => s.Started());
            queue.Raise<_IBatchQueueEvents>(q => q.Added(9));
            Console.WriteLine("sinks still advised: " + (script.Point(typeof(_IScriptEvents)).Sinks.Count
                + script.Point(typeof(_ITraceEvents)).Sinks.Count + queue.Point(typeof(_IBatchQueueEvents)).Sinks.Count));
        }
    }
}
