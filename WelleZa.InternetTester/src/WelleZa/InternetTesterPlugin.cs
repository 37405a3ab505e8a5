/*
 * Implements an "Internet" tester plug-in and the factory that creates it. Credential and proxy
 * actions store settings in fields of the tester instance, and the OpenURL action builds a
 * WebRequest from those settings. OpenURL then waits synchronously for the response and reports
 * pass or fail. The in-flight request is kept in a field so that Abort can cancel it. SetTrace has
 * to be called before Execute, because Execute logs through the trace with no null check.
 */
using System;
using TestScriptRunnerLib;
using System.Net;

namespace WelleZa
{
    class InternetTester : ITester2
    {
        // enumeration of actions
        private enum Actions
        {
            /// <summary>
            /// Values 0 to 3 are the action numbers callers use; NumberOfActions is a count, not an
            /// action, and it is what ActionCount reports.
            /// </summary>
            OpenURL = 0,
            Credentials = 1,
            ProxyCredentials = 2,
            UseDefaultProxy = 3,
            NumberOfActions = 4
        }

        /// <summary>
        /// Stays null until the Credentials action runs; OpenURL assigns it to every request either
        /// way.
        /// </summary>
        NetworkCredential credentials = null;
        /// <summary>
        /// When set, it takes precedence over useDefaultProxy in OpenURL.
        /// </summary>
        NetworkCredential proxyCredentials = null;
        /// <summary>
        /// While false and no proxy credentials are set, OpenURL sends requests with no proxy at
        /// all.
        /// </summary>
        bool useDefaultProxy = false;

        /// <summary>
        /// Set only while OpenURL waits for a response, so Abort has something to cancel; null the
        /// rest of the time.
        /// </summary>
        WebRequest theCurrentRequest;
        ITrace trace;

        public void Abort()
        {
            try
            {
                // The field is read once into a local, so it cannot turn null between the check
                // and the Abort call.
                WebRequest request = theCurrentRequest;
                if (request != null)
                {
                    request.Abort();
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }

        public uint ActionCount
        {
            // Evaluates to 4, covering actions 0 to 3.
            get { return (uint)Actions.NumberOfActions; }
        }

        public void ActionDocumentation(uint ActionNumber, out string Description, out System.Array inParameters, out System.Array outParameters)
        {
            // The cast does no validation: 4, or any larger number, falls through to the default
            // case.
            Actions a = (Actions)ActionNumber;
            switch (a)
            {
                case Actions.OpenURL:
                    {
                        Description = "Open a URL";
                        inParameters = new string[] { "string url", "[int timeoutSec=3-]" };
                        // No action produces output values.
                        outParameters = null;
                        break;
                    }
                case Actions.Credentials:
                    {
                        Description = "Web Server Credentials";
                        inParameters = new string[] { "string username", "string password", "[string domain]" };
                        outParameters = null;
                        break;
                    }
                case Actions.ProxyCredentials:
                    {
                        Description = "Proxy Server Credentials";
                        inParameters = new string[] { "string username", "string password", "[string domain]" };
                        outParameters = null;
                        break;
                    }
                case Actions.UseDefaultProxy:
                    {
                        Description = "Use the default Proxy Server";
                        inParameters = new string[] { "[bool useDefault=true]" };
                        outParameters = null;
                        break;
                    }
                default:
                    {
                        // Unlike Execute, which returns TestError, an unknown number here throws.
                        throw new Exception("The ActionNumber " + ActionNumber + " is invalid.");
                    }

            }
        }

        public bool Close()
        {
            // Nothing is released; the stored credentials and proxy choice stay in the fields.
            return true;
        }

        public Result Execute(uint ActionNumber, Array parameters, out Array values)
        {
            // Logs before the number is validated, so an undefined value prints as digits, e.g.
            // "Action: 9 start".
            trace.Log(LoggingLevel.information, "Action: " + ((Actions)ActionNumber).ToString() + " start");
            // No action returns values, so this stays null on every path.
            values = null;
            Result retval;
            Actions action = (Actions)ActionNumber;
            switch (action)
            {
                case Actions.OpenURL:
                    {
                        // Length is read outside the try, so parameters must not be null.
                        if (parameters.Length >= 1)
                        {
                            try
                            {
                                // The first element must be a string; anything else throws
                                // InvalidCastException, which is caught below and reported as
                                // TestFailed.
                                trace.Log(LoggingLevel.information, "Requested URL " + (string)parameters.GetValue(0));
                                WebRequest request = WebRequest.Create((string)parameters.GetValue(0));
                                // Proxy choice: proxy credentials first, then the default proxy if
                                // requested, otherwise no proxy.
                                if (proxyCredentials != null)
                                {
                                    // Keeps the proxy WebRequest.Create assigned for routing, but
                                    // answers proxy authentication with the tester's credentials.
                                    request.Proxy = new CredentialsProxy(request.Proxy, proxyCredentials);
                                }
                                else if (useDefaultProxy)
                                {
                                    request.Proxy = WebRequest.DefaultWebProxy;
                                }
                                else request.Proxy = null;
                                request.Credentials = credentials;
                                // Defaults to 30000 ms; a second parameter gives seconds as a
                                // boxed int, e.g. 5 becomes 5000 ms.
                                request.Timeout = 30000;
                                if (parameters.Length >= 2)
                                    request.Timeout = (int)parameters.GetValue(1) * 1000;
                                // Integer division back to seconds, e.g. 30000 / 1000 = 30.
                                trace.Log(LoggingLevel.information, "Timeout set to " + (request.Timeout / 1000) + " seconds");
                                // Published before blocking so that Abort, called during the wait,
                                // can cancel this request.
                                theCurrentRequest = request;
                                // Blocks until a response or failure arrives; a timeout, an abort
                                // or an HTTP error status arrives here as an exception and becomes
                                // TestFailed.
                                WebResponse resp = request.GetResponseAsync().GetAwaiter().GetResult();
                                theCurrentRequest = null;
                                // The body is never read; passing means only that a response came
                                // back.
                                resp.Close();
                                retval = Result.TestPassed;
                            }
                            catch (Exception e)
                            {
                                // Cleared so that a later Abort cannot act on a request that has
                                // already finished.
                                theCurrentRequest = null;
                                trace.Log(LoggingLevel.severe, "Exception: " + e.Message);
                                retval = Result.TestFailed;
                            }
                        }
                        else
                        {
                            trace.Log(LoggingLevel.severe, "Invalid parameters to OpenURL action expected string");
                            // TestError marks a badly formed call, while TestFailed marks an
                            // attempt that ran and failed.
                            return Result.TestError;
                        }
                        break;
                    }
                case Actions.Credentials:
                case Actions.ProxyCredentials:
                    {
                        // Both actions parse the same parameters; the ActionNumber test further
                        // down decides which field receives the credential.
                        if (parameters.Length >= 2)
                        {
                            try
                            {
                                // A fresh object replaces any earlier credential, so a domain set
                                // before does not carry over.
                                NetworkCredential nc = new NetworkCredential();
                                nc.UserName = (string)parameters.GetValue(0);
                                nc.Password = (string)parameters.GetValue(1);
                                if (parameters.Length >= 3)
                                {
                                    nc.Domain = (string)parameters.GetValue(2);
                                }
                                if (ActionNumber == (uint)Actions.Credentials)
                                    credentials = nc;
                                else
                                    proxyCredentials = nc;
                                retval = Result.TestPassed;
                            }
                            catch (Exception e)
                            {
                                trace.Log(LoggingLevel.severe, "Exception: " + e.Message);
                                retval = Result.TestFailed;
                            }
                        }
                        else
                        {
                            trace.Log(LoggingLevel.severe, "Invalid parameters to Credentials action expected string userName,string password[,string domain]");
                            return Result.TestError;
                        }
                        break;
                    }
                case Actions.UseDefaultProxy:
                    {
                        // With no parameters this means true; otherwise the first element must be
                        // a boxed bool. It has no effect while proxy credentials are set.
                        useDefaultProxy = true;
                        if (parameters.Length >= 1)
                        {
                            useDefaultProxy = (bool)parameters.GetValue(0);
                        }
                        return Result.TestPassed;
                    }
                default:
                    {
                        // Unknown numbers, including 4, are reported as TestError rather than
                        // thrown.
                        trace.Log(LoggingLevel.severe, "Invalid AcgtionId " + ActionNumber);
                        return Result.TestError;
                    }
            }
            // Only the OpenURL and credential cases reach this point, and each assigns retval on
            // every path.
            return retval;
        }

        public bool Open(Array parameters)
        {
            // Parameters are ignored; no setup is needed before actions run.
            return true;
        }

        public void SetTrace(ITrace Trace)
        {
            // Execute dereferences this reference unconditionally.
            trace = Trace;
        }

        public string Status
        {
            // Always empty.
            get { return "";}
        }

        public string TesterType
        {
            get { return "Internet"; }
        }

        public string Version
        {
            get { return "1.0"; }
        }


        /// <summary>
        /// Maps a number to its action name, e.g. 2 gives "ProxyCredentials"; numbers outside the
        /// enum come back as digits.
        /// </summary>
        public string get_Actions(uint ActionNumber)
        {
            return ((Actions)ActionNumber).ToString();
        }

        /// <summary>
        /// The directory is ignored.
        /// </summary>
        public void scriptDirectory(string dir)
        {
        }

        public string Description
        {
            get { return "Internet Tester Plug-in."; }
        }

        public void ConstructorDocumentation(out string description, out Array inParameters)
        {
            description = "Creates an internet tester to automate access web services.";
            // Null because creating this tester takes no arguments.
            inParameters = null;
        }
    }

    // the default proxy with the tester's proxy credentials, leaving the shared default proxy as it is
    class CredentialsProxy : IWebProxy
    {
        /// <summary>
        /// Does all the routing and bypass decisions; only the credentials differ.
        /// </summary>
        IWebProxy proxy;

        public CredentialsProxy(IWebProxy proxy, ICredentials credentials)
        {
            this.proxy = proxy;
            Credentials = credentials;
        }

        /// <summary>
        /// Set once by the constructor; IWebProxy requires the setter.
        /// </summary>
        public ICredentials Credentials { get; set; }

        public Uri GetProxy(Uri destination)
        {
            return proxy.GetProxy(destination);
        }

        public bool IsBypassed(Uri host)
        {
            return proxy.IsBypassed(host);
        }
    }

    // factory for testers
    public class InternetTesterCreator : ITesterCreator1
    {
        public uint NumberOfTypes
        {
            // One type, so index 0 is the only valid argument to create.
            get { return 1; }
        }

        public string Version
        {
            get { return "1.0"; }
        }

        public ITester create(uint TesterNumber)
        {
            // Every other index throws, e.g. 1 even though NumberOfTypes is 1.
            if (TesterNumber == 0)
            {
                return new InternetTester();
            }
            throw new Exception("InternetTesterCreator.create TesterNumber " + TesterNumber + " invalid.");
        }

    }

}
