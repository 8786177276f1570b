/*
 * Describes one attached document: its ID and code, file name and extension, size as a number and
 * as display text, and its type and status as codes with a type name.
 */
namespace LibraryReader.Entities
{
    public class LibRecordDocument
    {
        public LibRecordDocument()
        {
            
        }
        public int RecordDocumentID { get; set; }
        public string FileName { get; set; }
        public int FileSize { get; set; }
        public string FileSizeText { get; set; }
        public int DocumentType { get; set; }
        public string DocumentTypeName { get; set; }
        public int DocumentStatus { get; set; }
        public string FileExtension { get; set; }
        public string RecordDocumentCode { get; set; }
    }
}
