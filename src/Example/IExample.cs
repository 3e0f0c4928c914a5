namespace ValreVex.Example
{
    /// <summary>
    /// Each runnable sample gives a short description and a way to run it.
    /// </summary>
    internal interface IExample
    {
        /// <summary>
        /// Return a brief text of the example.
        /// </summary>
        /// <returns>A text.</returns>
        string Brief();

        /// <summary>
        /// Run the example.
        /// </summary>
        void RunIt();
    }
}
