/*
 * Runs the internet tester plug-in through its ITester interface against local HTTP listeners,
 * checking the Result of each action and the lines it writes to a recorded trace. Each test builds
 * a LoopbackServer whose handler chooses a status, extra response headers and a reply delay from
 * the request line and headers. The test then runs actions by name through Run. xUnit creates a
 * new instance for every test, so each test starts with a freshly created and opened tester.
 * Settings made by one action, such as credentials, stay on that tester for the actions after it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TestScriptRunnerLib;
using Xunit;

namespace WelleZa.Tests
{
    public class InternetTesterTests
    {
        readonly RecordingTrace trace = new RecordingTrace();
        readonly ITester tester;

        public InternetTesterTests()
        {
            // Type index 0 is the only one the creator offers; the documentation test shows that
            // create(1) throws.
            tester = new InternetTesterCreator().create(0);
            tester.SetTrace(trace);
            Assert.True(tester.Open(new object[0]));
        }

        string Name(uint number) => TesterHost.ActionName(tester, number);

        /// <summary>
        /// Looks up the action by name, runs it and requires that it gave no output values, since
        /// none of these actions returns any. Only the Result goes back to the caller.
        /// </summary>
        Result Run(string action, params object[] parameters)
        {
            Array values;
            Result result = tester.Execute(TesterHost.ActionNumber(tester, action), parameters, out values);
            Assert.Null(values);
            return result;
        }

        static string Basic(string user, string password) => "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(user + ":" + password));

        /// <summary>
        /// Lets a handler lambda answer in one expression: the status comes back unchanged, no
        /// extra headers are added and the reply waits delayMs milliseconds.
        /// </summary>
        static string Answer(string status, int delayMs, out string extraHeaders, out int delay)
        {
            extraHeaders = "";
            delay = delayMs;
            return status;
        }

        [Fact]
        public void OpenUrlPassesForAPageThatAnswers()
        {
            // Only a GET for the root path gets 200, so a pass also shows that the tester
            // requested exactly the URL it was given.
            using (LoopbackServer server = new LoopbackServer((string line, Dictionary<string, string> h, out string x, out int d) =>
                Answer(line.StartsWith("GET / ") ? "200 OK" : "404 Not Found", 0, out x, out d)))
            {
                // The third argument is the timeout in seconds, as the trace line checked next
                // reports.
                Assert.Equal(Result.TestPassed, Run("OpenURL", server.Url("/"), 5));
                Assert.Contains("information Timeout set to 5 seconds", trace.Lines);
            }
        }

        [Fact]
        public void OpenUrlFailsForAnErrorStatusOrAnUnreachableHostAndNeedsAUrl()
        {
            using (LoopbackServer server = new LoopbackServer((string line, Dictionary<string, string> h, out string x, out int d) =>
                Answer("404 Not Found", 0, out x, out d)))
            {
                Assert.Equal(Result.TestFailed, Run("OpenURL", server.Url("/missing")));
                Assert.Contains(trace.Lines, l => l.StartsWith("severe Exception") && l.Contains("404"));
            }
            // When no listener holds the port, the connection fails, and that still counts as
            // TestFailed. The missing arguments in the next two calls, a URL for OpenURL and a
            // password for Credentials, give TestError instead.
            Assert.Equal(Result.TestFailed, Run("OpenURL", "http://127.0.0.1:" + LoopbackServer.UnusedPort() + "/"));
            Assert.Equal(Result.TestError, Run("OpenURL"));
            Assert.Equal(Result.TestError, Run("Credentials", "user"));
        }

        [Fact]
        public void TheTimeoutCutsASlowAnswerShort()
        {
            using (LoopbackServer server = new LoopbackServer((string line, Dictionary<string, string> h, out string x, out int d) =>
                Answer("200 OK", 10000, out x, out d)))
            {
                // The server holds its reply for 10 s while the timeout is 1 s. Finishing between
                // 0.9 s and 5 s shows that the timeout cut the request off rather than the reply
                // being waited out.
                Stopwatch watch = Stopwatch.StartNew();
                Assert.Equal(Result.TestFailed, Run("OpenURL", server.Url("/slow"), 1));
                Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
            }
        }

        [Fact]
        public void CredentialsOpenAPageThatAsksForThem()
        {
            using (LoopbackServer server = new LoopbackServer((string line, Dictionary<string, string> h, out string x, out int d) =>
            {
                string authorization;
                bool allowed = h.TryGetValue("Authorization", out authorization) && authorization == Basic("user", "secret");
                x = allowed ? "" : "WWW-Authenticate: Basic realm=\"private\"\r\n";
                d = 0;
                return allowed ? "200 OK" : "401 Unauthorized";
            }))
            {
                // Without an Authorization header the handler answers 401, so this open fails.
                // Credentials is then remembered and makes the next open send Basic authorization,
                // which the handler accepts.
                Assert.Equal(Result.TestFailed, Run("OpenURL", server.Url("/private")));
                Assert.Equal(Result.TestPassed, Run("Credentials", "user", "secret"));
                Assert.Equal(Result.TestPassed, Run("OpenURL", server.Url("/private")));
            }
        }

        [Fact]
        public void ProxyCredentialsAndTheDefaultProxyCarryTheRequest()
        {
            List<string> seen = new List<string>();
            using (LoopbackServer proxy = new LoopbackServer((string line, Dictionary<string, string> h, out string x, out int d) =>
            {
                lock (seen) seen.Add(line);
                string authorization;
                bool allowed = h.TryGetValue("Proxy-Authorization", out authorization) && authorization == Basic("puser", "ppass");
                x = allowed ? "" : "Proxy-Authenticate: Basic realm=\"proxy\"\r\n";
                d = 0;
                return allowed ? "200 OK" : "407 Proxy Authentication Required";
            }))
            {
                // DefaultWebProxy is process-wide, so the machine setting is saved here and
                // restored in finally to leave other tests unaffected.
                IWebProxy machineProxy = WebRequest.DefaultWebProxy;
                WebRequest.DefaultWebProxy = new WebProxy(proxy.Url("/"));
                try
                {
                    // A .test host never resolves, so this page can be reached only through the
                    // loopback proxy.
                    string page = "http://www.example.test/page";
                    Assert.Equal(Result.TestFailed, Run("OpenURL", page));
                    // Nothing reached the proxy: until UseDefaultProxy runs, the tester does not
                    // use the default proxy, and the direct attempt fails.
                    Assert.Empty(seen);
                    Assert.Equal(Result.TestPassed, Run("UseDefaultProxy"));
                    // The request now goes through the proxy, which answers 407 because no
                    // Proxy-Authorization header was sent.
                    Assert.Equal(Result.TestFailed, Run("OpenURL", page));
                    Assert.Contains(trace.Lines, l => l.StartsWith("severe Exception") && l.Contains("407"));
                    Assert.Equal(Result.TestPassed, Run("UseDefaultProxy", false));
                    Assert.Equal(Result.TestPassed, Run("ProxyCredentials", "puser", "ppass"));
                    Assert.Equal(Result.TestPassed, Run("OpenURL", page));
                    // Every request the proxy saw carries the full page URL in its request line,
                    // the form a client uses when talking to a proxy.
                    Assert.All(seen, l => Assert.StartsWith("GET " + page + " ", l));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = machineProxy;
                }
            }
        }

        [Fact]
        public async Task AbortEndsARequestUnderWay()
        {
            using (ManualResetEventSlim received = new ManualResetEventSlim())
            using (LoopbackServer server = new LoopbackServer((string line, Dictionary<string, string> h, out string x, out int d) =>
            {
                received.Set();
                return Answer("200 OK", 20000, out x, out d);
            }))
            {
                // OpenURL runs on another thread so that this one can call Abort while the request
                // waits. The 30 s timeout and the 20 s reply delay both exceed the 10 s allowed
                // below, so only Abort can end the request in time.
                Task<Result> open = Task.Run(() => Run("OpenURL", server.Url("/slow"), 30));
                // Waits until the server has the request, so that Abort hits a request already
                // under way.
                Assert.True(received.Wait(10000));
                tester.Abort();
                Assert.Equal(Result.TestFailed, await open.WaitAsync(TimeSpan.FromSeconds(10)));
            }
        }

        [Fact]
        public void TheDocumentationDescribesEachActionAndTheCreatorItsTypes()
        {
            ITesterCreator1 creator = new InternetTesterCreator();
            Assert.Equal(1u, creator.NumberOfTypes);
            Assert.Equal("1.0", creator.Version);
            Assert.Throws<Exception>(() => creator.create(1));

            Assert.Equal(4u, tester.ActionCount);
            Assert.Equal(new[] { "OpenURL", "Credentials", "ProxyCredentials", "UseDefaultProxy" },
                Enumerable.Range(0, 4).Select(n => Name((uint)n)));
            string description;
            Array inParameters, outParameters;
            // Action 1 is Credentials. The brackets mark the domain as optional, and a null output
            // array means the action returns nothing.
            tester.ActionDocumentation(1, out description, out inParameters, out outParameters);
            Assert.Equal("Web Server Credentials", description);
            Assert.Equal(new[] { "string username", "string password", "[string domain]" }, inParameters);
            Assert.Null(outParameters);
            // Action numbers run from 0 to 3, so 4 throws.
            Assert.Throws<Exception>(() => tester.ActionDocumentation(4, out description, out inParameters, out outParameters));

            // The same object also implements ITester2. Its constructor takes no parameters, so
            // the parameter array comes back null.
            ITester2 tester2 = (ITester2)tester;
            tester2.ConstructorDocumentation(out description, out inParameters);
            Assert.Contains("internet tester", description);
            Assert.Null(inParameters);
            Assert.Equal("Internet Tester Plug-in.", tester2.Description);
            Assert.Equal("Internet", tester.TesterType);
            Assert.Equal("1.0", tester2.Version);
            Assert.True(tester.Close());
        }
    }
}
