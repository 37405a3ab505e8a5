/*
 * Checks how handlers added to COM-style event interfaces are wired to the connection points of
 * StandInHost objects. Each += on an object returned by Events<T>() should advise one new sink on
 * the point for that event's source interface. Each -= or Dispose should unadvise it, and the
 * tests read this back as the cookies in Point(...).Sinks. Raise<T> then calls the given methods
 * on the advised sinks, and the received list records which handlers ran, with what arguments and
 * in what order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ScriptRunnerHost;
using TestScriptRunnerLib;
using Xunit;

namespace Interop.Tests
{
    public class EventTests
    {
        /// <summary>
        /// Both hosts also expose trace events, so tests can check that handlers land only on the
        /// point of their own interface and host. xUnit gives every test fresh hosts, so cookies
        /// start anew.
        /// </summary>
        readonly StandInHost script = new StandInHost(typeof(_IScriptEvents), typeof(_ITraceEvents));
        readonly StandInHost queue = new StandInHost(typeof(_IBatchQueueEvents), typeof(_ITraceEvents));
        readonly List<string> received = new List<string>();

        /// <summary>
        /// Sorted cookies of the sinks advised on one point, so tests can compare them without
        /// depending on dictionary order.
        /// </summary>
        List<int> Cookies(StandInHost host, Type sourceInterface) => host.Point(sourceInterface).Sinks.Keys.OrderBy(cookie => cookie).ToList();

        [Fact]
        public void AddingAHandlerAdvisesTheConnectionPointOfItsSourceInterface()
        {
            script.Events<_IScriptEvents_Event>().Started += () => { };
            Assert.Single(Cookies(script, typeof(_IScriptEvents)));
            Assert.Empty(Cookies(script, typeof(_ITraceEvents)));

            _ITraceEvents_Event trace = queue.Events<_ITraceEvents_Event>();
            trace.LogClear += () => { };
            // Adding the same event twice gives two cookies: each handler gets its own sink rather
            // than sharing one.
            trace.LogClear += () => { };
            Assert.Equal(2, Cookies(queue, typeof(_ITraceEvents)).Count);
            Assert.Empty(Cookies(queue, typeof(_IBatchQueueEvents)));
        }

        [Fact]
        public void AnEventReachesOnlyItsOwnHandlersWithItsArguments()
        {
            _IScriptEvents_Event scriptEvents = script.Events<_IScriptEvents_Event>();
            scriptEvents.Started += () => received.Add("Started");
            scriptEvents.Executed += id => received.Add("Executed " + id);
            scriptEvents.Reset += () => received.Add("Reset");
            scriptEvents.ResultsReset += () => received.Add("ResultsReset");
            _ITraceEvents_Event trace = script.Events<_ITraceEvents_Event>();
            trace.Log += (file, line, time, seconds, level, variable, message) =>
                received.Add(string.Join(" ", "Log", file, line, time, seconds, level, variable, message));
            trace.LogClear += () => received.Add("LogClear");
            _IBatchQueueEvents_Event queueEvents = queue.Events<_IBatchQueueEvents_Event>();
            queueEvents.Started += id => received.Add("queue Started " + id);
            queueEvents.Finished += id => received.Add("Finished " + id);
            queueEvents.Added += id => received.Add("Added " + id);
            queueEvents.Removed += id => received.Add("Removed " + id);
            queueEvents.Moved += id => received.Add("Moved " + id);

            // The events are raised in a different order from the subscriptions. The expected list
            // therefore shows that each call reached only the matching handler, at once and with
            // its arguments, and that the two Started events, told apart by the queue prefix,
            // stayed on their own hosts.
            script.Raise<_IScriptEvents>(s => s.Executed(42));
            script.Raise<_IScriptEvents>(s => s.ResultsReset());
            script.Raise<_ITraceEvents>(t => t.Log("a.tst", 7, 1234567890123, 2.5, LoggingLevel.warning, "x", "slow"));
            queue.Raise<_IBatchQueueEvents>(q => q.Moved(1));
            queue.Raise<_IBatchQueueEvents>(q => q.Removed(2));
            queue.Raise<_IBatchQueueEvents>(q => q.Started(3));
            queue.Raise<_IBatchQueueEvents>(q => q.Added(4));
            queue.Raise<_IBatchQueueEvents>(q => q.Finished(5));
            script.Raise<_IScriptEvents>(s => s.Started());
            script.Raise<_IScriptEvents>(s => s.Reset());
            script.Raise<_ITraceEvents>(t => t.LogClear());

            Assert.Equal(new[] { "Executed 42", "ResultsReset", "Log a.tst 7 1234567890123 2.5 warning x slow",
                "Moved 1", "Removed 2", "queue Started 3", "Added 4", "Finished 5", "Started", "Reset", "LogClear" }, received);
        }

        [Fact]
        public void RemovingOneOfTwoHandlersUnadvisesJustItsCookie()
        {
            _IBatchQueueEvents_Event queueEvents = queue.Events<_IBatchQueueEvents_Event>();
            _IBatchQueueEvents_AddedEventHandler first = id => received.Add("first " + id);
            _IBatchQueueEvents_AddedEventHandler second = id => received.Add("second " + id);
            queueEvents.Added += first;
            queueEvents.Removed += id => received.Add("removed " + id);
            queueEvents.Added += second;
            // Cookies are numbered from 1 in advising order across all events of one interface, so
            // the Removed handler takes 2, between the two Added handlers.
            Assert.Equal(new[] { 1, 2, 3 }, Cookies(queue, typeof(_IBatchQueueEvents)));

            // Removing second unadvises only cookie 3; first, on the same event, keeps cookie 1.
            queueEvents.Added -= second;
            Assert.Equal(new[] { 1, 2 }, Cookies(queue, typeof(_IBatchQueueEvents)));
            queue.Raise<_IBatchQueueEvents>(q => { q.Added(8); q.Removed(9); });
            // One callback raises both events, and second no longer hears Added 8.
            Assert.Equal(new[] { "first 8", "removed 9" }, received);
        }

        [Fact]
        public void DisposeUnadvisesEveryHandler()
        {
            _IScriptEvents_Event scriptEvents = script.Events<_IScriptEvents_Event>();
            scriptEvents.Started += () => received.Add("Started");
            scriptEvents.Executed += id => received.Add("Executed");
            _ITraceEvents_Event trace = script.Events<_ITraceEvents_Event>();
            trace.LogClear += () => received.Add("LogClear");
            _IBatchQueueEvents_Event queueEvents = queue.Events<_IBatchQueueEvents_Event>();
            queueEvents.Finished += id => received.Add("Finished");

            ((IDisposable)scriptEvents).Dispose();
            ((IDisposable)trace).Dispose();
            ((IDisposable)queueEvents).Dispose();

            // Disposing each event object unadvised every cookie it held, whatever event the
            // handler was on, and the raises that follow reach no handler.
            Assert.Empty(Cookies(script, typeof(_IScriptEvents)));
            Assert.Empty(Cookies(script, typeof(_ITraceEvents)));
            Assert.Empty(Cookies(queue, typeof(_IBatchQueueEvents)));
            script.Raise<_IScriptEvents>(s => { s.Started(); s.Executed(1); });
            script.Raise<_ITraceEvents>(t => t.LogClear());
            queue.Raise<_IBatchQueueEvents>(q => q.Finished(1));
            Assert.Empty(received);
        }
    }
}
