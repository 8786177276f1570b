/*
 * Checks how a profile is chosen and the data file that LibraryReaderProfile keeps beside each
 * profile. Profiles are written with Library.WriteProfile, then listed and picked through
 * frmSelectProfile. Each test then reloads from disk, to prove that the reader, its encrypted
 * token, its books and the page read survive a new LibraryReaderProfile. The last test covers the
 * fallbacks: an absent setting, a token stored under another key, books of another card and a book
 * never opened.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LibraryReader.Entities;
using LibraryReader.UI.Library;
using Xunit;

namespace LibraryReader.Tests
{
    /// <summary>Choosing a profile and keeping the reader's data.</summary>
    public class ProfileTests
    {
        [Fact]
        public void ChoosingAProfileListsItLoadsItAndCreatesItsDataFile()
        {
            // A typed profile and one with no ProfileType item are both written; only the first
            // may appear in ProfileTable_List.
            Library.WriteProfile("Choose.profile.config", "ProfileType", "LibraryReader", "PrivateKey", "k",
                "ApiHostUrl", "http://localhost:1", "LibraryName", "Thư viện A");
            Library.WriteProfile("Untyped.profile.config", "LibraryName", "Thư viện B");
            string dataFile = Path.Combine(SettingUtils.FOLDER_PROFILES, "choose.department.config");
            // The data file is deleted first, so the test proves that loading the profile creates
            // it. Its name is the profile's, lowercased, with ".profile" swapped for
            // ".department".
            File.Delete(dataFile);

            DataTable list = SettingUtils.ProfileTable_List();
            Assert.Equal("LibraryReader", list.Select("FileName = 'Choose.profile.config'").Single()["Profile_Code"]);
            Assert.Empty(list.Select("FileName = 'Untyped.profile.config'"));

            var frm = new frmSelectProfile();
            frm.Show();
            // The grid row is focused and the double-click handler called directly, as a
            // double-click on that row would; choosing the profile loads it and disposes the form.
            Library.FocusRow(Library.Field<Control>(frm, "gct_Data"), row => ((DataRowView)row)["FileName"].Equals("Choose.profile.config"));
            Library.Call(frm, "grv_Data_DoubleClick", null, EventArgs.Empty);

            Assert.True(frm.IsDisposed);
            Assert.Equal(ProfileTypes.LibraryReader, SettingUtils._defaultProfile.ProfileType);
            Assert.Equal("Thư viện A", SettingUtils._libraryReaderProfile.LibraryName);
            Assert.Equal("http://localhost:1", SettingUtils._libraryReaderProfile.ApiHostUrl);
            Assert.True(File.Exists(dataFile));
        }

        [Fact]
        public void TheDataFileKeepsTheReaderTheBooksAndThePageRead()
        {
            string path = Library.UseLibrary();
            LibraryReaderProfile profile = SettingUtils._libraryReaderProfile;
            // The reader is written straight into the data file, then made current by reading it
            // back. Books are inserted and listed per current card, so this must come before the
            // inserts.
            profile.Data_Reader_Insert(new LibReader { CardNumber = "SV001", ReaderName = "Phạm Minh Anh", Token = "token-1" });
            profile._currentReader = profile.Data_Reader_Get();
            // The first book gets a read password and the lower BookID; the second gets the higher
            // BookID and a title that sorts first.
            profile.Data_Book_InsertNew(new LibLocalBook { BookID = "20260101080000", Title = "Sách B", SearchTitle = "Sach B", PassForRead = "pass-b" });
            profile.Data_Book_InsertNew(new LibLocalBook { BookID = "20260102080000", Title = "Sách A", SearchTitle = "Sach A" });
            profile.Data_BookReadings_InsertReading("20260101080000", 3);

            // A fresh LibraryReaderProfile reads everything back from disk, so the asserts check
            // what was saved, not what was held in memory.
            SettingUtils._libraryReaderProfile = new LibraryReaderProfile(path);
            LibraryReaderProfile reloaded = SettingUtils._libraryReaderProfile;
            reloaded._currentReader = reloaded.Data_Reader_Get();

            Assert.Equal("SV001", reloaded._currentReader.CardNumber);
            Assert.Equal("token-1", reloaded._currentReader.Token);
            string stored = Library.ReadDataFile(path).Tables["Reader"].Rows[0]["Token"].ToString();
            // The token is stored encrypted with the profile's PrivateKey. Encrypting "token-1"
            // again with that key gives the same stored text.
            Assert.Equal(new ValriviaEncryptor(Library.PrivateKey).EncryptText("token-1"), stored);
            // SORT.NEW lists the higher BookID first; with these two books, SORT.HOT puts "Sách A"
            // before "Sách B". The read password comes back with the book.
            Assert.Equal(new[] { "20260102080000", "20260101080000" }, reloaded.Data_Book_GetByCurrentReader(LibConstants.SORT.NEW).Select(b => b.BookID));
            Assert.Equal(new[] { "Sách A", "Sách B" }, reloaded.Data_Book_GetByCurrentReader(LibConstants.SORT.HOT).Select(b => b.Title));
            Assert.Equal("pass-b", reloaded.Data_Book_GetByCurrentReader(LibConstants.SORT.NEW)[1].PassForRead);
            Assert.Equal(3, reloaded.Data_BookReadings_GetReadingPage("20260101080000"));
        }

        [Fact]
        public void MissingSettingsAnotherKeysTokenOtherCardsBooksAndUnreadBooks()
        {
            string path = Library.UseLibrary();
            LibraryReaderProfile profile = SettingUtils._libraryReaderProfile;
            // A setting the profile file lacks reads as an empty string, not null.
            Assert.Equal(string.Empty, profile.LibraryLogoUrl);

            profile.Data_Reader_Insert(new LibReader { CardNumber = "SV001", Token = "token-1" });
            // The profile is rewritten with another PrivateKey. A reload then answers an empty
            // token for the reader stored under the old key, rather than throwing.
            Library.WriteProfile("Test.profile.config", "ProfileType", "LibraryReader", "PrivateKey", "another-key");
            Assert.Equal(string.Empty, new LibraryReaderProfile(path).Data_Reader_Get().Token);

            profile._currentReader = new LibReader { CardNumber = "SV001" };
            profile.Data_Book_InsertNew(new LibLocalBook { BookID = "20260103080000", RecordDocumentCode = "TL1001", Title = "Sách C" });
            // With GV001 as the current card, SV001's book is hidden from both the document-code
            // check and the listing.
            profile._currentReader = new LibReader { CardNumber = "GV001" };
            Assert.False(profile.Data_Book_CheckDocCodeExists("TL1001"));
            Assert.Empty(profile.Data_Book_GetByCurrentReader(LibConstants.SORT.NEW));

            // A book with no saved reading answers page 1.
            Assert.Equal(1, profile.Data_BookReadings_GetReadingPage("20260103080000"));
        }
    }
}
