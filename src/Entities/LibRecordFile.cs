/*
 * Describes one file attached to a record: a numeric ID, a file type ID and name, a title, the
 * name the file is saved under, and a link.
 */
using Newtonsoft.Json;

namespace LibraryReader.Entities
{
    public class LibRecordFile
    {
        public LibRecordFile()
        {
            
        }
        
        public  int RecordFileID { get; set; }
        public  string RecordFileTypeID { get; set; }
        public  string RecordFileTypeName { get; set; }
        public  string Title { get; set; }
        public  string SaveFileName { get; set; }
        public  string Link { get; set; }
    }
}
