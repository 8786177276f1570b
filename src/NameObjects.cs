/*
 * The entries pair up by their place in the list: the first filter name goes with the first
 * extension, and so on. The two messages are in Vietnamese: one asks the user to choose where to
 * save the exported file, and the other says the export worked and the file will now be opened.
 */
namespace LibraryReader
{
    /// <summary>
    /// Texts of the grid export dialog: filter names, file extensions, title and success message.
    /// </summary>
    public static class NameObjects
    {
        /// <summary>
        /// Each name shows its pattern in brackets, and that pattern matches the extension constant
        /// of the same kind below.
        /// </summary>
        public const string PDFFile = "PDF File(*.pdf)";
        public const string ExcelFile = "Excel File(*.xlsx)";
        public const string ExcelLegacyFile = "Excel File(*.xls)";
        public const string WebPageFile = "Html File(*.htm)";
        public const string WebArchiveFile = "Mht File(*.mht)";
        public const string RichTextFormatFile = "Rtf File(*.rtf)";
        public const string TextFile = "Text File(*.txt)";

        /// <summary>
        /// Each extension starts with its dot, so it can be added straight after a file name.
        /// </summary>
        public const string PDFFormat = ".pdf";
        public const string ExcelFormat = ".xlsx";
        public const string ExcelLegacyFormat = ".xls";
        public const string WebPageFormat = ".htm";
        public const string WebArchiveFormat = ".mht";
        public const string RichTextFormat = ".rtf";
        public const string TextFormat = ".txt";

        public const string Export = "Chọn đường dẫn chứa file dữ liệu xuất ra";
        public const string ExportDataIsSuccessfully = "Xuất dữ liệu thành công. Hệ thống sẽ mở file dữ liệu này lên cho bạn xem";
    }
}
