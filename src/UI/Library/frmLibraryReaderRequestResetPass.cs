/*
 * A borderless, fixed-size dialog collects a card number and an email, validates them, and passes
 * them to a progress form that runs one of two operations chosen by _actionName. Enter in the card
 * box moves to the email box, Enter in the email box sends, and Escape on any key-hooked control
 * closes. The dialog closes after sending only when the progress form reports a submission. With
 * any other _actionName the progress form is still shown, but no method is requested on it.
 */
#region using


using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
#endregion
namespace LibraryReader.UI.Library
{
    public class frmLibraryReaderRequestResetPass : Form
    {
        #region Declaration
        /// <summary>
        /// Compared by exact, case-sensitive match against "SENDEMAIL" and "RQEXTENDDATE".
        /// </summary>
        public string _actionName = string.Empty;
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private TextBox txt_Email;
        private Label label3;
        private TextBox txt_CardNumber;
        private Label label2;
        private Button btn_Send;
        private Button btn_Return;
        private Button btn_Close;
        public Label lbl_Title;
        #endregion
        #region Constructor
        public frmLibraryReaderRequestResetPass()
        {
            InitializeComponent();
        }
        #endregion
        #region Event
        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                string cardNumber = txt_CardNumber.Text.Trim();
                string email = txt_Email.Text.Trim();

                if (string.IsNullOrEmpty(cardNumber))
                {
                    ValriviaMessage.ShowWarning(ValriviaMessage._ERROR_CARD_NUMBER_EMPTY);
                    return;
                }

                // A loose check: "a@b" passes, while "ab" (no "@") and "@x" (only two characters)
                // are rejected.
                if (email.Length < 3 || !email.Contains("@"))
                {
                    ValriviaMessage.ShowWarning(ValriviaMessage._ERROR_INCORRECT_EMAIL);
                    return;
                }

                frmDataProgress frm = new frmDataProgress();
                frm._str1 = cardNumber;
                frm._str2 = email;
                if (_actionName == "SENDEMAIL")
                    frm.CallMethod(FormMethods.frmLibraryReaderRequestResetPass_Send);
                else if (_actionName == "RQEXTENDDATE")
                    frm.CallMethod(FormMethods.frmLibraryReaderRequestResetPass_RequestExtendDate);

                frm.ShowDialog();

                // If nothing was submitted, this dialog stays open with its inputs so the user can
                // retry; the flag is read before the progress form is disposed.
                if (frm._submit)
                    Close();
                frm.Dispose();
            }
            catch (Exception ex) { ValriviaMessage.ShowError(ex.Message); }
        }

        private void btn_Return_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txt_CardNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a modifier key falls through to TestKey, which reacts only to a plain
            // Escape.
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Enter)
                txt_Email.Focus();
            else
                TestKey(sender, e);
        }

        private void txt_Email_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Enter)
                btn_Send_Click(null, null);
            else
                TestKey(sender, e);
        }

        private void TestKey(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Escape)
                Close();
        }
        #endregion
        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The size is pinned to 430x257 because the minimum and maximum sizes are both set to that
        /// value.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLibraryReaderRequestResetPass));
            this.panel1 = new Panel();
            this.btn_Close = new Button();
            this.btn_Return = new Button();
            this.btn_Send = new Button();
            this.txt_Email = new TextBox();
            this.label3 = new Label();
            this.txt_CardNumber = new TextBox();
            this.label2 = new Label();
            this.lbl_Title = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.btn_Return);
            this.panel1.Controls.Add(this.btn_Send);
            this.panel1.Controls.Add(this.txt_Email);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txt_CardNumber);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lbl_Title);
            this.panel1.Location = new Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(428, 255);
            this.panel1.TabIndex = 0;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_Close.Cursor = Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = FlatStyle.Flat;
            this.btn_Close.Font = new Font("", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_Close.Location = new Point(350, 2);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(76, 34);
            this.btn_Close.TabIndex = 7;
            this.btn_Close.Text = "";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            this.btn_Close.KeyDown += new KeyEventHandler(this.TestKey);
            // 
            // btn_Return
            // 
            this.btn_Return.BackgroundImage = (Image)resources.GetObject("btn_Return.BackgroundImage");
            this.btn_Return.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_Return.FlatAppearance.BorderSize = 0;
            this.btn_Return.FlatStyle = FlatStyle.Flat;
            this.btn_Return.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_Return.ForeColor = Color.LightYellow;
            this.btn_Return.Location = new Point(215, 190);
            this.btn_Return.Name = "btn_Return";
            this.btn_Return.Size = new Size(154, 47);
            this.btn_Return.TabIndex = 6;
            this.btn_Return.Text = "";
            this.btn_Return.UseVisualStyleBackColor = true;
            this.btn_Return.Click += new EventHandler(this.btn_Return_Click);
            this.btn_Return.KeyDown += new KeyEventHandler(this.TestKey);
            // 
            // btn_Send
            // 
            this.btn_Send.BackgroundImage = LibraryReader.Properties.Resources.round_button_blue;
            this.btn_Send.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_Send.FlatAppearance.BorderSize = 0;
            this.btn_Send.FlatStyle = FlatStyle.Flat;
            this.btn_Send.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btn_Send.ForeColor = Color.LightYellow;
            this.btn_Send.Location = new Point(55, 190);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new Size(154, 47);
            this.btn_Send.TabIndex = 5;
            this.btn_Send.Text = "";
            this.btn_Send.UseVisualStyleBackColor = true;
            this.btn_Send.Click += new EventHandler(this.btn_Send_Click);
            this.btn_Send.KeyDown += new KeyEventHandler(this.TestKey);
            // 
            // txt_Email
            // 
            this.txt_Email.Font = new Font("", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txt_Email.Location = new Point(27, 147);
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.Size = new Size(371, 30);
            this.txt_Email.TabIndex = 4;
            this.txt_Email.KeyDown += new KeyEventHandler(this.txt_Email_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.FromArgb(64, 64, 64);
            this.label3.Location = new Point(23, 123);
            this.label3.Name = "label3";
            this.label3.Size = new Size(234, 19);
            this.label3.TabIndex = 3;
            this.label3.Text = "";
            // 
            // txt_CardNumber
            // 
            this.txt_CardNumber.Font = new Font("", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txt_CardNumber.Location = new Point(27, 80);
            this.txt_CardNumber.Name = "txt_CardNumber";
            this.txt_CardNumber.Size = new Size(371, 30);
            this.txt_CardNumber.TabIndex = 2;
            this.txt_CardNumber.KeyDown += new KeyEventHandler(this.txt_CardNumber_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.FromArgb(64, 64, 64);
            this.label2.Location = new Point(23, 56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(119, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "";
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new Font("", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbl_Title.Location = new Point(69, 8);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new Size(275, 33);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "";
            this.lbl_Title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmLibraryReaderRequestResetPass
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(255, 128, 0);
            this.ClientSize = new Size(430, 257);
            this.Controls.Add(this.panel1);
            this.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(430, 257);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(430, 257);
            this.Name = "frmLibraryReaderRequestResetPass";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
