using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using LibraryReader.Entities;

namespace LibraryReader
{
    /// <summary>
    /// The PDF viewer that frmPdfViewer hosts. A library book keeps the page read last: each page
    /// change of a book opened by OpenLibLocalBook is saved in the profile's data file.
    /// </summary>
    public partial class uctPdfViewer : UserControl
    {
        string _password = string.Empty;
        string _bookID = string.Empty;

        public uctPdfViewer()
        {
            InitializeComponent();
            pdfViewer1.PasswordRequested += (sender, e) => e.Password = _password;
            pdfViewer1.CurrentPageChanged += pdfViewer1_CurrentPageChanged;
        }

        public void OpenPdfFile(string FilePath, string Password)
        {
            _bookID = string.Empty;
            _password = Password;
            pdfViewer1.LoadDocument(FilePath);
        }

        /// <summary>
        /// Fetches the file into the temporary folder, under the URL's file name, and opens it.
        /// </summary>
        public async Task OpenFromUrl(string url)
        {
            string FilePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
            string download = await CommonFunctions.DownloadFile(url, FilePath);
            if (download != "success")
            {
                ValriviaMessage.ShowError(download);
                return;
            }
            OpenPdfFile(FilePath, string.Empty);
        }

        public void OpenLibLocalBook(LibLocalBook book)
        {
            OpenPdfFile(book.PdfFileLocation, book.PassForRead);
            pdfViewer1.CurrentPageNumber = SettingUtils._libraryReaderProfile.Data_BookReadings_GetReadingPage(book.BookID);
            _bookID = book.BookID;
        }

        private void pdfViewer1_CurrentPageChanged(object sender, EventArgs e)
        {
            if (_bookID != string.Empty)
                SettingUtils._libraryReaderProfile.Data_BookReadings_InsertReading(_bookID, pdfViewer1.CurrentPageNumber);
        }
    }
}
