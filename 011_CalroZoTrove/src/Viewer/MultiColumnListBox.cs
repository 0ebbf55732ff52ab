/*
 * An owner-drawn, scrollable item list that places its entries in column-major order across as
 * many 400-pixel columns as fit, each row 40 pixels tall. IndexFromPoint, OnPaint and
 * UpdateScrollBar all recompute the same layout from Width, Height and the item count, and all
 * treat the scroll bar's Value as a pixel offset from the top. A mouse press selects the item
 * under the cursor and raises SelectedIndexChanged; moving the mouse or turning the wheel raises
 * ItemMouseMove. Entries of type Item get an icon, badges, a count overlay, a name line and a
 * location line, while other objects get only a background. Callers fill Items and then call
 * EndUpdate to resize the scroll bar and repaint.
 */
using System.Collections;
using System.ComponentModel;
using System;
using CalroZo.Trove.Common.Models;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using log4net;

namespace CalroZo.Trove.Viewer
{
    public class MultiColumnListBox : Control
    {
        private const int ItemHeight = 40;
        private const int MinColumnWidth = 400;
        /// <summary>
        /// The width is subtracted from the drawing area whether or not the bar is showing, so
        /// column widths stay the same when the bar appears or hides.
        /// </summary>
        private static readonly int ScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
        private static readonly TextFormatFlags _textFlags = TextFormatFlags.VerticalCenter;

        // Badge for items bound to a character that can't be reached, as a base64 PNG.
        private static readonly string _noAccessImage =
            "iVBORw0KGgoAAAANSUhEUgAAACQAAAAkCAYAAADhAJiYAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAAAQpSURBVFhHxZhbbBRVGMf3UuiFFij2tl3a0G7Z7rbbdW273XaZXoAKImkLggVN0PpmQnzSRAz1QR5MjMaoATFKlI0x0cQHfIGYaESyxBgTNcGoMcTAaLzw5Ivz5nz+/3W2OeyeLdOt3T78ks2eb77vN2fOzLl4jL5YMwiCtjWGDs0U4o8Q6FljukCQQrTjH0mQBsYawLox0KYKpT0ezx5wCMyWQrXfN1sFdG1FYK1p1J4E99BFFTKcgOPgGXDSJfMkUF05/1TvtvlHQ60nK/0+tU2NVGEN1noEtfeDQbrkC9H6BHgVvA0ybqjweTPHI+2Zd0djmXPpnkyorlobp/AOYA1KzaH2kkK0p8xFcAVcVcjqmGprzL4/Hs9+MBHPnt8Ry4bqarRxgDmYk7lZg7XuKMRu5l3wwh/ATfCLg5nPWHO9+d5Y3LywK2Fe2JkwT6ci5qb1FQVxDszFnMzNGssS4h0xwV/AyqfC67WMpnoLj8m6ONlvXZocAP3W8/3bLQzugngH5roBmHvZQuxe3hUT/QNsld2BLfaHE3fbH987YH+6d9C+DD4Dz8Y7bYyp22IdmONvwJwrFmJCyRGsqZITfR1yKtElH+1KyNV9Q/LF/SkwJE/2bluMy4M5mKtkIV5UIITvjOxs2SLdmzYIHo2cHY7K11PD8u10Wr6ZGpHHu7fmi+RYHSGf1yvrfN7FQqdTUfn+wA758eB/HAsFFtvy0Amx1h2FaF1USIVyb4xE5edDo3Lj8Khcf8CQmbbGgjiHkntoGUIeeR2P7NcHx+W32XEIjYrRtLkgzmH1hchrQxH5AzJ/HhmXn9BDsc212jhQHqEXB8OQmZBbRycWxlB4Y402DqhCfIOXLcSL+HVeUuhUIrTQO7cgdW16RDpqq7VxoDxCT+N7xPHzO/hyf0ow62vjgCpU0iMr+mFUeSLaLjcPj4kJrtyXlMaq9do4sGIhV2Pose1BuX7QWHjlL0OoZRV7yJXQw50B+W4mLddmRuSTPQPSWedqDK2e0FxXq3yFsUOewwDfUOHXxoGShZacOvLhZPo5HtV5IyYRzG+6GAed0P87dZAjHS3yUjIs8fo6bbtCyT2UE3L1lnGirV3nx5KkUhqKv2FkxUJqDxUs0HJwMfZQR8A+O9xjvzAYtrEs0cYB5lixUG4Jy5UekxWQbNhonUv3Wm+BN9M91r5ggzbOgbmYsyQhdZHPu9IytbXRPDMcNc+koubLyW4TA1sb55C/yHc9qNVtEO+mKHtb78q+MhQB3dkD7U1Zv9erjVNgTubm3syVEDdvrjeK+DJnsFvNYGGWwZJWG6OBuV1tFIttpXknKmqbm3Ydua30MdQuEIoCCk0zAMyVCdY6itpaIR6J8BSCjeXmttOPVsADK57P8E+alhvWDYOFA6smQCn21FoSNPpizf8CRudbWxmKK7UAAAAASUVORK5CYII=";

        // Colour and font of the quantity/charges overlay on the item icon.
        private static readonly Color _quantityColor = ColorTranslator.FromHtml("#FFF3EDCD");
        private readonly Font _quantityFont = new Font("Roboto", 8);
        private readonly Font _itemNameFont = new Font("Roboto", 10, FontStyle.Bold);
        private readonly Pen _shadowPen = new Pen(Brushes.Black, 3);

        /// <summary>
        /// Mutated directly by callers through Items; a change made there neither repaints nor
        /// resizes the scroll bar until EndUpdate runs.
        /// </summary>
        private readonly System.Collections.Generic.List<object> _items = new();
        private readonly VScrollBar _verticalScrollBar = new();
        private int _selectedIndex = -1;
        /// <summary>
        /// Index under the mouse, or -1 when it is over no item or outside the control; it only
        /// decides when ItemMouseMove fires and a repaint is queued.
        /// </summary>
        private int _hoveredIndex = -1;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler<MouseEventArgs> ItemMouseMove;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get => _selectedIndex;
            // No range check is made here; an out-of-range value is stored and raises the event,
            // and SelectedItem then returns null for it.
            set
            {
                if (_selectedIndex != value)
                {
                    _selectedIndex = value;
                    SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                    Invalidate();
                }
            }
        }

        public object SelectedItem =>
            _selectedIndex >= 0 && _selectedIndex < _items.Count ? _items[_selectedIndex] : null;

        public IList Items => _items;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int TopIndex
        {
            get => _verticalScrollBar.Value / ItemHeight;
            // Clamped to 0..MaximumScrollValue, so asking for a row past the end scrolls to the
            // bottom; the getter rounds down to the first row whose top is at or above the view.
            set => _verticalScrollBar.Value = Math.Max(0, Math.Min(value * ItemHeight, MaximumScrollValue()));
        }

        public MultiColumnListBox()
        {
            // Double-buffered: the whole item list repaints on every scroll,
            // hover and selection change.
            SetStyle(ControlStyles.DoubleBuffer
                     | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw
                     | ControlStyles.Selectable, true);

            BackColor = Color.FromArgb(64, 64, 64);
            ForeColor = Color.White;

            _verticalScrollBar.Dock = DockStyle.Right;
            _verticalScrollBar.Scroll += OnVerticalScroll;
            Controls.Add(_verticalScrollBar);

            MouseDown += OnMouseDown;
            MouseMove += OnMouseMove;
            MouseLeave += OnMouseLeave;
        }

        public void BeginUpdate()
        {
        }

        /// <summary>
        /// Recomputes the scroll range from the current item count; without this call, items added
        /// through Items leave the old range in place.
        /// </summary>
        public void EndUpdate()
        {
            UpdateScrollBar();
            Invalidate();
        }

        public int IndexFromPoint(Point pt)
        {
            int columnCount = CalculateColumnCount();
            int columnWidth = CalculateColumnWidth(columnCount);
            int rowsPerColumn = CalculateRowsPerColumn();

            // Points left of or above the control never map to an item.
            if (pt.X < 0 || pt.Y < 0) return -1;

            int column = pt.X / columnWidth;
            // The scroll offset is added so the row is counted in content coordinates: at Y = 50
            // with Value = 80, the row is (50 + 80) / 40 = 3.
            int row = (pt.Y + _verticalScrollBar.Value) / ItemHeight;

            // Catches the leftover pixels right of the last column and any row past the layout,
            // both of which would otherwise map to a wrong index.
            if (column >= columnCount || row >= rowsPerColumn) return -1;

            // Column-major: with 10 rows per column, column 2, row 3 is item 23.
            int index = column * rowsPerColumn + row;
            return index < _items.Count ? index : -1;
        }

        private int CalculateColumnCount()
        {
            int availableWidth = Width - ScrollBarWidth;
            // Whole 400-pixel columns only, at least one: an available width of 1200 gives 3
            // columns, and 1199 gives 2.
            return Math.Max(1, availableWidth / MinColumnWidth);
        }

        private int CalculateColumnWidth(int columnCount)
        {
            // Hands the remainder to the columns, so each column is at least 400 pixels wide
            // unless the control is narrower than a single column.
            return (Width - ScrollBarWidth) / columnCount;
        }

        private int CalculateFullyVisibleRows()
        {
            return Math.Max(1, Height / ItemHeight);
        }

        private int CalculateRowsPerColumn()
        {
            int columnCount = CalculateColumnCount();
            int rowsPerColumn = (_items.Count + columnCount - 1) / columnCount;
            // Never fewer rows than fill the view, so a short list stays in the first column
            // instead of being spread thinly: 10 items in 3 columns with 4 visible rows gives
            // max(4, ceil(10 / 3) = 4) = 4, which puts items 0–3 in column 0, 4–7 in column 1 and
            // 8–9 in column 2.
            return Math.Max(CalculateFullyVisibleRows(), rowsPerColumn);
        }

        private int MaximumScrollValue()
        {
            // The largest Value the user can reach on a WinForms scroll bar: with Maximum 399 and
            // LargeChange 160, that is 240, where the last 160 pixels fill the view.
            return Math.Max(0, _verticalScrollBar.Maximum - _verticalScrollBar.LargeChange + 1);
        }

        private void UpdateScrollBar()
        {
            int totalHeight = CalculateRowsPerColumn() * ItemHeight;
            // Hidden and reset to the top once everything fits, so a stale offset cannot shift the
            // drawing after the list shrinks.
            if (_items.Count == 0 || totalHeight <= Height)
            {
                _verticalScrollBar.Visible = false;
                _verticalScrollBar.Value = 0;
            }
            else
            {
                _verticalScrollBar.Visible = true;
                // Content height in pixels: 30 items in 3 columns gives 10 rows, or 400 pixels, so
                // Maximum is 399 and one page is the control height.
                _verticalScrollBar.Maximum = totalHeight - 1;
                _verticalScrollBar.LargeChange = Math.Max(1, Height);
                _verticalScrollBar.SmallChange = ItemHeight;
                // Pulls the offset back inside the new range after a resize or a shrinking list.
                _verticalScrollBar.Value = Math.Min(_verticalScrollBar.Value, MaximumScrollValue());
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
        }

        private void OnVerticalScroll(object sender, ScrollEventArgs e)
        {
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (!_verticalScrollBar.Visible)
                return;

            int systemLines = SystemInformation.MouseWheelScrollLines;
            // A negative system setting means page-at-a-time scrolling, so one notch then moves by
            // the number of fully visible rows.
            int linesPerNotch = systemLines < 0 ? CalculateFullyVisibleRows() : Math.Max(1, systemLines);
            // With the usual 120 per notch and 3 lines, a forward notch gives -120 × 3 × 40 / 120
            // = -120 pixels, so the view moves up three rows.
            int delta = -e.Delta * linesPerNotch * ItemHeight / SystemInformation.MouseWheelScrollDelta;
            int newValue = Math.Max(0, Math.Min(MaximumScrollValue(), _verticalScrollBar.Value + delta));

            if (newValue != _verticalScrollBar.Value)
            {
                _verticalScrollBar.Value = newValue;
                Invalidate();
            }

            // Let listeners know the mouse position after scrolling.
            ItemMouseMove?.Invoke(this, new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0));
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Focus is taken even when the click lands on empty space, and in that case the
            // selection stays as it was.
            Focus();
            int index = IndexFromPoint(e.Location);
            if (index >= 0)
                SelectedIndex = index;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            int index = IndexFromPoint(e.Location);
            // Fires only when the pointer crosses onto another item or off all items, not on every
            // pixel of movement.
            if (_hoveredIndex != index)
            {
                _hoveredIndex = index;
                ItemMouseMove?.Invoke(this, e);
                Invalidate();
            }
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            if (_hoveredIndex != -1)
            {
                _hoveredIndex = -1;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_items.Count == 0)
                return;

            int columnCount = CalculateColumnCount();
            int columnWidth = CalculateColumnWidth(columnCount);
            int scrollValue = _verticalScrollBar.Value;
            int rowsPerColumn = CalculateRowsPerColumn();

            int firstVisibleRow = scrollValue / ItemHeight;
            // Rows cut off at the top or bottom are included, and the last row is capped at the
            // layout's final row.
            int lastVisibleRow = Math.Min(
                rowsPerColumn - 1,
                (scrollValue + Height - 1) / ItemHeight);

            for (int col = 0; col < columnCount; col++)
            {
                for (int row = firstVisibleRow; row <= lastVisibleRow; row++)
                {
                    int index = col * rowsPerColumn + row;
                    // Later rows in this column have even higher indices, so the column is
                    // finished; the outer loop still tries the next column.
                    if (index >= _items.Count)
                        break;

                    // The top is shifted up by the scroll offset, so a partly scrolled row starts
                    // above the control and is clipped.
                    Rectangle itemBounds = new Rectangle(
                        col * columnWidth,
                        (row * ItemHeight) - scrollValue,
                        columnWidth,
                        ItemHeight);

                    DrawItemEventArgs drawArgs = new DrawItemEventArgs(
                        e.Graphics,
                        Font,
                        itemBounds,
                        index,
                        (index == _selectedIndex) ? DrawItemState.Selected : DrawItemState.None,
                        ForeColor,
                        BackColor);

                    DrawItemDefault(drawArgs);
                }
            }
        }

        private void DrawItemDefault(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= _items.Count)
                return;

            e.DrawBackground();

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                // Painted over the background, so a selected item shows gray behind its icon and
                // text.
                e.Graphics.FillRectangle(Brushes.Gray, e.Bounds);
            }

            // Any object that is not an Item is drawn as background only.
            if (_items[e.Index] is not Item item)
                return;

            // Added only for a positive minimum level, giving for example "[BtA] Name [A / B], ML
            // 5" once the prefix and set suffix are joined.
            string mlText = item.MinimumLevel > 0 ? $", ML {item.MinimumLevel}" : "";

            // Item icon on the left, and a badge on the right for items bound to a
            // character that can't be reached.
            Image icon = IconImageCache.Resolve(item);
            if (icon != null)
                e.Graphics.DrawImage(icon, new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 36, 36));
            if (item.Binding == BindingStatus.CharacterBoundNoAccess)
            {
                Image noAccess = IconImageCache.FromBase64(_noAccessImage);
                if (noAccess != null)
                    e.Graphics.DrawImage(noAccess, new Rectangle(e.Bounds.Right - ItemHeight + 2, e.Bounds.Y + 2, 36, 36));
            }

            // Binding prefix for the item name.
            string bindingPrefix = "";
            if (item.Binding == BindingStatus.BoundToAccount)
                bindingPrefix = "[BtA] ";
            else if (item.Binding == BindingStatus.CharacterBoundNoAccess)
                bindingPrefix = "[BtC] ";

            // A stack count is shown only above 1; otherwise charges are shown as "current/max",
            // and an item with neither gets no overlay.
            if (item.Quantity > 1)
                DrawQuantityText(e.Graphics, $"{item.Quantity}", e.Bounds.X, e.Bounds.Y);
            else if (item.Charges > 0)
                DrawQuantityText(e.Graphics, $"{item.Charges}/{item.MaxCharges}", e.Bounds.X, e.Bounds.Y);

            string setSuffix = "";
            // A second set name is shown only when a first exists.
            if (item.SetBonus1Name != null)
            {
                setSuffix = " [" + item.SetBonus1Name;
                if (item.SetBonus2Name != null)
                    setSuffix += " / " + item.SetBonus2Name;
                setSuffix += "]";
            }

            // Starts right of the icon and is 80 pixels narrower than the row, leaving 40 pixels
            // for the icon and 40 for the badge; it overlaps the second line by 4 pixels.
            Rectangle nameBounds = new Rectangle(e.Bounds.X + ItemHeight,
                                                 e.Bounds.Y + 2,
                                                 e.Bounds.Width - 80,
                                                 20);

            TextRenderer.DrawText(e.Graphics,
                bindingPrefix + item.Name + setSuffix + mlText,
                _itemNameFont,
                nameBounds,
                Color.White,
                _textFlags);

            Rectangle secondBounds = new Rectangle(e.Bounds.X + ItemHeight,
                                                   e.Bounds.Y + 18,
                                                   e.Bounds.Width - 80,
                                                   20);
            string tabName = string.IsNullOrWhiteSpace(item.TabName) ? "unknown" : item.TabName;
            string secondText;
            // The location line depends on the container: equipped items name only the character,
            // account-wide tabs name the account, vault and gem bag name the tab, and everything
            // else gives the inventory slot when there is a bag or a tab number above 0. The
            // container's enum name is printed as text.
            if (item.Container == CalroZo.Trove.Common.Models.Container.Equipped)
            {
                secondText = $"on {item.CharacterName}, currently Equipped";
            }
            else if (item.Container == CalroZo.Trove.Common.Models.Container.AccountVaultTab || item.Container == CalroZo.Trove.Common.Models.Container.DimTowerTab)
            {
                string accountName = string.IsNullOrWhiteSpace(item.AccountDisplayName) ? "an unknown account" : item.AccountDisplayName;
                secondText = $"on account {accountName}, {item.Container} tab {tabName}";
            }
            else if (item.Container == CalroZo.Trove.Common.Models.Container.Vault || item.Container == CalroZo.Trove.Common.Models.Container.GemBag)
            {
                if (!string.IsNullOrWhiteSpace(item.BagName))
                    secondText = $"in {item.BagName} on {item.CharacterName}, {item.Container} tab {tabName}";
                else
                    secondText = $"on {item.CharacterName}, {item.Container} tab {tabName}";
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(item.BagName))
                    secondText = $"in {item.BagName} on {item.CharacterName}, Inventory tab {item.Tab}, row {item.Row}, column {item.Column}";
                else if (item.Tab > 0)
                    secondText = $"on {item.CharacterName}, Inventory tab {item.Tab}, row {item.Row}, column {item.Column}";
                else
                    secondText = $"on {item.CharacterName}";
            }
            TextRenderer.DrawText(e.Graphics, secondText, Font, secondBounds, Color.White, _textFlags);


            e.DrawFocusRectangle();
        }

        private void DrawQuantityText(Graphics g, string text, int xOffset, int yOffset)
        {
            // Outlined text: a black stroke under the filled path.
            var textSize = TextRenderer.MeasureText(text, _quantityFont);
            using var gp = new GraphicsPath();
            var emSize = g.DpiY * 7f / 72f; // from AddString docs about using 1/72" to calc first, then change to pixels
            // Right-aligns the text to 38 pixels from the row's left edge, inside the icon, using
            // the width TextRenderer measures for _quantityFont.
            var location = new Point(xOffset + 38 - textSize.Width, yOffset + 24);
            // Given in pixels at 7 points: at 96 DPI that is 96 × 7 / 72 ≈ 9.3 pixels.
            gp.AddString(text, _quantityFont.FontFamily, (int)FontStyle.Bold, emSize, location, StringFormat.GenericDefault);
            // The smoothing mode is left set on the shared Graphics, so later items in the same
            // paint are also drawn antialiased.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The 3-pixel black stroke goes first so the fill covers its inner half, leaving an
            // outline about 1.5 pixels wide.
            g.DrawPath(_shadowPen, gp);
            using var quantityBrush = new SolidBrush(_quantityColor);
            g.FillPath(quantityBrush, gp);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _verticalScrollBar?.Dispose();
                _quantityFont?.Dispose();
                _itemNameFont?.Dispose();
                _shadowPen?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
