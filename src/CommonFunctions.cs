/*
 * Static helpers for a WinForms app that configure, filter and export DevExpress grid views,
 * resize and load images, hash and trim strings, download files and pretty-print objects as JSON.
 * The grid helpers look up columns by name on a GridView and mostly swallow exceptions, so a bad
 * name leaves the grid as it was instead of throwing. Grid_InitColumn names each column "col" plus
 * its field name, and Grid_ShowColumns matches on those names. Grid_ExportData finishes by handing
 * the saved file to OpenFile, and GetImageFromFile delegates to the width-based ResizeImage.
 * Depending on the method, failures come back as a ValriviaMessage error, an empty string, null or
 * a status string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using static LibraryReader.NameObjects;
using System.Diagnostics;
using DevExpress.Data.Filtering;
using System.Data;
using Newtonsoft.Json;
using System.Web.Security;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace LibraryReader
{
    /// <summary>
    /// Has only static methods and no fields, so no state is shared between calls and no call order
    /// is required.
    /// </summary>
    public class CommonFunctions
    {
        #region Grid processing
        

        /// <summary>
        /// Export display data from devgrid to different file.
        /// format: .pdf, .xlms, .xls, .htm, 
        /// .mht, .rtf, .txt
        /// </summary>
        /// <param name="grv_Data">The Grid want export to file</param>
        public static void Grid_ExportData(GridView grv_Data)
        {
            // Any exception from the dialog or an export call is caught below and shown as a
            // message, so callers never see it.
            try
            {
                // A grid with no data source is skipped silently, and no dialog is shown.
                if (grv_Data.DataSource != null)
                {
                    // The filter pairs each caption from NameObjects with an extension pattern;
                    // the captions come in through the static import at the top of the file.
                    SaveFileDialog saveFileDialog = new SaveFileDialog()
                    {
                        Filter = PDFFile + "|*.pdf|" +
                        ExcelFile + "|*.xlsx|" +
                        ExcelLegacyFile + "|*.xls|" +
                        WebPageFile + "|*.htm|" +
                        WebArchiveFile + "|*.mht|" +
                        RichTextFormatFile + "|*.rtf|" +
                        TextFile + "|*.txt",
                        Title = Export
                    };

                    // A cancelled dialog or an empty file name exports nothing and shows no
                    // message.
                    if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != string.Empty)
                    {
                        // The format is picked from the chosen path, not from the filter index, so
                        // the extension the user types or the dialog adds decides which exporter
                        // runs.
                        string formatExportStr = saveFileDialog.FileName;
                        // Branches are tried in order, and only the first format string found
                        // anywhere in the path is used.
                        if (formatExportStr.Contains(PDFFormat))
                            grv_Data.ExportToPdf(saveFileDialog.FileName);
                        else if (formatExportStr.Contains(ExcelFormat))
                            grv_Data.ExportToXlsx(saveFileDialog.FileName);
                        else if (formatExportStr.Contains(ExcelLegacyFormat))
                            grv_Data.ExportToXls(saveFileDialog.FileName);
                        else if (formatExportStr.Contains(WebPageFormat))
                            grv_Data.ExportToHtml(saveFileDialog.FileName);
                        else if (formatExportStr.Contains(WebArchiveFormat))
                            grv_Data.ExportToMht(saveFileDialog.FileName);
                        else if (formatExportStr.Contains(RichTextFormat))
                            grv_Data.ExportToRtf(saveFileDialog.FileName);
                        else if (formatExportStr.Contains(TextFormat))
                            grv_Data.ExportToText(saveFileDialog.FileName);

                        // The user sees the success message before the file is opened with its
                        // associated program.
                        ValriviaMessage.ShowSuccess(ExportDataIsSuccessfully);
                        OpenFile(saveFileDialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text goes straight to the user; nothing is logged or rethrown.
                ValriviaMessage.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Set null for data source of gridview
        /// </summary>
        /// <param name="gctData"></param>
        public static void Grid_SetNull(GridControl gctData)
        {
            // Every step is wrapped so that clearing a grid that is half set up never throws into
            // the caller.
            try
            {
                // The source is detached first so the views have no data bound while their columns
                // are removed.
                gctData.DataSource = null;
                // Each view the control has created is reset, so detail views lose their grouping
                // and columns along with the main view.
                foreach (GridView grv_Data in gctData.Views)
                {
                    grv_Data.ClearGrouping();
                    grv_Data.Columns.Clear();
                }
                // The control is refreshed so it redraws empty instead of showing the old rows.
                gctData.RefreshDataSource();
            }
            catch { }
        }

        /// <summary>
        /// Set default filter for grid
        /// </summary>
        /// <param name="gctData"></param>
        public static void Grid_SetDefaultFilter(GridControl gctData)
        {
            // Exceptions are ignored, so a failure partway leaves the earlier columns already
            // changed.
            try
            {
                foreach (GridView grv_Data in gctData.ViewCollection)
                {
                    // With Contains, text typed in the auto-filter row matches anywhere in a cell
                    // value, not only at its start.
                    for (int i = 0; i < grv_Data.Columns.Count; i++)
                        grv_Data.Columns[i].OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
                }
            }
            catch { }
        }

        /// <summary>
        /// Config column in Devexpress Gridview.
        /// </summary>
        /// <param name="grv_Data">GridView</param>
        /// <param name="columnname">Name of Column will config</param>
        /// <param name="caption">Caption of Column will config</param>
        /// <param name="width">Width in pixel of Column will config</param>
        /// <param name="allowfocus">Allow focus to be column when use mouse to click or use tab in keyboard</param>
        /// <param name="visible">If visible is true, this column will be show</param>
        /// <param name="align">Align data in column when show</param>
        public static void Grid_ConfigDevGridColumn(GridView grv_Data,
                                                    string columnname,
                                                    string caption,
                                                    int width,
                                                    bool allowfocus,
                                                    bool visible,
                                                    DevAlign align)
        {
            // Any failure, such as a column name the view doesn't have, is swallowed and the
            // settings after it are skipped.
            try
            {
                grv_Data.Columns[columnname].Visible = visible;
                // A hidden column returns early, so its caption, width, focus, alignment and
                // filter are left as they were.
                if (!visible)
                    return;
                grv_Data.Columns[columnname].Caption = caption;
                // A width of zero or less keeps the column's current width.
                if (width > 0)
                    grv_Data.Columns[columnname].Width = width;

                grv_Data.Columns[columnname].OptionsColumn.AllowFocus = allowfocus;

                // Alignment values other than Left, Right and Center leave the cell alignment
                // unchanged.
                switch (align)
                {
                    case DevAlign.Left:
                        grv_Data.Columns[columnname].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                        break;

                    case DevAlign.Right:
                        grv_Data.Columns[columnname].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        break;

                    case DevAlign.Center:
                        grv_Data.Columns[columnname].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        break;
                }

                // Matches Grid_SetDefaultFilter, so columns set up here filter by substring.
                grv_Data.Columns[columnname].OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            }
            catch { }
        }

        /// <summary>
        /// Config column in Devexpress Gridview.
        /// </summary>
        /// <param name="grv_Data">GridView</param>
        /// <param name="columnname">Name of Column will config</param>
        /// <param name="caption">Caption of Column will config</param>
        /// <param name="width">Width in pixel of Column will config</param>
        /// <param name="allowfocus">Allow focus to be column when use mouse to click or use tab in keyboard</param>
        /// <param name="visible">If visible is true, this column will be show</param>
        /// <param name="align">Align data in column when show</param>
        /// <param name="isReadOnly">If isReadOnly is true, data in this column can not be edited</param>
        public static void Grid_ConfigDevGridColumn(GridView grv_Data,
                                                    string columnname,
                                                    string caption,
                                                    int width,
                                                    bool allowfocus,
                                                    bool visible,
                                                    DevAlign align,
                                                    bool isReadOnly)
        {
            // Same steps as the overload above, plus the read-only flag; a failure ends the method
            // early and is ignored.
            try
            {
                grv_Data.Columns[columnname].Visible = visible;
                // A hidden column keeps its old read-only state, because the early return comes
                // before that flag is set.
                if (!visible)
                    return;
                grv_Data.Columns[columnname].Caption = caption;
                if (width > 0)
                    grv_Data.Columns[columnname].Width = width;

                grv_Data.Columns[columnname].OptionsColumn.AllowFocus = allowfocus;
                // ReadOnly still lets the cell take focus and be selected, but its value can't be
                // changed.
                grv_Data.Columns[columnname].OptionsColumn.ReadOnly = isReadOnly;

                switch (align)
                {
                    case DevAlign.Left:
                        grv_Data.Columns[columnname].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                        break;

                    case DevAlign.Right:
                        grv_Data.Columns[columnname].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        break;

                    case DevAlign.Center:
                        grv_Data.Columns[columnname].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        break;
                }

                grv_Data.Columns[columnname].OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            }
            catch { }
        }

        /// <summary>
        /// Some of col HIDE when LOAD datagridview
        /// Use this function to set HIDE for each col want
        /// </summary>
        /// <param name="grv_Data">GridView</param>
        /// <param name="listColumns"> List column names </param>
        public static void Grid_HideColumns(GridView grv_Data, string[] listColumns)
        {
            // Each name gets its own try, so an unknown name is skipped and the remaining columns
            // are still hidden.
            foreach (string column in listColumns)
            {
                try
                {
                    grv_Data.Columns[column].Visible = false;
                }
                catch { }
            }
        }

        /// <summary>
        /// Use this function to set SHOW for each col want
        /// </summary>
        /// <param name="grv_Data">GridView</param>
        /// <param name="listColumns"> List column names </param>
        public static void Grid_ShowColumns(GridView grv_Data, string[] listColumns)
        {
            // Works in the other direction from Grid_HideColumns: every column of the view is
            // visited, and any column not listed is hidden.
            foreach (GridColumn column in grv_Data.Columns)
            {
                try
                {
                    // Columns are matched by Name, not FieldName, ignoring case; for columns built
                    // by Grid_InitColumn that name is "col" plus the field name, so a list entry
                    // "colTitle" shows the column bound to Title.
                    bool visibleColumn = false;
                    foreach (string c in listColumns)
                    {
                        if (column.Name.ToLower() == c.ToLower())
                        {
                            visibleColumn = true;
                            break;
                        }
                    }
                    // An empty list hides every column.
                    column.Visible = visibleColumn;
                }
                catch { }
            }
        }

        /// <summary>
        /// Init new column setting in datagridview
        /// </summary>
        /// <param name="index">Index will show in gridview</param>
        /// <param name="fieldName">Data Property name</param>
        /// <param name="caption">Caption show in datagridview</param>
        /// <param name="width">Width show in datagridview</param>
        /// <param name="allowFocus">Allow focus when click in datagridview</param>
        /// <param name="align">Align of data in datagridview</param>
        /// <returns></returns>
        public static GridColumn Grid_InitColumn(int index, string fieldName, string caption, int width, bool allowFocus, DevAlign align)
        {
            // The column is only built here, not added to a view, so the caller must add it to a
            // GridView's Columns.
            GridColumn col = new GridColumn();
            try
            {
                // Without UseTextOptions the alignment set below would not take effect on the
                // cells.
                col.AppearanceCell.Options.UseTextOptions = true;
                switch (align)
                {
                    case DevAlign.Left:
                        col.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                        break;
                    case DevAlign.Center:
                        col.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        break;
                    case DevAlign.Right:
                        col.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        break;
                    default:
                        break;
                }
                col.Caption = caption;
                col.FieldName = fieldName;
                // This "col" prefix is the name Grid_ShowColumns compares against, not the bare
                // field name.
                col.Name = "col" + fieldName;
                col.OptionsColumn.AllowFocus = allowFocus;
                col.Visible = true;
                col.VisibleIndex = index;
                col.Width = width;
            }
            catch { }
            // The column is returned even if a setter threw, in which case it has only the
            // settings applied before the failure.
            return col;
        }

        /// <summary>
        /// Set for Devexpress Button
        /// </summary>
        /// <param name="button">RepositoryItemButtonEdit</param>
        /// <param name="kind">Type of Button can select in Devexpress</param>
        public static void Grid_SetDevButtonWithKind(RepositoryItemButtonEdit button, ButtonPredefines kind)
        {
            // The repository item must already have at least one button, because only Buttons[0]
            // is changed; otherwise the index throws and is ignored.
            try
            {
                button.Buttons[0].Kind = kind;
                // Hiding the text editor leaves only the button visible in the cell.
                button.TextEditStyle = TextEditStyles.HideTextEditor;
            }
            catch { }
        }

        /// <summary>
        /// Set for Devexpress Button
        /// </summary>
        /// <param name="button">RepositoryItemButtonEdit</param>
        /// <param name="buttonText">Text want show in button</param>
        public static void Grid_SetDevButtonWithText(RepositoryItemButtonEdit button, string buttonText)
        {
            // Same precondition as Grid_SetDevButtonWithKind: the first button must exist.
            try
            {
                // NullText puts the same text in the cell when it has no value, so the cell reads
                // like the button caption.
                button.NullText = buttonText;
                // The kind is set to Glyph so that the button shows its Caption and not a
                // predefined symbol.
                button.Buttons[0].Kind = ButtonPredefines.Glyph;
                button.Buttons[0].Caption = buttonText;
                button.TextEditStyle = TextEditStyles.HideTextEditor;
            }
            catch { }
        }

        /// <summary>
        /// Add a buton to datagridview
        /// </summary>
        /// <param name="grv_Data">GridView</param>
        /// <param name="Button">Button</param>
        /// <param name="caption">Caption of button</param>
        /// <param name="width">Width of button</param>
        /// <param name="visible">Visible of button</param>
        public static void Grid_AddButton(GridView grv_Data, RepositoryItemButtonEdit Button, string caption, int width, bool visible)
        {
            // When visible is false no column is created at all, so the grid has no hidden
            // placeholder to show later.
            try
            {
                if (!visible) return;
                // The column has no FieldName, so it is unbound and only hosts the button editor.
                GridColumn col = new GridColumn();
                col.Width = width;
                // MaxWidth equal to Width stops the user from widening the button column.
                col.MaxWidth = width;
                col.Caption = caption;
                col.ColumnEdit = Button;
                grv_Data.Columns.Add(col);
                // Editing must be allowed on this column, or the button editor in the cell can't
                // be activated by a click.
                col.OptionsColumn.AllowEdit = true;
                col.Visible = visible;
                // Count - 1 is taken after the Add, so the new column is placed last among the
                // visible columns.
                col.VisibleIndex = grv_Data.Columns.Count - 1;
            }
            catch { }
        }

        /// <summary>
        /// Variant that configures a column supplied by the caller, so the caller keeps a reference
        /// for event handling; the column takes the button's Name, which lets Grid_ShowColumns find
        /// it, and its VisibleIndex is left as it is.
        /// </summary>
        public static void Grid_AddButton(GridView grv_Data, GridColumn colButton, RepositoryItemButtonEdit Button, string caption, int width, bool visible)
        {
            try
            {
                if (!visible) return;
                colButton.Width = width;
                colButton.MaxWidth = width;
                colButton.Caption = caption;
                colButton.ColumnEdit = Button;
                colButton.Name = Button.Name;
                grv_Data.Columns.Add(colButton);
                colButton.OptionsColumn.AllowEdit = true;
                colButton.Visible = visible;
            }
            catch { }
        }

        /// <summary>
        /// Filter data of gridview
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static DataView Grid_GetFilteredData(ColumnView view)
        {
            // Returns null for a null view; an unfiltered view returns its DataSource as a
            // DataView, which is null if the source is some other type.
            if (view == null) return null;
            // A filter that is missing, switched off or has an empty expression counts as no
            // filter.
            if (view.ActiveFilter == null || !view.ActiveFilterEnabled || view.ActiveFilter.Expression == "")
                return view.DataSource as DataView;
            // From here on the source is cast directly, so a filtered view whose source is not a
            // DataView throws instead of returning null.
            DataTable table = ((DataView)view.DataSource).Table;
            // A new DataView is built over the whole table, so any RowFilter or Sort on the
            // original DataView is not carried over.
            DataView filteredData = new DataView(table);
            // The grid's filter criteria are turned into DataView RowFilter syntax, so the rows
            // returned match what the grid shows.
            filteredData.RowFilter = CriteriaToWhereClauseHelper.GetDataSetWhere(view.ActiveFilterCriteria);
            return filteredData;
        }

        /// <summary>
        /// Fix columns.
        /// Use this function to set immortal columns if datagidview have many Columns
        /// </summary>
        /// <param name="grv_Data">GridView</param>
        /// <param name="listColumns"> List column names </param>
        /// <param name="fixedStyle"> Left or Right </param>
        public static void Grid_FixColumns(GridView grv_Data, string[] listColumns, FixedStyle fixedStyle)
        {
            // Each name has its own try, so an unknown column is skipped and the rest are still
            // pinned.
            foreach (var column in listColumns)
            {
                try
                {
                    // A fixed column stays in view on the given side while the other columns
                    // scroll horizontally.
                    grv_Data.Columns[column].Fixed = fixedStyle;
                }
                catch { }
            }
        }

        #endregion

        #region Common
        /// <summary>
        /// Encode input string to MD5 format
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string EncodeMD5(string value)
        {
            // Returns the hash text from FormsAuthentication, or an empty string if the call
            // throws, for example on null input.
            string result = string.Empty;
            try
            {
                result = FormsAuthentication.HashPasswordForStoringInConfigFile(value, "MD5");
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }
        
        /// <summary>
        /// Process and open file with window file have this file extension
        /// </summary>
        /// <param name="fileLocation"></param>
        public static void OpenFile(string fileLocation)
        {
            // When the file is a document rather than a program, the process start relies on shell
            // execution to open it with the application associated with its extension.
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = fileLocation;
                proc.Start();
            }
            catch (Exception ex)
            {
                // Failures, such as a missing file or no associated program, are shown to the user
                // and not thrown.
                ValriviaMessage.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Resize image
        /// </summary>
        /// <param name="image"></param>
        /// <param name="canvas"></param>
        /// <param name="centerImage"></param>
        /// <returns></returns>
        public static System.Drawing.Image ResizeImage(System.Drawing.Image image, PictureBox canvas, bool centerImage)
        {
            // Returns null when either argument is null; otherwise it always produces an image the
            // full size of the canvas.
            if (image == null || canvas == null)
            {
                return null;
            }

            var canvasWidth = canvas.Size.Width;
            var canvasHeight = canvas.Size.Height;

            var originalWidth = image.Size.Width;
            var originalHeight = image.Size.Height;

            System.Drawing.Image thumbnail =
                new Bitmap(canvasWidth, canvasHeight);
            System.Drawing.Graphics graphic =
                System.Drawing.Graphics.FromImage(thumbnail);

            graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphic.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            graphic.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            // The smaller of the two ratios scales the image to fit inside the canvas with its
            // proportions kept. For example, a 400x400 image on a 200x100 canvas gives ratios 0.5
            // and 0.25, so it is drawn at 100x100.
            var ratioX = (double)canvasWidth / originalWidth;
            var ratioY = (double)canvasHeight / originalHeight;
            var ratio = ratioX < ratioY ? ratioX : ratioY;

            var newHeight = Convert.ToInt32(originalHeight * ratio);
            var newWidth = Convert.ToInt32(originalWidth * ratio);

            // Centring splits the leftover space evenly; in the example above posX is (200-100)/2
            // = 50 and posY is 0.
            var posX = Convert.ToInt32((canvasWidth - (image.Width * ratio)) / 2);
            var posY = Convert.ToInt32((canvasHeight - (image.Height * ratio)) / 2);

            // Without centring the scaled image sits in the top-left corner, and the rest of the
            // canvas stays white.
            if (!centerImage)
            {
                posX = 0;
                posY = 0;
            }

            // The canvas is cleared to white so the margins around the scaled image are not
            // transparent or black.
            graphic.Clear(Color.White);
            graphic.DrawImage(image, posX, posY, newWidth, newHeight);

            // The picture is encoded with one of the system's installed encoders, chosen by its
            // position in the list, at quality 100, and then read back.
            System.Drawing.Imaging.ImageCodecInfo[] info = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            EncoderParameters encoderParameters;
            encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);

            Stream s = new MemoryStream();
            // Saving to a memory stream and reloading it gives an image that still exists after
            // the Bitmap and Graphics are disposed below.
            thumbnail.Save(s, info[1], encoderParameters);
            graphic.Dispose();
            thumbnail.Dispose();

            // The image is loaded from the stream, which is still open when it is returned.
            return System.Drawing.Image.FromStream(s);
        }

        /// <summary>
        /// Resize image from Width
        /// </summary>
        /// <param name="sourceImg"></param>
        /// <param name="Width"></param>
        /// <returns></returns>
        public static System.Drawing.Image ResizeImage(System.Drawing.Image sourceImg, int Width)
        {
            try
            {
                // Height keeps the aspect ratio using integer division, which drops any fraction:
                // a 400x300 image at width 200 becomes 300*200/400 = 150 high.
                var Height = (sourceImg.Height * Width) / sourceImg.Width;

                Size imgSize = new Size();
                imgSize.Height = Height;
                imgSize.Width = Width;

                // A 24-bit RGB bitmap has no alpha channel, so transparent parts of the source do
                // not stay transparent.
                System.Drawing.Image img = new Bitmap(imgSize.Width, imgSize.Height, PixelFormat.Format24bppRgb);
                using (System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(img))
                {
                    gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    Rectangle rect = new Rectangle(0, 0, imgSize.Width, imgSize.Height);
                    // Drawing into a new bitmap means the result does not depend on sourceImg, so
                    // the caller may dispose the source.
                    gr.DrawImage(sourceImg, rect);
                }
                return (img);
            }
            catch { }

            // Null comes back when anything fails: a zero source width divides by zero, and a
            // result height that rounds down to 0 (for example 1000x1 at width 100) makes the
            // Bitmap constructor throw.
            return null;
        }

        /// <summary>
        /// Get image from url
        /// </summary>
        /// <param name="imageSize"></param>
        /// <param name="imageUrl"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetImageFromUrl(Size imageSize, string imageUrl)
        {
            // Request and decoding errors are not caught here and reach the caller.
            WebRequest webRequest = WebRequest.Create(imageUrl);
            using (WebResponse webResponse = webRequest.GetResponse())
            {
                using (Stream responseStream = webResponse.GetResponseStream())
                {
                    Bitmap bmp = new Bitmap(responseStream);
                    double resizeRatio = 1;
                    // The image is scaled down if it exceeds either dimension of the target, and
                    // up only if it is smaller in both. A 400x200 image for 100x100 uses min(0.25,
                    // 0.5) and becomes 100x50, while 50x20 uses min(2, 5) and becomes 100x40.
                    if ((bmp.Width > imageSize.Width || bmp.Height > imageSize.Height) || (bmp.Width < imageSize.Width && bmp.Height < imageSize.Height))
                    {
                        double ratioX = (double)imageSize.Width / (double)bmp.Width;
                        double ratioY = (double)imageSize.Height / (double)bmp.Height;
                        resizeRatio = ratioX < ratioY ? ratioX : ratioY;
                    }

                    // The scaled copy is a new Bitmap, so disposing the downloaded one after it is
                    // made is allowed.
                    using (bmp)
                        return new Bitmap(bmp, (int)(bmp.Width * resizeRatio), (int)(bmp.Height * resizeRatio));
                }
            }
        }

        /// <summary>
        /// Get image from file
        /// </summary>
        /// <param name="ImageSize"></param>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetImageFromFile(Size ImageSize, string FilePath)
        {
            // Only ImageSize.Width is used; the height comes from the aspect ratio in ResizeImage,
            // and a null result from that method passes straight through.
            using (var bitmap = System.Drawing.Image.FromFile(FilePath))
                return ResizeImage(bitmap, ImageSize.Width);
        }

        /// <summary>
        /// Get html content from list of string
        /// </summary>
        /// <param name="list"></param>
        /// <param name="mark"></param>
        /// <returns></returns>
        public static string GetHtmlContentFromListOfString(List<string> list, string mark)
        {
            // Each entry is prefixed with two non-breaking spaces and the mark, and entries are
            // separated by CR LF. For ["a","b"] with mark "-" the result is
            // "&nbsp;&nbsp;-a\r\n&nbsp;&nbsp;-b".
            string message = string.Empty;
            foreach (string m in list)
                message += (message == "" ? "" : "\r\n") + "&nbsp;&nbsp;" + mark + "" + m;
            return message;
        }

        /// <summary>
        /// Get content from list of string
        /// </summary>
        /// <param name="list"></param>
        /// <param name="mark"></param>
        /// <returns></returns>
        public static string GetNoneHtmlContentFromListOfString(List<string> list, string mark)
        {
            // The mark is placed only between entries: ["a","b","c"] with "," gives "a,b,c".
            string message = string.Empty;
            // The separator is skipped whenever the result so far is empty, so with leading empty
            // entries, ["", "b"] gives "b" without a leading mark.
            foreach (string m in list)
                message += (message == "" ? "" : mark) + m;
            return message;
        }

        /// <summary>
        /// Get ID by date
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static string GetIDByDate(DateTime d)
        {
            // Each part below 10 gets a leading zero. A month of 3 becomes "03" and a minute of 45
            // stays "45", so a four-digit year gives a fixed 14-digit
            // year-month-day-hour-minute-second string.
            return d.Year.ToString() +
                (d.Month < 10 ? "0" : "") + d.Month.ToString() +
                (d.Day < 10 ? "0" : "") + d.Day.ToString() +
                (d.Hour < 10 ? "0" : "") + d.Hour.ToString() +
                (d.Minute < 10 ? "0" : "") + d.Minute.ToString() +
                (d.Second < 10 ? "0" : "") + d.Second.ToString();
        }

        /// <summary>
        /// Dpwnload file
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <param name="saveFilePath"></param>
        /// <returns></returns>
        public static async Task<string> DownloadFile(string fileUrl, string saveFilePath)
        {
            // Returns "success" or a message that starts with "failed on downloading file:", so
            // callers must check the returned text; no exception escapes.
            try
            {
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add("authority", "library-api.example");
                    client.DefaultRequestHeaders.Add("sec-ch-ua", "\"\\\\Not;A\\\"Brand\";v=\"99\", \"Google Chrome\";v=\"85\", \"Chromium\";v=\"85\"");
                    client.DefaultRequestHeaders.Add("sec-fetch-site", "cross-site");
                    // The referer is read from SettingUtils._libraryReaderProfile.ApiHostUrl each
                    // time, so that profile must be loaded before the first download.
                    client.DefaultRequestHeaders.Add("referer", SettingUtils._libraryReaderProfile.ApiHostUrl);

                    var response = await client.GetAsync(fileUrl);
                    // A non-success status throws here, goes to the catch below, and leaves no
                    // file written.
                    response.EnsureSuccessStatusCode();

                    // The whole body is held in memory before it is written, and WriteAllBytes
                    // replaces any file already at the path.
                    var bytes = await response.Content.ReadAsByteArrayAsync();
                    File.WriteAllBytes(saveFilePath, bytes);
                }

                return "success";
            }
            catch (Exception ex)
            {
                return "failed on downloading file: " + ex.Message;
            }
        }

        /// <summary>
        /// Remove first invalid char
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string RemoveFirstInvalidChar(string value)
        {
            // A null value makes the Length check throw, and the catch returns null.
            string valueProcessed = value;
            try
            {
                string firstChar = string.Empty;
                // The loop stops at length 1, so at least one character is always kept: "," stays
                // ",", while " ,abc" becomes "abc".
                while (valueProcessed.Length > 1)
                {
                    firstChar = valueProcessed.Substring(0, 1);
                    if (firstChar == "\t" || firstChar == "\r" || firstChar == "\n" || firstChar == " " || firstChar == "" || firstChar == "," || firstChar == ".")
                        valueProcessed = valueProcessed.Substring(1, valueProcessed.Length - 1);
                    else return valueProcessed;
                }
            }
            catch { }

            return valueProcessed;
        }

        /// <summary>
        /// Remove end invalid char
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string RemoveEndInvalidChar(string value)
        {
            // Null or empty input returns an empty string.
            string valueProcessed = string.IsNullOrEmpty(value) ? "" : value;
            try
            {
                string firstChar = string.Empty;
                // Unlike RemoveFirstInvalidChar, this can empty the string completely, and it also
                // strips trailing semicolons: "abc;. " becomes "abc" and ";;" becomes "".
                while (valueProcessed.Length > 0)
                {
                    firstChar = valueProcessed.Substring(valueProcessed.Length - 1, 1);
                    if (firstChar == "\t" || firstChar == "\r" || firstChar == "\n" || firstChar == " " || firstChar == "" || firstChar == "," || firstChar == "." || firstChar == ";")
                        valueProcessed = valueProcessed.Substring(0, valueProcessed.Length - 1);
                    else break;
                }
            }
            catch { }

            // The "<br/>" replacement runs after trimming, so "x<br/>" becomes "x " with a
            // trailing space that is not removed.
            return valueProcessed.Replace("<br/>", " ");
        }

        /// <summary>
        /// Convert result object to string
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static string ConvertResultToString(object result)
        {
            string output;
            try
            {
                // The object is serialized and then parsed back into a token so it can be written
                // out indented.
                string resultString = JsonConvert.SerializeObject(result);
                JToken resultJson = JToken.Parse(resultString);
                output = resultJson.ToString(Formatting.Indented);
            }
            catch { output = "none"; }
            return output;
        }


        #endregion

    }
}
