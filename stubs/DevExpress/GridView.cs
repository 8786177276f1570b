// Stand-in for the DevExpress WinForms controls (not served by any registry here): the grid view,
// shown by a Windows Forms DataGridView.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Shows the rows in a table of its visible columns; a column whose ColumnEdit is a
    /// RepositoryItemButtonEdit shows a button in each row.
    /// </summary>
    public class GridView : ColumnView
    {
        /// <summary>
        /// This stub's table is always read-only and never adds or deletes rows, whatever
        /// OptionsBehavior says, while DevExpress follows Editable, AllowAddRows and
        /// AllowDeleteRows.
        /// </summary>
        readonly DataGridView grid = new DataGridView
        {
            AutoGenerateColumns = false,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false,
            MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = SystemColors.Window,
        };

        public GridView()
        {
            grid.CellClick += OnCellClick;
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OnDoubleClick(); };
            grid.KeyDown += (s, e) => OnKeyDown(e);
            grid.CellFormatting += OnCellFormatting;
            grid.RowPostPaint += OnRowPostPaint;
        }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        /// <summary>
        /// This stub draws no group panel, so ShowGroupPanel has no effect; DevExpress shows the
        /// panel above the column headers when it is true.
        /// </summary>
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int IndicatorWidth { get; set; } = -1;

        /// <summary>Asks for the text of each row's header (the indicator).</summary>
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

        /// <summary>Rows are never grouped here, so there is nothing to clear.</summary>
        public void ClearGrouping() { }

        public override object GetFocusedRow() => grid.CurrentRow?.DataBoundItem;

        /// <summary>
        /// DevExpress writes each of these methods in its own file format; in this stub every
        /// format gives the same text output.
        /// </summary>
        public void ExportToPdf(string filePath) => Export(filePath);
        public void ExportToXlsx(string filePath) => Export(filePath);
        public void ExportToXls(string filePath) => Export(filePath);
        public void ExportToHtml(string filePath) => Export(filePath);
        public void ExportToMht(string filePath) => Export(filePath);
        public void ExportToRtf(string filePath) => Export(filePath);
        public void ExportToText(string filePath) => Export(filePath);

        internal override Control Display => grid;

        internal override void RefreshView()
        {
            if (Columns.Count == 0 && DataSource != null) PopulateColumns();
            grid.DataSource = null;
            grid.Columns.Clear();
            foreach (GridColumn column in VisibleColumns)
            {
                DataGridViewColumn shown = column.ColumnEdit is RepositoryItemButtonEdit edit
                    ? new DataGridViewButtonColumn { Text = edit.ButtonText, UseColumnTextForButtonValue = true }
                    : (DataGridViewColumn)new DataGridViewTextBoxColumn { DataPropertyName = column.FieldName };
                shown.HeaderText = string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;
                shown.Width = column.Width;
                shown.Tag = column;
                grid.Columns.Add(shown);
            }
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            if (IndicatorWidth > 0) grid.RowHeadersWidth = IndicatorWidth;
            if (Appearance.Row.Font != null)
            {
                grid.DefaultCellStyle.Font = Appearance.Row.Font;
                grid.RowTemplate.Height = Appearance.Row.Font.Height + 8;
            }
            grid.DataSource = DataSource;
        }

        void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (!(((GridColumn)grid.Columns[e.ColumnIndex].Tag).ColumnEdit is RepositoryItemButtonEdit edit)) return;
            grid.CurrentCell = grid[e.ColumnIndex, e.RowIndex];
            edit.PerformClick();
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn) return;
            switch (((GridColumn)grid.Columns[e.ColumnIndex].Tag).AppearanceCell.TextOptions.HAlignment)
            {
                case HorzAlignment.Center: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
                case HorzAlignment.Far: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; break;
                default: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
            }
        }

        void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (CustomDrawRowIndicator == null || !grid.RowHeadersVisible) return;
            var args = new RowIndicatorCustomDrawEventArgs(e.RowIndex);
            CustomDrawRowIndicator(this, args);
            var header = new Rectangle(e.RowBounds.X, e.RowBounds.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, grid.Font, header, grid.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        /// <summary>Every export format writes the shown rows as tab-separated text.</summary>
        void Export(string filePath)
        {
            List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => !(c is DataGridViewButtonColumn)).OrderBy(c => c.DisplayIndex).ToList();
            var lines = new List<string> { string.Join("\t", columns.Select(c => c.HeaderText)) };
            foreach (DataGridViewRow row in grid.Rows)
                lines.Add(string.Join("\t", columns.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue))));
            File.WriteAllLines(filePath, lines);
        }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsHint
    {
        public bool ShowColumnHeaderHints { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        internal RowIndicatorCustomDrawEventArgs(int rowHandle) { RowHandle = rowHandle; }

        public int RowHandle { get; }
        public RowIndicatorInfo Info { get; } = new RowIndicatorInfo();
    }

    public class RowIndicatorInfo
    {
        public string DisplayText { get; set; }
    }
}
