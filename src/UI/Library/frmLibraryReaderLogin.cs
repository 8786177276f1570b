/*
 * Shows a borderless login dialog for library readers, filled from the shared reader profile held
 * in SettingUtils. Load sets the library name and downloads the logo, falling back to a built-in
 * image on any error. Login checks the inputs, then passes them to a progress dialog that runs the
 * reader-login method. The form closes only when that dialog sets its submit flag and the current
 * reader is not new. Enter moves from card number to password and then starts login; Escape
 * without modifiers closes the form from the wired controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using VALRIVIA.UI.Resources;

namespace LibraryReader.UI.Library
{
    public class frmLibraryReaderLogin : Form
    {
        private IContainer components = null;
        private GroupBox groupBox1;
        private PictureBox pic_LibraryLogo;
        private Label lbl_LibraryName;
        private Button btn_Close;
        private TextBox txt_CardNumber;
        private Label label1;
        private TextBox txt_Password;
        private Label label2;
        private Button btn_Login;
        private Button btn_ForgetPassword;
        private Button btn_ExtendCardDate;
        private Panel panel1;

        public frmLibraryReaderLogin()
        {
            InitializeComponent();
        }
        private void frmLibraryReaderLogin_Load(object sender, EventArgs e)
        {
            // The library name is set first, so a logo error does not skip it; a failed or
            // unreadable logo puts the built-in default image back.
            try
            {
                if (!string.IsNullOrEmpty(SettingUtils._libraryReaderProfile.LibraryName))
                    lbl_LibraryName.Text = SettingUtils._libraryReaderProfile.LibraryName;
                if (!string.IsNullOrEmpty(SettingUtils._libraryReaderProfile.LibraryLogoUrl))
                {
                    // Cleared before the download; the catch below puts the default back.
                    pic_LibraryLogo.Image = null;
                    // The download runs synchronously inside Load, so the form waits for it; a
                    // network, URL or image-format exception goes to the catch below.
                    WebRequest request = WebRequest.Create(SettingUtils._libraryReaderProfile.LibraryLogoUrl);
                    using (WebResponse response = request.GetResponse())
                    {
                        using (System.IO.Stream stream = response.GetResponseStream())
                        {
                            pic_LibraryLogo.Image = CommonFunctions.ResizeImage(Image.FromStream(stream), pic_LibraryLogo, true);
                        }
                    }
                }
            }
            catch { pic_LibraryLogo.Image = global::LibraryReader.Properties.Resources.zl_64; }
        }
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Also called with null arguments when Enter is pressed in the password box, so the sender
        /// and event arguments must stay unused.
        /// </summary>
        private void btn_Login_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the card number is trimmed; the password is taken exactly as typed, so
                // leading or trailing spaces are part of it.
                string txtCardNumber = txt_CardNumber.Text.Trim();
                string txtPassword = txt_Password.Text;
                if (String.IsNullOrEmpty(txtCardNumber) || String.IsNullOrEmpty(txtPassword))
                {
                    ValriviaMessage.ShowWarning(VALRIVIA.UI.Resources.Localization.NotEnoughData);
                    return;
                }
                // The progress dialog receives the card number in _str1, the password in _str2,
                // and the method to run before it is shown. ShowDialog blocks until that dialog
                // closes, and only then is _submit read.
                frmDataProgress frm = new frmDataProgress();
                frm._str1 = txtCardNumber;
                frm._str2 = txtPassword;
                frm.CallMethod(FormMethods.frmLibraryReaderLogin_LoginReader);
                frm.ShowDialog();
                if (frm._submit)
                {
                    // A successful submit for a reader marked new leaves this form open.
                    if (!SettingUtils._libraryReaderProfile._currentReader.IsNew)
                        this.Close();
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// Enter without modifiers only moves focus here, so an empty password is never submitted
        /// from this box; every other key goes to TestKey for Escape handling.
        /// </summary>
        private void txt_CardNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == 0 && e.KeyCode == Keys.Enter)
                txt_Password.Focus();
            else
                TestKey(sender, e);
        }
        void txt_Password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == 0 && e.KeyCode == Keys.Enter)
                btn_Login_Click(null, null);
            else
                TestKey(sender, e);
        }
        void TestKey1(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Modifiers == 0 && e.KeyCode == Keys.Escape)
                btn_Close_Click(null, null);
        }
        void TestKey(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == 0 && e.KeyCode == Keys.Escape)
                btn_Close_Click(null, null);
        }
        /// <summary>
        /// Both request buttons open the same dialog type; only _actionName and the title label
        /// differ, and the action name selects the request it sends.
        /// </summary>
        private void btn_ForgetPassword_Click(object sender, EventArgs e)
        {
            frmLibraryReaderRequestResetPass frm = new frmLibraryReaderRequestResetPass();
            frm._actionName = "SENDEMAIL";
            frm.lbl_Title.Text = Localization.Yêu_Cầu_Cấp_Lại_Mật_Khẩu;
            frm.ShowDialog();
        }

        private void btn_ExtendCardDate_Click(object sender, EventArgs e)
        {
            frmLibraryReaderRequestResetPass frm = new frmLibraryReaderRequestResetPass();
            frm._actionName = "RQEXTENDDATE";
            frm.lbl_Title.Text = Localization.Yêu_Cầu_Gia_Hạn_Thẻ_Bạn_Đọc;
            frm.ShowDialog();
        }

        private void btn_Regist_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text boxes use their own KeyDown handlers, which forward non-Enter keys to TestKey.
        /// The four buttons call TestKey directly, so Escape closes the form while any of these six
        /// controls has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.btn_Login = new Button();
            this.txt_Password = new TextBox();
            this.label2 = new Label();
            this.txt_CardNumber = new TextBox();
            this.label1 = new Label();
            this.lbl_LibraryName = new Label();
            this.btn_Close = new Button();
            this.pic_LibraryLogo = new PictureBox();
            this.btn_ForgetPassword = new Button();
            this.btn_ExtendCardDate = new Button();
            this.panel1 = new Panel();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.pic_LibraryLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Login);
            this.groupBox1.Controls.Add(this.txt_Password);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_CardNumber);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(312, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(332, 270);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // 
            // btn_Login
            // 
            this.btn_Login.BackColor = Color.RoyalBlue;
            this.btn_Login.Cursor = Cursors.Hand;
            this.btn_Login.FlatStyle = FlatStyle.Flat;
            this.btn_Login.Font = new Font("", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Login.ForeColor = Color.White;
            this.btn_Login.Location = new Point(19, 194);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new Size(293, 50);
            this.btn_Login.TabIndex = 4;
            this.btn_Login.Text = "";
            this.btn_Login.UseVisualStyleBackColor = false;
            this.btn_Login.Click += new EventHandler(this.btn_Login_Click);
            this.btn_Login.KeyDown += new KeyEventHandler(this.TestKey);
            // 
            // txt_Password
            // 
            this.txt_Password.Font = new Font("", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Password.Location = new Point(19, 149);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Size = new Size(293, 30);
            this.txt_Password.TabIndex = 3;
            this.txt_Password.UseSystemPasswordChar = true;
            this.txt_Password.KeyDown += new KeyEventHandler(this.txt_Password_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.FromArgb(64, 64, 64);
            this.label2.Location = new Point(15, 125);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "";
            // 
            // txt_CardNumber
            // 
            this.txt_CardNumber.Font = new Font("", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_CardNumber.Location = new Point(19, 81);
            this.txt_CardNumber.Name = "txt_CardNumber";
            this.txt_CardNumber.Size = new Size(293, 30);
            this.txt_CardNumber.TabIndex = 1;
            this.txt_CardNumber.KeyDown += new KeyEventHandler(this.txt_CardNumber_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.FromArgb(64, 64, 64);
            this.label1.Location = new Point(15, 57);
            this.label1.Name = "label1";
            this.label1.Size = new Size(119, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // lbl_LibraryName
            // 
            this.lbl_LibraryName.Font = new Font("", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_LibraryName.ForeColor = Color.Navy;
            this.lbl_LibraryName.Location = new Point(10, 198);
            this.lbl_LibraryName.Name = "lbl_LibraryName";
            this.lbl_LibraryName.Size = new Size(296, 35);
            this.lbl_LibraryName.TabIndex = 2;
            this.lbl_LibraryName.Text = "";
            this.lbl_LibraryName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_Close.Cursor = Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = FlatStyle.Flat;
            this.btn_Close.Font = new Font("", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Close.Location = new Point(595, 2);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(76, 34);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            this.btn_Close.KeyDown += new KeyEventHandler(this.TestKey);
            // 
            // pic_LibraryLogo
            // 
            this.pic_LibraryLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.pic_LibraryLogo.Image = global::LibraryReader.Properties.Resources.zl_64;
            this.pic_LibraryLogo.Location = new Point(116, 95);
            this.pic_LibraryLogo.Name = "pic_LibraryLogo";
            this.pic_LibraryLogo.Size = new Size(100, 100);
            this.pic_LibraryLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pic_LibraryLogo.TabIndex = 1;
            this.pic_LibraryLogo.TabStop = false;
            // 
            // btn_ForgetPassword
            // 
            this.btn_ForgetPassword.Cursor = Cursors.Hand;
            this.btn_ForgetPassword.FlatStyle = FlatStyle.Flat;
            this.btn_ForgetPassword.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_ForgetPassword.ForeColor = Color.RoyalBlue;
            this.btn_ForgetPassword.Location = new Point(312, 334);
            this.btn_ForgetPassword.Name = "btn_ForgetPassword";
            this.btn_ForgetPassword.Size = new Size(164, 30);
            this.btn_ForgetPassword.TabIndex = 4;
            this.btn_ForgetPassword.Text = "";
            this.btn_ForgetPassword.UseVisualStyleBackColor = true;
            this.btn_ForgetPassword.Click += new EventHandler(this.btn_ForgetPassword_Click);
            this.btn_ForgetPassword.KeyDown += new KeyEventHandler(this.TestKey);
            // 
            // btn_ExtendCardDate
            // 
            this.btn_ExtendCardDate.Cursor = Cursors.Hand;
            this.btn_ExtendCardDate.FlatStyle = FlatStyle.Flat;
            this.btn_ExtendCardDate.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_ExtendCardDate.ForeColor = Color.RoyalBlue;
            this.btn_ExtendCardDate.Location = new Point(480, 334);
            this.btn_ExtendCardDate.Name = "btn_ExtendCardDate";
            this.btn_ExtendCardDate.Size = new Size(164, 30);
            this.btn_ExtendCardDate.TabIndex = 5;
            this.btn_ExtendCardDate.Text = "";
            this.btn_ExtendCardDate.UseVisualStyleBackColor = true;
            this.btn_ExtendCardDate.Click += new EventHandler(this.btn_ExtendCardDate_Click);
            this.btn_ExtendCardDate.KeyDown += new KeyEventHandler(this.TestKey);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.lbl_LibraryName);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.pic_LibraryLogo);
            this.panel1.Controls.Add(this.btn_ForgetPassword);
            this.panel1.Controls.Add(this.btn_ExtendCardDate);
            this.panel1.Location = new Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(673, 375);
            this.panel1.TabIndex = 3;
            // 
            // frmLibraryReaderLogin
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(255, 128, 0);
            this.ClientSize = new Size(675, 377);
            this.Controls.Add(this.panel1);
            this.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4);
            this.Name = "frmLibraryReaderLogin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new EventHandler(this.frmLibraryReaderLogin_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.pic_LibraryLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
