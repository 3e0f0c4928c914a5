using System;

namespace ValreVex.Model
{
    /// <summary>
    /// Body of the by-account and by-owner list requests.
    /// </summary>
    public class CylebexGetContactInfosByAccountRequest : CylebexGetContactInfosRequest
    {
        public String accountGuid { get; set; }
    }
}
