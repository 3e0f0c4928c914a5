/*
 * Lists an account's private contacts; C# evaluates the arguments left to right, so the prompts
 * come as count, skip deleted, from time, then account GUID.
 */
using ValreVex.Api;

namespace ValreVex.Example
{
    internal class GetListByAccountPrivateExample : ContactExample
    {
        public GetListByAccountPrivateExample(ContactApiService service, string token) : base(service, token)
        {
        }

        public override string Brief()
        {
            return "List an account's private contacts modified from a time (getListByAccountPrivate)";
        }

        public override void RunIt()
        {
            Print(_service.getListByAccountPrivate(_token, AskNumberGet(), AskDeletedSkip(), AskModifiedTimeFrom(), Ask("Account GUID")));
        }
    }
}
