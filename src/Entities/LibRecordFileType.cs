namespace LibraryReader.Entities
{
    /// <summary>
    /// A kind of file a record holds; LibBookInfo lists them.
    /// </summary>
    public class LibRecordFileType
    {
    }
}
