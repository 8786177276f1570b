// Stand-in for the DevExpress WinForms controls (not served by any registry here): forms, buttons,
// message box, look-up editor, editor buttons and repository items, built on Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => Font = Appearance.Font ?? Font;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// This stub shows the standard Windows Forms message box, while DevExpress draws its own
        /// skinned dialog.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
    }

    public static class WindowsFormsSettings
    {
        public static DefaultBoolean AllowAutoFilterConditionChange { get; set; }
    }

    /// <summary>
    /// A drop-down list of Properties.DataSource showing DisplayMember; EditValue is the chosen
    /// item's ValueMember, and EditValueChanged follows every change of it.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        readonly List<object> values = new List<object>();
        object editValue;
        bool filling;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties.Changed += (s, e) => Fill();
            Properties.Appearance.Changed += (s, e) => Font = Properties.Appearance.Font ?? Font;
        }

        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        void Fill()
        {
            filling = true;
            Items.Clear();
            values.Clear();
            if (ListBindingHelper.GetList(Properties.DataSource) is IList list)
                foreach (object item in list)
                {
                    Items.Add(Convert.ToString(Member(item, Properties.DisplayMember)));
                    values.Add(Member(item, Properties.ValueMember));
                }
            filling = false;
            ShowValue();
        }

        void ShowValue()
        {
            filling = true;
            SelectedIndex = values.FindIndex(v => Equals(v, editValue));
            filling = false;
        }

        static object Member(object item, string member) =>
            string.IsNullOrEmpty(member) ? item : TypeDescriptor.GetProperties(item)[member]?.GetValue(item);

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!filling && SelectedIndex >= 0) EditValue = values[SelectedIndex];
        }
    }

    public enum TileItemContentAlignment { Default, MiddleCenter }

    public enum TileItemImageScaleMode { Default, ZoomInside }

    public enum TileControlScrollMode { Default, ScrollBar }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, Glyph, Left }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum BorderStyles { Default, NoBorder }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }

        public string FieldName { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings shared by the cells of a grid column or owned by one editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>In a grid column, each cell shows the first button; a click raises ButtonClick.</summary>
    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public string NullText { get; set; }
        public TextEditStyles TextEditStyle { get; set; }

        public event EventHandler<ButtonPressedEventArgs> ButtonClick;

        internal string ButtonText
        {
            get
            {
                EditorButton button = Buttons.FirstOrDefault();
                if (!string.IsNullOrEmpty(button?.Caption)) return button.Caption;
                if (!string.IsNullOrEmpty(NullText)) return NullText;
                // With no caption or null text, this stub shows "<" or "..." as button text, where
                // DevExpress draws the glyph of the button's kind.
                return button?.Kind == ButtonPredefines.Left ? "<" : "...";
            }
        }

        /// <summary>
        /// This stub always passes the first button, while DevExpress passes the button that was
        /// actually clicked.
        /// </summary>
        internal void PerformClick() => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(Buttons.FirstOrDefault()));
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource;
        string displayMember, valueMember;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// This stub never reads Columns, so the list shows only the DisplayMember text; in
        /// DevExpress these columns make up the columns of the drop-down.
        /// </summary>
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; OnChanged(); } }

        internal event EventHandler Changed;

        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}

namespace DevExpress.XtraEditors.TableLayout
{
    public class TableDefinitionLength
    {
        public double Value { get; set; }
    }

    public class TableColumnDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableRowDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableSpan
    {
        public int ColumnIndex { get; set; }
        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }
    }
}
