/*
 * Asks for count, skip deleted and from time, in that order, and prints each contact getList
 * returns; it takes no account GUID.
 */
using ValreVex.Api;

namespace ValreVex.Example
{
    internal class GetListExample : ContactExample
    {
        public GetListExample(ContactApiService service, string token) : base(service, token)
        {
        }

        public override string Brief()
        {
            return "List the contacts modified from a time (getList)";
        }

        public override void RunIt()
        {
            Print(_service.getList(_token, AskNumberGet(), AskDeletedSkip(), AskModifiedTimeFrom()));
        }
    }
}
