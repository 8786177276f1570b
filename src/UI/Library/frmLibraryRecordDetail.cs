/*
 * Shows one library record and lets the user read a demo or download its documents. LoadData
 * fetches the record through a progress dialog and stores it in _book, then renders an HTML
 * summary into the browser, relabels the download button if the record is already stored locally,
 * and fills the document grid. There are two download paths. The main button takes the first
 * DOCUMENT_TYPE 1 row and awaits CommonFunctions.DownloadFile. The grid button downloads the
 * focused row with a WebClient whose progress event finishes the work. Both paths share the
 * _download_ fields, which SaveNewBook uses to insert the local record.
 */
using DevExpress.XtraEditors;
using LibraryReader.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;

namespace LibraryReader.UI.Library
{
    public partial class frmLibraryRecordDetail : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Record loaded by LoadData; every action handler returns early unless its Success is
        /// true.
        /// </summary>
        private LibBookInfo _book = new LibBookInfo();

        /// <summary>
        /// Replaced by a new instance for each grid-button download, and the progress handler is
        /// attached to that new instance.
        /// </summary>
        WebClient webClient = new WebClient();

        /// <summary>
        /// Backing table for the document grid, rebuilt on each load; btn_Download_Click queries it
        /// for DOCUMENT_TYPE 1 rows.
        /// </summary>
        DataTable _dtData = new DataTable();

        /// <summary>
        /// Public flag set to true once a download has been saved and recorded in the local
        /// profile.
        /// </summary>
        public bool _submit = false;

        /// <summary>
        /// Download context written when a download starts and read when it finishes; the WebClient
        /// progress handler gets these values only from here. Each new download overwrites them.
        /// </summary>
        string _download_NewBookID = string.Empty;
        string _download_DocumentCode = string.Empty;

        /// <summary>
        /// Link result from the server; it supplies the search title, search author, reading end
        /// date and pass key that SaveNewBook stores.
        /// </summary>
        LibDownloadBook _download_Book = new LibDownloadBook();

        /// <summary>
        /// The designer file does not wire ButtonClick for the grid button editor, so the
        /// constructor sets its caption and attaches the handler.
        /// </summary>
        public frmLibraryRecordDetail()
        {
            InitializeComponent();

            CommonFunctions.Grid_SetDevButtonWithText(ButtonDownload, "Tải về");

            ButtonDownload.ButtonClick += ButtonDownload_ButtonClick;
        }

        #region Load dữ liệu cho frm

        /// <summary>
        /// Runs GetRecordInfo in a modal frmDataProgress with the id passed in _str1. Only when the
        /// dialog reports _submit does it replace _book and refresh the summary, the button label
        /// and the grid, in that order; otherwise the form keeps its previous state.
        /// </summary>
        public void LoadData(string RecordID)
        {
            try
            {
                frmDataProgress frm = new frmDataProgress();
                frm._str1 = RecordID;
                frm.CallMethod(FormMethods.frmLibraryRecordDetail_GetRecordInfo);
                frm.ShowDialog();
                if (frm._submit)
                {
                    _book = frm._LibBookInfo;

                    DisplayBookContent();

                    UpdateBookStatus();

                    loadTableOfDocuments();
                }
            }
            catch (Exception ex) { ValriviaMessage.ShowError(ex.Message); }
        }

        private void DisplayBookContent()
        {
            try
            {
                // When the record failed to load, rendering is skipped and the browser keeps
                // whatever it showed before.
                if (!_book.Success) return;

                // The page is built by string concatenation, and each later section is appended
                // only when its list is non-empty, its count is positive or its text is non-empty.
                string html = "<div class=\"tomtat\"><p class=\"book-cover\"><img src=\"" + WebUtility.HtmlEncode(_book.CoverUrl) + "\" alt=\"" + WebUtility.HtmlEncode(_book.Title2) + "\"></p>";

                if (_book.Author.Count > 0)
                {
                    html += "<p><span class=\"summary_tried\">Tác giả: </span><span class=\"txt content_summary\">" + CommonFunctions.GetHtmlContentFromListOfString(_book.Author, "; ") + "</span></p>";
                }

                if (_book.AuthorAdded.Count > 0)
                {
                    html += "<p><span class=\"summary_tried\">Tác giả(k/c): </span><span class=\"txt content_summary\">" + CommonFunctions.GetHtmlContentFromListOfString(_book.AuthorAdded, "; ") + "</span></p>";
                }

                if (_book.Subject.Count > 0)
                {
                    html += "<p><span class=\"summary_tried\">Chủ đề: </span><span class=\"txt content_summary\">" + CommonFunctions.GetHtmlContentFromListOfString(_book.Subject, "; ") + "</span></p>";
                }

                // Each extra field adds one line: the name is HTML-encoded, and the value only
                // passes through the two character cleanup helpers.
                foreach (var data in _book.Data)
                {
                    html += "<p><span class=\"summary_tried\">" + WebUtility.HtmlEncode(data.name) + ": </span><span class=\"txt content_summary\">" + CommonFunctions.RemoveFirstInvalidChar(CommonFunctions.RemoveEndInvalidChar(data.value)) + "</span></p>";
                }

                if (_book.NumberOfCopies > 0)
                {
                    html += "<span class=\"summary_tried\">ĐKCB: </span><span class=\"txt content_summary\">" + _book.NumberOfCopies.ToString() + "</span></p>";
                }

                if (_book.NumberOfFiles > 0)
                {
                    html += "<p><span class=\"summary_tried\">Tài liệu số: </span><span class=\"txt content_summary\">" + _book.NumberOfFiles.ToString() + "</span></p>";
                }

                if (!String.IsNullOrEmpty(_book.RecordGroupName))
                {
                    html += "<p><span class=\"summary_tried\">Bộ sưu tập: </span><span class=\"txt content_summary\">" + WebUtility.HtmlEncode(_book.RecordGroupName) + "</span></p>";
                }

                if (!String.IsNullOrEmpty(_book.RecordID))
                {
                    html += "<p><span class=\"summary_tried\">ID: </span><span class=\"txt content_summary\">" + WebUtility.HtmlEncode(_book.RecordID) + "</span></p>";
                }

                html += "</div>";

                // Assigning DocumentText makes the browser load this string as its page.
                wbr_BookContent.DocumentText = html;
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Only ever switches the label to the open caption and never back; exceptions are
        /// swallowed, so a failed profile check leaves the label unchanged.
        /// </summary>
        private void UpdateBookStatus()
        {
            try
            {
                if (SettingUtils._libraryReaderProfile.Data_Book_CheckRecordExists(_book.RecordID))
                {
                    btn_Download.Text = "Mở";
                }
            }
            catch { }
        }

        private void loadTableOfDocuments()
        {
            try
            {
                // The data source is detached first, so the grid is not bound to the old view
                // while the new table is built.
                gct_Files.DataSource = null;

                _dtData = new DataTable();
                _dtData.Columns.Add("ID", typeof(int));
                _dtData.Columns.Add("MA_TAI_LIEU", typeof(string));
                _dtData.Columns.Add("TEN_LOAI_FILE", typeof(string));
                _dtData.Columns.Add("TEN_TAI_LIEU", typeof(string));
                _dtData.Columns.Add("EXT_CODE", typeof(string));
                _dtData.Columns.Add("KHOI_LUONG", typeof(string));
                // DOCUMENT_TYPE stays in the table, hidden, because the view sorts on it and the
                // main download button filters on it.
                _dtData.Columns.Add("DOCUMENT_TYPE", typeof(int));

                foreach (var doc in _book.ListDocuments)
                {
                    // Documents of type 0 are skipped, so they are never listed or downloadable
                    // from this form.
                    if (doc.DocumentType == 0) continue;

                    var row = _dtData.NewRow();

                    row["ID"] = doc.RecordDocumentID;
                    row["MA_TAI_LIEU"] = doc.RecordDocumentCode;
                    row["TEN_LOAI_FILE"] = doc.DocumentTypeName;
                    // Documents already stored locally get a "(*) " prefix; for example, a stored
                    // "a.pdf" is listed as "(*) a.pdf". The mark is computed only here, and a
                    // finished download does not rebuild the grid.
                    row["TEN_TAI_LIEU"] = (SettingUtils._libraryReaderProfile.Data_Book_CheckDocCodeExists(doc.RecordDocumentCode) ? "(*) " : "") + doc.FileName;
                    row["EXT_CODE"] = doc.FileExtension;
                    row["KHOI_LUONG"] = doc.FileSizeText;
                    row["DOCUMENT_TYPE"] = doc.DocumentType;

                    _dtData.Rows.Add(row);
                }

                // The table is wrapped in a DataView so that sorting applies; ascending type puts
                // type 1 rows ahead of higher types.
                gct_Files.DataSource = new DataView(_dtData);
                ((DataView)gct_Files.DataSource).Sort = "DOCUMENT_TYPE ASC";

                // These columns are hidden but remain in each row; the grid button handler reads
                // MA_TAI_LIEU from the focused row.
                CommonFunctions.Grid_HideColumns(grv_Files, new string[] { "ID", "MA_TAI_LIEU", "DOCUMENT_TYPE" });
                CommonFunctions.Grid_ConfigDevGridColumn(grv_Files, "TEN_LOAI_FILE", "Định dạng", 100, false, true, DevAlign.Left);
                CommonFunctions.Grid_ConfigDevGridColumn(grv_Files, "TEN_TAI_LIEU", "Tên tài liệu", 200, false, true, DevAlign.Left);
                CommonFunctions.Grid_ConfigDevGridColumn(grv_Files, "EXT_CODE", "Loại", 50, false, true, DevAlign.Center);
                CommonFunctions.Grid_ConfigDevGridColumn(grv_Files, "KHOI_LUONG", "Size", 50, false, true, DevAlign.Center);
                CommonFunctions.Grid_AddButton(grv_Files, ButtonDownload, string.Empty, 50, true);
            }
            catch (Exception ex) { ValriviaMessage.ShowError(ex.Message); }
        }

        /// <summary>
        /// Saves the cover as bookId + ".jpg" in DOCUMENT_PATH, the same id as the book file. It
        /// returns the DownloadFile result, or fixed error text on an exception; callers ignore the
        /// result.
        /// </summary>
        private async Task<string> DownloadBookCover(string bookId)
        {
            try
            {
                return await CommonFunctions.DownloadFile(_book.CoverUrl, Path.Combine(SettingUtils.DOCUMENT_PATH, bookId + ".jpg"));
            }
            catch {
                return "Đã có lỗi tải ảnh bìa học liệu";
            }
        }

        /// <summary>
        /// Combines the record metadata from _book with the values from the link result. On failure
        /// it shows the error and returns false, which makes callers stop before the cover download
        /// and the status update.
        /// </summary>
        private bool SaveNewBook(string bookId, string RecordDocumentCode, LibDownloadBook dlnBook)
        {
            try
            {
                var book = new LibLocalBook()
                {
                    BookID = bookId,
                    RecordID = _book.RecordID,

                    RecordDocumentCode = RecordDocumentCode,
                    Title = _book.Title,
                    SearchTitle = dlnBook.TitleNoMark,

                    Author = CommonFunctions.GetNoneHtmlContentFromListOfString(_book.Author, ", "),
                    SearchAuthor = dlnBook.AuthorNoMark,

                    PublishYear = _book.PublishYear,

                    ReadingEndDate = dlnBook.ReadingEndDate,
                    PassForRead = dlnBook.PassKey
                };

                SettingUtils._libraryReaderProfile.Data_Book_InsertNew(book);
                return true;
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
                return false;
            }
        }

        #endregion

        #region Các nút chức năng và event

        /// <summary>
        /// Closes the wait form only when it is visible, so every exit path can call this whether
        /// or not a wait form was opened.
        /// </summary>
        private void CloseSplashScreen()
        {
            if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
        }

        /// <summary>
        /// Gets a demo link through the progress dialog; the link comes back in _str2 and opens in
        /// a modal PDF viewer.
        /// </summary>
        private void btn_OpenDemo_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_book.Success) return;

                frmDataProgress frm = new frmDataProgress();
                frm._str1 = _book.RecordID;
                frm.CallMethod(FormMethods.frmLibraryRecordDetail_GetDemoLink);
                frm.ShowDialog();
                if (frm._submit)
                {
                    frmPdfViewer _frmPdfViewer = new frmPdfViewer();
                    _frmPdfViewer.OpenUrl(frm._str2, _book.Title);
                    _frmPdfViewer.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Downloads the record's first DOCUMENT_TYPE 1 document. Because DownloadFile is awaited,
        /// saving, the cover download and the status update run only after that call returns.
        /// </summary>
        private async void btn_Download_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_book.Success) return;

                var docRows = _dtData.Select("DOCUMENT_TYPE = 1");
                if (docRows.Length == 0)
                {
                    ValriviaMessage.ShowWarning("Sách chưa có tệp pdf, vui lòng chọn tệp khác để tải");
                    return;
                }

                var documentCode = docRows[0]["MA_TAI_LIEU"].ToString();

                // A document already in the local profile opens in a non-modal viewer instead of
                // being downloaded again.
                if (SettingUtils._libraryReaderProfile.Data_Book_CheckDocCodeExists(documentCode))
                {
                    frmPdfViewer _frmPdfViewer = new frmPdfViewer();
                    _frmPdfViewer.OpenLibraryBook(SettingUtils._libraryReaderProfile.Data_Book_GetByDocumentCode(documentCode), _book.Title);
                    _frmPdfViewer.Show();
                    return;
                }

                var dlnBook = LibraryReaderApi.MyOPAC_Book_GetDocLinkDownload(documentCode);

                // When the link is refused, the outcome depends on AllowRequest. If it is true and
                // the user answers yes, an ebook request is sent; if the user says no, nothing
                // more is shown. If it is false, the server message is shown as an error.
                if (!dlnBook.Success)
                {
                    if (dlnBook.AllowRequest && ValriviaMessage.ShowQuestion(dlnBook.Message + "\r\n\r\nBạn có muốn gửi yêu cầu ?") == DialogResult.Yes)
                    {
                        LibraryReaderApi.MyOPAC_EbookRequest_Send(_book.RecordID);
                    }
                    else if (!dlnBook.AllowRequest)
                    {
                        ValriviaMessage.ShowError(dlnBook.Message);
                    }
                    return;
                }

                // The new id comes from the current time. The file extension comes from the
                // record-level File_Type, while the grid path uses the row's EXT_CODE.
                string NewBookID = CommonFunctions.GetIDByDate(DateTime.Now);

                string _NewFilePath = Path.Combine(SettingUtils.DOCUMENT_PATH, NewBookID + "." + _book.File_Type);

                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Đang tải sách");

                _download_Book = dlnBook;
                _download_NewBookID = NewBookID;
                _download_DocumentCode = documentCode;

                var download = await CommonFunctions.DownloadFile(dlnBook.DownloadUrl, _NewFilePath);
                // Any result other than "success" is treated as error text and shown to the user.
                if (download != "success")
                {
                    ValriviaMessage.ShowError(download);
                    CloseSplashScreen();
                    return;
                }

                CloseSplashScreen();

                // Steps run in order: save the local record, fetch the cover, update the button
                // label and the main window message, then set _submit.
                if (!SaveNewBook(_download_NewBookID, _download_DocumentCode, _download_Book)) return;
                await DownloadBookCover(_download_NewBookID);

                UpdateBookStatus();
                frmMain.me.UpdateMessage("Tải sách hoàn tất: " + _book.Title, System.Drawing.Color.Green);
                _submit = true;
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
                CloseSplashScreen();
            }
        }

        /// <summary>
        /// Shows the percentage received. Completion is detected when the bytes received equal the
        /// total; for example, 1000 of 1000 bytes runs the same finishing steps as the main button,
        /// plus a success message. Any exception only closes the wait form.
        /// </summary>
        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                splashScreenManager1.SetWaitFormDescription(e.ProgressPercentage.ToString() + "%");

                if (e.BytesReceived == e.TotalBytesToReceive)
                {
                    CloseSplashScreen();

                    if (!SaveNewBook(_download_NewBookID, _download_DocumentCode, _download_Book)) return;
                    DownloadBookCover(_download_NewBookID);

                    UpdateBookStatus();
                    frmMain.me.UpdateMessage("Tải sách hoàn tất: " + _book.Title, System.Drawing.Color.Green);
                    _submit = true;

                    ValriviaMessage.ShowSuccess("Kiểm tra thư viện đọc để mở học liệu !");
                }
            }
            catch
            {
                CloseSplashScreen();
            }
            finally
            {
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape with no modifiers closes the form from the browser, as TestKey does for the three
        /// buttons.
        /// </summary>
        private void wbr_BookContent_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Escape)
            {
                btn_Close_Click(null, null);
            }
        }

        private void TestKey(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Escape)
            {
                btn_Close_Click(null, null);
            }
        }
        
        /// <summary>
        /// Downloads the document in the focused grid row. The lookup and link checks match the
        /// main button, but the download starts asynchronously and the method returns at once;
        /// WebClient_DownloadProgressChanged completes the save.
        /// </summary>
        private void ButtonDownload_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (!_book.Success) return;

                DataRowView drv = (DataRowView)grv_Files.GetFocusedRow();

                var documentCode = drv["MA_TAI_LIEU"].ToString();

                if (SettingUtils._libraryReaderProfile.Data_Book_CheckDocCodeExists(documentCode))
                {
                    frmPdfViewer _frmPdfViewer = new frmPdfViewer();
                    _frmPdfViewer.OpenLibraryBook(SettingUtils._libraryReaderProfile.Data_Book_GetByDocumentCode(documentCode), _book.Title);
                    _frmPdfViewer.Show();
                    return;
                }

                var dlnBook = LibraryReaderApi.MyOPAC_Book_GetDocLinkDownload(documentCode);

                if (!dlnBook.Success)
                {
                    if(dlnBook.AllowRequest && ValriviaMessage.ShowQuestion(dlnBook.Message + "\r\n\r\nBạn có muốn gửi yêu cầu ?") == DialogResult.Yes)
                    {
                        LibraryReaderApi.MyOPAC_EbookRequest_Send(_book.RecordID);
                    }
                    else if (!dlnBook.AllowRequest)
                    {
                        ValriviaMessage.ShowError(dlnBook.Message);
                    }
                    return;
                }

                string NewBookID = CommonFunctions.GetIDByDate(DateTime.Now);

                // The extension is taken from the row's EXT_CODE, so each document keeps its own
                // file type.
                string _NewFilePath = Path.Combine(SettingUtils.DOCUMENT_PATH, NewBookID + "." + drv["EXT_CODE"]);

                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("Đang tải sách");

                _download_Book = dlnBook;
                _download_NewBookID = NewBookID;
                _download_DocumentCode = documentCode;

                // A fresh WebClient is created for each download, with the progress handler
                // attached before the download starts.
                webClient = new WebClient();
                webClient.DownloadProgressChanged += WebClient_DownloadProgressChanged;
                webClient.DownloadFileAsync(new Uri(dlnBook.DownloadUrl), _NewFilePath);
            }
            catch(Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
                CloseSplashScreen();
            }
        }

        /// <summary>
        /// Numbers rows from 1, so handle 0 shows "1"; negative handles get no text.
        /// </summary>
        private void grv_Files_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            e.Info.DisplayText = e.RowHandle >= 0 ? (e.RowHandle + 1).ToString() : "";
        }

        #endregion
    }
}
