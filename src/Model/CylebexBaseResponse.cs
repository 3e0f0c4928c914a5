namespace ValreVex.Model
{
    /// <summary>
    /// The service's answer; data holds the result.
    /// </summary>
    public class CylebexBaseResponse<T>
    {
        public T data { get; set; }
    }
}
