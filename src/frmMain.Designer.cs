namespace LibraryReader
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.btn_Profile = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Login = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Logout = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ReaderInfo = new DevExpress.XtraEditors.SimpleButton();
            this.grp_Search = new DevExpress.XtraEditors.GroupControl();
            this.txt_Search = new System.Windows.Forms.TextBox();
            this.btn_Search = new DevExpress.XtraEditors.SimpleButton();
            this.btn_SearchOPAC = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_RecordGroup = new System.Windows.Forms.Label();
            this.lue_RecordGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.lbl_Ology = new System.Windows.Forms.Label();
            this.lue_Ology = new DevExpress.XtraEditors.LookUpEdit();
            this.lbl_Curriculum = new System.Windows.Forms.Label();
            this.lue_Curriculum = new DevExpress.XtraEditors.LookUpEdit();
            this.lbl_Sort = new System.Windows.Forms.Label();
            this.lue_Sort = new DevExpress.XtraEditors.LookUpEdit();
            this.gct_Result = new DevExpress.XtraGrid.GridControl();
            this.grv_Result = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.uctLibraryBooks1 = new LibraryReader.UI.Library.uctLibraryBooks();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.pnl_Top.SuspendLayout();
            this.grp_Search.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Top
            // 
            this.pnl_Top.Controls.Add(this.btn_Profile);
            this.pnl_Top.Controls.Add(this.btn_Login);
            this.pnl_Top.Controls.Add(this.btn_Logout);
            this.pnl_Top.Controls.Add(this.btn_ReaderInfo);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(1200, 44);
            this.pnl_Top.TabIndex = 0;
            // 
            // btn_Profile
            // 
            this.btn_Profile.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Profile.Appearance.Options.UseFont = true;
            this.btn_Profile.Location = new System.Drawing.Point(10, 8);
            this.btn_Profile.Name = "btn_Profile";
            this.btn_Profile.Size = new System.Drawing.Size(100, 28);
            this.btn_Profile.TabIndex = 0;
            this.btn_Profile.Text = "Hồ sơ";
            this.btn_Profile.Click += new System.EventHandler(this.btn_Profile_Click);
            // 
            // btn_Login
            // 
            this.btn_Login.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Login.Appearance.Options.UseFont = true;
            this.btn_Login.Location = new System.Drawing.Point(116, 8);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(100, 28);
            this.btn_Login.TabIndex = 1;
            this.btn_Login.Text = "Đăng nhập";
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // btn_Logout
            // 
            this.btn_Logout.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Logout.Appearance.Options.UseFont = true;
            this.btn_Logout.Location = new System.Drawing.Point(222, 8);
            this.btn_Logout.Name = "btn_Logout";
            this.btn_Logout.Size = new System.Drawing.Size(100, 28);
            this.btn_Logout.TabIndex = 2;
            this.btn_Logout.Text = "Đăng xuất";
            this.btn_Logout.Click += new System.EventHandler(this.btn_Logout_Click);
            // 
            // btn_ReaderInfo
            // 
            this.btn_ReaderInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReaderInfo.Appearance.Options.UseFont = true;
            this.btn_ReaderInfo.Location = new System.Drawing.Point(328, 8);
            this.btn_ReaderInfo.Name = "btn_ReaderInfo";
            this.btn_ReaderInfo.Size = new System.Drawing.Size(120, 28);
            this.btn_ReaderInfo.TabIndex = 3;
            this.btn_ReaderInfo.Text = "Thông tin thẻ";
            this.btn_ReaderInfo.Click += new System.EventHandler(this.btn_ReaderInfo_Click);
            // 
            // grp_Search
            // 
            this.grp_Search.Controls.Add(this.txt_Search);
            this.grp_Search.Controls.Add(this.btn_Search);
            this.grp_Search.Controls.Add(this.btn_SearchOPAC);
            this.grp_Search.Controls.Add(this.lbl_RecordGroup);
            this.grp_Search.Controls.Add(this.lue_RecordGroup);
            this.grp_Search.Controls.Add(this.lbl_Ology);
            this.grp_Search.Controls.Add(this.lue_Ology);
            this.grp_Search.Controls.Add(this.lbl_Curriculum);
            this.grp_Search.Controls.Add(this.lue_Curriculum);
            this.grp_Search.Controls.Add(this.lbl_Sort);
            this.grp_Search.Controls.Add(this.lue_Sort);
            this.grp_Search.Controls.Add(this.gct_Result);
            this.grp_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_Search.Name = "grp_Search";
            this.grp_Search.Size = new System.Drawing.Size(640, 652);
            this.grp_Search.TabIndex = 1;
            this.grp_Search.Text = "Tìm kiếm";
            // 
            // txt_Search
            // 
            this.txt_Search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Search.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Search.Location = new System.Drawing.Point(8, 30);
            this.txt_Search.Name = "txt_Search";
            this.txt_Search.Size = new System.Drawing.Size(412, 24);
            this.txt_Search.TabIndex = 0;
            // 
            // btn_Search
            // 
            this.btn_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Search.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Search.Appearance.Options.UseFont = true;
            this.btn_Search.Location = new System.Drawing.Point(426, 28);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(100, 28);
            this.btn_Search.TabIndex = 1;
            this.btn_Search.Text = "Tìm kiếm";
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // btn_SearchOPAC
            // 
            this.btn_SearchOPAC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SearchOPAC.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SearchOPAC.Appearance.Options.UseFont = true;
            this.btn_SearchOPAC.Location = new System.Drawing.Point(532, 28);
            this.btn_SearchOPAC.Name = "btn_SearchOPAC";
            this.btn_SearchOPAC.Size = new System.Drawing.Size(100, 28);
            this.btn_SearchOPAC.TabIndex = 2;
            this.btn_SearchOPAC.Text = "Tìm OPAC";
            this.btn_SearchOPAC.Click += new System.EventHandler(this.btn_SearchOPAC_Click);
            // 
            // lbl_RecordGroup
            // 
            this.lbl_RecordGroup.AutoSize = true;
            this.lbl_RecordGroup.Location = new System.Drawing.Point(8, 62);
            this.lbl_RecordGroup.Name = "lbl_RecordGroup";
            this.lbl_RecordGroup.Text = "Bộ sưu tập";
            // 
            // lue_RecordGroup
            // 
            this.lue_RecordGroup.Location = new System.Drawing.Point(8, 80);
            this.lue_RecordGroup.Name = "lue_RecordGroup";
            this.lue_RecordGroup.Size = new System.Drawing.Size(148, 24);
            this.lue_RecordGroup.TabIndex = 3;
            // 
            // lbl_Ology
            // 
            this.lbl_Ology.AutoSize = true;
            this.lbl_Ology.Location = new System.Drawing.Point(162, 62);
            this.lbl_Ology.Name = "lbl_Ology";
            this.lbl_Ology.Text = "Ngành";
            // 
            // lue_Ology
            // 
            this.lue_Ology.Location = new System.Drawing.Point(162, 80);
            this.lue_Ology.Name = "lue_Ology";
            this.lue_Ology.Size = new System.Drawing.Size(148, 24);
            this.lue_Ology.TabIndex = 4;
            this.lue_Ology.EditValueChanged += new System.EventHandler(this.lue_Ology_EditValueChanged);
            // 
            // lbl_Curriculum
            // 
            this.lbl_Curriculum.AutoSize = true;
            this.lbl_Curriculum.Location = new System.Drawing.Point(316, 62);
            this.lbl_Curriculum.Name = "lbl_Curriculum";
            this.lbl_Curriculum.Text = "Môn học";
            // 
            // lue_Curriculum
            // 
            this.lue_Curriculum.Location = new System.Drawing.Point(316, 80);
            this.lue_Curriculum.Name = "lue_Curriculum";
            this.lue_Curriculum.Size = new System.Drawing.Size(148, 24);
            this.lue_Curriculum.TabIndex = 5;
            // 
            // lbl_Sort
            // 
            this.lbl_Sort.AutoSize = true;
            this.lbl_Sort.Location = new System.Drawing.Point(470, 62);
            this.lbl_Sort.Name = "lbl_Sort";
            this.lbl_Sort.Text = "Sắp xếp";
            // 
            // lue_Sort
            // 
            this.lue_Sort.Location = new System.Drawing.Point(470, 80);
            this.lue_Sort.Name = "lue_Sort";
            this.lue_Sort.Size = new System.Drawing.Size(148, 24);
            this.lue_Sort.TabIndex = 6;
            // 
            // gct_Result
            // 
            this.gct_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gct_Result.Location = new System.Drawing.Point(8, 112);
            this.gct_Result.MainView = this.grv_Result;
            this.gct_Result.Name = "gct_Result";
            this.gct_Result.Size = new System.Drawing.Size(624, 532);
            this.gct_Result.TabIndex = 7;
            this.gct_Result.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_Result});
            // 
            // grv_Result
            // 
            this.grv_Result.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grv_Result.Appearance.Row.Options.UseFont = true;
            this.grv_Result.GridControl = this.gct_Result;
            this.grv_Result.Name = "grv_Result";
            this.grv_Result.OptionsBehavior.Editable = false;
            this.grv_Result.OptionsView.ShowGroupPanel = false;
            this.grv_Result.DoubleClick += new System.EventHandler(this.grv_Result_DoubleClick);
            // 
            // uctLibraryBooks1
            // 
            this.uctLibraryBooks1.Dock = System.Windows.Forms.DockStyle.Right;
            this.uctLibraryBooks1.Name = "uctLibraryBooks1";
            this.uctLibraryBooks1.Size = new System.Drawing.Size(560, 652);
            this.uctLibraryBooks1.TabIndex = 2;
            // 
            // lbl_Status
            // 
            this.lbl_Status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_Status.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(1200, 24);
            this.lbl_Status.TabIndex = 3;
            this.lbl_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 720);
            this.Controls.Add(this.grp_Search);
            this.Controls.Add(this.uctLibraryBooks1);
            this.Controls.Add(this.pnl_Top);
            this.Controls.Add(this.lbl_Status);
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thư viện số";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.pnl_Top.ResumeLayout(false);
            this.grp_Search.ResumeLayout(false);
            this.grp_Search.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl_Top;
        private DevExpress.XtraEditors.SimpleButton btn_Profile;
        private DevExpress.XtraEditors.SimpleButton btn_Login;
        private DevExpress.XtraEditors.SimpleButton btn_Logout;
        private DevExpress.XtraEditors.SimpleButton btn_ReaderInfo;
        private DevExpress.XtraEditors.GroupControl grp_Search;
        private System.Windows.Forms.TextBox txt_Search;
        private DevExpress.XtraEditors.SimpleButton btn_Search;
        private DevExpress.XtraEditors.SimpleButton btn_SearchOPAC;
        private System.Windows.Forms.Label lbl_RecordGroup;
        private DevExpress.XtraEditors.LookUpEdit lue_RecordGroup;
        private System.Windows.Forms.Label lbl_Ology;
        private DevExpress.XtraEditors.LookUpEdit lue_Ology;
        private System.Windows.Forms.Label lbl_Curriculum;
        private DevExpress.XtraEditors.LookUpEdit lue_Curriculum;
        private System.Windows.Forms.Label lbl_Sort;
        private DevExpress.XtraEditors.LookUpEdit lue_Sort;
        private DevExpress.XtraGrid.GridControl gct_Result;
        private DevExpress.XtraGrid.Views.Grid.GridView grv_Result;
        private LibraryReader.UI.Library.uctLibraryBooks uctLibraryBooks1;
        private System.Windows.Forms.Label lbl_Status;
    }
}
