namespace LibraryReader
{
    partial class frmPdfViewer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPdfViewer));
            this.uctPdfViewer1 = new uctPdfViewer();
            this.SuspendLayout();
            // 
            // uctPdfViewer1
            // 
            this.uctPdfViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctPdfViewer1.Location = new System.Drawing.Point(0, 0);
            this.uctPdfViewer1.Name = "uctPdfViewer1";
            this.uctPdfViewer1.Size = new System.Drawing.Size(590, 414);
            this.uctPdfViewer1.TabIndex = 0;
            // 
            // frmPdfViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 414);
            this.Controls.Add(this.uctPdfViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "frmPdfViewer";
            this.Text = "PDF Viewer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        private uctPdfViewer uctPdfViewer1;
    }
}
