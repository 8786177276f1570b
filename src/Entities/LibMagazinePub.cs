/*
 * Plain data holder pairing a magazine record's identifier with its title.
 */
namespace LibraryReader.Entities
{
    public class LibMagazinePub
    {
        public string RecordID { get; set; }
        public string Title { get; set; }

        public LibMagazinePub()
        {

        }
    }
}
