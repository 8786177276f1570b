namespace LibraryReader
{
    /// <summary>
    /// Wait form that frmLibraryRecordDetail's splash screen manager shows while a book downloads.
    /// </summary>
    public partial class WaitForm1 : DevExpress.XtraWaitForm.WaitForm
    {
        public WaitForm1()
        {
            InitializeComponent();
        }

        public override void SetCaption(string caption)
        {
            progressPanel1.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            progressPanel1.Description = description;
        }
    }
}
