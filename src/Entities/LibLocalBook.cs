/*
 * Describes a book kept locally for reading, with its cover and PDF paths built from BookID under
 * SettingUtils.DOCUMENT_PATH. The password is held in plain form in PassForRead: the DataRow
 * constructor decrypts the PassForReadEncrypted column, and the PassForReadEncrypted property
 * encrypts it again, both with the private key of SettingUtils._libraryReaderProfile, which must
 * be set before either runs with a non-empty password.
 */
using System.Data;
using System.Drawing;
using System.IO;

namespace LibraryReader.Entities
{
    public class LibLocalBook
    {
        public string BookID { get; set; }
        public string RecordID { get; set; }
        public string RecordDocumentCode { get; set; }
        public string Title { get; set; }
        public string SearchTitle { get; set; }
        public string Author { get; set; }
        public string SearchAuthor { get; set; }
        public string PublishYear { get; set; }
        public string ReadingEndDate { get; set; }
        public string PassForRead { get; set; }

        /// <summary>
        /// Encrypts anew on every read; an empty or null password returns an empty string without
        /// touching the profile.
        /// </summary>
        public string PassForReadEncrypted
        {
            get
            {
                if (string.IsNullOrEmpty(PassForRead))
                    return "";
                var encryptor = new ValriviaEncryptor(SettingUtils._libraryReaderProfile.PrivateKey);
                return encryptor.EncryptText(PassForRead);
            }
            
        }
        public string CardNumber { get; set; }
        public Image CoverImage { get; set; }
        public string CoverFilePath { get => Path.Combine(SettingUtils.DOCUMENT_PATH, BookID + ".jpg"); }
        /// <summary>
        /// Joins the non-empty parts with " - "; for Title "A", empty Author, PublishYear "B" and
        /// empty ReadingEndDate it gives "A - B".
        /// </summary>
        public string TitleDisplay
        {
            get
            {
                string display = Title;
                if (!string.IsNullOrEmpty(Author)) display += " - " + Author;
                if (!string.IsNullOrEmpty(PublishYear)) display += " - " + PublishYear;
                if (!string.IsNullOrEmpty(ReadingEndDate)) display += " - " + ReadingEndDate;
                return display;
            }
        }

        public string PdfFileLocation { get => Path.Combine(SettingUtils.DOCUMENT_PATH, BookID + ".pdf");}

        /// <summary>
        /// With an empty BookID, CoverFilePath and PdfFileLocation resolve to files named just
        /// ".jpg" and ".pdf".
        /// </summary>
        public bool IsNew { get => string.IsNullOrEmpty(BookID); }


        public LibLocalBook()
        {
        }

        /// <summary>
        /// Every column named here must exist, or the DataRow indexer throws; DBNull cells become
        /// empty strings.
        /// </summary>
        public LibLocalBook(DataRow dr)
        {
            BookID = dr["BookID"].ToString();
            RecordID = dr["RecordID"].ToString();
            RecordDocumentCode = dr["RecordDocumentCode"].ToString();
            Title = dr["Title"].ToString();
            SearchTitle = dr["SearchTitle"].ToString();
            Author = dr["Author"].ToString();
            SearchAuthor = dr["SearchAuthor"].ToString();
            PublishYear = dr["PublishYear"].ToString();
            ReadingEndDate = dr["ReadingEndDate"].ToString();
            PassForRead = dr["PassForReadEncrypted"].ToString();
            if (PassForRead != string.Empty)
            {
                ValriviaEncryptor encryptor = new ValriviaEncryptor(SettingUtils._libraryReaderProfile.PrivateKey);
                PassForRead = encryptor.DecryptText(PassForRead);
            }
            CardNumber = dr["CardNumber"].ToString();
        }
    }
}
