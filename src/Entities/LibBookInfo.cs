/*
 * Holds one library record's details as a mutable property bag with no behaviour of its own:
 * scalar fields for title, year, cover and counts, flags for allowed requests, and lists of
 * related entries such as inventories, chapters and documents, beside a Success flag and Message.
 */
using System.Collections.Generic;

namespace LibraryReader.Entities
{
    public class LibBookInfo
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public string RecordID { get; set; }
        public string Title { get; set; }
        public string Title2 { get; set; }
        public string PublishYear { get; set; }
        public string RecordGroupName { get; set; }
        public string CoverUrl { get; set; }
        public string DemoLink { get; set; }
        /// <summary>
        /// Extension of the record's download, e.g. "pdf".
        /// </summary>
        public string File_Type { get; set; }
        /// <summary>
        /// These counts and the flags below default to 0 and false when never set, so an unset
        /// value looks the same as a real zero or false.
        /// </summary>
        public int NumberOfPages { get; set; }
        public int NumberOfFiles { get; set; }
        public int NumberOfCopies { get; set; }
        public int TotalRecords { get; set; }
        public bool IsHaveMobile { get; set; }
        public bool AllowLoaningRequest { get; set; }
        public bool AllowHoldingBook { get; set; }
        public bool AllowEbookRequest { get; set; }
        public int ClickCount { get; set; }
        /// <summary>
        /// None of the lists has an initializer, so each stays null until assigned and callers must
        /// check before iterating.
        /// </summary>
        public List<LibZlisItem> Data { get; set; }
        public List<string> Author { get; set; }
        public List<string> AuthorAdded { get; set; }
        public List<string> Subject { get; set; }
        public List<string> Abstract { get; set; }
        public List<string> Url { get; set; }
        public List<LibMagazinePub> ListPubs { get; set; }
        public List<LibRecordOlogy> ListOlogies { get; set; }
        public List<LibRecordCurriculum> ListCurriculums { get; set; }
        public List<LibInventory> ListInventories { get; set; }
        public List<LibRecordDocument> ListDocuments { get; set; }
        public List<LibRecordChapter> ListChapters { get; set; }
        public List<LibRecordFileType> ListFileTypes { get; set; }
    }
}
