// Stand-in for the DevExpress WinForms controls (not served by any registry here): appearance
// settings, the thumbnail event, sort/filter types and the skin switches the project calls.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>Font, back color and text alignment that a control applies when they are set.</summary>
    public class AppearanceObject
    {
        Font font;
        Color backColor;

        public Font Font { get => font; set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get => backColor; set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        internal event EventHandler Changed;
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Asks for the image of the item at DataSourceIndex in a tile view's data source.</summary>
    public class ThumbnailImageEventArgs : EventArgs
    {
        internal ThumbnailImageEventArgs(int dataSourceIndex) { DataSourceIndex = dataSourceIndex; }

        public int DataSourceIndex { get; }
        public Image ThumbnailImage { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>A filter condition; no view ever has one here.</summary>
    public abstract class CriteriaOperator { }

    public static class CriteriaToWhereClauseHelper
    {
        public static string GetDataSetWhere(CriteriaOperator criteria) => criteria?.ToString() ?? string.Empty;
    }
}

namespace DevExpress.Skins
{
    /// <summary>Skins are not drawn; the switch does nothing.</summary>
    public static class SkinManager
    {
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}
