/*
 * Keeps one library's profile: string settings read from a profile file, plus a local
 * gzip-compressed XML DataSet holding a reader record, book records and last-read pages. The path
 * constructor reads the settings, derives the data file path from the profile path, and then
 * either loads that file or creates and writes an empty one. Data_Init defines the table schema,
 * Data_LoadFromFile copies file rows into it, and each Data_* mutator changes _dsData and then
 * calls Data_Save, which rewrites the whole file. The reader token is encrypted with PrivateKey
 * when stored and decrypted when read. Book queries are limited to the card number of the reader
 * held by SettingUtils._libraryReaderProfile.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.IO.Compression;


namespace LibraryReader.Entities
{
    public class LibraryReaderProfile
    {
        // This is some constructor 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LibraryReaderProfile()
        {
            // These defaults keep all three fields non-null, but the DataSet has no tables yet.
            // Every Data_* method that indexes a table needs Data_Init or Data_LoadFromFile to
            // have run first.
            _dsData = new DataSet();
            _dataFile = string.Empty;
            _currentReader = new LibReader();
        }


        // This is yet other constructor 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LibraryReaderProfile(string FilePath)
        {
            // The same defaults are set before the settings file is read, so the early return
            // below still leaves an object with non-null fields.
            _dsData = new DataSet();
            _dataFile = string.Empty;
            _currentReader = new LibReader();

            DataSet _dsProfile = SettingUtils.ProfileTable_LoadFromFile(FilePath);
            // An empty settings file or one with no rows in its "item" table leaves every setting
            // null and the data file path empty, and nothing is loaded or created.
            if (_dsProfile.Tables.Count == 0 || _dsProfile.Tables["item"].Rows.Count == 0) return;

            // Some constant values like API host, Library Name 
            PrivateKey = SettingUtils.ProfileTable_GetStringValue(_dsProfile, "PrivateKey");
            LibraryID = SettingUtils.ProfileTable_GetStringValue(_dsProfile, "LibraryID");
            LibraryAlias = SettingUtils.ProfileTable_GetStringValue(_dsProfile, "LibraryAlias");
            LibraryName = SettingUtils.ProfileTable_GetStringValue(_dsProfile, "LibraryName");
            ApiHostUrl = SettingUtils.ProfileTable_GetStringValue(_dsProfile, "ApiHostUrl");
            RecordDetailModuleUrl = SettingUtils.ProfileTable_GetStringValue(_dsProfile, "RecordDetailModuleUrl");
            SkinName = SettingUtils.ProfileTable_GetStringValue(_dsProfile, "SkinName");
            LibraryLogoUrl = SettingUtils.ProfileTable_GetStringValue(_dsProfile, "LibraryLogoUrl");
            LibraryPanelUrl = SettingUtils.ProfileTable_GetStringValue(_dsProfile, "LibraryPanelUrl");

            // The data file sits beside the settings file, named after it lower-cased with
            // ".profile" replaced by ".department", for example C:\Lib\City.profile.config gives
            // C:\Lib\city.department.config.
            _dataFile = Path.Combine(Path.GetDirectoryName(FilePath), Path.GetFileName(FilePath).ToLower().Replace(".profile", ".department"));

            // Check if library data file exists, else create new 
            if (File.Exists(_dataFile)) Data_LoadFromFile();
            else
            {
                // Init followed by Save writes an empty-table file right away, so the next
                // construction with this path takes the load branch instead.
                Data_Init();
                Data_Save();
            }
        }

        /// <summary>
        /// These backing fields are hidden in the debugger, so only the properties below show
        /// there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _privateKey;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _libraryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _libraryAlias;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _libraryName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _apiHostUrl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _recordDetailModuleUrl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _skinName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _libraryLogoUrl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _libraryPanelUrl;
        /// <summary>
        /// PrivateKey is the key handed to ValriviaEncryptor when the reader token is encrypted in
        /// Data_Reader_Insert and decrypted in Data_Reader_Get.
        /// </summary>
        public string PrivateKey
        {   
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _privateKey; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _privateKey = value; }
        }
        //==========================================================================
        public string LibraryID
        {   
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _libraryID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _libraryID = value; }
        }
        //==========================================================================
        public string LibraryAlias
        {   
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _libraryAlias; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _libraryAlias = value; }
        }
        //==========================================================================
        public string LibraryName
        {   
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _libraryName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _libraryName = value; }
        }
        public string ApiHostUrl
        {   
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _apiHostUrl; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _apiHostUrl = value; }
        }
        //==========================================================================
        public string RecordDetailModuleUrl
        {   
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _recordDetailModuleUrl; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _recordDetailModuleUrl = value; }
        }
        //==========================================================================
        public string SkinName
        {   
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _skinName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _skinName = value; }
        }
        //==========================================================================
        public string LibraryLogoUrl
        {   
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _libraryLogoUrl; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _libraryLogoUrl = value; }
        }
        public string LibraryPanelUrl
        {   
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _libraryPanelUrl; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _libraryPanelUrl = value; }
        }

        //==========  Data private properties and variables section -- START ==========
        DataSet _dsData;
        /// <summary>
        /// _dataFile stays empty unless the path constructor sets it. With an empty path, the
        /// FileStream in Data_Save fails, and that failure is caught and shown rather than thrown.
        /// </summary>
        string _dataFile;
        /// <summary>
        /// The book methods below read the card number from
        /// SettingUtils._libraryReaderProfile._currentReader, so this field only scopes them when
        /// this instance is that shared profile.
        /// </summary>
        public LibReader _currentReader;
        //==========  Data private properties and variables section -- END ==========


        //========== Data section -- START ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Data_Init()
        {
            // A fresh DataSet replaces anything already loaded. Every column is a string except
            // BookReading.Page, which is an int.
            _dsData = new DataSet();

            DataTable _dtReader = new DataTable();
            _dtReader.TableName = "Reader";
            _dtReader.Columns.Add("CardNumber", typeof(string));
            _dtReader.Columns.Add("ReaderName", typeof(string));
            _dtReader.Columns.Add("Email", typeof(string));
            _dtReader.Columns.Add("PhotoUrl", typeof(string));
            _dtReader.Columns.Add("Token", typeof(string));
            _dtReader.Columns.Add("AccountType", typeof(string));
            _dtReader.Columns.Add("Permissions", typeof(string));
            _dsData.Tables.Add(_dtReader);

            DataTable _dtBookBrowsing = new DataTable();
            _dtBookBrowsing.TableName = "BookBrowsing";
            _dtBookBrowsing.Columns.Add("BrowsingID", typeof(string));
            _dtBookBrowsing.Columns.Add("Day", typeof(string));
            _dsData.Tables.Add(_dtBookBrowsing);

            DataTable _dtBook = new DataTable();
            _dtBook.TableName = "Book";
            _dtBook.Columns.Add("BookID", typeof(string));
            _dtBook.Columns.Add("RecordID", typeof(string));
            _dtBook.Columns.Add("RecordDocumentCode", typeof(string));
            _dtBook.Columns.Add("Title", typeof(string));
            _dtBook.Columns.Add("SearchTitle", typeof(string));
            _dtBook.Columns.Add("Author", typeof(string));
            _dtBook.Columns.Add("SearchAuthor", typeof(string));
            _dtBook.Columns.Add("PublishYear", typeof(string));
            _dtBook.Columns.Add("ReadingEndDate", typeof(string));
            _dtBook.Columns.Add("PassForReadEncrypted", typeof(string));
            _dtBook.Columns.Add("CardNumber", typeof(string));
            _dtBook.Columns.Add("LibraryID", typeof(string));
            _dsData.Tables.Add(_dtBook);

            DataTable _dtBookReading = new DataTable();
            _dtBookReading.TableName = "BookReading";
            _dtBookReading.Columns.Add("BookID", typeof(string));
            _dtBookReading.Columns.Add("Page", typeof(int));
            _dsData.Tables.Add(_dtBookReading);
        }

        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Data_LoadFromFile()
        {
            // Resetting to the empty typed schema first means the copy below appends to empty
            // tables, so loading twice does not duplicate rows.
            Data_Init();
            DataSet dsData = new DataSet();

            FileStream fs = new FileStream(_dataFile, FileMode.Open);
            // Because leaveOpen is false, disposing the gzip stream also closes fs. The later
            // fs.Close is then a no-op.
            using (GZipStream compressionStream = new GZipStream(fs, CompressionMode.Decompress, false))
            {
                // On a read failure, the stream is closed and a new exception carrying only the
                // original message is thrown.
                try { dsData.ReadXml(compressionStream); }
                catch (Exception ex)
                {
                    fs.Close();
                    throw new Exception(ex.Message);
                }
            }
            fs.Close();

            // WriteXml emits nothing for tables without rows, so a file saved with all tables
            // empty reads back with no tables. In that case the empty schema from Data_Init is
            // kept.
            if (dsData.Tables.Count == 0) return;
            // Only tables and columns defined in Data_Init are copied, and they go in by name. A
            // table or column in the file that is unknown here is dropped, and a column missing
            // from the file stays null in the new row.
            foreach (DataTable _dtLocalTable in _dsData.Tables)
                if (dsData.Tables.Contains(_dtLocalTable.TableName))
                    foreach (DataRow _drXmlTableRow in dsData.Tables[_dtLocalTable.TableName].Rows)
                    {
                        DataRow dr = _dtLocalTable.NewRow();
                        foreach (DataColumn _dcLocalTableColumn in _dtLocalTable.Columns)
                        {
                            if (dsData.Tables[_dtLocalTable.TableName].Columns.Contains(_dcLocalTableColumn.ColumnName))
                            {
                                // For a Boolean column, only "true" or "1" in any letter case
                                // gives true; any other text gives false.
                                if (_dcLocalTableColumn.DataType == typeof(Boolean)) dr[_dcLocalTableColumn.ColumnName] = _drXmlTableRow[_dcLocalTableColumn.ColumnName].ToString().ToLower() == "true" || _drXmlTableRow[_dcLocalTableColumn.ColumnName].ToString().ToLower() == "1";
                                else dr[_dcLocalTableColumn.ColumnName] = _drXmlTableRow[_dcLocalTableColumn.ColumnName];
                            }
                        }
                        _dtLocalTable.Rows.Add(dr);
                    }
        }
        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Data_Save()
        {
            try
            {
                // FileMode.Create truncates an existing file, so each save writes the complete
                // DataSet instead of appending.
                FileStream fs = new FileStream(_dataFile, FileMode.Create);
                // The gzip stream must be disposed before fs closes so that its final compressed
                // block and footer reach the file.
                using (GZipStream compressionStream = new GZipStream(fs, CompressionMode.Compress, false))
                {
                    // The XML is written without a schema, which is why loading copies values into
                    // the schema built by Data_Init.
                    _dsData.WriteXml(compressionStream);
                }
                fs.Close();
            }
            catch (Exception ex) { ValriviaMessage.ShowError(ex.Message); }
        }
        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Data_DeleteAll()
        {
            Data_Init();
            Data_Save();
        }
        //==========================================================================
        private static string EscapeFilterValue(string value)
        {
            // Doubling single quotes keeps a value inside the quoted filter literal; for example,
            // A'B becomes A''B. Null passes through, and concatenating it yields BookID='', which
            // matches empty-string values.
            return value == null ? value : value.Replace("'", "''");
        }
        //========== Data section -- END ==========




        //========== Reader section -- START ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LibReader Data_Reader_Get()
        {
            // Only the first row is read. Data_Reader_Insert clears the table before adding, so
            // the table holds at most one reader.
            if (_dsData.Tables["Reader"].Rows.Count > 0)
            {
                LibReader readerProfile = new LibReader(_dsData.Tables["Reader"].Rows[0]);
                // The stored token is encrypted, so it is decrypted here and callers get plain
                // text. An empty table instead returns a new LibReader without decrypting.
                readerProfile.Token = new ValriviaEncryptor(PrivateKey).DecryptText(readerProfile.Token);
                return readerProfile;
            }
            else return new LibReader();
        }
        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Data_Reader_Insert(LibReader reader)
        {
            // Clearing first replaces any previous reader, keeping the single-row rule that
            // Data_Reader_Get relies on.
            _dsData.Tables["Reader"].Rows.Clear();
            DataRow dr = _dsData.Tables["Reader"].NewRow();
            dr["CardNumber"] = reader.CardNumber;
            dr["ReaderName"] = reader.ReaderName;
            dr["Email"] = reader.Email;
            dr["PhotoUrl"] = reader.PhotoUrl;
            // Only the token is encrypted; the other reader fields are stored as given.
            dr["Token"] = new ValriviaEncryptor(PrivateKey).EncryptText(reader.Token);
            dr["AccountType"] = reader.AccountType;
            dr["Permissions"] = reader.Permissions;
            _dsData.Tables["Reader"].Rows.Add(dr);
            _dsData.AcceptChanges();
            Data_Save();
        }
        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Data_Reader_Delete()
        {
            // This removes only the reader row. Book rows saved under that reader's card number
            // remain and match again if the same card number is inserted later.
            _dsData.Tables["Reader"].Rows.Clear();
            _dsData.AcceptChanges();
            Data_Save();
        }
        //========== Reader section -- END ==========

        //========== BookReading section -- START ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Data_BookReadings_GetReadingPage(string BookID)
        {
            DataRow[] drs = _dsData.Tables["BookReading"].Select("BookID='" + EscapeFilterValue(BookID) + "'");
            // A book with no saved row starts at page 1. For example,
            // Data_BookReadings_GetReadingPage for a BookID never passed to InsertReading returns
            // 1.
            if (drs.Length != 0) return Convert.ToInt32(drs[0]["Page"].ToString());
            return 1;
        }
        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Data_BookReadings_InsertReading(string BookID, int Page)
        {
            DataRow[] drs = _dsData.Tables["BookReading"].Select("BookID='" + EscapeFilterValue(BookID) + "'");
            // An existing row is updated in place, so repeated calls for one BookID keep a single
            // row and the last page wins.
            if (drs.Length != 0) drs[0]["Page"] = Page;
            else
            {
                DataRow dr = _dsData.Tables["BookReading"].NewRow();
                dr["BookID"] = BookID;
                dr["Page"] = Page;
                _dsData.Tables["BookReading"].Rows.Add(dr);
            }
            _dsData.AcceptChanges();
            Data_Save();
        }
        //========== BookReading section -- END ==========

        //========== Book section -- START ==========
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Data_Book_InsertNew(LibLocalBook bookInfo)
        {
            // The row is added without checking for an existing RecordID;
            // Data_Book_CheckRecordExists performs that lookup. LibraryID is not set, so it stays
            // null.
            DataRow dr = _dsData.Tables["Book"].NewRow();
            dr["BookID"] = bookInfo.BookID;
            dr["RecordID"] = bookInfo.RecordID;
            dr["RecordDocumentCode"] = bookInfo.RecordDocumentCode;
            dr["Title"] = bookInfo.Title;
            dr["SearchTitle"] = bookInfo.SearchTitle;
            dr["Author"] = bookInfo.Author;
            dr["SearchAuthor"] = bookInfo.SearchAuthor;
            dr["PublishYear"] = bookInfo.PublishYear;
            dr["ReadingEndDate"] = bookInfo.ReadingEndDate;
            dr["PassForReadEncrypted"] = bookInfo.PassForReadEncrypted;
            // The card number comes from the shared profile's current reader, not from bookInfo.
            // This ties the book to whichever reader is current at insert time.
            dr["CardNumber"] = SettingUtils._libraryReaderProfile._currentReader.CardNumber;

            _dsData.Tables["Book"].Rows.Add(dr);
            _dsData.AcceptChanges();
            Data_Save();
        }
        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Data_Book_CheckRecordExists(string RecordID)
        {
            // Matches need both the record ID and the current reader's card number. The same
            // record saved under another card number counts as absent here.
            DataRow[] drs = _dsData.Tables["Book"].Select("RecordID='" + EscapeFilterValue(RecordID) + "' AND CardNumber='" + EscapeFilterValue(SettingUtils._libraryReaderProfile._currentReader.CardNumber) + "'");
            return (drs.Length > 0);
        }
        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Data_Book_CheckDocCodeExists(string DocumentCode)
        {
            DataRow[] drs = _dsData.Tables["Book"].Select("RecordDocumentCode='" + EscapeFilterValue(DocumentCode) + "' AND CardNumber='" + EscapeFilterValue(SettingUtils._libraryReaderProfile._currentReader.CardNumber) + "'");
            return (drs.Length > 0);
        }
        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LibLocalBook Data_Book_GetByRecordID(string RecordID)
        {
            DataRow[] drs = _dsData.Tables["Book"].Select("RecordID='" + EscapeFilterValue(RecordID) + "' AND CardNumber='" + EscapeFilterValue(SettingUtils._libraryReaderProfile._currentReader.CardNumber) + "'");
            // With no match, an empty LibLocalBook is returned instead of null, and the first
            // match wins if several rows share the RecordID.
            if (drs.Length > 0) return new LibLocalBook(drs[0]);
            return new LibLocalBook();
        }
        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LibLocalBook Data_Book_GetByDocumentCode(string DocumentCode)
        {

            DataRow[] drs = _dsData.Tables["Book"].Select("RecordDocumentCode='" + EscapeFilterValue(DocumentCode) + "' AND CardNumber='" + EscapeFilterValue(SettingUtils._libraryReaderProfile._currentReader.CardNumber) + "'");
            if (drs.Length > 0) return new LibLocalBook(drs[0]);
            return new LibLocalBook();
        }
        //==========================================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LibLocalBook> Data_Book_GetByCurrentReader(string Sort)
        {
            List<LibLocalBook> books = new List<LibLocalBook>();

            // The filter limits the view to the current reader's books, using the same card number
            // source as the lookups above.
            var dv = new DataView(_dsData.Tables["Book"])
            { RowFilter = "CardNumber='" + EscapeFilterValue(SettingUtils._libraryReaderProfile._currentReader.CardNumber) + "'" };
            // BookID is a string column, so Latest and Oldest order by text. For example, "9"
            // sorts after "10". Any Sort value other than Latest or Oldest falls back to
            // SearchTitle ascending.
            if (Sort == "Latest") dv.Sort = "BookID DESC";
            else if (Sort == "Oldest") dv.Sort = "BookID ASC";
            else dv.Sort = "SearchTitle ASC";

            foreach (DataRowView _dr in dv)
            {
                books.Add(new LibLocalBook(_dr.Row));
            }
            return books;
        }
        //========== Book section -- END ==========
    }
}
