// Example host: does the part of the test-script runner that loads a plug-in through COM.
// It creates the plug-in's creator, creates tester 0, gives it a trace, opens it with the
// parameters before the first ":", runs each action that follows a ":" and closes the tester.
//   dotnet run --project examples/InternetTesterHost -- : OpenURL http://127.0.0.1:8000/ 5
// A whole number is passed as an int, true or false as a bool, anything else as a string.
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
            List<List<object>> groups = new List<List<object>> { new List<object>() };
            foreach (string arg in args)
            {
                if (arg == ":")
                    groups.Add(new List<object>());
                else
                    groups[groups.Count - 1].Add(Parameter(arg));
            }

            ITester tester = creator.create(0);
            Console.WriteLine("Tester " + tester.TesterType + " " + creator.Version);
            tester.SetTrace(new ConsoleTrace());
            if (!tester.Open(groups[0].ToArray()))
            {
                Console.WriteLine("Open: false");
                return 1;
            }
            for (int g = 1; g < groups.Count; g++)
            {
                List<object> action = groups[g];
                if (action.Count == 0)
                    continue;
                string name = action[0].ToString();
                uint number = ActionNumber(tester, name);
                if (number == tester.ActionCount)
                {
                    Console.WriteLine(name + ": no such action");
                    tester.Close();
                    return 2;
                }
                Console.WriteLine(name + " " + string.Join(" ", action.GetRange(1, action.Count - 1)));
                Array values;
                Result result = tester.Execute(number, action.GetRange(1, action.Count - 1).ToArray(), out values);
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

        static object Parameter(string arg)
        {
            int number;
            bool flag;
            if (int.TryParse(arg, out number))
                return number;
            if (bool.TryParse(arg, out flag))
                return flag;
            return arg;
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
