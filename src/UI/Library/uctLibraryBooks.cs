/*
 * Shows the current reader's local books as cover tiles and reloads them when the sort choice
 * changes. On Load the sort lookup gets three options, then GetData fetches books for the selected
 * sort id into _localBooks and binds that same list to the grid. The tile view asks
 * Tlv_Data_GetThumbnailImage for each cover, which reads the file path from _localBooks by
 * data-source index, so the field and the grid's data source must be replaced together.
 * Double-clicking a tile opens the focused book in a PDF viewer.
 */
using LibraryReader.Entities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace LibraryReader.UI.Library
{
    public partial class uctLibraryBooks : UserControl
    {
        /// <summary>
        /// Thumbnail lookups index into this list, so it must match the bound data source row for
        /// row.
        /// </summary>
        List<LibLocalBook> _localBooks = new List<LibLocalBook>();

        public uctLibraryBooks()
        {
            InitializeComponent();

            tlv_Data.GetThumbnailImage += Tlv_Data_GetThumbnailImage;
            tlv_Data.ColumnSet.BackgroundImageColumn = tvcCoverImage;
            tlv_Data.OptionsImageLoad.RandomShow = true;
            // Thumbnails come from the GetThumbnailImage handler rather than the data source.
            tlv_Data.OptionsImageLoad.LoadThumbnailImagesFromDataSource = false;
            tlv_Data.OptionsImageLoad.AsyncLoad = true;
        }

        private void uctLibraryBooks_Load(object sender, EventArgs e)
        {
            FillSort();
            GetData();
        }

        private void FillSort()
        {
            try
            {
                List<LibBookSort> collection = new List<LibBookSort>
                {
                    new LibBookSort
                    {
                        ID = LibConstants.SORT.NEW,
                        Name = "Mới nhất"
                    },
                    new LibBookSort
                    {
                        ID = LibConstants.SORT.HOT,
                        Name = "Hot nhất"
                    },
                    new LibBookSort
                    {
                        ID = LibConstants.SORT.LIKE,
                        Name = "Yêu thích"
                    }
                };

                lue_Sort.Properties.DataSource = collection;
                lue_Sort.Properties.Columns.Clear();
                lue_Sort.Properties.Columns.Add(new LookUpColumnInfo("Name"));
                lue_Sort.Properties.DisplayMember = "Name";
                lue_Sort.Properties.ValueMember = "ID";
                lue_Sort.EditValue = LibConstants.SORT.NEW;
            }
            catch { }
        }

        string SELECTED_SORT
        {
            // Falls back to NEW when nothing is selected, so GetData always passes a sort id.
            get { return lue_Sort.EditValue == null ? LibConstants.SORT.NEW : lue_Sort.EditValue.ToString(); }
        }
        public void GetData()
        {
            try
            {
                // The grid is cleared first, so if the fetch throws, it stays empty rather than
                // showing the old list.
                SettingUtils.Grid_SetNull(gct_Data);

                _localBooks = SettingUtils._libraryReaderProfile.Data_Book_GetByCurrentReader(SELECTED_SORT);
                gct_Data.DataSource = _localBooks;
            }
            catch { }
        }

        private void Tlv_Data_GetThumbnailImage(object sender, ThumbnailImageEventArgs e)
        {
            // 57 x 91 matches the tile's first column width and first row height, where the cover
            // element sits.
            e.ThumbnailImage = CommonFunctions.GetImageFromFile(new Size(57, 91), _localBooks[e.DataSourceIndex].CoverFilePath);
        }

        private void lue_Sort_EditValueChanged(object sender, EventArgs e)
        {
            GetData();
        }

        private void tlv_Data_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                LibLocalBook book = (LibLocalBook)tlv_Data.GetFocusedRow();
                // With no focused row, a double-click does nothing.
                if (book == null) return;

                frmPdfViewer frm = new frmPdfViewer();
                frm.OpenLibraryBook(book, book.Title);
                frm.Show();
            }
            catch { }
        }
    }
}
