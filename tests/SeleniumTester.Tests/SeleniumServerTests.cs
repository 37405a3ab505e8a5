/*
 * Drives a live Selenium RC session through the ITester plug-in, against a page served by a
 * LoopbackServer. Each test first opens the session and then runs actions by name. The constructor
 * starts the page server, creates tester type 0 and attaches a RecordingTrace, whose lines are
 * used as the message when Open fails. Run looks up an action's number from its name and executes
 * it, and Values also requires TestPassed and unwraps the outputs. Dispose closes the tester
 * before stopping the page server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using TestScriptRunnerLib;
using Xunit;

namespace WelleZa.Tests
{
    // Against the Selenium RC server on 127.0.0.1:4444 and its browser, which selenium-server/start
    // starts, on a page that the test serves on 127.0.0.1.
    public class SeleniumServerTests : IDisposable
    {
        /// <summary>
        /// Fixture page: two of the three options carry selected, and these are the ones
        /// GetSelectedIds reports. The first option's text contains a comma and is still expected
        /// back as a single element.
        /// </summary>
        const string Page = @"<html><head><title>Tester page</title></head><body>
<p>Hello from the tester page</p>
<input id=""name"" type=""text"">
<select id=""colours"" multiple>
<option id=""red"" selected>Red, dark</option><option id=""green"">Green</option><option id=""blue"" selected>Blue</option>
</select>
<a id=""first"" href=""#first"">First</a> <a id=""second"" href=""#second"">Second</a>
</body></html>";

        /// <summary>
        /// Set by the page handler when a /slow request arrives, so the abort test knows the slow
        /// action is in flight before it aborts.
        /// </summary>
        readonly ManualResetEventSlim slowAsked = new ManualResetEventSlim();
        readonly LoopbackServer site;
        readonly RecordingTrace trace = new RecordingTrace();
        readonly ITester tester;

        public SeleniumServerTests()
        {
            // /slow answers after 4 s
            site = new LoopbackServer((string line, Dictionary<string, string> h, out string x, out int d) =>
            {
                x = "Content-Type: text/html; charset=utf-8\r\n";
                // Any request line containing /slow is held for 4000 ms before the reply. Every
                // other request is answered at once with the same page.
                d = line.Contains("/slow") ? 4000 : 0;
                if (d > 0)
                    slowAsked.Set();
                return "200 OK";
            }, Page);
            // Type 0 is the only type the creator makes; create(1) throws.
            tester = new SeleniumTesterCreator().create(0);
            tester.SetTrace(trace);
        }

        public void Dispose()
        {
            // The session is closed while the page server is still answering.
            tester.Close();
            site.Dispose();
        }

        static string Browser()
        {
            DirectoryInfo folder = new DirectoryInfo(AppContext.BaseDirectory);
            // Walks up from the output folder to the first ancestor that contains
            // selenium-server/chromium-launcher, so the launcher is found from any build output
            // depth.
            while (!File.Exists(Path.Combine(folder.FullName, "selenium-server", "chromium-launcher")))
                folder = folder.Parent;
            return "*googlechrome " + Path.Combine(folder.FullName, "selenium-server", "chromium-launcher");
        }

        /// <summary>
        /// The constructor parameters are, in order: the start URL, the browser string, the RC host
        /// and the RC port.
        /// </summary>
        bool Open() => tester.Open(new object[] { site.Url("/"), Browser(), "127.0.0.1", 4444 });

        Result Run(string action, out Array values, params object[] parameters) =>
            tester.Execute(TesterHost.ActionNumber(tester, action), parameters, out values);

        /// <summary>
        /// Actions with no output return null values, and the cast passes null through, so callers
        /// can assert Null.
        /// </summary>
        object[] Values(string action, params object[] parameters)
        {
            Array values;
            Assert.Equal(Result.TestPassed, Run(action, out values, parameters));
            return (object[])values;
        }

        [Fact]
        public void OpenStartsABrowserSessionWhoseActionsDriveThePage()
        {
            Assert.True(Open(), string.Join("\n", trace.Lines));
            Assert.Null(Values("Open", site.Url("/")));
            Assert.Null(Values("Type", "id=name", "Ada"));
            Assert.Equal(new object[] { "Ada" }, Values("GetValue", "id=name"));
            Assert.Equal(new object[] { "Tester page" }, Values("GetTitle"));
            Assert.Equal(new object[] { true }, Values("IsTextPresent", "Hello from the tester page"));
            Assert.Equal(new object[] { false }, Values("IsTextPresent", "Goodbye"));
            // The count comes back as a decimal, hence 3m for the three options.
            Assert.Equal(new object[] { 3m }, Values("GetXpathCount", "//option"));
            Assert.Equal(new object[] { "first", "second" }, Values("GetAllLinks"));
            Assert.Equal(new object[] { "Red, dark", "Green", "Blue" }, Values("GetSelectOptions", "id=colours"));
            Assert.Equal(new object[] { "red", "blue" }, Values("GetSelectedIds", "id=colours"));
            Assert.True(tester.Close());
        }

        [Fact]
        public void AServerErrorIsTestFailedAndAMissingParameterTestError()
        {
            Assert.True(Open(), string.Join("\n", trace.Lines));
            Array values;
            Assert.Equal(Result.TestPassed, Run("Open", out values, site.Url("/")));
            Assert.Equal(Result.TestFailed, Run("Click", out values, "id=nosuch"));
            // The server's error reaches the trace as a severe line, while the result is
            // TestFailed rather than TestError.
            Assert.Contains("severe Exception: ERROR: Element id=nosuch not found", trace.Lines);

            // every action that takes parameters refuses one too few, before it reaches the server
            for (uint n = 0; n < tester.ActionCount; n++)
            {
                string description;
                Array inParameters, outParameters;
                tester.ActionDocumentation(n, out description, out inParameters, out outParameters);
                string name = TesterHost.ActionName(tester, n);
                if (inParameters == null || name == "Highlight" || name == "IgnoreAttributesWithoutValue")
                    continue;
                // Each argument array is one element short and holds only nulls. Actions without
                // in-parameters are excluded, and so are these two named actions.
                Assert.True(Result.TestError == tester.Execute(n, new object[inParameters.Length - 1], out values), name);
            }
        }

        [Fact]
        public void CloseEndsTheSession()
        {
            Array values;
            Assert.True(Open(), string.Join("\n", trace.Lines));
            Assert.Equal(Result.TestPassed, Run("Open", out values, site.Url("/")));
            Assert.True(tester.Close());
            Assert.Equal(Result.TestError, Run("GetTitle", out values));
        }

        [Fact]
        public void AbortWhileAnActionRunsLetsItFinishThenEndsTheSession()
        {
            Array values;
            Assert.True(Open(), string.Join("\n", trace.Lines));
            Task<Result> running = Task.Run(() => { Array v; return Run("Open", out v, site.Url("/slow")); });
            // Waits at most 30 s for the page request to arrive, so Abort lands inside the 4 s
            // delay.
            Assert.True(slowAsked.Wait(30000));
            tester.Abort();
            // The interrupted Open still completes and passes. Only afterwards is the session
            // gone, so GetTitle is a TestError.
            Assert.Equal(Result.TestPassed, running.Result);
            Assert.Equal(Result.TestError, Run("GetTitle", out values));
        }
    }
}
