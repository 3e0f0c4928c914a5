/*
 * Reads a contact GUID, fetches that contact's text with the shared token and prints its GUID,
 * display name and company on one line.
 */
using System;
using ValreVex.Api;

namespace ValreVex.Example
{
    internal class GetContactTextExample : ContactExample
    {
        public GetContactTextExample(ContactApiService service, string token) : base(service, token)
        {
        }

        public override string Brief()
        {
            return "Show a contact's text (getContactText)";
        }

        public override void RunIt()
        {
            var contact = _service.getContactText(_token, Ask("Contact GUID"));
            Console.WriteLine(contact.contactGuid + " " + contact.displayName + " " + contact.company);
        }
    }
}
