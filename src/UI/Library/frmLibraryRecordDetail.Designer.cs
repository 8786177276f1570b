namespace LibraryReader.UI.Library
{
    partial class frmLibraryRecordDetail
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.wbr_BookContent = new System.Windows.Forms.WebBrowser();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            this.btn_OpenDemo = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Download = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Close = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gct_Files = new DevExpress.XtraGrid.GridControl();
            this.grv_Files = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ButtonDownload = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gct_Files)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_Files)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonDownload)).BeginInit();
            this.SuspendLayout();
            // 
            // wbr_BookContent
            // 
            this.wbr_BookContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbr_BookContent.Location = new System.Drawing.Point(0, 0);
            this.wbr_BookContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbr_BookContent.Name = "wbr_BookContent";
            this.wbr_BookContent.Size = new System.Drawing.Size(764, 305);
            this.wbr_BookContent.TabIndex = 0;
            this.wbr_BookContent.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.wbr_BookContent_PreviewKeyDown);
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // btn_OpenDemo
            // 
            this.btn_OpenDemo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_OpenDemo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OpenDemo.Appearance.Options.UseFont = true;
            this.btn_OpenDemo.Location = new System.Drawing.Point(263, 457);
            this.btn_OpenDemo.Name = "btn_OpenDemo";
            this.btn_OpenDemo.Size = new System.Drawing.Size(85, 30);
            this.btn_OpenDemo.TabIndex = 1;
            this.btn_OpenDemo.Text = "Đọc thử";
            this.btn_OpenDemo.Click += new System.EventHandler(this.btn_OpenDemo_Click);
            this.btn_OpenDemo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestKey);
            // 
            // btn_Download
            // 
            this.btn_Download.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_Download.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Download.Appearance.Options.UseFont = true;
            this.btn_Download.Location = new System.Drawing.Point(354, 457);
            this.btn_Download.Name = "btn_Download";
            this.btn_Download.Size = new System.Drawing.Size(85, 30);
            this.btn_Download.TabIndex = 2;
            this.btn_Download.Text = "Tải về";
            this.btn_Download.Click += new System.EventHandler(this.btn_Download_Click);
            this.btn_Download.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestKey);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_Close.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Close.Appearance.Options.UseFont = true;
            this.btn_Close.Location = new System.Drawing.Point(445, 457);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(85, 30);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Đóng";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestKey);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.wbr_BookContent);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(766, 307);
            this.panel1.TabIndex = 4;
            // 
            // gct_Files
            // 
            this.gct_Files.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gct_Files.Location = new System.Drawing.Point(12, 325);
            this.gct_Files.MainView = this.grv_Files;
            this.gct_Files.Name = "gct_Files";
            this.gct_Files.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ButtonDownload});
            this.gct_Files.Size = new System.Drawing.Size(766, 126);
            this.gct_Files.TabIndex = 5;
            this.gct_Files.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_Files});
            // 
            // grv_Files
            // 
            this.grv_Files.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grv_Files.Appearance.Row.Options.UseFont = true;
            this.grv_Files.GridControl = this.gct_Files;
            this.grv_Files.IndicatorWidth = 40;
            this.grv_Files.Name = "grv_Files";
            this.grv_Files.OptionsView.ShowGroupPanel = false;
            this.grv_Files.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.grv_Files_CustomDrawRowIndicator);
            // 
            // ButtonDownload
            // 
            this.ButtonDownload.AutoHeight = false;
            this.ButtonDownload.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ButtonDownload.Name = "ButtonDownload";
            // 
            // frmLibraryRecordDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 499);
            this.Controls.Add(this.gct_Files);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Download);
            this.Controls.Add(this.btn_OpenDemo);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "frmLibraryRecordDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thông tin học liệu";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gct_Files)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_Files)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonDownload)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser wbr_BookContent;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.SimpleButton btn_OpenDemo;
        private DevExpress.XtraEditors.SimpleButton btn_Download;
        private DevExpress.XtraEditors.SimpleButton btn_Close;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl gct_Files;
        private DevExpress.XtraGrid.Views.Grid.GridView grv_Files;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ButtonDownload;
    }
}
