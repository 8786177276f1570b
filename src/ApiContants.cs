/*
 * Holds string constants only: the relative paths of the library service's reader, book and
 * catalogue calls, plus one shared error text. Nothing here builds a request or checks a path.
 */
namespace LibraryReader
{
    /// <summary>
    /// Paths of the library web service, appended to the profile's ApiHostUrl; the ones that
    /// end in "/" take an id after them.
    /// </summary>
    public class ApiContants
    {
        public const string ERROR_MESSAGE = "Không kết nối được máy chủ thư viện, vui lòng thử lại sau";

        public const string MyOPAC_LoginReader = "/api/MyOPAC/LoginReader";
        public const string MyOPAC_Reader_RequestResetPass = "/api/MyOPAC/Reader/RequestResetPass";
        public const string MyOPAC_Reader_RequestExtend = "/api/MyOPAC/Reader/RequestExtend";
        public const string MyOPAC_Reader_Info = "/api/MyOPAC/Reader/Info";

        /// <summary>
        /// Detail, Demo and the two download paths end in "/", so the book id follows them. The two
        /// search paths end without one and take no id.
        /// </summary>
        public const string MyOPAC_Book_Detail = "/api/MyOPAC/Book/Detail/";
        public const string MyOPAC_Book_Demo = "/api/MyOPAC/Book/Demo/";
        public const string MyOPAC_Book_SearchOpac = "/api/MyOPAC/Book/SearchOpac";
        public const string MyOPAC_Book_SearchLocal = "/api/MyOPAC/Book/SearchLocal";
        public const string MyOPAC_Book_GetLinkDownload = "/api/MyOPAC/Book/GetLinkDownload/";
        public const string MyOPAC_Book_GetDocLinkDownload = "/api/MyOPAC/Book/GetDocLinkDownload/";

        /// <summary>
        /// These three catalogue lists end without "/" and take no id.
        /// </summary>
        public const string MyOPAC_Dictionary_HaveDocument = "/api/MyOPAC/Dictionary/HaveDocument";
        public const string MyOPAC_RecordGroup_GetHaveDoc = "/api/MyOPAC/RecordGroup/GetHaveDoc";
        public const string MyOPAC_Grade_Get = "/api/MyOPAC/Grade/Get";
        /// <summary>
        /// A format: {0} is the host, {1} the grade id.
        /// </summary>
        public const string MyOPAC_Ology_BelongGrade = "{0}/api/MyOPAC/Ology/BelongGrade/{1}";
        /// <summary>
        /// Unlike the BelongGrade format above, this is a plain path with no placeholders, so it is
        /// not used with string.Format.
        /// </summary>
        public const string MyOPAC_Curriculum_BelongOlogy = "/api/MyOPAC/Curriculum/BelongOlogy/";

        /// <summary>
        /// Ends in "/" like the other id-taking paths.
        /// </summary>
        public const string MyOPAC_EbookRequest_Send = "/api/MyOPAC/EbookRequest/Send/";
    }
}
