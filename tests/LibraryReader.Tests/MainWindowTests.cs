using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LibraryReader.Tests
{
    /// <summary>The start and what the main window starts.</summary>
    public class MainWindowTests
    {
        [Fact]
        public void TheMainWindowStartsAndShowsMessages()
        {
            // Constructing the form is enough to set the static frmMain.me to this instance; no
            // Show is needed for that.
            var main = new frmMain();
            Assert.Same(main, frmMain.me);

            main.UpdateMessage("Tải sách hoàn tất", Color.Green);
            // lbl_Status is not public, so it is read by reflection through Library.Field; the
            // text and colour passed to UpdateMessage must land on it unchanged.
            Label status = Library.Field<Label>(main, "lbl_Status");
            Assert.Equal("Tải sách hoàn tất", status.Text);
            Assert.Equal(Color.Green, status.ForeColor);
        }

        [Fact]
        public void TheLibraryListsFillTheOlogyAndCurriculumFilters()
        {
            Library.UseLibrary();
            Assert.True(Library.Run(FormMethods.frmMain_GetLibraryDics)._submit);

            Assert.Equal(6, SettingUtils._dsLibraryDics.Tables.Count);
            Assert.Equal(new[] { "-1", "CNTT", "XH", "TOAN" }, SettingUtils.DicOfOlogies(0, true).Select(o => o.OlogyID));
            Assert.Equal(new[] { "-1", "CNTT01", "CNTT02" }, SettingUtils.DicOfCurriculumBelongOlogy("CNTT", true).Select(c => c.CurriculumID));
            Assert.Equal(6, SettingUtils.DicOfCurriculumBelongOlogy("-1", true).Count);
        }

        [Fact]
        public void TheRecordGroupsWithDocumentsAreListed()
        {
            Library.UseLibrary();
            frmDataProgress frm = Library.Run(FormMethods.frmLibrarySelectRecordGroup_GetData);

            Assert.True(frm._submit);
            Assert.Equal(new[] { 1, 2 }, frm._LibRecordGroups.Select(g => g.ID));

            // A host that answers every call with an error status: its answer is shown, not parsed.
            SettingUtils._libraryReaderProfile.ApiHostUrl = Library.Service.BaseUrl + "/v0";
            using (var boxes = new Boxes())
            {
                // The run returns false and exactly one box opens, carrying the service's text as
                // it came; Boxes answers it so ShowDialog can return.
                Assert.False(Library.Run(FormMethods.frmLibrarySelectRecordGroup_GetData)._submit);
                Assert.Equal(new[] { "Not found" }, boxes.Texts);
            }
        }

        [Fact]
        public void TheLocalSearchPassesEveryFilterAndSort()
        {
            Library.UseLibrary();
            // _str1 carries the sort expression and _str2 the search text. Two records match
            // "trình", and the descending title sort puts 1005 ahead of 1001.
            frmDataProgress byText = Library.Run(FormMethods.LibraryBook_SearchLocal, f => { f._num5 = 20; f._str1 = "t_title Desc"; f._str2 = "trình"; });
            Assert.True(byText._submit);
            Assert.Equal(new[] { "1005", "1001" }, byText._LibBookTitles.Select(b => b.RecordID));

            frmDataProgress byFilters = Library.Run(FormMethods.LibraryBook_SearchLocal, f =>
            {
                // With no search text, _str8 and _str9 narrow by ology and curriculum, and _str1
                // sorts by "T_MA_SH"; only record 1002 falls in curriculum CNTT02.
                f._num2 = 2; f._num5 = 20; f._str1 = "T_MA_SH"; f._str8 = "CNTT"; f._str9 = "CNTT02";
            });
            Assert.Equal(new[] { "1002" }, byFilters._LibBookTitles.Select(b => b.RecordID));
        }

        [Fact]
        public void ASearchThatFindsNothingWarns()
        {
            Library.UseLibrary();
            using (var boxes = new Boxes())
            {
                frmDataProgress frm = Library.Run(FormMethods.LibraryBook_SearchLocal, f => { f._num5 = 20; f._str2 = "không có sách này"; });
                // Run can return before the warning box has been seen, so the thread is pumped,
                // for up to 15 seconds, until Boxes has caught its text.
                Library.Pump(() => boxes.Texts.Count > 0);

                Assert.False(frm._submit);
                Assert.Equal(new[] { "Không tìm thấy tài liệu phù hợp" }, boxes.Texts);
            }
        }

        [Fact]
        public void TheCatalogueSearchFindsByAnyField()
        {
            Library.UseLibrary();
            // The one text in _str1 is matched against the catalogue; the author name given finds
            // two records, in the order 1001, 1002.
            frmDataProgress frm = Library.Run(FormMethods.LibraryBook_SearchOPAC, f => { f._num4 = 20; f._str1 = "Nguyễn Văn An"; });

            Assert.True(frm._submit);
            Assert.Equal(new[] { "1001", "1002" }, frm._LibBookTitles.Select(b => b.RecordID));
        }

        [Fact]
        public void TheReaderInfoIsTheSignedInReaders()
        {
            Library.UseLibrary();
            // SignIn runs the login method first, so the reader-info call is made for GV001 rather
            // than the default card.
            Library.SignIn("GV001", "giangvien");
            frmDataProgress frm = Library.Run(FormMethods.frmLibraryReaderInfo_GetData);

            Assert.True(frm._submit);
            Assert.Equal("GV001", frm._LibReaderInfo.CardNumber);
            Assert.True(frm._LibReaderInfo.IsValid);
        }

        [Fact]
        public void SigningOutLeavesNoReader()
        {
            string path = Library.UseLibrary();
            Library.SignIn();
            var main = new frmMain();
            // The logout handler is called with a null sender. It must clear the current reader,
            // leave no Reader row in the data file and reset the status label.
            Library.Call(main, "btn_Logout_Click", null, EventArgs.Empty);

            Assert.True(SettingUtils._libraryReaderProfile._currentReader.IsNew);
            // The Reader table can be absent from the file after logout, so an absent table counts
            // as zero rows.
            Assert.Equal(0, Library.ReadDataFile(path).Tables["Reader"]?.Rows.Count ?? 0);
            Assert.Equal("Chưa đăng nhập", Library.Field<Label>(main, "lbl_Status").Text);
        }
    }
}
