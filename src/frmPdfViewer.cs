/*
 * Hosts one PDF viewer control that fills the window. Each Open method sets the caption, stores in
 * _formTag what it opened (a file path, a URL or a book ID) and passes the source to the control.
 * _formTag stays empty until one of them runs.
 */
using System.IO;
using System.Windows.Forms;
using LibraryReader.Entities;

namespace LibraryReader
{
    public partial class frmPdfViewer : DevExpress.XtraEditors.XtraForm
    {
        public string _formTag = string.Empty;
        public frmPdfViewer()
        {
            InitializeComponent();
        }

        public void OpenBookFile(string FilePath)
        {
            this.Text = Path.GetFileNameWithoutExtension(FilePath);
            _formTag = FilePath;
            uctPdfViewer1.OpenPdfFile(FilePath, string.Empty);
        }

        public void OpenUrl(string url, string title)
        {
            this.Text = title;
            _formTag = url;
            uctPdfViewer1.OpenFromUrl(url);
        }

        public void OpenLibraryBook(LibLocalBook book, string title)
        {
            this.Text = title;
            _formTag = book.BookID;
            uctPdfViewer1.OpenLibLocalBook(book);
        }
    }
}
