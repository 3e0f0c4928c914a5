/*
 * Holds the service and token every concrete example calls with, and gives them console helpers:
 * Ask writes a prompt and returns the typed line, the count, skip and time helpers build on it,
 * and Print writes one line per contact.
 */
using System;
using System.Collections.Generic;
using ValreVex.Api;
using ValreVex.Model;

namespace ValreVex.Example
{
    /// <summary>
    /// Base of the contact examples: the service and token they call with, and the console
    /// prompts and printing they share.
    /// </summary>
    internal abstract class ContactExample : IExample
    {
        protected readonly ContactApiService _service;
        protected readonly string _token;

        protected ContactExample(ContactApiService service, string token)
        {
            _service = service;
            _token = token;
        }

        public abstract string Brief();

        public abstract void RunIt();

        protected static string Ask(string prompt)
        {
            Console.Write(prompt + ": ");
            return Console.ReadLine();
        }

        /// <summary>
        /// A line that is not an integer, or null at end of input, makes int.Parse throw out of
        /// RunIt.
        /// </summary>
        protected static int AskNumberGet()
        {
            return int.Parse(Ask("How many"));
        }

        protected static bool AskDeletedSkip()
        {
            // Only a lowercase y counts; Y or yes gives false.
            return Ask("Skip deleted (y/n)") == "y";
        }

        protected static string AskModifiedTimeFrom()
        {
            return Ask("Modified from (" + BaseService.CYLEBEX_DATE_TIME_FORMAT + ")");
        }

        protected static void Print(List<ContactInfo> contacts)
        {
            foreach (var contact in contacts)
            {
                Console.WriteLine(contact.contactGuid + " " + contact.modifiedTime + (contact.isDeleted ? " deleted" : ""));
            }
        }
    }
}
