namespace LibraryReader.Entities
{
    /// <summary>
    /// Plain result of a service call: whether it worked and the message to show.
    /// </summary>
    public class LibZlisResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
