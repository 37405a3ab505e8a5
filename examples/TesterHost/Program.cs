// Example host: does the part of the test-script runner that loads a plug-in through COM.
// It creates the plug-in's creator, creates tester 0, gives it a trace, opens it with the
// parameters before the first ":", runs each action that follows a ":" and closes the tester.
//   dotnet run --project examples/InternetTesterHost -- : OpenURL http://127.0.0.1:8000/ 5
// Each argument gets the type that the tester documents at its position (ConstructorDocumentation
// for Open, ActionDocumentation for an action): an int for int, a bool for bool, else a string.
using System;
using System.Collections.Generic;
using TestScriptRunnerLib;

namespace WelleZa.Examples
{
    // Prints each line the tester logs.
    class ConsoleTrace : ITrace
    {
        public void Log(LoggingLevel Level, string String)
        {
            Console.WriteLine("  [" + Level + "] " + String);
        }
    }

    static class TesterHost
    {
        static int Main(string[] args)
        {
#if SELENIUM
            ITesterCreator1 creator = new WelleZa.SeleniumTesterCreator();
#else
            ITesterCreator1 creator = new WelleZa.InternetTesterCreator();
#endif
            List<List<string>> groups = new List<List<string>> { new List<string>() };
            foreach (string arg in args)
            {
                if (arg == ":")
                    groups.Add(new List<string>());
                else
                    groups[groups.Count - 1].Add(arg);
            }

            ITester tester = creator.create(0);
            Console.WriteLine("Tester " + tester.TesterType + " " + creator.Version);
            tester.SetTrace(new ConsoleTrace());
            string description;
            Array inParameters, outParameters;
            ((ITester2)tester).ConstructorDocumentation(out description, out inParameters);
            if (!tester.Open(Parameters(groups[0], inParameters)))
            {
                Console.WriteLine("Open: false");
                return 1;
            }
            for (int g = 1; g < groups.Count; g++)
            {
                List<string> action = groups[g];
                if (action.Count == 0)
                    continue;
                string name = action[0];
                uint number = ActionNumber(tester, name);
                if (number == tester.ActionCount)
                {
                    Console.WriteLine(name + ": no such action");
                    tester.Close();
                    return 2;
                }
                Console.WriteLine(name + " " + string.Join(" ", action.GetRange(1, action.Count - 1)));
                tester.ActionDocumentation(number, out description, out inParameters, out outParameters);
                Array values;
                Result result = tester.Execute(number, Parameters(action.GetRange(1, action.Count - 1), inParameters), out values);
                Console.WriteLine("Result: " + result);
                if (values != null)
                {
                    foreach (object value in values)
                        Console.WriteLine("Value: " + value);
                }
            }
            tester.Close();
            return 0;
        }

        // An entry such as "string locator", "[int timeoutSec=3-]" or "[bool useDefault=true]"
        // begins with its type word; a position with no entry takes a string.
        static object[] Parameters(List<string> args, Array documentation)
        {
            object[] parameters = new object[args.Count];
            for (int i = 0; i < args.Count; i++)
            {
                string type = "string";
                if (documentation != null && i < documentation.Length)
                    type = ((string)documentation.GetValue(i)).TrimStart('[').Split(' ')[0];
                if (type == "int")
                    parameters[i] = int.Parse(args[i]);
                else if (type == "bool")
                    parameters[i] = bool.Parse(args[i]);
                else
                    parameters[i] = args[i];
            }
            return parameters;
        }

        // The host reads the Actions property through COM; the plug-ins answer it with get_Actions.
        static uint ActionNumber(ITester tester, string name)
        {
            System.Reflection.MethodInfo actions = tester.GetType().GetMethod("get_Actions");
            uint n;
            for (n = 0; n < tester.ActionCount; n++)
            {
                if ((string)actions.Invoke(tester, new object[] { n }) == name)
                    break;
            }
            return n;
        }
    }
}
