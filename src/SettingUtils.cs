/*
 * Holds shared static state and helpers for the reader client, built on DevExpress grids and
 * System.Data. One set of helpers identifies the machine from its first disk and checks whether
 * the configured API host accepts a TCP connection. Another reads gzip-compressed XML profile
 * files into a name/value table and decrypts single values from it. The static profile objects and
 * the dictionary DataSet are shared by every caller: the token property reads the profiles, and
 * the list builders read named tables from the DataSet, so both must be filled before use. The
 * grid helpers set up columns, buttons, filters, sorting and export on DevExpress views.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LibraryReader.Entities;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace LibraryReader
{
	/// <summary>
	/// Chứa các hàm, function, thuộc tính dùng chung trong toàn project
	/// </summary>
	public class SettingUtils
	{
		#region [ DEVICE ]
		/// <summary>
		/// The hardware text from the method below is passed through CommonFunctions.EncodeMD5, and
		/// the result gets a "DN-" prefix.
		/// </summary>
		public static string DEVICE_NUMBER
		{
			get { return "DN-" + CommonFunctions.EncodeMD5(GetHardwareIDNoEncrypt()); }
		}

		/// <summary>
		/// Builds serial, signature and bytes-per-sector of one disk, joined by dashes, for example
		/// "S123-456-512".
		/// </summary>
		private static string GetHardwareIDNoEncrypt()
		{
			string HardwareID = string.Empty;
			try
			{
				// The query selects every property read below; any failure leaves the id empty
				// because the catch swallows it.
				ManagementObjectSearcher DiskDriveInfo = new ManagementObjectSearcher("SELECT Index, SerialNumber, Signature, BytesPerSector FROM Win32_DiskDrive");
				foreach (ManagementObject DriveMo in DiskDriveInfo.Get())
				{
					// Only the drive with Index 0 counts, so adding or removing other disks leaves
					// the id unchanged; the loop stops at the first match.
					if (DriveMo["Index"].ToString() == "0")
					{
						HardwareID = DriveMo["SerialNumber"].ToString() + "-";
						HardwareID += DriveMo["Signature"].ToString();
						HardwareID += "-" + DriveMo["BytesPerSector"].ToString();
						break;
					}
				}
			}
			catch { }
			return HardwareID;
		}
		#endregion

		#region [ CONNECT ]
		/// <summary>
		/// Returns true only when the API host URL is set and the host either contains "localhost"
		/// or accepts a TCP connection; any failure to parse or connect gives false.
		/// </summary>
		public static bool IsHaveConnectWithServer()
		{
			if (string.IsNullOrEmpty(_libraryReaderProfile.ApiHostUrl)) return false;
			// Local hosts are taken as reachable without opening a socket.
			if (_libraryReaderProfile.ApiHostUrl.Contains("localhost")) return true;
			try
			{
				using (TcpClient client = new TcpClient())
				{
					try
					{
						// The host and port come from the URL: its own port, else 443 for https
						// and 80 for http.
						Uri uri = new Uri(_libraryReaderProfile.ApiHostUrl);
						client.Connect(uri.Host, uri.Port);
						return true;
					}
					catch (Exception ex)
					{
						return false;
					}
					finally
					{
						client.Close();
					}
				}
			}
			catch { }
			return false;
		}
		#endregion

		#region [ PROFILE ]
		/// <summary>
		/// Shared by all callers for the life of the process; ACCOUNT_TOKEN,
		/// IsHaveConnectWithServer and the DicOf lists below read these fields.
		/// </summary>
		public static DefaultProfile _defaultProfile = new DefaultProfile();
		public static LibraryReaderProfile _libraryReaderProfile = new LibraryReaderProfile();
		public static BBookReaderProfile _bbookReaderProfile = new BBookReaderProfile();
		public static DataSet _dsLibraryDics = new DataSet();

		/// <summary>
		/// Each read creates a directory named LibraryReader.profile under the startup folder if it
		/// is missing, so callers get a path that already exists.
		/// </summary>
		public static string DOCUMENT_PATH
		{
			get
			{
				string _dataPath = Path.Combine(Application.StartupPath, "LibraryReader.profile");

				if (!Directory.Exists(_dataPath)) Directory.CreateDirectory(_dataPath);
				return _dataPath;
			}
		}
		public static string FOLDER_PROFILES
		{
			get
			{
				string _dataPath = Path.Combine(Application.StartupPath, "App_Code");
				if (!Directory.Exists(_dataPath)) Directory.CreateDirectory(_dataPath);
				return _dataPath;
			}
		}

		/// <summary>
		/// Lists the *.config files in App_Code with the file name only and the profile type as
		/// text; files whose profile type reads as None are left out.
		/// </summary>
		public static DataTable ProfileTable_List()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("FileName", typeof(string));
			dt.Columns.Add("Profile_Code", typeof(string));
			foreach (FileInfo fileInfo in new DirectoryInfo(FOLDER_PROFILES).GetFiles("*.config"))
			{
				DefaultProfile libProfile = new DefaultProfile(fileInfo.FullName);
				// Each file is opened through the DefaultProfile constructor just to learn its
				// type.
				if (libProfile.ProfileType == ProfileTypes.None) continue;
				DataRow dr = dt.NewRow();
				dr["Profile_Code"] = libProfile.ProfileType.ToString();
				dr["FileName"] = fileInfo.Name;
				dt.Rows.Add(dr);
			}
			return dt;
		}

		/// <summary>
		/// The schema matches XML of the form configuration/item with name and value children,
		/// which ProfileTable_LoadFromFile fills.
		/// </summary>
		public static DataSet ProfileTable_New()
		{
			DataSet dsReturn = new DataSet();
			dsReturn.DataSetName = "configuration";
			DataTable dt = new DataTable();
			dt.TableName = "item";
			dt.Columns.Add("name", typeof(string));
			dt.Columns.Add("value", typeof(string));
			dsReturn.Tables.Add(dt);
			return dsReturn;
		}
		/// <summary>
		/// Reads a gzip-compressed XML file and copies rows into the empty template, keeping only
		/// tables and columns the template defines; extra source columns are dropped.
		/// </summary>
		public static DataSet ProfileTable_LoadFromFile(string DATA_FILE)
		{
			DataSet dsReturn = ProfileTable_New();
			try
			{
				DataSet ds = new DataSet();
				FileStream istr = new FileStream(DATA_FILE, FileMode.Open);
				using (GZipStream gz1 = new GZipStream(istr, CompressionMode.Decompress, false))
				{
					try { ds.ReadXml(gz1); }
					catch (Exception ex) { istr.Close(); throw new Exception(ex.Message); }
				}
				istr.Close();
				// A file with no tables gives back the empty template.
				if (ds.Tables.Count == 0) return dsReturn;
				foreach (DataTable dt in dsReturn.Tables)
				{
					if (!ds.Tables.Contains(dt.TableName)) continue;
					//Insert Detail
					foreach (DataRow drSrc in ds.Tables[dt.TableName].Rows)
					{
						DataRow drNewDest = dt.NewRow();
						foreach (DataColumn column in dt.Columns)
						{
							// A template column missing from the source leaves that field as
							// DBNull in the new row.
							if (!ds.Tables[dt.TableName].Columns.Contains(column.ColumnName)) continue;
							if (column.DataType == typeof(bool)) drNewDest[column.ColumnName] = drSrc[column.ColumnName].ToString().ToLower() == "true" || drSrc[column.ColumnName].ToString().ToLower() == "1";
							else drNewDest[column.ColumnName] = drSrc[column.ColumnName];
						}
						dt.Rows.Add(drNewDest);
					}
				}
			}
			catch (Exception ex) { ValriviaMessage.ShowError("Lỗi hàm ProfileTable_LoadFromFile: \n" + ex.Message); }
			// On any error a message is shown and the rows copied so far are returned, so a
			// missing file yields an empty item table.
			return dsReturn;
		}
		/// <summary>
		/// Takes the first item row whose name matches, so later duplicates are ignored; a missing
		/// row or an empty value returns an empty string without decrypting.
		/// </summary>
		public static string ProfileTable_GetStringValue(DataSet ds, string Name)
		{
			try
			{
				DataRow[] drSelecteds = ds.Tables["item"].Select(" name='" + Name + "'");
				if (drSelecteds.Length == 0 || drSelecteds[0]["value"].ToString() == string.Empty) return string.Empty;

				// Stored values are decrypted by ValriviaEncryptor; if decryption or the lookup
				// throws, the catch turns it into an empty string.
				ValriviaEncryptor encryptor = new ValriviaEncryptor();
				return encryptor.DecryptText(drSelecteds[0]["value"].ToString());
			}
			catch { }
			return string.Empty;
		}
		#endregion

		#region [ ACCOUNT ]
		/// <summary>
		/// Gives the current reader's token only under the LibraryReader profile type, and only
		/// when that reader is not new and has a non-empty token; otherwise it is empty.
		/// </summary>
		public static string ACCOUNT_TOKEN
		{
			get
			{
				string token = "";
				if (_defaultProfile.ProfileType == ProfileTypes.LibraryReader)
				{
					if (!_libraryReaderProfile._currentReader.IsNew && !string.IsNullOrEmpty(_libraryReaderProfile._currentReader.Token)) 
					{
						token = _libraryReaderProfile._currentReader.Token;
					}
				}
				return token;
			}
		}
		#endregion

		#region Grid functions
		/// <summary>
		/// Builds a visible column but does not add it to any view; the caller must add it. A field
		/// name "Title" gives the control name "colTitle".
		/// </summary>
		public static DevExpress.XtraGrid.Columns.GridColumn Grid_InitColumn(int index, string fieldName, string caption, int width,
														 bool allowFocus,
														 DevAlign align)
		{
			DevExpress.XtraGrid.Columns.GridColumn gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			try
			{
				gridColumn.AppearanceCell.Options.UseTextOptions = true;
				// Left, Center and Right map to Near, Center and Far; UseTextOptions must be true
				// for this alignment to show.
				switch (align)
				{
					case DevAlign.Left: gridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near; break;
					case DevAlign.Center: gridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center; break;
					case DevAlign.Right: gridColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far; break;
				}
				gridColumn.Caption = caption;
				gridColumn.FieldName = fieldName;
				gridColumn.Name = "col" + fieldName;
				gridColumn.OptionsColumn.AllowFocus = allowFocus;
				gridColumn.Visible = true;
				gridColumn.VisibleIndex = index;
				gridColumn.Width = width;
			}
			catch { }
			return gridColumn;
		}
		/// <summary>
		/// Does nothing when the view has no data source; otherwise asks for a path, exports by the
		/// text found in the file name, reports success and opens the file.
		/// </summary>
		public static void Grid_ExportData(GridView grv_Data)
		{
			try
			{
				if (grv_Data.DataSource != null)
				{
					SaveFileDialog sfdFile = new SaveFileDialog();
					sfdFile.Filter = "PDF File(*.pdf)|*.pdf|Excel File(*.xls)|*.xls|Excel File(*.xlsx)|*.xlsx|Html File(*.html)|*.html|Mht File(*.mht)|*.mht|Rtf File(*.rtf)|*.rtf|Text File(*.txt)|*.txt";
					sfdFile.Title = "Chọn đường dẫn chứa file dữ liệu xuất ra";
					if (sfdFile.ShowDialog() == DialogResult.OK)
						if (sfdFile.FileName != string.Empty)
						{
							string exportType = sfdFile.FileName;
							// ".xlsx" is tested before ".xls" because ".xls" is also contained in
							// ".xlsx" and would pick the older format.
							if (exportType.Contains(".pdf")) grv_Data.ExportToPdf(sfdFile.FileName);
							else if (exportType.Contains(".xlsx")) grv_Data.ExportToXlsx(sfdFile.FileName);
							else if (exportType.Contains(".xls")) grv_Data.ExportToXls(sfdFile.FileName);
							else if (exportType.Contains(".html")) grv_Data.ExportToHtml(sfdFile.FileName);
							else if (exportType.Contains(".mht")) grv_Data.ExportToMht(sfdFile.FileName);
							else if (exportType.Contains(".rtf")) grv_Data.ExportToRtf(sfdFile.FileName);
							else if (exportType.Contains(".txt")) grv_Data.ExportToText(sfdFile.FileName);

							ValriviaMessage.ShowSuccess("Xuất dữ liệu thành công. Hệ thống sẽ đóng chức năng này và mở file dữ liệu này lên cho bạn xem");
							CommonFunctions.OpenFile(sfdFile.FileName);
						}
				}
			}
			catch (Exception ex)
			{
				ValriviaMessage.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// Unbinds the grid and clears grouping and columns of every view, so the next binding
		/// builds columns from the new source.
		/// </summary>
		public static void Grid_SetNull(GridControl gctData)
		{
			try
			{
				gctData.DataSource = null;
				foreach (GridView grv in gctData.Views)
				{
					grv.ClearGrouping();
					grv.Columns.Clear();
				}
				gctData.RefreshDataSource();
			}
			catch { }
		}
		/// <summary>
		/// Sets the auto-filter row of every column in every view to match by "contains".
		/// </summary>
		public static void Grid_SetDefaultFilter(GridControl gctData)
		{
			try
			{
				foreach (GridView gridview in gctData.ViewCollection)
				{
					for (int i = 0; i < gridview.Columns.Count; i++)
						gridview.Columns[i].OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
				}
			}
			catch { }
		}

		/// <summary>
		/// Looks up the column by name for each setting; any exception, such as a name not in the
		/// view, is swallowed, leaving earlier settings applied.
		/// </summary>
		public static void Grid_ConfigDevGridColumn(GridView grv_Data, string columnname, string caption, int width, bool allowfocus, bool visible, DevAlign align, bool isReadOnly = true)
		{
			try
			{
				grv_Data.Columns[columnname].Visible = visible;
				// A hidden column keeps its old caption, width, focus and alignment settings.
				if (!visible) return;
				grv_Data.Columns[columnname].Caption = caption;
				// A width of zero or less keeps the current width.
				if (width > 0) grv_Data.Columns[columnname].Width = width;
				grv_Data.Columns[columnname].OptionsColumn.AllowFocus = allowfocus;
				grv_Data.Columns[columnname].OptionsColumn.ReadOnly = isReadOnly;
				switch (align)
				{
					case DevAlign.Left: grv_Data.Columns[columnname].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near; break;
					case DevAlign.Right: grv_Data.Columns[columnname].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far; break;
					case DevAlign.Center: grv_Data.Columns[columnname].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center; break;
				}
				grv_Data.Columns[columnname].OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
			}
			catch { }
		}
		/// <summary>
		/// Each column has its own try, so a bad name does not stop hiding the rest.
		/// </summary>
		public static void Grid_HideColumns(GridView grv_Data, string[] listColumns)
		{
			foreach (string column in listColumns)
				try { grv_Data.Columns[column].Visible = false; }
				catch { }
		}

		/// <summary>
		/// Changes only the first button; the disabled text editor makes the cell act as a button
		/// with no typing.
		/// </summary>
		public static void Grid_SetDevButton(RepositoryItemButtonEdit button, ButtonPredefines kind)
		{
			try
			{
				button.Buttons[0].Kind = kind;
				button.TextEditStyle = TextEditStyles.DisableTextEditor;
			}
			catch { }
		}

		public static void Grid_SetDevButtonWithText(RepositoryItemButtonEdit button, string buttonText)
		{
			try
			{
				// NullText makes the label show in cells whose value is empty, while the Glyph
				// kind lets the button caption appear.
				button.NullText = buttonText;
				button.Buttons[0].Kind = ButtonPredefines.Glyph;
				button.Buttons[0].Caption = buttonText;
				button.TextEditStyle = TextEditStyles.DisableTextEditor;
			}
			catch { }
		}

		/// <summary>
		/// Adds the given column only if the view lacks it, so repeated calls do not duplicate it;
		/// if it is already there its caption and width stay unchanged.
		/// </summary>
		public static void Grid_AddButton(GridView grv_Data, GridColumn colButton, RepositoryItemButtonEdit Button, string caption, int width, bool visible)
		{
			try
			{
				if (!visible) { colButton.Visible = false; return; }
				if (!grv_Data.Columns.Contains(colButton))
				{
					colButton.Width = width; colButton.MaxWidth = width; colButton.Caption = caption; colButton.ColumnEdit = Button;
					grv_Data.Columns.Add(colButton); colButton.OptionsColumn.AllowEdit = true;
					// MaxWidth equal to Width fixes the button width, and the new column is placed
					// last.
					colButton.VisibleIndex = grv_Data.Columns.Count - 1;
				}
			}
			catch { }
		}

		/// <summary>
		/// Creates a new column on each call, so calling it twice adds two button columns.
		/// </summary>
		public static void Grid_AddButton(GridView grv_Data, RepositoryItemButtonEdit Button, string caption, int width, bool visible)
		{
			try
			{
				if (!visible) { return; }
				GridColumn colButton = new GridColumn();
				colButton.Width = width; colButton.MaxWidth = width; colButton.Caption = caption; colButton.ColumnEdit = Button;
				grv_Data.Columns.Add(colButton); colButton.OptionsColumn.AllowEdit = true;
				colButton.VisibleIndex = grv_Data.Columns.Count - 1;
			}
			catch { }
		}

		/// <summary>
		/// Returns null for a null view, and the source as a DataView when no filter is active.
		/// </summary>
		public static DataView Grid_GetFilteredData(ColumnView view)
		{
			if (view == null) return null;
			if (view.ActiveFilter == null || !view.ActiveFilterEnabled || view.ActiveFilter.Expression == "")
				return view.DataSource as DataView;
			// Assumes the source is a DataView; the new view over its table applies only the
			// converted filter, without the original view's sort or row filter.
			DataTable source = ((DataView)view.DataSource).Table;
			DataView dv = new DataView(source);
			dv.RowFilter = DevExpress.Data.Filtering.CriteriaToWhereClauseHelper.GetDataSetWhere(view.ActiveFilterCriteria);
			return dv;
		}

		/// <summary>
		/// Sorting Title ascending then Date descending gives "[Title] ASC, [Date] DESC"; with no
		/// sorted columns it returns an empty string.
		/// </summary>
		public static string Grid_GetSortExpression(GridControl gct_Data)
		{
			ColumnView view = (ColumnView)gct_Data.FocusedView;
			string sortExpression = string.Empty;
			foreach (GridColumnSortInfo sortInfo in view.SortInfo)
			{
				sortExpression += string.Format("[{0}]", sortInfo.Column.FieldName);
				if (sortInfo.SortOrder == DevExpress.Data.ColumnSortOrder.Descending) sortExpression += " DESC";
				else sortExpression += " ASC";
				sortExpression += ", ";
			}
			// Drops the trailing ", " added after the last column.
			return sortExpression.TrimEnd(',', ' ');
		}

		#endregion

		#region 

		/// <summary>
		/// Fixed list of four group types with ids 1 to 4.
		/// </summary>
		public static List<LibRecordGroupType> DicOfLibRecordGroupTypes()
		{
			List<LibRecordGroupType> lstReturn = new List<LibRecordGroupType>();
			lstReturn.Add(new LibRecordGroupType() { ID = 1, Name = "LoaiHinh1" });
			lstReturn.Add(new LibRecordGroupType() { ID = 2, Name = "LoaiHinh2" });
			lstReturn.Add(new LibRecordGroupType() { ID = 3, Name = "LoaiHinh3" });
			lstReturn.Add(new LibRecordGroupType() { ID = 4, Name = "LoaiHinh4" });

			return lstReturn;
		}

		/// <summary>
		/// Fixed sort choices; each ID is the value callers receive, and the Name is the text
		/// shown.
		/// </summary>
		public static List<LibBookSort> DicOfBookSorts()
		{
			List<LibBookSort> lstReturn = new List<LibBookSort>();
			lstReturn.Add(new LibBookSort() { ID = "T_MA_SH", Name = "Theo SHDKCB" });
			lstReturn.Add(new LibBookSort() { ID = "T_MA_SH_BA", Name = "Theo SHDKCB Giảm dần" });
			lstReturn.Add(new LibBookSort() { ID = "t_title", Name = "Theo Tên TL A-Z" });
			lstReturn.Add(new LibBookSort() { ID = "t_title Desc", Name = "Theo Tên TL Z-A" });

			return lstReturn;
		}

		/// <summary>
		/// Reuses LibRecordGroupType to offer counts of 20, 50 and 100, with the ID holding the
		/// number.
		/// </summary>
		public static List<LibRecordGroupType> DicOfCounts()
		{
			List<LibRecordGroupType> lstReturn = new List<LibRecordGroupType>();
			lstReturn.Add(new LibRecordGroupType() { ID = 20, Name = "20 lần" });
			lstReturn.Add(new LibRecordGroupType() { ID = 50, Name = "50 lần" });
			lstReturn.Add(new LibRecordGroupType() { ID = 100, Name = "100 lần" });

			return lstReturn;
		}

		/// <summary>
		/// Reads table fd_loai sorted by G_TEN; GroupType 0 keeps all rows, and any value other
		/// than 0 or 5 filters G_CAP to that value, for example 3 gives " G_CAP = 3 ". The optional
		/// "All" row with ID 0 comes first.
		/// </summary>
		public static List<LibRecordGroup> DicOfRecordGroups(bool ShowAllItem, int GroupType = 0)
		{
			List<LibRecordGroup> lstReturn = new List<LibRecordGroup>();
			if (ShowAllItem) lstReturn.Add(new LibRecordGroup() { ID = 0, Name = "All" });
			DataView dv = new DataView(_dsLibraryDics.Tables["fd_loai"]);
			dv.Sort = "G_TEN ASC"; // sắp xếp lại
			if (GroupType == 5) dv.RowFilter = " G_CAP <> 2 "; // là Khác, lấy tất cả trừ 2
			else if (GroupType != 0) dv.RowFilter = string.Format(" G_CAP = {0} ", GroupType);

			foreach (DataRowView drv in dv)
				lstReturn.Add(new LibRecordGroup(drv.Row));

			return lstReturn;
		}
		/// <summary>
		/// Reads table Khuoi sorted by GradeName, with an optional "All" row of GradeID 0 first.
		/// </summary>
		public static List<LibGrade> DicOfGrades(bool ShowAllItem)
		{
			List<LibGrade> lstReturn = new List<LibGrade>();
			if (ShowAllItem) lstReturn.Add(new LibGrade() { GradeID = 0, GradeName = "All" });

			DataView dv = new DataView(_dsLibraryDics.Tables["Khuoi"]);
			dv.Sort = "GradeName ASC"; // sắp xếp lại
			foreach (DataRowView drv in dv)
				lstReturn.Add(new LibGrade(drv.Row));

			return lstReturn;
		}
		/// <summary>
		/// Returns every row of AllOlogies sorted by name; its "All" row uses OlogyID "-1", the
		/// same value DicOfCurriculumBelongOlogy reads as all courses.
		/// </summary>
		public static List<LibRecordOlogy> DicOfOlogies(int GradeID, bool ShowAllItem)
		{
			List<LibRecordOlogy> lstReturn = new List<LibRecordOlogy>();
			if (ShowAllItem) lstReturn.Add(new LibRecordOlogy() { OlogyID = "-1", OlogyName = "All" });

			DataView dv = new DataView(_dsLibraryDics.Tables["AllOlogies"]);
			dv.Sort = "OlogyName ASC"; // sắp xếp lại
			foreach (DataRowView drv in dv) lstReturn.Add(new LibRecordOlogy(drv.Row));

			return lstReturn;
		}

		/// <summary>
		/// OlogyID "7", for example, gives the filter " OlogyID ='7'" on AllCurriculums; the
		/// optional "All" row with id "-1" is placed first.
		/// </summary>
		public static List<LibRecordCurriculum> DicOfCurriculumBelongOlogy(string OlogyID, bool ShowAllItem)
		{
			List<LibRecordCurriculum> lstReturn = new List<LibRecordCurriculum>();
			if (ShowAllItem) lstReturn.Add(new LibRecordCurriculum() { CurriculumID = "-1", CurriculumName = "All" });

			// An OlogyID of "-1" means all courses: it reads the Curriculums table with no filter;
			// any other id reads AllCurriculums filtered to that id.
			DataView dv = new DataView(_dsLibraryDics.Tables[OlogyID == "-1" ? "Curriculums" : "AllCurriculums"]);
			dv.Sort = "CurriculumName ASC"; // sắp xếp lại
			dv.RowFilter = OlogyID == "-1" ? "" : " OlogyID ='" + OlogyID + "'"; // nếu là all lấy tất cả
			foreach (DataRowView drv in dv)
			{
				LibRecordCurriculum obj = new LibRecordCurriculum(drv.Row);
				// Rows with no curriculum name are skipped so blank entries never reach the list.
				if (string.IsNullOrEmpty(obj.CurriculumName)) continue;
				lstReturn.Add(obj);
			}

			return lstReturn;
		}

		#endregion
	}
}
