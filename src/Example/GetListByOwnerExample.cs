/*
 * Asks the same four prompts in the same order as the private list and prints the result,
 * differing only in calling getListByOwner.
 */
using ValreVex.Api;

namespace ValreVex.Example
{
    internal class GetListByOwnerExample : ContactExample
    {
        public GetListByOwnerExample(ContactApiService service, string token) : base(service, token)
        {
        }

        public override string Brief()
        {
            return "List an owner's contacts modified from a time (getListByOwner)";
        }

        public override void RunIt()
        {
            Print(_service.getListByOwner(_token, AskNumberGet(), AskDeletedSkip(), AskModifiedTimeFrom(), Ask("Account GUID")));
        }
    }
}
