/*
 * Checks what the Selenium tester reports and refuses when no Selenium RC server is involved. It
 * covers the creator's types and version, the documentation of each action and of the constructor,
 * and how Execute and Open behave with no session or an unreachable server. Each test gets a fresh
 * tester of type 0 with a RecordingTrace attached.
 */
using System;
using TestScriptRunnerLib;
using Xunit;

namespace WelleZa.Tests
{
    // What needs no Selenium RC server.
    public class SeleniumTesterTests
    {
        readonly RecordingTrace trace = new RecordingTrace();
        readonly ITester tester;

        public SeleniumTesterTests()
        {
            tester = new SeleniumTesterCreator().create(0);
            tester.SetTrace(trace);
        }

        [Fact]
        public void TheDocumentationDescribesEachActionAndTheCreatorItsTypes()
        {
            ITesterCreator1 creator = new SeleniumTesterCreator();
            Assert.Equal(1u, creator.NumberOfTypes);
            Assert.Equal("1.0a", creator.Version);
            Assert.Throws<Exception>(() => creator.create(1));

            // Actions are numbered 0 to 147, so 148 is one past the end and throws.
            Assert.Equal(148u, tester.ActionCount);
            Assert.Equal("AddLocationStrategy", TesterHost.ActionName(tester, 0));
            Assert.Equal("WindowMaximize", TesterHost.ActionName(tester, 147));
            string description;
            Array inParameters, outParameters;
            for (uint n = 0; n < tester.ActionCount; n++)
            {
                tester.ActionDocumentation(n, out description, out inParameters, out outParameters);
                // Every description follows one pattern; for GetTitle it reads "See GetTitle on
                // ISelenium interface".
                Assert.Equal("See " + TesterHost.ActionName(tester, n) + " on ISelenium interface", description);
            }
            tester.ActionDocumentation(TesterHost.ActionNumber(tester, "GetSelectedIds"), out description, out inParameters, out outParameters);
            // In-parameters are documented as type-and-name strings, outputs by type alone.
            Assert.Equal(new[] { "string selectLocator" }, inParameters);
            Assert.Equal(new[] { "string[]" }, outParameters);
            Assert.Throws<Exception>(() => tester.ActionDocumentation(148, out description, out inParameters, out outParameters));

            ITester2 tester2 = (ITester2)tester;
            tester2.ConstructorDocumentation(out description, out inParameters);
            Assert.StartsWith("Creates a DefaultSelenium object", description);
            Assert.Equal(4, inParameters.Length);
            Assert.StartsWith("Selenium RC Tester Plug-in", tester2.Description);
            Assert.Equal("Selenium", tester.TesterType);
            Assert.Equal("1.0a", tester2.Version);
        }

        [Fact]
        public void WithoutAnOpenSessionActionsAreTestErrorAndOpenFailsWhereNoServerListens()
        {
            Array values;
            // With no session, Execute reports TestError and leaves values null.
            Assert.Equal(Result.TestError, tester.Execute(TesterHost.ActionNumber(tester, "GetTitle"), new object[0], out values));
            Assert.Null(values);

            // UnusedPort gives a port where nothing listens, so Open fails and the trace records a
            // severe Exception.
            Assert.False(tester.Open(new object[] { "http://127.0.0.1/", "*googlechrome", "127.0.0.1", LoopbackServer.UnusedPort() }));
            Assert.Contains(trace.Lines, l => l.StartsWith("severe Exception"));
            // A failed Open leaves no session behind.
            Assert.Equal(Result.TestError, tester.Execute(TesterHost.ActionNumber(tester, "Open"), new object[] { "http://127.0.0.1/" }, out values));
            Assert.False(tester.Open(new object[0]));
            // Close succeeds even though no session was ever opened.
            Assert.True(tester.Close());
        }
    }
}
