/*
 * Runs the reader's session in one window. SelectProfile runs on first show and from the profile
 * button. It opens the profile dialog and, only when a different profile object comes back, loads
 * that profile's stored reader and refills the filter lookups. Every library call uses a fresh
 * frmDataProgress: fields are set, CallMethod picks the work, ShowDialog runs it, and results are
 * read only when _submit is true. The book panel is refreshed after each sign-in change and after
 * a detail dialog submits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using LibraryReader.Entities;
using LibraryReader.UI.Library;

namespace LibraryReader
{
    /// <summary>
    /// The main window: chooses the profile, signs the reader in and out, searches the library and
    /// holds my books. frmLibraryRecordDetail reaches its status line through me.
    /// </summary>
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Each constructor sets this, so a second frmMain would replace the first.
        /// </summary>
        public static frmMain me;

        public frmMain()
        {
            InitializeComponent();
            me = this;

            // These field names must match properties of the LibBookTitle items that ShowResult
            // binds, or the column stays empty.
            grv_Result.Columns.AddRange(new GridColumn[] {
                CommonFunctions.Grid_InitColumn(0, "Title", "Nhan đề", 320, false, DevAlign.Left),
                CommonFunctions.Grid_InitColumn(1, "Author", "Tác giả", 160, false, DevAlign.Left),
                CommonFunctions.Grid_InitColumn(2, "PublishYear", "Năm XB", 60, false, DevAlign.Center),
                CommonFunctions.Grid_InitColumn(3, "RecordGroupName", "Bộ sưu tập", 120, false, DevAlign.Left) });
            // The first sort is preselected, so DicOfBookSorts must return at least one entry or
            // sorts[0] throws.
            List<LibBookSort> sorts = SettingUtils.DicOfBookSorts();
            FillLookUp(lue_Sort, sorts, "Name", "ID", sorts[0].ID);
        }

        public void UpdateMessage(string message, Color color)
        {
            lbl_Status.ForeColor = color;
            lbl_Status.Text = message;
        }

        private void ShowReader()
        {
            LibReader reader = SettingUtils._libraryReaderProfile._currentReader;
            // A new (IsNew) reader counts as signed out. In both cases the book panel is reloaded
            // for that reader.
            UpdateMessage(reader.IsNew ? "Chưa đăng nhập" : "Bạn đọc: " + reader.CardNumber + " - " + reader.ReaderName, Color.Black);
            uctLibraryBooks1.GetData();
        }

        /// <summary>
        /// The selected value is compared with the ValueMember values, so it must be of the same
        /// type: int 0 for groups, string "-1" for ologies and curriculums.
        /// </summary>
        private static void FillLookUp(LookUpEdit lue, object source, string display, string value, object selected)
        {
            lue.Properties.DataSource = source;
            lue.Properties.DisplayMember = display;
            lue.Properties.ValueMember = value;
            lue.EditValue = selected;
        }

        /// <summary>
        /// Once a profile is loaded, its stored reader becomes current and the library's lists are
        /// fetched for the search filters.
        /// </summary>
        private void SelectProfile()
        {
            LibraryReaderProfile profile = SettingUtils._libraryReaderProfile;
            new frmSelectProfile().ShowDialog(this);
            // This is a reference check: if the dialog leaves the same profile object in place,
            // nothing is reloaded.
            if (SettingUtils._libraryReaderProfile == profile) return;

            SettingUtils._libraryReaderProfile._currentReader = SettingUtils._libraryReaderProfile.Data_Reader_Get();
            ShowReader();

            // The library lists are fetched first, before the lookups below are filled from them.
            frmDataProgress frm = new frmDataProgress();
            frm.CallMethod(FormMethods.frmMain_GetLibraryDics);
            frm.ShowDialog();

            frm = new frmDataProgress();
            frm.CallMethod(FormMethods.frmLibrarySelectRecordGroup_GetData);
            frm.ShowDialog();
            List<LibRecordGroup> groups = new List<LibRecordGroup> { new LibRecordGroup() { ID = 0, Name = "All" } };
            // If the group fetch fails, only "All" is offered, and the search then sends 0 as
            // _num2.
            if (frm._submit) groups.AddRange(frm._LibRecordGroups);
            FillLookUp(lue_RecordGroup, groups, "Name", "ID", 0);

            try
            {
                // Setting EditValue here also fires lue_Ology_EditValueChanged, which fills the
                // curriculum lookup.
                FillLookUp(lue_Ology, SettingUtils.DicOfOlogies(0, true), "OlogyName", "OlogyID", "-1");
            }
            catch (Exception ex) { ValriviaMessage.ShowError(ex.Message); }
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Shown fires once, after the window is first displayed, so the profile dialog opens
            // over a visible main form.
            SelectProfile();
        }

        private void btn_Profile_Click(object sender, EventArgs e)
        {
            SelectProfile();
        }

        private void btn_Login_Click(object sender, EventArgs e)
        {
            // ShowReader runs whatever the login dialog returns.
            new frmLibraryReaderLogin().ShowDialog(this);
            ShowReader();
        }

        private void btn_Logout_Click(object sender, EventArgs e)
        {
            // The stored reader is deleted before the current one is swapped for a blank
            // LibReader.
            SettingUtils._libraryReaderProfile.Data_Reader_Delete();
            SettingUtils._libraryReaderProfile._currentReader = new LibReader();
            ShowReader();
        }

        private void btn_ReaderInfo_Click(object sender, EventArgs e)
        {
            frmDataProgress frm = new frmDataProgress();
            frm.CallMethod(FormMethods.frmLibraryReaderInfo_GetData);
            frm.ShowDialog();
            if (frm._submit)
                ValriviaMessage.Show("Số thẻ: " + frm._LibReaderInfo.CardNumber + "\r\nHọ tên: " + frm._LibReaderInfo.ReaderName + "\r\nTình trạng thẻ: " + (frm._LibReaderInfo.IsValid ? "Còn hạn" : "Hết hạn"));
        }

        private void lue_Ology_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A null ology value becomes an empty string through Convert.ToString.
                FillLookUp(lue_Curriculum, SettingUtils.DicOfCurriculumBelongOlogy(Convert.ToString(lue_Ology.EditValue), true), "CurriculumName", "CurriculumID", "-1");
            }
            catch (Exception ex) { ValriviaMessage.ShowError(ex.Message); }
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            frmDataProgress frm = new frmDataProgress();
            // An empty group lookup gives Convert.ToInt32(null) = 0, the same as choosing "All".
            frm._num2 = Convert.ToInt32(lue_RecordGroup.EditValue);
            // The local search puts 20 into _num5, while the OPAC search puts 20 into _num4.
            frm._num5 = 20;
            frm._str1 = Convert.ToString(lue_Sort.EditValue);
            frm._str2 = txt_Search.Text.Trim();
            frm._str8 = Convert.ToString(lue_Ology.EditValue);
            frm._str9 = Convert.ToString(lue_Curriculum.EditValue);
            frm.CallMethod(FormMethods.LibraryBook_SearchLocal);
            frm.ShowDialog();
            ShowResult(frm);
        }

        private void btn_SearchOPAC_Click(object sender, EventArgs e)
        {
            frmDataProgress frm = new frmDataProgress();
            frm._num4 = 20;
            // The OPAC search sends only the trimmed text, placed in _str1, where the local search
            // puts the sort.
            frm._str1 = txt_Search.Text.Trim();
            frm.CallMethod(FormMethods.LibraryBook_SearchOPAC);
            frm.ShowDialog();
            ShowResult(frm);
        }

        private void ShowResult(frmDataProgress frm)
        {
            // When the call fails, an empty list replaces the old results instead of leaving them
            // shown.
            gct_Result.DataSource = frm._submit ? frm._LibBookTitles : new List<LibBookTitle>();
        }

        private void grv_Result_DoubleClick(object sender, EventArgs e)
        {
            LibBookTitle title = (LibBookTitle)grv_Result.GetFocusedRow();
            // GetFocusedRow returns null when no row is focused, for example on an empty grid.
            if (title == null) return;

            frmLibraryRecordDetail frm = new frmLibraryRecordDetail();
            frm.LoadData(title.RecordID);
            frm.ShowDialog(this);
            // The book panel is reloaded only when the detail dialog reports _submit.
            if (frm._submit) uctLibraryBooks1.GetData();
        }
    }
}
