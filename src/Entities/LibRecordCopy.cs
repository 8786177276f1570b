/*
 * Data holder pairing a copy's text ID with its numeric copy number.
 */
namespace LibraryReader.Entities
{
    public class LibRecordCopy
    {
        public LibRecordCopy()
        {
            
        }
        public string CopyID { get; set; }
        public int CopyNo { get; set; }
    }
}
