/*
 * Plain data holders with public get/set properties and no logic of their own. LibBookTitle and
 * LibDownloadBook each pair a Success flag and Message with their payload fields. LibEBookDics
 * bundles four lists, and its constructor starts them all empty.
 */
using System.Collections.Generic;
using System.Drawing;

namespace LibraryReader.Entities
{
    public class LibBookTitle
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public string RecordID { get; set; }

        public string Title { get; set; }

        public string Title1 { get; set; }

        public string Title2 { get; set; }

        public string Author { get; set; }

        public string Subject { get; set; }

        public string ISBN { get; set; }

        public string PublishYear { get; set; }

        public string PublishPlace { get; set; }

        public string Publisher { get; set; }

        public string Dewey { get; set; }

        public string Cutter { get; set; }

        public string BookUrl { get; set; }

        /// <summary>
        /// The page, file and copy counts are ints and default to 0 when never set.
        /// </summary>
        public int NumberOfPages { get; set; }

        public int NumberOfFiles { get; set; }

        public int NumberOfCopies { get; set; }

        public string CoverUrl { get; set; }

        public int GroupType { get; set; }

        public string RecordGroupName { get; set; }

        public string DemoLink { get; set; }

        public bool IsHaveMobile { get; set; }

        public int TotalRecords { get; set; }

        public bool AllowEbookRequest { get; set; }

        public int ClickCount { get; set; }

        /// <summary>
        /// Holds a System.Drawing Image object next to the string CoverUrl. The class never loads
        /// or disposes it, so whoever assigns it handles its lifetime.
        /// </summary>
        public Image CoverImage { get; set; }
    }

    public class LibDownloadBook
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// The size is kept as a string, not a number, so any arithmetic needs parsing first.
        /// </summary>
        public string SizeInBytes { get; set; }

        public string PublicKey { get; set; }

        public string PassKey { get; set; }

        public string PrivateKey { get; set; }

        public int DocKey { get; set; }

        public string ReadingEndDate { get; set; }

        public string TitleNoMark { get; set; }

        public string AuthorNoMark { get; set; }

        public string DownloadUrl { get; set; }
        public bool AllowRequest { get; set; }

    }

    public class LibEBookDics
    {
        public bool Success { get; set; }
        public string Message { get; set; }
        public List<LibRecordGroup> ListRecordGroups { get; set; }
        public  List<LibGrade> ListGrades { get; set; }
        public List<LibRecordOlogy> ListOlogies { get; set; }
        public List<LibRecordCurriculum> ListCurriculums { get; set; }

        /// <summary>
        /// Every list starts empty rather than null, so callers can add or enumerate at once. The
        /// public setters still allow a list to be replaced with null later.
        /// </summary>
        public LibEBookDics()
        {
            ListGrades = new List<LibGrade>();
            ListRecordGroups = new List<LibRecordGroup>();
            ListOlogies = new List<LibRecordOlogy>();
            ListCurriculums = new List<LibRecordCurriculum>();
        }
    }
}
