using System;

namespace ValreVex.Model
{
    /// <summary>
    /// Body of the get_list_from_time request; member names are the JSON names on the wire.
    /// </summary>
    public class CylebexGetContactInfosRequest
    {
        public int contactNumberGet { get; set; }
        public Boolean isDeletedSkip { get; set; }
        public String modifiedTimeFrom { get; set; }
    }
}
