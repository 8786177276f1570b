// Stand-in for the DevExpress WinForms controls (not served by any registry here): a PDF viewer
// that renders no page. It reads a file's page count, shows the file's name and the current page,
// and turns pages with its previous/next buttons.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    public class PdfPasswordRequestedEventArgs : EventArgs
    {
        /// <summary>The password to open the document with; left empty, the document stays closed.</summary>
        public string Password { get; set; }
    }

    public class PdfViewer : Control
    {
        readonly Button previous = new Button { Text = "<", Dock = DockStyle.Left, Width = 40 };
        readonly Button next = new Button { Text = ">", Dock = DockStyle.Right, Width = 40 };
        readonly Label pageLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        string status = "No document";
        int currentPage;

        public PdfViewer()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = SystemColors.AppWorkspace;
            var bar = new Panel { Dock = DockStyle.Top, Height = 30, BackColor = SystemColors.Control };
            bar.Controls.Add(pageLabel);
            bar.Controls.Add(previous);
            bar.Controls.Add(next);
            Controls.Add(bar);
            previous.Click += (s, e) => CurrentPageNumber--;
            next.Click += (s, e) => CurrentPageNumber++;
            UpdateView();
        }

        /// <summary>Raised when an encrypted document is loaded, to ask for its password.</summary>
        public event EventHandler<PdfPasswordRequestedEventArgs> PasswordRequested;

        /// <summary>Raised when the current page changes, including to page 1 when a document opens.</summary>
        public event EventHandler CurrentPageChanged;

        /// <summary>The open document's path, or null when none is open.</summary>
        string DocumentFilePath { get; set; }

        int PageCount { get; set; }

        /// <summary>The 1-based current page (0 with no document); a set value is kept within 1..PageCount.</summary>
        public int CurrentPageNumber
        {
            get => currentPage;
            set
            {
                int page = Math.Max(1, Math.Min(PageCount, value));
                if (DocumentFilePath == null || page == currentPage) return;
                currentPage = page;
                UpdateView();
                CurrentPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Opens the file at page 1. An encrypted file opens only when PasswordRequested supplies a
        /// password (which is not checked: nothing is decrypted).
        /// </summary>
        public void LoadDocument(string filePath)
        {
            CloseDocument();
            string text = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(filePath));
            if (text.Contains("/Encrypt"))
            {
                var args = new PdfPasswordRequestedEventArgs();
                PasswordRequested?.Invoke(this, args);
                if (string.IsNullOrEmpty(args.Password))
                {
                    status = Path.GetFileName(filePath) + Environment.NewLine + "A password is needed to open this document";
                    UpdateView();
                    return;
                }
            }
            DocumentFilePath = filePath;
            PageCount = CountPages(text);
            CurrentPageNumber = 1;
        }

        void CloseDocument()
        {
            DocumentFilePath = null;
            PageCount = 0;
            currentPage = 0;
            status = "No document";
            UpdateView();
        }

        /// <summary>Counts the page objects, else takes the largest /Count (the root page tree's).</summary>
        static int CountPages(string text)
        {
            int pages = Regex.Matches(text, @"/Type\s*/Page\b").Count;
            if (pages == 0)
                pages = Regex.Matches(text, @"/Count\s+(\d+)").Cast<Match>()
                    .Select(m => int.Parse(m.Groups[1].Value)).DefaultIfEmpty(0).Max();
            return Math.Max(1, pages);
        }

        void UpdateView()
        {
            pageLabel.Text = DocumentFilePath == null ? "" : string.Format("page {0} / {1}", currentPage, PageCount);
            previous.Enabled = DocumentFilePath != null && currentPage > 1;
            next.Enabled = DocumentFilePath != null && currentPage < PageCount;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = DocumentFilePath == null ? status
                : Path.GetFileName(DocumentFilePath) + Environment.NewLine + string.Format("page {0} / {1}", currentPage, PageCount);
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, SystemColors.ControlLightLight,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
