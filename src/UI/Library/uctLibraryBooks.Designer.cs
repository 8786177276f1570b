namespace LibraryReader.UI.Library
{
    partial class uctLibraryBooks
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlSearchResult;
        private DevExpress.XtraGrid.GridControl gct_Data;
        private DevExpress.XtraGrid.Views.Tile.TileView tlv_Data;
        private DevExpress.XtraGrid.Columns.TileViewColumn tvcTitleDisplay;
        private DevExpress.XtraGrid.Columns.TileViewColumn tvcCoverImage;
        private DevExpress.XtraGrid.Columns.TileViewColumn tvcCoverUrl;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LookUpEdit lue_Sort;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan2 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement2 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            this.tvcCoverImage = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tvcTitleDisplay = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.pnlSearchResult = new System.Windows.Forms.Panel();
            this.gct_Data = new DevExpress.XtraGrid.GridControl();
            this.tlv_Data = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.tvcCoverUrl = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.lue_Sort = new DevExpress.XtraEditors.LookUpEdit();
            this.pnlSearchResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gct_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Sort.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tvcCoverImage
            // 
            this.tvcCoverImage.Caption = "CoverImage";
            this.tvcCoverImage.FieldName = "CoverImage";
            this.tvcCoverImage.Name = "tlcCoverImage";
            this.tvcCoverImage.Visible = true;
            this.tvcCoverImage.VisibleIndex = 1;
            // 
            // tvcTitleDisplay
            // 
            this.tvcTitleDisplay.Caption = "Title";
            this.tvcTitleDisplay.FieldName = "TitleDisplay";
            this.tvcTitleDisplay.Name = "tlcTitleDisplay";
            this.tvcTitleDisplay.Visible = true;
            this.tvcTitleDisplay.VisibleIndex = 0;
            // 
            // pnlSearchResult
            // 
            this.pnlSearchResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSearchResult.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlSearchResult.Controls.Add(this.gct_Data);
            this.pnlSearchResult.Location = new System.Drawing.Point(13, 49);
            this.pnlSearchResult.Name = "pnlSearchResult";
            this.pnlSearchResult.Size = new System.Drawing.Size(614, 374);
            this.pnlSearchResult.TabIndex = 7;
            // 
            // gct_Data
            // 
            this.gct_Data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gct_Data.Location = new System.Drawing.Point(1, 1);
            this.gct_Data.MainView = this.tlv_Data;
            this.gct_Data.Name = "gct_Data";
            this.gct_Data.Size = new System.Drawing.Size(612, 372);
            this.gct_Data.TabIndex = 0;
            this.gct_Data.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tlv_Data});
            // 
            // tlv_Data
            // 
            this.tlv_Data.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.tvcTitleDisplay,
            this.tvcCoverImage,
            this.tvcCoverUrl});
            this.tlv_Data.GridControl = this.gct_Data;
            this.tlv_Data.Name = "tlv_Data";
            this.tlv_Data.OptionsTiles.ItemSize = new System.Drawing.Size(252, 122);
            this.tlv_Data.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tlv_Data.OptionsTiles.RowCount = 0;
            this.tlv_Data.OptionsTiles.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollBar;
            tableColumnDefinition1.Length.Value = 57D;
            tableColumnDefinition2.Length.Value = 126D;
            this.tlv_Data.TileColumns.Add(tableColumnDefinition1);
            this.tlv_Data.TileColumns.Add(tableColumnDefinition2);
            tableRowDefinition1.Length.Value = 91D;
            tableRowDefinition2.Length.Value = 21D;
            this.tlv_Data.TileRows.Add(tableRowDefinition1);
            this.tlv_Data.TileRows.Add(tableRowDefinition2);
            tableSpan1.RowSpan = 2;
            tableSpan2.ColumnIndex = 1;
            tableSpan2.ColumnSpan = 2;
            this.tlv_Data.TileSpans.Add(tableSpan1);
            this.tlv_Data.TileSpans.Add(tableSpan2);
            tileViewItemElement1.Column = this.tvcCoverImage;
            tileViewItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement1.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement1.Text = "tlcCoverImage";
            tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement2.Column = this.tvcTitleDisplay;
            tileViewItemElement2.ColumnIndex = 1;
            tileViewItemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            tileViewItemElement2.ImageOptions.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.ZoomInside;
            tileViewItemElement2.Text = "TitleDisplay";
            tileViewItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.tlv_Data.TileTemplate.Add(tileViewItemElement1);
            this.tlv_Data.TileTemplate.Add(tileViewItemElement2);
            this.tlv_Data.DoubleClick += new System.EventHandler(this.tlv_Data_DoubleClick);
            // 
            // tvcCoverUrl
            // 
            this.tvcCoverUrl.Caption = "CoverUrl";
            this.tvcCoverUrl.FieldName = "CoverUrl";
            this.tvcCoverUrl.Name = "tlcCoverUrl";
            this.tvcCoverUrl.Visible = true;
            this.tvcCoverUrl.VisibleIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 27);
            this.label1.TabIndex = 8;
            this.label1.Text = "Danh Sách Sách";
            // 
            // lue_Sort
            // 
            this.lue_Sort.Location = new System.Drawing.Point(165, 13);
            this.lue_Sort.Name = "lue_Sort";
            this.lue_Sort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lue_Sort.Properties.Appearance.Options.UseFont = true;
            this.lue_Sort.Properties.AutoHeight = false;
            this.lue_Sort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Sort.Size = new System.Drawing.Size(155, 30);
            this.lue_Sort.TabIndex = 16;
            this.lue_Sort.EditValueChanged += new System.EventHandler(this.lue_Sort_EditValueChanged);
            // 
            // uctLibraryBooks
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lue_Sort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlSearchResult);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "uctLibraryBooks";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(640, 436);
            this.Load += new System.EventHandler(this.uctLibraryBooks_Load);
            this.pnlSearchResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gct_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Sort.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
