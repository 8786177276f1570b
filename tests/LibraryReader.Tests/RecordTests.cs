using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraPdfViewer;
using LibraryReader.Entities;
using LibraryReader.UI.Library;
using Xunit;

namespace LibraryReader.Tests
{
    /// <summary>A record, its preview, its download, my books and reading.</summary>
    public class RecordTests
    {
        static string ServiceFile(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "files", name);

        /// <summary>
        /// Reaches through two non-public fields, the viewer control and then its PdfViewer, to get
        /// at the page number and page label.
        /// </summary>
        static PdfViewer Pages(frmPdfViewer viewer) => Library.Field<PdfViewer>(Library.Field<uctPdfViewer>(viewer, "uctPdfViewer1"), "pdfViewer1");

        /// <summary>The viewer's "page N / M" line, empty while no document is open.</summary>
        static string PageLine(frmPdfViewer viewer) => Library.Field<Label>(Pages(viewer), "pageLabel").Text;

        [Fact]
        public void ARecordsDetailAndPreviewLinkComeFromTheService()
        {
            Library.UseLibrary();
            // _str1 carries the record ID. The detail comes back in _LibBookInfo, with exactly one
            // document.
            frmDataProgress detail = Library.Run(FormMethods.frmLibraryRecordDetail_GetRecordInfo, f => f._str1 = "1001");
            Assert.True(detail._submit);
            Assert.Equal("Giáo trình Toán cao cấp", detail._LibBookInfo.Title);
            Assert.Equal("TL1001", detail._LibBookInfo.ListDocuments.Single().RecordDocumentCode);

            frmDataProgress demo = Library.Run(FormMethods.frmLibraryRecordDetail_GetDemoLink, f => f._str1 = "1001");
            Assert.True(demo._submit);
            Assert.EndsWith("/files/preview-1001.pdf", demo._str2);
            // No preview link comes back for record 1002, so that run returns false.
            Assert.False(Library.Run(FormMethods.frmLibraryRecordDetail_GetDemoLink, f => f._str1 = "1002")._submit);
        }

        [Fact]
        public void OpeningARecordListsItsDocumentsAndItsPreviewOpensInTheViewer()
        {
            Library.UseLibrary();
            var frm = new frmLibraryRecordDetail();
            frm.LoadData("1001");
            // LoadData fills the documents grid with a DataView before it returns. The download
            // button reads "Tải về" while the book is not saved; after a download it reads "Mở".
            Assert.Equal("TL1001", ((DataView)Library.Field<GridControl>(frm, "gct_Files").DataSource)[0]["MA_TAI_LIEU"]);
            Assert.Equal("Tải về", Library.Field<SimpleButton>(frm, "btn_Download").Text);

            string shown = null;
            using (var boxes = new Boxes())
            {
                // The handler opens the viewer. OnForm pumps until the PDF has loaded and the page
                // label is filled, records the title and page line, then closes the viewer so the
                // handler can return.
                boxes.OnForm = form =>
                {
                    if (!(form is frmPdfViewer viewer)) return;
                    Library.Pump(() => PageLine(viewer) != "");
                    shown = viewer.Text + ": " + PageLine(viewer);
                    viewer.Close();
                };
                Library.Call(frm, "btn_OpenDemo_Click", null, EventArgs.Empty);
            }
            // The preview file has two pages, and the viewer starts at the first.
            Assert.Equal("Giáo trình Toán cao cấp: page 1 / 2", shown);
        }

        [Fact]
        public void DownloadingABookSavesItOnceForTheReaderWithItsPasswordAndCover()
        {
            Library.UseLibrary();
            // Saved books belong to the current card, so a reader signs in first. frmMain is
            // created so its status label can report the finished download.
            Library.SignIn();
            var main = new frmMain();
            var frm = new frmLibraryRecordDetail();
            frm.LoadData("1001");
            using (new Boxes())
            {
                Library.Call(frm, "btn_Download_Click", null, EventArgs.Empty);
                // The download goes on after the handler returns, so messages are pumped until the
                // detail form sets _submit.
                Library.Pump(() => frm._submit);
            }

            LibLocalBook book = SettingUtils._libraryReaderProfile.Data_Book_GetByCurrentReader(LibConstants.SORT.NEW).Single();
            Assert.Equal("TL1001", book.RecordDocumentCode);
            Assert.Equal("toan-1001", book.PassForRead);
            Assert.Equal("Nguyen Van An", book.SearchAuthor);
            Assert.Equal(File.ReadAllBytes(ServiceFile("book-1001.pdf")), File.ReadAllBytes(book.PdfFileLocation));
            Assert.Equal(File.ReadAllBytes(ServiceFile("cover-1001.png")), File.ReadAllBytes(book.CoverFilePath));
            // Once the book is saved, the button turns to "Mở" and the main window reports the
            // finished download with the book's title.
            Assert.Equal("Mở", Library.Field<SimpleButton>(frm, "btn_Download").Text);
            Assert.Equal("Tải sách hoàn tất: Giáo trình Toán cao cấp", Library.Field<Label>(main, "lbl_Status").Text);
        }

        [Fact]
        public void DownloadingFromADocumentsRowSavesTheBookOnceWhenItsFileHasArrived()
        {
            Library.UseLibrary();
            Library.SignIn();
            new frmMain();
            var frm = new frmLibraryRecordDetail();
            frm.LoadData("1005");
            frm.Show();
            using (var boxes = new Boxes())
            {
                // The TL1005 row is focused first, so the row button handler acts on that
                // document. No box may open before the file arrives.
                Library.FocusRow(Library.Field<GridControl>(frm, "gct_Files"), row => ((DataRowView)row)["MA_TAI_LIEU"].Equals("TL1005"));
                Library.Call(frm, "ButtonDownload_ButtonClick", null, null);
                Assert.Empty(boxes.Texts);
                Library.Pump(() => frm._submit);
                // After _submit, one more second of pumping lets a late box appear. The assert
                // then proves that exactly one notice came, and Single below proves the book was
                // saved once.
                Library.Pump(() => false, 1);
                Assert.Equal(new[] { "Kiểm tra thư viện đọc để mở học liệu !" }, boxes.Texts);
            }
            frm.Close();

            Assert.True(SettingUtils._libraryReaderProfile.Data_Book_CheckDocCodeExists("TL1005"));
            LibLocalBook book = SettingUtils._libraryReaderProfile.Data_Book_GetByCurrentReader(LibConstants.SORT.NEW).Single();
            Assert.Equal("csharp-1005", book.PassForRead);
            Assert.Equal(File.ReadAllBytes(ServiceFile("book-1005.pdf")), File.ReadAllBytes(book.PdfFileLocation));
            Assert.True(File.Exists(book.CoverFilePath));
        }

        [Fact]
        public void ADocumentThatNeedsARequestIsAskedForAndNoReaderGetsALink()
        {
            Library.UseLibrary();
            // With no signed-in reader, the link call neither succeeds nor offers a request.
            LibDownloadBook anonymous = LibraryReaderApi.MyOPAC_Book_GetDocLinkDownload("TL1001");
            Assert.False(anonymous.Success || anonymous.AllowRequest);

            Library.SignIn();
            var frm = new frmLibraryRecordDetail();
            frm.LoadData("1003");
            using (var boxes = new Boxes { Answer = DialogResult.Yes })
            {
                Library.Call(frm, "btn_Download_Click", null, EventArgs.Empty);
                Assert.Equal(2, boxes.Texts.Count);
            }

            lock (Library.Service.Requests)
                Assert.Contains(Library.Service.Requests, r => r.CardNumber == "SV001" && r.RecordID == "1003");
            Assert.False(SettingUtils._libraryReaderProfile.Data_Book_CheckDocCodeExists("TL1003"));
        }

        /// <summary>Saves a downloaded book of SV001 (the service's file) and answers it as the data file holds it.</summary>
        static LibLocalBook SaveBook(string bookID, string title)
        {
            LibraryReaderProfile profile = SettingUtils._libraryReaderProfile;
            profile._currentReader = new LibReader { CardNumber = "SV001" };
            var book = new LibLocalBook { BookID = bookID, RecordDocumentCode = bookID, Title = title, SearchTitle = title, PassForRead = "toan-1001" };
            File.Copy(ServiceFile("book-1001.pdf"), book.PdfFileLocation, true);
            profile.Data_Book_InsertNew(book);
            // The book is read back by document code, which equals its BookID here, so callers get
            // its fields as the data file holds them.
            return profile.Data_Book_GetByDocumentCode(bookID);
        }

        [Fact]
        public void MyBooksListTheReadersBooksInTheChosenOrderAndOpenThem()
        {
            Library.UseLibrary();
            SaveBook("20260105080000", "Sach B");
            SaveBook("20260106080000", "Sach A");
            var host = new Form();
            var books = new uctLibraryBooks();
            host.Controls.Add(books);
            host.Show();

            // The grid is filled once the control is shown; before any sort is chosen, the higher
            // BookID comes first.
            var shown = (List<LibLocalBook>)Library.Field<GridControl>(books, "gct_Data").DataSource;
            Assert.Equal(new[] { "20260106080000", "20260105080000" }, shown.Select(b => b.BookID));
            // Setting the sort box's EditValue refreshes the grid with a new list, which is why
            // DataSource is read again.
            Library.Field<LookUpEdit>(books, "lue_Sort").EditValue = LibConstants.SORT.HOT;
            shown = (List<LibLocalBook>)Library.Field<GridControl>(books, "gct_Data").DataSource;
            Assert.Equal(new[] { "Sach A", "Sach B" }, shown.Select(b => b.Title));

            // Under HOT the second tile is "Sach B". The double-click handler opens it in a new
            // viewer, taken as the last visible one, at page 1 of 4.
            Library.Call(Library.Field<TileView>(books, "tlv_Data"), "FocusTile", 1);
            Library.Call(books, "tlv_Data_DoubleClick", null, EventArgs.Empty);
            frmPdfViewer viewer = Application.OpenForms.OfType<frmPdfViewer>().Last(v => v.Visible);
            Assert.Equal("Sach B", viewer.Text);
            Assert.Equal("page 1 / 4", PageLine(viewer));
            viewer.Close();
            host.Close();
        }

        [Fact]
        public void ABookOpensAtThePageReadLastAndEachPageTurnedIsSaved()
        {
            string path = Library.UseLibrary();
            LibLocalBook book = SaveBook("20260107080000", "Giáo trình Toán cao cấp");
            // A saved reading page of 3 makes OpenLibraryBook start there rather than at page 1.
            SettingUtils._libraryReaderProfile.Data_BookReadings_InsertReading(book.BookID, 3);

            var viewer = new frmPdfViewer();
            viewer.OpenLibraryBook(book, book.Title);
            Assert.Equal("page 3 / 4", PageLine(viewer));

            // Turning to page 4 saves the page at once: a fresh profile read from disk already
            // sees it.
            Pages(viewer).CurrentPageNumber = 4;
            Assert.Equal(4, new LibraryReaderProfile(path).Data_BookReadings_GetReadingPage(book.BookID));
        }
    }
}
