/*
 * Needs host and token arguments, routes log4net output to the console, and shares one
 * ContactApiService and token among all examples. It then loops: prints the numbered menu, reads a
 * line, and runs the chosen example's RunIt.
 */
using System;
using System.Reflection;
using log4net;
using log4net.Config;
using ValreVex.Api;
using ValreVex.Example;

namespace ValreVex
{
    internal class Program
    {
        /// <summary>
        /// Lists the examples by their Brief() and runs the one typed, until an empty line.
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: ValreVex <host> <token>");
                return;
            }
            // Sends BaseService's "Http Failed" debug lines to the console.
            BasicConfigurator.Configure(LogManager.GetRepository(Assembly.GetExecutingAssembly()));
            var service = new ContactApiService(args[0]);
            var token = args[1];
            // Array order sets the menu numbers the user types.
            IExample[] examples =
            {
                new GetListExample(service, token),
                new GetListByAccountPrivateExample(service, token),
                new GetListByOwnerExample(service, token),
                new GetContactTextExample(service, token),
                new GetContactImageExample(service, token),
            };
            while (true)
            {
                for (int i = 0; i < examples.Length; i++)
                {
                    Console.WriteLine((i + 1) + ". " + examples[i].Brief());
                }
                var line = Console.ReadLine();
                // Null at end of input also returns, so a closed input does not loop forever.
                if (string.IsNullOrEmpty(line))
                {
                    return;
                }
                // Numbers are 1-based, so 3 runs examples[2]; 0, 6 or text is ignored and the menu
                // prints again.
                if (int.TryParse(line, out var number) && number >= 1 && number <= examples.Length)
                {
                    examples[number - 1].RunIt();
                }
            }
        }
    }
}
