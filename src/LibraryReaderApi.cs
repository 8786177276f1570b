/*
 * Wraps the library reader web API for the client. Each static method builds an endpoint URL from
 * the host in SettingUtils._libraryReaderProfile plus an ApiContants path, then calls ApiHelper:
 * Post with a string dictionary body, or SendRequest with only a URL. Most methods report the
 * outcome to the user through ValriviaMessage. Results carry their own Success and Message fields,
 * and for list results the first element's fields stand for the whole response. Login is the only
 * method here that writes shared state, recording the returned reader on the profile.
 */
using LibraryReader.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;

namespace LibraryReader
{
    /// <summary>
    /// Stateless static facade; every call reads the API host from the shared profile at call time,
    /// so a host change takes effect on the next request.
    /// </summary>
    internal class LibraryReaderApi
    {
        #region TaiKhoan
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async static Task<bool> MyOPAC_LoginReader(string Username, string Password)
        {
            // The login body mixes fixed client credentials and this device's code with the user's
            // typed username and password.
            Dictionary<string, string> Body = new Dictionary<string, string>();
            Body.Add("AuthorizedKey", "<AUTHORIZED_KEY>");
            Body.Add("AuthorizedSecret", "<AUTHORIZED_SECRET>");
            Body.Add("DeviceCode", SettingUtils.DEVICE_NUMBER);
            Body.Add("Username", Username);
            Body.Add("Password", Password);

            LibReader Result = await ApiHelper.Post<LibReader>(SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_LoginReader, Body);

            // The login response is itself the reader record, so a successful LibReader is both
            // the status and the data that gets stored.
            if (Result.Success)
            {
                // The reader is inserted into the profile's stored data first and then made the
                // current reader, so later requests in this session act as this reader.
                SettingUtils._libraryReaderProfile.Data_Reader_Insert(Result);
                SettingUtils._libraryReaderProfile._currentReader = Result;

                // Both branches show the server's own message and return only a bool, so callers
                // learn nothing beyond success or failure.
                ValriviaMessage.ShowSuccess(Result.Message);
                return true;
            }
            else
            {
                ValriviaMessage.ShowWarning(Result.Message);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async static Task<bool> MyOPAC_Reader_RequestResetPass(string CardNumber, string Email)
        {
            // The reset request is identified by card number plus email and changes no local
            // state.
            Dictionary<string, string> Body = new Dictionary<string, string>();
            Body.Add("CardNumber", CardNumber);
            Body.Add("Email", Email);

            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Reader_RequestResetPass;
            LibZlisResult Result = await ApiHelper.Post<LibZlisResult>(URI, Body);

            if (Result.Success) 
            {
                ValriviaMessage.ShowSuccess(Result.Message);
                return true;
            }
            else
            {
                ValriviaMessage.ShowWarning(Result.Message);
                return false;
            }
        }

        /// <summary>
        /// Yêu cầu gia hạn thẻ
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async static Task<bool> MyOPAC_Reader_RequestExtendDate(string CardNumber, string Email)
        {
            Dictionary<string, string> Body = new Dictionary<string, string>();
            // The card number is sent under the Username key here, unlike the reset request, which
            // sends it as CardNumber.
            Body.Add("Username", CardNumber);
            Body.Add("Email", Email);

            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Reader_RequestExtend;
            LibZlisResult Result = await ApiHelper.Post<LibZlisResult>(URI, Body);

            if (Result.Success)
            {
                ValriviaMessage.ShowSuccess(Result.Message);
                return true;
            }
            else
            {
                ValriviaMessage.ShowWarning(Result.Message);
                return false;
            }
        }
        #endregion

        #region CacDauSach
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LibBookInfo MyOPAC_Book_Detail(string RecordID)
        {
            // The record id is appended directly to the detail path, so the ApiContants value must
            // end where the id begins.
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Book_Detail + RecordID;
            LibBookInfo LibraryData = ApiHelper.SendRequest<LibBookInfo>(URI);
            if (!LibraryData.Success) ValriviaMessage.ShowError(LibraryData.Message);
            return LibraryData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MyOPAC_Book_Demo(string RecordID)
        {
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Book_Demo + RecordID;
            LibBookTitle Result = ApiHelper.SendRequest<LibBookTitle>(URI);
            // An empty string, not null, signals failure, so callers can test with
            // string.IsNullOrEmpty.
            if (!Result.Success) { ValriviaMessage.ShowError(Result.Message); return string.Empty; }
            return Result.DemoLink;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async static Task<List<LibBookTitle>> MyOPAC_Book_SearchOpac(
            int recordgroup,
            int inventory,
            bool ebook, 
            int index,
            int count,
            string any,
            string title,
            string author,
            string subject,
            string year)
        {
            // Text criteria go in the POST body while the numeric filters and paging go in the
            // query string.
            Dictionary<string, string> Body = new Dictionary<string, string>();
            Body.Add("any", any);
            Body.Add("title", title);
            Body.Add("author", author);
            Body.Add("subject", subject);
            Body.Add("year", year);

            // For example recordgroup 2, inventory 0, ebook true, index 1 and count 20 give
            // "?recordgroup=2&inventory=0&ebook=true&index=1&count=20" after the search path.
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Book_SearchOpac + "?recordgroup=" + recordgroup.ToString() + "&inventory=" + inventory.ToString() + "&ebook=" + (ebook ? "true" : "false") + "&index=" + index.ToString() + "&count=" + count.ToString();
            List<LibBookTitle> List = await ApiHelper.Post<List<LibBookTitle>>(URI, Body);

            // An empty list shows the generic ApiContants.ERROR_MESSAGE; otherwise a failed first
            // item shows its message. Either way the list is still returned, so callers must check
            // Count and List[0].Success themselves.
            if (List.Count == 0) ValriviaMessage.ShowError(ApiContants.ERROR_MESSAGE);
            else if (!List[0].Success) ValriviaMessage.ShowWarning(List[0].Message);

            return List;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async static Task<List<LibBookTitle>> MyOPAC_Book_SearchLocal(
            int GroupType,
            int RecordGroupID,
            int InventoryID,
            bool HaveFile,
            int Index,
            int Count,
            string Sort,
            string Search,
            string Title,
            string Author,
            string Subject,
            string PublishYear,
            string Dewey,
            string OlogyID,
            string CurriculumID)
        {
            // Unlike the OPAC search, paging is split: Count travels in the body and only Index
            // goes in the query string.
            Dictionary<string, string> Body = new Dictionary<string, string>();
            Body.Add("GroupType", GroupType.ToString());
            Body.Add("RecordGroupID", RecordGroupID.ToString());
            Body.Add("InventoryID", InventoryID.ToString());
            Body.Add("HaveFile", HaveFile ? "true" : "false");
            Body.Add("Count", Count.ToString());
            Body.Add("Sort", Sort);
            Body.Add("Search", Search);
            Body.Add("Title", Title);
            Body.Add("Author", Author);
            Body.Add("Subject", Subject);
            Body.Add("PublishYear", PublishYear);
            Body.Add("Dewey", Dewey);
            // OlogyID and CurriculumID are omitted from the body entirely when null or empty,
            // rather than sent as blank values.
            if (!string.IsNullOrEmpty(OlogyID)) Body.Add("OlogyID", OlogyID);
            if (!string.IsNullOrEmpty(CurriculumID)) Body.Add("CurriculumID", CurriculumID);

            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Book_SearchLocal + "?Index=" + Index.ToString();
            List<LibBookTitle> List = await ApiHelper.Post<List<LibBookTitle>>(URI, Body);

            // Same status rule as the OPAC search: an empty list means a generic error, otherwise
            // the first item's Success flag decides.
            if (List.Count == 0) ValriviaMessage.ShowError(ApiContants.ERROR_MESSAGE);
            else if (!List[0].Success) ValriviaMessage.ShowWarning(List[0].Message);

            return List;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LibEBookDics MyOPAC_Dictionary_HaveDocument()
        {
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Dictionary_HaveDocument;
            // A failure shows an error but the object is still returned, so callers must test
            // Success before using its data.
            LibEBookDics LibraryData = ApiHelper.SendRequest<LibEBookDics>(URI);
            if (!LibraryData.Success) ValriviaMessage.ShowError(LibraryData.Message);
            return LibraryData;
        }
        #endregion

        #region NhomBST
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<LibRecordGroup> MyOPAC_RecordGroup_GetHaveDoc()
        {
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_RecordGroup_GetHaveDoc;
            List<LibRecordGroup> List = ApiHelper.SendRequest<List<LibRecordGroup>>(URI);
            // An empty list is treated as a valid empty result and shows nothing; only a non-empty
            // list whose first item has Success false raises an error.
            if(List.Count > 0 && !List[0].Success) ValriviaMessage.ShowError(List[0].Message);
            return List;
        }
        #endregion

        #region KhoiLop
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<LibGrade> MyOPAC_Grade_Get()
        {
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Grade_Get;
            List<LibGrade> List = ApiHelper.SendRequest<List<LibGrade>>(URI);
            if (List.Count > 0 && !List[0].Success) ValriviaMessage.ShowError(List[0].Message);
            return List;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<LibRecordOlogy> MyOPAC_Ology_BelongGrade(int GradeID)
        {
            // Unlike the other endpoints, this URL comes from a format template: the host fills
            // the first placeholder and GradeID the second.
            string URI = string.Format(ApiContants.MyOPAC_Ology_BelongGrade, SettingUtils._libraryReaderProfile.ApiHostUrl, GradeID);
            List<LibRecordOlogy> List = ApiHelper.SendRequest<List<LibRecordOlogy>>(URI);
            if (List.Count > 0 && !List[0].Success) ValriviaMessage.ShowError(List[0].Message);
            return List;
        }
        #endregion

        #region Khoa
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<LibRecordCurriculum> MyOPAC_Curriculum_BelongOlogy(string OlogyID = "all")
        {
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Curriculum_BelongOlogy + OlogyID;
            List<LibRecordCurriculum> List = ApiHelper.SendRequest<List<LibRecordCurriculum>>(URI);
            if (List.Count > 0 && !List[0].Success) ValriviaMessage.ShowError(List[0].Message);
            return List;
        }

        #endregion

        #region Download Book
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LibDownloadBook MyOPAC_Book_GetLinkDownload(string RecordID)
        {
            // "/none" is always appended after the record id, so this path takes two trailing
            // segments.
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Book_GetLinkDownload + RecordID + "/none";
            // No message is shown for either outcome; the caller must inspect the returned
            // LibDownloadBook itself.
            LibDownloadBook DownloadData = ApiHelper.SendRequest<LibDownloadBook>(URI);
            return DownloadData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LibDownloadBook MyOPAC_Book_GetDocLinkDownload(string DocumentCode)
        {
            // Keyed by document code rather than record id, with nothing appended after the code.
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Book_GetDocLinkDownload + DocumentCode;
            LibDownloadBook DownloadData = ApiHelper.SendRequest<LibDownloadBook>(URI);
            return DownloadData;
        }
        #endregion

        #region EBookRequest
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LibZlisResult MyOPAC_EbookRequest_Send(string RecordID)
        {
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_EbookRequest_Send + RecordID;
            // This request is sent through SendRequest with only the record id in the URL, and the
            // server's message is shown whether it succeeds or fails.
            LibZlisResult LibraryData = ApiHelper.SendRequest<LibZlisResult>(URI);
            if (!LibraryData.Success) ValriviaMessage.ShowWarning(LibraryData.Message);
            else ValriviaMessage.ShowSuccess(LibraryData.Message);
            return LibraryData;
        }
        #endregion

        #region Reader
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LibReaderInfo MyOPAC_Reader_Info()
        {
            string URI = SettingUtils._libraryReaderProfile.ApiHostUrl + ApiContants.MyOPAC_Reader_Info;
            // The reader is not passed as a parameter, so any link to the logged-in reader depends
            // on how ApiHelper sends requests. A failure shows only a warning, not an error.
            LibReaderInfo LibraryData = ApiHelper.SendRequest<LibReaderInfo>(URI);
            if (!LibraryData.Success) ValriviaMessage.ShowWarning(LibraryData.Message);
            return LibraryData;
        }
        #endregion
        
    }
}
