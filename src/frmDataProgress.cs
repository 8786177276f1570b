/*
 * Runs one library-service call on a background thread while a borderless progress panel is shown,
 * then closes the form when the call finishes. CallMethod picks a worker method from the
 * FormMethods value, starts the UI timer and launches the worker. The worker reads its inputs from
 * the public fields and writes its results back into public fields or into
 * SettingUtils._dsLibraryDics, setting _submit to the outcome. Each worker sets the private
 * _complete flag as its last step, and the timer, polling on the UI thread, closes the form once
 * it sees that flag. Cancel, Escape or any other close aborts the worker thread if it is still
 * running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using System.Data.OleDb;
using DevExpress.XtraEditors;
using LibraryReader.Entities;

namespace LibraryReader
{
    /// <summary>
    /// Data passes in and out only through the public fields below: callers fill the inputs before
    /// CallMethod and read _submit and the result fields once the form has closed.
    /// </summary>
    public class frmDataProgress : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Status text that the timer copies into the progress panel's description; an empty string
        /// leaves the current description in place.
        /// </summary>
        public string _displayText = string.Empty;
        public string _startDate = string.Empty;
        public string _endDate = string.Empty;
        /// <summary>
        /// Generic string inputs, read differently by each worker: login and both request calls
        /// pass _str1 and _str2, the OPAC search reads _str1 to _str5, and the local search reads
        /// _str1 to _str9. The demo-link worker also writes its result back into _str2.
        /// </summary>
        public string _str1 = string.Empty;
        public string _str2 = string.Empty;
        public string _str3 = string.Empty;
        public string _str4 = string.Empty;
        public string _str5 = string.Empty;
        public string _str6 = string.Empty;
        public string _str7 = string.Empty;
        public string _str8 = string.Empty;
        public string _str9 = string.Empty;
        public string _str10 = string.Empty;
        public string _str11 = string.Empty;
        public string _str12 = string.Empty;
        /// <summary>
        /// Generic numeric inputs, used only by the two book searches: the OPAC search passes _num1
        /// to _num4 and the local search _num1 to _num5, each together with _bool1.
        /// </summary>
        public int _num1 = 0;
        public int _num2 = 0;
        public int _num3 = 0;
        public int _num4 = 0;
        public int _num5 = 0;
        public int _num6 = 0;
        public decimal _dec1 = 0;
        public decimal _dec2 = 0;
        public decimal _dec3 = 0;
        public bool _bool1 = false;
        public bool _bool2 = false;
        public bool _bool3 = false;
        public bool _bool4 = false;
        public bool _bool5 = false;
        public bool _bool6 = false;
        public bool _bool7 = false;
        public bool _bool8 = false;
        public bool _bool9 = false;
        public byte[] _byte1 = null;
        public string _xmlData = string.Empty;
        public string _strError = string.Empty;
        public System.Data.DataTable _dtData1 = new System.Data.DataTable();
        public System.Data.DataTable _dtData2 = new System.Data.DataTable();
        public System.Data.DataTable _dtData3 = new System.Data.DataTable();
        public System.Data.DataTable _dtData4 = new System.Data.DataTable();
        public System.Data.DataTable _dtData5 = new System.Data.DataTable();
        public System.Data.DataTable _dtErrors = new System.Data.DataTable();
        public System.Data.DataSet _dsData1 = new System.Data.DataSet();
        public System.Data.DataSet _dsData2 = new System.Data.DataSet();
        /// <summary>
        /// Written by the worker as its last step and read by timer1_Tick on the UI thread; true
        /// means the form should close.
        /// </summary>
        private bool _complete = false;
        /// <summary>
        /// Outcome of the call, set by the worker; it keeps its default of false when the call
        /// throws or reports no success.
        /// </summary>
        public bool _submit = false;
        public ArrayList _arrData = new ArrayList();
        public ArrayList _arrDb = new ArrayList();
        public ArrayList _arrSyntax = new ArrayList();
        private string _methodName = string.Empty;
        public System.Data.DataRow[] _drSelect1 = null;
        public string[] _token1 = null;
        public DateTime _date1;
        /// <summary>
        /// The worker started by CallMethod; the cancel handler and FormClosing test IsAlive before
        /// aborting it.
        /// </summary>
        private Thread mainThread;
        /// <summary>
        /// Result holders that the matching workers replace; until a call returns, they keep their
        /// empty initial instances.
        /// </summary>
        public LibReaderInfo _LibReaderInfo = new LibReaderInfo();
        public LibBookInfo _LibBookInfo = new LibBookInfo();
        public List<LibBookTitle> _LibBookTitles = new List<LibBookTitle>();
        public List<LibRecordGroup> _LibRecordGroups = new List<LibRecordGroup>();
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private System.Windows.Forms.Button btn_Cancel;
        
        public frmDataProgress()
        {
            InitializeComponent();
        }
        
        #region Errors
        /// <summary>
        /// Replaces _dtErrors with a fresh table of two string columns, node and message, which
        /// discards any earlier rows.
        /// </summary>
        private void InitErrorTables()
        {
            _dtErrors = new DataTable();
            _dtErrors.Columns.Add("node", typeof(string));
            _dtErrors.Columns.Add("message", typeof(string));
        }
        #endregion

        #region Events
        /// <summary>
        /// Escape with no modifier key acts like clicking Cancel; passing a null sender and null
        /// args works because the click handler reads neither.
        /// </summary>
        private void btn_Cancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None
                && e.KeyCode == Keys.Escape)
                btn_Cancel_Click(null, null);
        }
        /// <summary>
        /// Aborting before Close stops the worker first; FormClosing then checks IsAlive again.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (mainThread.IsAlive)
                mainThread.Abort();
            Close();
        }
        /// <summary>
        /// Runs on the UI thread at the timer's interval, which InitializeComponent never sets, so
        /// the Windows Forms default of 100 ms applies. Status text and completion are therefore
        /// picked up within one interval, without the worker touching any control.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_displayText != string.Empty)
                progressPanel1.Description = _displayText;
            if (_complete) Close();
        }
        /// <summary>
        /// Same Escape handling as the button, so the key still works while focus is on the
        /// progress panel.
        /// </summary>
        private void progressPanel1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Modifiers == Keys.None
                && e.KeyCode == Keys.Escape)
                btn_Cancel_Click(null, null);
        }
        /// <summary>
        /// Covers every route to closing, including the timer's own Close after completion, when
        /// the worker has normally already ended.
        /// </summary>
        private void frmDataProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mainThread.IsAlive)
                mainThread.Abort();
        }
        #endregion

        #region Methods
        /// <summary>
        /// The timer starts before the thread, so even a very fast worker's _complete flag is still
        /// observed. A method value with no case leaves mainThread null on a new form; the failing
        /// Start then lands in the catch, which closes the form, just as a failed thread start
        /// does.
        /// </summary>
        public void CallMethod(FormMethods method)
        {
            try
            {
                _methodName = method.ToString();
                timer1.Start();
                switch (method)
                {
                    case FormMethods.frmMain_GetLibraryDics:
                        mainThread = new Thread(frmMain_GetLibraryDics);
                        break;
                    case FormMethods.frmLibraryReaderInfo_GetData:
                        mainThread = new Thread(frmLibraryReaderInfo_GetData);
                        break;
                    case FormMethods.frmLibraryReaderLogin_LoginReader:
                        mainThread = new Thread(frmLibraryReaderLogin_LoginReader);
                        break;
                    case FormMethods.frmLibraryReaderRequestResetPass_Send:
                        mainThread = new Thread(frmLibraryReaderRequestResetPass_Send);
                        break;
                    case FormMethods.frmLibraryReaderRequestResetPass_RequestExtendDate:
                        mainThread = new Thread(frmLibraryReaderRequestResetPass_RequestExtendDate);
                        break;
                    case FormMethods.frmLibraryRecordDetail_GetRecordInfo:
                        mainThread = new Thread(frmLibraryRecordDetail_GetRecordInfo);
                        break;
                    case FormMethods.frmLibraryRecordDetail_GetDemoLink:
                        mainThread = new Thread(frmLibraryRecordDetail_GetDemoLink);
                        break;
                    case FormMethods.frmLibrarySelectRecordGroup_GetData:
                        mainThread = new Thread(frmLibrarySelectRecordGroup_GetData);
                        break;
                    case FormMethods.LibraryBook_SearchOPAC:
                        mainThread = new Thread(LibraryBook_SearchOPAC);
                        break;
                    case FormMethods.LibraryBook_SearchLocal:
                        mainThread = new Thread(LibraryBook_SearchLocal);
                        break;
                }
                mainThread.Start();
            }
            catch
            {
                Close();
            }
        }
        #region MainData
        /// <summary>
        /// Rebuilds SettingUtils._dsLibraryDics from one dictionary call as six named tables. The
        /// set is replaced before the call, so after a failure consumers see it empty, and after an
        /// exception midway it holds only the tables added so far. Nested lists are flattened, with
        /// each child row repeating its parent key: a grade with three entries in ListOlogies gives
        /// one Grades row and three Ologies rows with that GradeId.
        /// </summary>
        private void frmMain_GetLibraryDics()
        {
            try
            {
                SettingUtils._dsLibraryDics = new DataSet();
                var info = LibraryReaderApi.MyOPAC_Dictionary_HaveDocument();
                // An unsuccessful response ends the worker here with no tables added and without
                // setting _submit.
                if (!info.Success)
                {
                    _complete = true;
                    return;
                }

                // Create Record Groups
                var dtRecordGroups = new DataTable();
                dtRecordGroups.Columns.Add("Id", typeof(int));
                dtRecordGroups.Columns.Add("Name", typeof(string));
                dtRecordGroups.Columns.Add("GroupType", typeof(int));
                dtRecordGroups.TableName = "RecordGroups";

                foreach (var item in info.ListRecordGroups)
                {
                    var dr = dtRecordGroups.NewRow();
                    dr["Id"] = item.ID;
                    dr["Name"] = item.Name;
                    dr["GroupType"] = item.GroupType;
                    dtRecordGroups.Rows.Add(dr);
                }
                SettingUtils._dsLibraryDics.Tables.Add(dtRecordGroups);

                // Create Grades
                var dtGrades = new DataTable();
                dtGrades.Columns.Add("GradeId", typeof(int));
                dtGrades.Columns.Add("GradeName", typeof(string));
                dtGrades.Columns.Add("NumberOfRecords", typeof(int));
                dtGrades.Columns.Add("NumberOfOlogies", typeof(int));
                dtGrades.TableName = "Grades";

                var dtOlogies = new DataTable();
                dtOlogies.Columns.Add("GradeId", typeof(int));
                // OlogyId is stored as a string, unlike the integer GradeId, so DataTable filter
                // expressions on it need quoted values.
                dtOlogies.Columns.Add("OlogyId", typeof(string));
                dtOlogies.Columns.Add("OlogyName", typeof(string));
                dtOlogies.Columns.Add("NumberOfRecords", typeof(int));
                dtOlogies.TableName = "Ologies";

                foreach (var grade in info.ListGrades)
                {
                    var drG = dtGrades.NewRow();
                    drG["GradeId"] = grade.GradeID;
                    drG["GradeName"] = grade.GradeName;
                    drG["NumberOfRecords"] = grade.NumberOfRecords;
                    drG["NumberOfOlogies"] = grade.NumberOfOlogies;
                    dtGrades.Rows.Add(drG);

                    foreach (var olo in grade.ListOlogies)
                    {
                        var drO = dtOlogies.NewRow();
                        drO["GradeId"] = grade.GradeID;
                        drO["OlogyId"] = olo.OlogyID;
                        drO["OlogyName"] = olo.OlogyName;
                        drO["NumberOfRecords"] = olo.NumberOfRecords;
                        dtOlogies.Rows.Add(drO);
                    }
                }
                SettingUtils._dsLibraryDics.Tables.Add(dtGrades);
                SettingUtils._dsLibraryDics.Tables.Add(dtOlogies);

                // Create Ologies & Curriculums
                var dtAllOlogies = new DataTable();
                dtAllOlogies.Columns.Add("OlogyId", typeof(string));
                dtAllOlogies.Columns.Add("OlogyName", typeof(string));
                dtAllOlogies.Columns.Add("NumberOfRecords", typeof(int));
                dtAllOlogies.Columns.Add("NumberOfCurriculums", typeof(int));
                dtAllOlogies.TableName = "AllOlogies";

                var dtAllCurriculums = new DataTable();
                dtAllCurriculums.Columns.Add("OlogyId", typeof(string));
                dtAllCurriculums.Columns.Add("CurriculumId", typeof(string));
                dtAllCurriculums.Columns.Add("CurriculumName", typeof(string));
                dtAllCurriculums.Columns.Add("NumberOfRecords", typeof(int));
                dtAllCurriculums.TableName = "AllCurriculums";

                // AllOlogies is filled from info.ListOlogies, a list separate from the per-grade
                // ologies, so the two tables are built independently.
                foreach (var olo in info.ListOlogies)
                {
                    var drO = dtAllOlogies.NewRow();
                    drO["OlogyId"] = olo.OlogyID;
                    drO["OlogyName"] = olo.OlogyName;
                    drO["NumberOfRecords"] = olo.NumberOfRecords;
                    drO["NumberOfCurriculums"] = olo.NumberOfCurriculums;
                    dtAllOlogies.Rows.Add(drO);

                    foreach (var cur in olo.ListCurriculums)
                    {
                        var drC = dtAllCurriculums.NewRow();
                        drC["OlogyId"] = olo.OlogyID;
                        drC["CurriculumId"] = cur.CurriculumID;
                        drC["CurriculumName"] = cur.CurriculumName;
                        drC["NumberOfRecords"] = cur.NumberOfRecords;
                        dtAllCurriculums.Rows.Add(drC);
                    }
                }
                SettingUtils._dsLibraryDics.Tables.Add(dtAllOlogies);
                SettingUtils._dsLibraryDics.Tables.Add(dtAllCurriculums);

                // Create Curriculums
                var dtCurriculums = new DataTable();
                dtCurriculums.Columns.Add("CurriculumId", typeof(string));
                dtCurriculums.Columns.Add("CurriculumName", typeof(string));
                dtCurriculums.Columns.Add("NumberOfRecords", typeof(int));
                dtCurriculums.TableName = "Curriculums";

                // Curriculums is filled from info.ListCurriculums, independently of the per-ology
                // rows in AllCurriculums.
                foreach (var cur in info.ListCurriculums)
                {
                    var dr = dtCurriculums.NewRow();
                    dr["CurriculumId"] = cur.CurriculumID;
                    dr["CurriculumName"] = cur.CurriculumName;
                    dr["NumberOfRecords"] = cur.NumberOfRecords;
                    dtCurriculums.Rows.Add(dr);
                }
                SettingUtils._dsLibraryDics.Tables.Add(dtCurriculums);

                // Set only after all six tables are in the set, so true means the whole dictionary
                // was built.
                _submit = info.Success;
            }
            catch (Exception ex)
            {
                // The error is shown from the worker thread, and execution then falls through to
                // set _complete, so the form still closes.
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        #endregion

        #region DataInfo
        /// <summary>
        /// Replaces _LibReaderInfo with the service result and copies its Success flag into
        /// _submit.
        /// </summary>
        private void frmLibraryReaderInfo_GetData()
        {
            try
            {
                _LibReaderInfo = LibraryReaderApi.MyOPAC_Reader_Info();
                _submit = _LibReaderInfo.Success;
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        #endregion
        #region DataLibraryReader
        /// <summary>
        /// As an async void thread start, this method may let the thread end at the first await
        /// that does not complete at once. The rest, including setting _complete, then runs as a
        /// continuation, so the form closes on that flag rather than on thread exit. _str1 and
        /// _str2 are the two arguments, and the returned bool becomes _submit.
        /// </summary>
        private async void frmLibraryReaderLogin_LoginReader()
        {
            try
            {
                _submit = await LibraryReaderApi.MyOPAC_LoginReader(_str1, _str2);
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        /// <summary>
        /// Same pattern as the login: _str1 and _str2 go in, the returned bool goes into _submit,
        /// and _complete is set once the await completes or throws.
        /// </summary>
        private async void frmLibraryReaderRequestResetPass_Send()
        {
            try
            {
                _submit = await LibraryReaderApi.MyOPAC_Reader_RequestResetPass(_str1, _str2);
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        /// <summary>
        /// Same pattern again, with _str1 and _str2 as the two arguments and the awaited bool as
        /// _submit.
        /// </summary>
        private async void frmLibraryReaderRequestResetPass_RequestExtendDate()
        {
            try
            {
                _submit = await LibraryReaderApi.MyOPAC_Reader_RequestExtendDate(_str1, _str2);
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        #endregion
        #region DataLibraryRecord
        /// <summary>
        /// _str1 is the only input; the returned detail object replaces _LibBookInfo, and its
        /// Success flag becomes _submit.
        /// </summary>
        private void frmLibraryRecordDetail_GetRecordInfo()
        {
            try
            {
                _LibBookInfo = LibraryReaderApi.MyOPAC_Book_Detail(_str1);
                _submit = _LibBookInfo.Success;
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        /// <summary>
        /// _str1 goes in and the link text comes out in _str2; null or empty counts as failure, so
        /// an empty string gives _submit false.
        /// </summary>
        private void frmLibraryRecordDetail_GetDemoLink()
        {
            try
            {
                _str2 = LibraryReaderApi.MyOPAC_Book_Demo(_str1);
                _submit = !string.IsNullOrEmpty(_str2);
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        /// <summary>
        /// The success flag travels on the first element of the result, so an empty list counts as
        /// failure even when no exception is raised.
        /// </summary>
        private async void LibraryBook_SearchOPAC()
        {
            try
            {
                _LibBookTitles = await LibraryReaderApi.MyOPAC_Book_SearchOpac(_num1, _num2, _bool1, _num3, _num4, _str1, _str2, _str3, _str4, _str5);
                _submit = _LibBookTitles.Count > 0 && _LibBookTitles[0].Success;
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        /// <summary>
        /// Same success rule as the OPAC search, called with five numbers, _bool1 in fourth
        /// position and nine strings.
        /// </summary>
        private async void LibraryBook_SearchLocal()
        {
            try
            {
                _LibBookTitles = await LibraryReaderApi.MyOPAC_Book_SearchLocal(_num1, _num2, _num3, _bool1, _num4, _num5, _str1, _str2, _str3, _str4, _str5, _str6, _str7, _str8, _str9);
                _submit = _LibBookTitles.Count > 0 && _LibBookTitles[0].Success;
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        /// <summary>
        /// Runs synchronously on the worker; the first group's Success flag decides _submit, and an
        /// empty list gives false.
        /// </summary>
        private void frmLibrarySelectRecordGroup_GetData()
        {
            try
            {
                _LibRecordGroups = LibraryReaderApi.MyOPAC_RecordGroup_GetHaveDoc();
                _submit = _LibRecordGroups.Count > 0 && _LibRecordGroups[0].Success;
                
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        #endregion
        #region DataSample
        /// <summary>
        /// Same shape as the workers: _submit is set inside the try and _complete after it, so the
        /// form closes even after an error.
        /// </summary>
        private void Sample()
        {
            try
            {
                _submit = true;
            }
            catch (Exception ex)
            {
                ValriviaMessage.ShowError(ex.Message);
            }
            _complete = true;
        }
        #endregion
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer container, which owns timer1, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed 490 by 124 borderless form, centred on its parent and kept out of the
        /// taskbar, holding the progress panel and a 10 by 10 Cancel button. The button's KeyDown
        /// and the panel's PreviewKeyDown go to the Escape handlers, and the timer's Tick goes to
        /// timer1_Tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.progressPanel1);
            this.panel1.Controls.Add(this.btn_Cancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "";
            this.panel1.Size = new System.Drawing.Size(490, 124);
            this.panel1.TabIndex = 27;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = new System.Drawing.Font("", 12F);
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = new System.Drawing.Font("", 8.25F);
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            this.progressPanel1.BarAnimationElementThickness = 2;
            this.progressPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.progressPanel1.Caption = "";
            this.progressPanel1.Description = "";
            this.progressPanel1.Location = new System.Drawing.Point(11, 11);
            this.progressPanel1.Name = "";
            this.progressPanel1.Size = new System.Drawing.Size(466, 100);
            this.progressPanel1.TabIndex = 24;
            this.progressPanel1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.progressPanel1_PreviewKeyDown);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(13, 13);
            this.btn_Cancel.Name = "";
            this.btn_Cancel.Size = new System.Drawing.Size(10, 10);
            this.btn_Cancel.TabIndex = 22;
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            this.btn_Cancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btn_Cancel_KeyDown);
            // 
            // frmDataProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 124);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(490, 124);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(490, 124);
            this.Name = "";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataProgress_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    
}
