/*
 * A modal-style profile picker. On load it fills a grid from the profile table and adds a
 * select-button column. Picking a row with that button or a double-click builds the profile path
 * from FOLDER_PROFILES and the row's FileName. It then loads the typed profile and the default
 * profile that match the row's code into SettingUtils and closes. Errors are shown in a message,
 * and the dialog stays open. Escape closes it without a choice.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using LibraryReader.Entities;

namespace LibraryReader
{
    public partial class frmSelectProfile : DevExpress.XtraEditors.XtraForm
    {
        public frmSelectProfile()
        {
            InitializeComponent();
            // The button style and click handler are set once here, before Load adds ButtonSelect
            // as a grid column in GetData.
            CommonFunctions.Grid_SetDevButtonWithKind(ButtonSelect, ButtonPredefines.Left);
            ButtonSelect.ButtonClick += ButtonSelect_ButtonClick;
        }

        private void frmSelectProfile_Load(object sender, EventArgs e)
        {
            GetData();
        }

        private void GetData()
        {
            try
            {
                SettingUtils.Grid_SetNull(gct_Data);

                DataTable dt = SettingUtils.ProfileTable_List();
                gct_Data.DataSource = new DataView(dt);

                // Profile_Code is only hidden, not removed, so ButtonSelect_ButtonClick can still
                // read it from the focused row.
                SettingUtils.Grid_HideColumns(grv_Data, new string[] { "Profile_Code" });

                CommonFunctions.Grid_AddButton(grv_Data, ButtonSelect, string.Empty, 50, true);


            }
            catch (Exception ex) { ValriviaMessage.ShowError(ex.Message); }
        }

        private void ButtonSelect_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                DataRowView row = (DataRowView)grv_Data.GetFocusedRow();
                // When the grid is empty or nothing is focused, the method returns without
                // closing, so the dialog stays open.
                if (row == null) return;

                string ProfileCode = row["Profile_Code"].ToString();
                string ProfileFileName = Path.Combine(SettingUtils.FOLDER_PROFILES, row["FileName"].ToString());

                // The code is compared with the enum member names. A code that matches neither
                // leaves every profile unchanged, but the dialog still closes.
                if (ProfileCode == ProfileTypes.BBookReader.ToString())
                {
                    // The typed profile is loaded first, so if it throws, the default profile is
                    // left unchanged, the error is shown and the dialog stays open.
                    SettingUtils._bbookReaderProfile = new BBookReaderProfile(ProfileFileName);
                    SettingUtils._defaultProfile = new DefaultProfile(ProfileFileName);
                }
                else if (ProfileCode == ProfileTypes.LibraryReader.ToString())
                {
                    SettingUtils._libraryReaderProfile = new LibraryReaderProfile(ProfileFileName);
                    SettingUtils._defaultProfile = new DefaultProfile(ProfileFileName);
                }
                this.Close();
            }
            catch (Exception ex) { ValriviaMessage.ShowError(ex.Message); }
        }

        private void grv_Data_DoubleClick(object sender, EventArgs e)
        {
            // Passing nulls works because the handler reads only the grid's focused row, not its
            // arguments.
            ButtonSelect_ButtonClick(null, null);
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TestKey(object sender, KeyEventArgs e)
        {
            try
            {
                // Only a bare Escape closes the form; Escape with Shift, Ctrl or Alt does nothing.
                // The same handler serves both the grid and the Close button.
                if (e.Modifiers == Keys.None)
                {
                    if (e.KeyCode == Keys.Escape) this.Close();

                }

            }
            catch { }
        }
    }
}
