/*
 * Lists named operations, each a form or book class name joined by an underscore to an action.
 */
namespace LibraryReader
{
    public enum FormMethods
    {
        /// <summary>
        /// Values count up from zero in this order.
        /// </summary>
        frmMain_GetLibraryDics,
        frmLibraryReaderInfo_GetData,
        frmLibraryReaderLogin_LoginReader,
        frmLibraryReaderRequestResetPass_Send,
        frmLibraryReaderRequestResetPass_RequestExtendDate,
        frmLibraryRecordDetail_GetRecordInfo,
        frmLibraryRecordDetail_GetDemoLink,
        frmLibrarySelectRecordGroup_GetData,
        LibraryBook_SearchOPAC,
        LibraryBook_SearchLocal
    }
}
