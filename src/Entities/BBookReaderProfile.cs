namespace LibraryReader.Entities
{
    /// <summary>
    /// Profile of the BBookReader type; it holds no settings of its own.
    /// </summary>
    public class BBookReaderProfile
    {
        public BBookReaderProfile()
        {
        }

        public BBookReaderProfile(string FilePath)
        {
        }
    }
}
