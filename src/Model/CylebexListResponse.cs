using System.Collections.Generic;

namespace ValreVex.Model
{
    /// <summary>
    /// The service's answer to a list request.
    /// </summary>
    public class CylebexListResponse<T>
    {
        public List<T> data { get; set; }
    }
}
