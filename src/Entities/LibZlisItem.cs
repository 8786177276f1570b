namespace LibraryReader.Entities
{
    /// <summary>
    /// One labelled value of a record or reader, as the service sends it (lower-case names).
    /// </summary>
    public class LibZlisItem
    {
        public string name { get; set; }
        public string value { get; set; }
    }
}
