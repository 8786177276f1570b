/*
 * Covers signing in, the request forms for a new password or a longer card, and the warnings for
 * empty or bad entries. The login and request forms are driven through their non-public text boxes
 * and handlers by reflection. When a handler opens a form, Boxes.OnForm fills and submits it, and
 * Boxes answers each message box and keeps its text. A sign-in is checked in three places: the
 * status label, the session token, and the token stored encrypted with the profile's PrivateKey.
 */
using System;
using System.Windows.Forms;
using LibraryReader.UI.Library;
using VALRIVIA.UI.Resources;
using Xunit;

namespace LibraryReader.Tests
{
    /// <summary>Signing in, a new password, a longer card.</summary>
    public class SignInTests
    {
        [Fact]
        public void SigningInFromTheMainWindowMakesTheReaderCurrentWithItsTokenStoredEncrypted()
        {
            string path = Library.UseLibrary();
            var main = new frmMain();
            using (var boxes = new Boxes())
            {
                // The login form is caught when it opens, then filled, submitted and closed, so
                // the main window's handler can return and the result can be read.
                boxes.OnForm = form =>
                {
                    if (!(form is frmLibraryReaderLogin login)) return;
                    Library.Field<TextBox>(login, "txt_CardNumber").Text = "SV001";
                    Library.Field<TextBox>(login, "txt_Password").Text = "123456";
                    Library.Call(login, "btn_Login_Click", null, EventArgs.Empty);
                    login.Close();
                };
                Library.Call(main, "btn_Login_Click", null, EventArgs.Empty);
                // Exactly one box, the success notice, appears during the whole exchange.
                Assert.Equal(new[] { "Đăng nhập thành công" }, boxes.Texts);
            }

            // The status label shows the card and the reader's name as the service answered them.
            Assert.Equal("Bạn đọc: SV001 - Phạm Minh Anh", Library.Field<Label>(main, "lbl_Status").Text);
            string token = SettingUtils._libraryReaderProfile._currentReader.Token;
            Assert.False(string.IsNullOrEmpty(token));
            // The same token is held both on the current reader and in SettingUtils.ACCOUNT_TOKEN.
            Assert.Equal(token, SettingUtils.ACCOUNT_TOKEN);
            Assert.Equal(new ValriviaEncryptor(Library.PrivateKey).EncryptText(token), Library.ReadDataFile(path).Tables["Reader"].Rows[0]["Token"]);
        }

        [Fact]
        public void AWrongPasswordLeavesNoReaderAndShowsTheServicesWarning()
        {
            string path = Library.UseLibrary();
            using (var boxes = new Boxes())
            {
                Assert.False(Library.SignIn("SV001", "sai-mat-khau")._submit);
                Assert.Equal(new[] { "Số thẻ hoặc mật khẩu không đúng" }, boxes.Texts);
            }

            Assert.True(SettingUtils._libraryReaderProfile._currentReader.IsNew);
            // A failed sign-in writes nothing, so the data file has no Reader table at all.
            Assert.Null(Library.ReadDataFile(path).Tables["Reader"]);
        }

        [Fact]
        public void TheRequestsAnswerForACardWithItsOwnEmailOnly()
        {
            Library.UseLibrary();
            using (new Boxes())
            {
                Assert.True(Request(FormMethods.frmLibraryReaderRequestResetPass_Send, "SV001", "minhanh.pham@example.edu.vn"));
                Assert.False(Request(FormMethods.frmLibraryReaderRequestResetPass_Send, "SV001", "cuong.le@example.edu.vn"));
                Assert.True(Request(FormMethods.frmLibraryReaderRequestResetPass_RequestExtendDate, "GV001", "cuong.le@example.edu.vn"));
                Assert.False(Request(FormMethods.frmLibraryReaderRequestResetPass_RequestExtendDate, "GV001", "binh.tran@example.edu.vn"));
            }
        }

        /// <summary>
        /// Runs one request method with the card and email set, and answers whether it succeeded.
        /// </summary>
        static bool Request(FormMethods method, string card, string email) =>
            Library.Run(method, f => { f._str1 = card; f._str2 = email; })._submit;

        [Fact]
        public void TheLoginFormsButtonsOpenTheRequestFormForTheirRequest()
        {
            Library.UseLibrary();
            var login = new frmLibraryReaderLogin();
            login.Show();
            // Each login button must open the request form with its own title. The form's send
            // handler, given a valid card and email, hides the form, which closedBySend records.
            foreach (var (button, title) in new[] { ("btn_ForgetPassword", Localization.Yêu_Cầu_Cấp_Lại_Mật_Khẩu), ("btn_ExtendCardDate", Localization.Yêu_Cầu_Gia_Hạn_Thẻ_Bạn_Đọc) })
            {
                frmLibraryReaderRequestResetPass request = null;
                bool closedBySend = false;
                using (var boxes = new Boxes())
                {
                    boxes.OnForm = form =>
                    {
                        if (!(form is frmLibraryReaderRequestResetPass)) return;
                        request = (frmLibraryReaderRequestResetPass)form;
                        Library.Field<TextBox>(request, "txt_CardNumber").Text = "SV001";
                        Library.Field<TextBox>(request, "txt_Email").Text = "minhanh.pham@example.edu.vn";
                        Library.Call(request, "btn_Send_Click", null, EventArgs.Empty);
                        closedBySend = !request.Visible;
                        request.Close();
                    };
                    // PerformClick returns once OnForm has closed the request form; by then
                    // exactly one box, the send result, must have appeared.
                    Library.Field<Button>(login, button).PerformClick();
                    Assert.Single(boxes.Texts);
                }
                Assert.Equal(title, request.lbl_Title.Text);
                Assert.True(closedBySend);
            }
            login.Close();
        }

        [Fact]
        public void EmptyOrBadEntriesOnlyWarn()
        {
            Library.UseLibrary();
            var login = new frmLibraryReaderLogin();
            // _actionName is set by hand, as no login button opened this form.
            var request = new frmLibraryReaderRequestResetPass { _actionName = "SENDEMAIL" };
            login.Show();
            request.Show();
            using (var boxes = new Boxes())
            {
                Library.Field<TextBox>(login, "txt_CardNumber").Text = "SV001";
                // Three failures come in order: no password on login, no card on the request, then
                // an email without a domain. Each one only warns.
                Library.Call(login, "btn_Login_Click", null, EventArgs.Empty);
                Library.Call(request, "btn_Send_Click", null, EventArgs.Empty);
                Library.Field<TextBox>(request, "txt_CardNumber").Text = "SV001";
                Library.Field<TextBox>(request, "txt_Email").Text = "minhanh.pham";
                Library.Call(request, "btn_Send_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { Localization.NotEnoughData, ValriviaMessage._ERROR_CARD_NUMBER_EMPTY, ValriviaMessage._ERROR_INCORRECT_EMAIL }, boxes.Texts);
            }
            // After the warnings no reader is current, and the request form is still open.
            Assert.True(SettingUtils._libraryReaderProfile._currentReader.IsNew);
            Assert.True(request.Visible);
            login.Close();
            request.Close();
        }
    }
}
