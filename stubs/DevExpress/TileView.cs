// Stand-in for the DevExpress WinForms controls (not served by any registry here): the tile view,
// drawn on a scrolling Windows Forms panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>
    /// Shows each row as a tile: the image GetThumbnailImage gives for it when a background image
    /// column is set, beside the text of its columns (those of TileTemplate, else the visible ones).
    /// </summary>
    public class TileView : ColumnView
    {
        readonly TilePanel panel;
        readonly List<Image> thumbnails = new List<Image>();
        PropertyDescriptorCollection fields;
        int focusedIndex = -1;

        public TileView() { panel = new TilePanel(this); }

        public TileViewColumnSet ColumnSet { get; } = new TileViewColumnSet();
        public TileViewOptionsImageLoad OptionsImageLoad { get; } = new TileViewOptionsImageLoad();
        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public List<TableColumnDefinition> TileColumns { get; } = new List<TableColumnDefinition>();
        public List<TableRowDefinition> TileRows { get; } = new List<TableRowDefinition>();
        public List<TableSpan> TileSpans { get; } = new List<TableSpan>();
        public List<TileViewItemElement> TileTemplate { get; } = new List<TileViewItemElement>();

        public event EventHandler<ThumbnailImageEventArgs> GetThumbnailImage;

        public override object GetFocusedRow() => focusedIndex >= 0 ? Rows[focusedIndex] : null;

        internal override Control Display => panel;

        internal int Count => thumbnails.Count;

        internal override void RefreshView()
        {
            thumbnails.Clear();
            focusedIndex = -1;
            fields = ListBindingHelper.GetListItemProperties(DataSource);
            IList rows = Rows;
            for (int i = 0; rows != null && i < rows.Count; i++) thumbnails.Add(LoadThumbnail(i));
            panel.UpdateLayout();
        }

        Image LoadThumbnail(int index)
        {
            // OptionsImageLoad is ignored here: thumbnails come only from GetThumbnailImage,
            // raised synchronously for every row on each refresh, whereas the DevExpress view can
            // load them asynchronously (AsyncLoad) or straight from the data source.
            if (ColumnSet.BackgroundImageColumn == null || GetThumbnailImage == null) return null;
            var args = new ThumbnailImageEventArgs(index);
            try
            {
                GetThumbnailImage(this, args);
            }
            catch (Exception)
            {
                return null;
            }
            return args.ThumbnailImage;
        }

        internal void FocusTile(int index)
        {
            focusedIndex = index;
            panel.Invalidate();
        }

        internal void OpenTile(int index)
        {
            FocusTile(index);
            OnDoubleClick();
        }

        internal void DrawTile(Graphics g, Font font, int index, Rectangle bounds)
        {
            bool focused = index == focusedIndex;
            g.FillRectangle(focused ? SystemBrushes.Highlight : SystemBrushes.Control, bounds);
            g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            Rectangle content = Rectangle.Inflate(bounds, -6, -6);
            if (ColumnSet.BackgroundImageColumn != null)
            {
                var imageBox = new Rectangle(content.X, content.Y, content.Height * 2 / 3, content.Height);
                if (thumbnails[index] != null) g.DrawImage(thumbnails[index], ZoomInside(thumbnails[index].Size, imageBox));
                content = Rectangle.FromLTRB(imageBox.Right + 6, content.Top, content.Right, content.Bottom);
            }
            TextRenderer.DrawText(g, TileText(Rows[index]), font, content, focused ? SystemColors.HighlightText : SystemColors.ControlText,
                TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
        }

        string TileText(object row)
        {
            // Only each element's Column is used here; its Text, ColumnIndex, ImageOptions and
            // alignment, and TileColumns, TileRows and TileSpans, are ignored, so fields are
            // stacked one per line instead of being placed in the DevExpress table layout.
            IEnumerable<GridColumn> columns = TileTemplate.Count > 0 ? TileTemplate.Select(t => t.Column) : VisibleColumns;
            return string.Join(Environment.NewLine, columns
                .Where(c => c != null && c.Visible && c != ColumnSet.BackgroundImageColumn)
                .Select(c => Convert.ToString(fields.Find(c.FieldName, true)?.GetValue(row))));
        }

        static Rectangle ZoomInside(Size image, Rectangle box)
        {
            float scale = Math.Min((float)box.Width / image.Width, (float)box.Height / image.Height);
            var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
            return new Rectangle(box.X + (box.Width - size.Width) / 2, box.Y + (box.Height - size.Height) / 2, size.Width, size.Height);
        }

        /// <summary>Lays the tiles out in rows as wide as the panel and scrolls them vertically.</summary>
        sealed class TilePanel : Panel
        {
            const int Gap = 8;
            readonly TileView view;

            public TilePanel(TileView view)
            {
                this.view = view;
                AutoScroll = true;
                DoubleBuffered = true;
                BackColor = SystemColors.Window;
            }

            Size ItemSize => view.OptionsTiles.ItemSize;
            /// <summary>
            /// OptionsTiles.Orientation, RowCount and ScrollMode are ignored in this stub: tiles
            /// always fill rows as wide as the panel and scroll vertically, unlike DevExpress,
            /// where those options set the layout direction and scrolling.
            /// </summary>
            int PerRow => Math.Max(1, (ClientSize.Width - Gap) / (ItemSize.Width + Gap));

            Rectangle TileBounds(int index) => new Rectangle(
                Gap + index % PerRow * (ItemSize.Width + Gap) + AutoScrollPosition.X,
                Gap + index / PerRow * (ItemSize.Height + Gap) + AutoScrollPosition.Y,
                ItemSize.Width, ItemSize.Height);

            int HitTest(Point point) => Enumerable.Range(0, view.Count).Where(i => TileBounds(i).Contains(point)).DefaultIfEmpty(-1).First();

            public void UpdateLayout()
            {
                int rows = (view.Count + PerRow - 1) / PerRow;
                AutoScrollMinSize = new Size(0, Gap + rows * (ItemSize.Height + Gap));
                Invalidate();
            }

            protected override void OnResize(EventArgs e)
            {
                base.OnResize(e);
                UpdateLayout();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                for (int i = 0; i < view.Count; i++)
                    if (TileBounds(i).IntersectsWith(e.ClipRectangle)) view.DrawTile(e.Graphics, Font, i, TileBounds(i));
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                int index = HitTest(e.Location);
                if (index >= 0) view.FocusTile(index);
            }

            protected override void OnMouseDoubleClick(MouseEventArgs e)
            {
                base.OnMouseDoubleClick(e);
                int index = HitTest(e.Location);
                if (index >= 0) view.OpenTile(index);
            }
        }
    }

    public class TileViewColumnSet
    {
        public GridColumn BackgroundImageColumn { get; set; }
    }

    public class TileViewOptionsImageLoad
    {
        public bool RandomShow { get; set; }
        public bool LoadThumbnailImagesFromDataSource { get; set; } = true;
        public bool AsyncLoad { get; set; }
    }

    public class TileViewOptionsTiles
    {
        public Size ItemSize { get; set; } = new Size(248, 120);
        public Orientation Orientation { get; set; }
        public int RowCount { get; set; }
        public TileControlScrollMode ScrollMode { get; set; }
    }

    public class TileViewItemElement
    {
        public GridColumn Column { get; set; }
        public int ColumnIndex { get; set; }
        public TileItemElementImageOptions ImageOptions { get; } = new TileItemElementImageOptions();
        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
    }

    public class TileItemElementImageOptions
    {
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
    }
}
