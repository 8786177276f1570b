namespace LibraryReader
{
    partial class frmSelectProfile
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
            this.grp_Data = new DevExpress.XtraEditors.GroupControl();
            this.gct_Data = new DevExpress.XtraGrid.GridControl();
            this.grv_Data = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ButtonSelect = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btn_Close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grp_Data)).BeginInit();
            this.grp_Data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gct_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // grp_Data
            // 
            this.grp_Data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_Data.Controls.Add(this.gct_Data);
            this.grp_Data.Location = new System.Drawing.Point(10, 12);
            this.grp_Data.Name = "grp_Data";
            this.grp_Data.Size = new System.Drawing.Size(268, 312);
            this.grp_Data.TabIndex = 0;
            this.grp_Data.Text = "Data";
            // 
            // gct_Data
            // 
            this.gct_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gct_Data.Location = new System.Drawing.Point(2, 22);
            this.gct_Data.MainView = this.grv_Data;
            this.gct_Data.Name = "gct_Data";
            this.gct_Data.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ButtonSelect});
            this.gct_Data.Size = new System.Drawing.Size(264, 288);
            this.gct_Data.TabIndex = 0;
            this.gct_Data.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grv_Data});
            // 
            // grv_Data
            // 
            this.grv_Data.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grv_Data.Appearance.Row.Options.UseFont = true;
            this.grv_Data.GridControl = this.gct_Data;
            this.grv_Data.IndicatorWidth = 40;
            this.grv_Data.Name = "grv_Data";
            this.grv_Data.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.grv_Data.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.grv_Data.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grv_Data.OptionsBehavior.Editable = false;
            this.grv_Data.OptionsHint.ShowColumnHeaderHints = false;
            this.grv_Data.OptionsView.ShowGroupPanel = false;
            this.grv_Data.OptionsView.ShowIndicator = false;
            this.grv_Data.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestKey);
            this.grv_Data.DoubleClick += new System.EventHandler(this.grv_Data_DoubleClick);
            // 
            // ButtonSelect
            // 
            this.ButtonSelect.AutoHeight = false;
            this.ButtonSelect.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ButtonSelect.Name = "ButtonSelect";
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Close.Appearance.Options.UseFont = true;
            this.btn_Close.Location = new System.Drawing.Point(203, 330);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 26);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestKey);
            // 
            // frmSelectProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 368);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.grp_Data);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 404);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 404);
            this.Name = "frmSelectProfile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Profile";
            this.Load += new System.EventHandler(this.frmSelectProfile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grp_Data)).EndInit();
            this.grp_Data.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gct_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grv_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonSelect)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl grp_Data;
        private DevExpress.XtraGrid.GridControl gct_Data;
        private DevExpress.XtraGrid.Views.Grid.GridView grv_Data;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ButtonSelect;
        private DevExpress.XtraEditors.SimpleButton btn_Close;
    }
}
