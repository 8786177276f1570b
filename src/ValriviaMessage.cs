/*
 * Static helpers show DevExpress message boxes with fixed Vietnamese captions and with icons for
 * information, success, error, warning or yes/no questions. The class also holds two Vietnamese
 * validation-message constants.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace LibraryReader
{
    internal class ValriviaMessage
    {
        public const string _ERROR_CARD_NUMBER_EMPTY = "Vui lòng nhập số thẻ bạn đọc";
        public const string _ERROR_INCORRECT_EMAIL = "Địa chỉ email không hợp lệ";

        #region message display
        public static void Show(string message)
        {
            XtraMessageBox.Show(message, "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Shows the same box as Show; the two differ only by name.
        /// </summary>
        public static void ShowSuccess(string message)
        {
            XtraMessageBox.Show(message, "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(string message)
        {
            XtraMessageBox.Show(message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowWarning(string message)
        {
            XtraMessageBox.Show(message, "Thông tin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns DialogResult.Yes or DialogResult.No, since the box offers only those two
        /// buttons.
        /// </summary>
        public static DialogResult ShowQuestion(string message)
        {
            return XtraMessageBox.Show(message, "Thông tin", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        #endregion

        /// <summary>
        /// Any result other than Cancel counts as allowed, so OK, Yes and No all return true.
        /// </summary>
        private static bool canCloseFunc(DialogResult parameter)
        {
            return parameter != DialogResult.Cancel;
        }
    }
}
