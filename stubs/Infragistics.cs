// Stand-in for the Infragistics grid, explorer bar and tab control that no registry serves,
// built on plain Windows Forms controls. It holds only the types and members that FormViewTenant
// uses; appearance and style settings are kept as plain values and change nothing on screen.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { False, True }

    public enum GradientStyle { Vertical, Horizontal }

    public enum GradientAlignment { Element }

    public enum TextTrimming { EllipsisCharacter }

    public enum UIElementBorderStyle { Solid, Dotted }

    public enum HeaderStyle { WindowsXPCommand }

    /// <summary>
    /// Look of an element; kept, not applied.
    /// </summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderColor { get; set; }
        public FontData FontData { get; } = new FontData();
        public Color ForeColor { get; set; }
        public Image Image { get; set; }
        public string TextHAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }
    }

    public class FontData
    {
        public string BoldAsString { get; set; }
    }

    /// <summary>
    /// A list whose items can also be looked up by key. The key ignores case; an unknown key
    /// throws KeyNotFoundException.
    /// </summary>
    public class KeyedList<T> : Collection<T>
    {
        private readonly Func<T, string> _getKey;
        private readonly Action<T> _onAdd;

        internal KeyedList(Func<T, string> pGetKey, Action<T> pOnAdd = null)
        {
            _getKey = pGetKey;
            _onAdd = pOnAdd;
        }

        public T this[string pKey]
        {
            get
            {
                foreach (T item in this)
                {
                    if (string.Equals(_getKey(item), pKey, StringComparison.OrdinalIgnoreCase))
                        return item;
                }

                throw new KeyNotFoundException("No item has the key '" + pKey + "'.");
            }
        }

        public void AddRange(T[] pItems)
        {
            foreach (T item in pItems)
                Add(item);
        }

        protected override void InsertItem(int pIndex, T pItem)
        {
            base.InsertItem(pIndex, pItem);
            _onAdd?.Invoke(pItem);
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowAddNew { No }

    public enum AllowColMoving { NotAllowed }

    public enum AllowColSizing { Free }

    public enum AutoFitStyle { ResizeAllColumns }

    public enum CellClickAction { RowSelect }

    public enum ColumnSizingArea { EntireColumn }

    public enum FilterOperatorDefaultValue { Equals }

    public enum FilterUIType { FilterRow }

    public enum HeaderClickAction { SortMulti }

    public enum RowFilterAction { HideFilteredOutRows }

    public enum RowFilterMode { SiblingRowsOnly }

    public enum RowSizing { Fixed }

    public enum ScrollBounds { ScrollToFill }

    public enum ScrollStyle { Immediate }

    public enum SelectType { None, Single }

    public enum ViewStyle { SingleBand }

    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);

    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

    /// <summary>
    /// Raised when a cell becomes the current cell. The rows are read-only in any case, so
    /// Cancel changes nothing more.
    /// </summary>
    public class CancelableCellEventArgs : CancelEventArgs
    {
    }

    public class DoubleClickRowEventArgs : EventArgs
    {
        internal DoubleClickRowEventArgs(UltraGridRow pRow)
        {
            Row = pRow;
        }

        public UltraGridRow Row { get; }
    }

    /// <summary>
    /// The values of one shown row, one cell per column, keyed by column key.
    /// </summary>
    public class UltraGridRow
    {
        internal UltraGridRow()
        {
        }

        public KeyedList<UltraGridCell> Cells { get; } = new KeyedList<UltraGridCell>(c => c.ColumnKey);
    }

    public class UltraGridCell
    {
        internal UltraGridCell(string pColumnKey, object pValue)
        {
            ColumnKey = pColumnKey;
            Value = pValue;
        }

        internal string ColumnKey { get; }

        public object Value { get; }
    }

    public class UltraGridColumnHeader
    {
        private readonly DataGridViewColumn _column;

        internal UltraGridColumnHeader(DataGridViewColumn pColumn)
        {
            _column = pColumn;
        }

        public string Caption
        {
            get { return _column.HeaderText; }
            set { _column.HeaderText = value; }
        }
    }

    /// <summary>
    /// One column of the grid, made by DataBind for one public property; the key is the
    /// property name.
    /// </summary>
    public class UltraGridColumn
    {
        internal UltraGridColumn(DataGridViewColumn pColumn)
        {
            GridColumn = pColumn;
            Header = new UltraGridColumnHeader(pColumn);
        }

        internal DataGridViewColumn GridColumn { get; }

        public UltraGridColumnHeader Header { get; }

        public bool Hidden
        {
            get { return !GridColumn.Visible; }
            set { GridColumn.Visible = !value; }
        }

        /// <summary>
        /// Sizes the column to its header and cells.
        /// </summary>
        public void PerformAutoResize()
        {
            GridColumn.DataGridView?.AutoResizeColumn(GridColumn.Index, DataGridViewAutoSizeColumnMode.AllCells);
        }
    }

    public class UltraGridBand
    {
        public KeyedList<UltraGridColumn> Columns { get; } = new KeyedList<UltraGridColumn>(c => c.GridColumn.Name);
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance PromptAppearance { get; set; }
    }

    /// <summary>
    /// Behaviour and look settings; kept, not applied. The grid is always read-only with
    /// single-row selection.
    /// </summary>
    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public ColumnSizingArea ColumnSizingArea { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance RowAppearance { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSizing RowSizing { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
    }

    public class UltraGridLayout
    {
        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }

        /// <summary>
        /// Only one band: the bound list's items.
        /// </summary>
        public UltraGridBand[] Bands { get; } = new[] { new UltraGridBand() };

        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
    }

    /// <summary>
    /// A read-only grid with whole-row selection, on a DataGridView, that shows a List of T: one
    /// column per public property of T and one row per item.
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly DataGridView _view = new DataGridView();
        private object _dataSource;

        public UltraGrid()
        {
            _view.Dock = DockStyle.Fill;
            _view.ReadOnly = true;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.MultiSelect = false;
            _view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _view.CellEnter += View_CellEnter;
            _view.MouseDoubleClick += View_MouseDoubleClick;
            Controls.Add(_view);
        }

        public event CancelableCellEventHandler BeforeCellActivate;

        public event DoubleClickRowEventHandler DoubleClickRow;

        /// <summary>
        /// A List of T, or null. Setting it binds at once; null clears columns and rows.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                DataBind();
            }
        }

        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();

        /// <summary>
        /// Rebuilds the columns (key and caption = property name) and the rows from DataSource.
        /// </summary>
        public void DataBind()
        {
            KeyedList<UltraGridColumn> columns = DisplayLayout.Bands[0].Columns;
            _view.Rows.Clear();
            _view.Columns.Clear();
            columns.Clear();

            // Only a source that implements IEnumerable<T> gets columns here, built from the
            // public, readable, non-indexed properties of T. A DataTable, DataSet or other
            // non-generic source shows nothing, whereas the Infragistics grid binds those through
            // standard Windows Forms data binding.
            Type listType = _dataSource?.GetType().GetInterfaces()
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (listType == null)
                return;

            // A property that is itself a list becomes a plain text column here, since the layout
            // holds a single band; the Infragistics grid shows such a property as a child band.
            PropertyInfo[] properties = listType.GetGenericArguments()[0]
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .ToArray();
            if (properties.Length == 0)
                return;

            foreach (PropertyInfo property in properties)
            {
                DataGridViewColumn column = new DataGridViewTextBoxColumn
                {
                    Name = property.Name,
                    HeaderText = property.Name,
                    ValueType = property.PropertyType
                };
                _view.Columns.Add(column);
                columns.Add(new UltraGridColumn(column));
            }

            // Values are copied into the rows once. Later changes to the bound list, even through
            // a BindingList, appear only after DataSource is set again or DataBind is called,
            // whereas the Infragistics grid follows IBindingList change notices.
            foreach (object item in (System.Collections.IEnumerable)_dataSource)
                _view.Rows.Add(properties.Select(p => p.GetValue(item)).ToArray());
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void View_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // This runs on CellEnter, after the DataGridView has already moved the current cell,
            // and the args carry no cell. The Infragistics event comes before activation, and
            // setting Cancel there stops it.
            BeforeCellActivate?.Invoke(this, new CancelableCellEventArgs());
        }

        /// <summary>
        /// A double-click on a cell or on a row selector (Mono raises no cell event for the
        /// latter) is a double-click on that row.
        /// </summary>
        private void View_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int rowIndex = _view.HitTest(e.X, e.Y).RowIndex;
            if (rowIndex < 0)
                return;

            // Each double-click builds a new row object holding a copy of the values, so two
            // events for the same row give different objects; the Infragistics grid passes its own
            // row object.
            UltraGridRow row = new UltraGridRow();
            foreach (UltraGridColumn column in DisplayLayout.Bands[0].Columns)
                row.Cells.Add(new UltraGridCell(column.GridColumn.Name, _view.Rows[rowIndex].Cells[column.GridColumn.Index].Value));

            DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(row));
        }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum GroupStyle { ListWithSmallItems }

    public enum ItemStyle { TextOnlyOnRight }

    public enum UltraExplorerBarStyle { OutlookNavigationPane }

    public enum UltraExplorerBarViewStyle { Office2010 }

    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    public delegate void SelectedGroupChangingEventHandler(object sender, CancelableGroupEventArgs e);

    public class ItemEventArgs : EventArgs
    {
        internal ItemEventArgs(UltraExplorerBarItem pItem)
        {
            Item = pItem;
        }

        public UltraExplorerBarItem Item { get; }
    }

    public class CancelableGroupEventArgs : CancelEventArgs
    {
        public CancelableGroupEventArgs(UltraExplorerBarGroup pGroup)
        {
            Group = pGroup;
        }

        public UltraExplorerBarGroup Group { get; }
    }

    /// <summary>
    /// Looks for the states of a group or item; kept, not applied.
    /// </summary>
    public class AppearancesHolder
    {
        public Appearance ActiveAppearance { get; set; }
        public Appearance Appearance { get; set; }
        public Appearance NavigationOverflowButtonAppearance { get; set; }
    }

    public class UltraExplorerBarGroupSettings
    {
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
        public GroupStyle Style { get; set; }
    }

    public class UltraExplorerBarItemSettings
    {
        public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
        public ItemStyle Style { get; set; }
    }

    public class UltraExplorerBarItem
    {
        public string Key { get; set; }
        public UltraExplorerBarItemSettings Settings { get; } = new UltraExplorerBarItemSettings();
        public string Text { get; set; }
    }

    public class UltraExplorerBarGroup
    {
        public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();
        public KeyedList<UltraExplorerBarItem> Items { get; } = new KeyedList<UltraExplorerBarItem>(i => i.Key);
        public string Key { get; set; }

        /// <summary>
        /// Setting it only changes which group the bar shows selected; it raises no event.
        /// </summary>
        public bool Selected
        {
            get { return Owner != null && Owner.SelectedGroup == this; }
            set
            {
                if (Owner != null && value != Selected)
                    Owner.SelectedGroup = value ? this : null;
            }
        }

        public UltraExplorerBarGroupSettings Settings { get; } = new UltraExplorerBarGroupSettings();
        public string Text { get; set; }

        internal UltraExplorerBar Owner { get; set; }
    }

    /// <summary>
    /// A column of group headers; the selected group's items are listed under its header. A
    /// click on another group's header raises SelectedGroupChanging and then, unless cancelled,
    /// selects it; a click on an item raises ItemClick.
    /// </summary>
    public class UltraExplorerBar : Control, ISupportInitialize
    {
        private const int GroupHeight = 26;
        private const int ItemHeight = 22;
        private const int ItemIndent = 20;
        private UltraExplorerBarGroup _selectedGroup;

        public UltraExplorerBar()
        {
            Groups = new KeyedList<UltraExplorerBarGroup>(g => g.Key, g =>
            {
                g.Owner = this;
                Invalidate();
            });
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public event ItemClickEventHandler ItemClick;

        public event SelectedGroupChangingEventHandler SelectedGroupChanging;

        public DefaultableBoolean AcceptsFocus { get; set; }
        public KeyedList<UltraExplorerBarGroup> Groups { get; }
        public UltraExplorerBarGroupSettings GroupSettings { get; } = new UltraExplorerBarGroupSettings();
        public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();
        public UltraExplorerBarStyle Style { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        internal UltraExplorerBarGroup SelectedGroup
        {
            get { return _selectedGroup; }
            set
            {
                _selectedGroup = value;
                Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                foreach (KeyValuePair<Rectangle, object> part in GetParts())
                {
                    Rectangle r = part.Key;
                    UltraExplorerBarGroup group = part.Value as UltraExplorerBarGroup;
                    if (group == null)
                    {
                        Rectangle text = new Rectangle(r.X + ItemIndent, r.Y, r.Width - ItemIndent, r.Height);
                        TextRenderer.DrawText(e.Graphics, ((UltraExplorerBarItem)part.Value).Text, Font, text, SystemColors.HotTrack, TextFormatFlags.VerticalCenter);
                        continue;
                    }

                    bool selected = group == _selectedGroup;
                    e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.ControlLight, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    Rectangle caption = new Rectangle(r.X + 6, r.Y, r.Width - 6, r.Height);
                    TextRenderer.DrawText(e.Graphics, group.Text, bold, caption, selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            object hit = GetParts().FirstOrDefault(p => p.Key.Contains(e.Location)).Value;

            UltraExplorerBarItem item = hit as UltraExplorerBarItem;
            if (item != null)
            {
                ItemClick?.Invoke(this, new ItemEventArgs(item));
                return;
            }

            UltraExplorerBarGroup group = hit as UltraExplorerBarGroup;
            if (group == null || group == _selectedGroup)
                return;

            CancelableGroupEventArgs args = new CancelableGroupEventArgs(group);
            SelectedGroupChanging?.Invoke(this, args);
            if (!args.Cancel)
                SelectedGroup = group;
        }

        /// <summary>
        /// Each group header, and under the selected group's header its items, with their bounds.
        /// </summary>
        private IEnumerable<KeyValuePair<Rectangle, object>> GetParts()
        {
            int y = 0;
            foreach (UltraExplorerBarGroup group in Groups)
            {
                yield return new KeyValuePair<Rectangle, object>(new Rectangle(0, y, ClientSize.Width, GroupHeight), group);
                y += GroupHeight;
                if (group != _selectedGroup)
                    continue;

                foreach (UltraExplorerBarItem item in group.Items)
                {
                    yield return new KeyValuePair<Rectangle, object>(new Rectangle(0, y, ClientSize.Width, ItemHeight), item);
                    y += ItemHeight;
                }
            }
        }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Office2010 }

    public enum ViewStyle { Office2010 }

    public class UltraTabPageControl : Panel
    {
    }

    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        private bool _visible = true;

        public Appearance Appearance { get; set; }
        public string Key { get; set; }
        public UltraTabPageControl TabPage { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// Only visible tabs show a header.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                Owner?.PerformLayout();
                Owner?.Invalidate();
            }
        }

        internal UltraTabControl Owner { get; set; }
    }

    /// <summary>
    /// A row of headers for the visible tabs over a page area. The page area shows the selected
    /// tab's page (a click on a header selects it; else the first visible tab) with the shared
    /// controls page on top of it.
    /// </summary>
    public class UltraTabControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 22;
        private UltraTab _selectedTab;

        public UltraTabControl()
        {
            Tabs = new KeyedList<UltraTab>(t => t.Key, t => t.Owner = this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public List<Control> SharedControls { get; } = new List<Control>();
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public KeyedList<UltraTab> Tabs { get; }
        public ViewStyle ViewStyle { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Puts the shared controls on the shared controls page, which lies on top of the pages.
        /// </summary>
        public void EndInit()
        {
            if (SharedControlsPage == null)
                return;

            foreach (Control control in SharedControls)
            {
                if (control.Parent != SharedControlsPage)
                    SharedControlsPage.Controls.Add(control);
            }

            if (SharedControlsPage.Parent != this)
                Controls.Add(SharedControlsPage);

            SharedControlsPage.BringToFront();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            UltraTab shown = GetShownTab();
            Rectangle area = new Rectangle(0, HeaderHeight, ClientSize.Width, Math.Max(0, ClientSize.Height - HeaderHeight));
            foreach (UltraTab tab in Tabs)
            {
                if (tab.TabPage == null)
                    continue;

                tab.TabPage.Bounds = area;
                tab.TabPage.Visible = tab == shown;
            }

            if (SharedControlsPage != null)
            {
                SharedControlsPage.Bounds = area;
                SharedControlsPage.Visible = shown != null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            UltraTab shown = GetShownTab();
            foreach (KeyValuePair<Rectangle, UltraTab> header in GetHeaders())
            {
                Rectangle r = header.Key;
                e.Graphics.FillRectangle(header.Value == shown ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(e.Graphics, header.Value.Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            UltraTab hit = GetHeaders().FirstOrDefault(h => h.Key.Contains(e.Location)).Value;
            if (hit == null)
                return;

            _selectedTab = hit;
            PerformLayout();
            Invalidate();
        }

        private UltraTab GetShownTab()
        {
            if (_selectedTab != null && _selectedTab.Visible)
                return _selectedTab;

            return Tabs.FirstOrDefault(t => t.Visible);
        }

        /// <summary>
        /// The header bounds of each visible tab, left to right.
        /// </summary>
        private IEnumerable<KeyValuePair<Rectangle, UltraTab>> GetHeaders()
        {
            int x = 0;
            foreach (UltraTab tab in Tabs.Where(t => t.Visible))
            {
                int width = TextRenderer.MeasureText(tab.Text ?? "", Font).Width + 16;
                yield return new KeyValuePair<Rectangle, UltraTab>(new Rectangle(x, 0, width, HeaderHeight), tab);
                x += width;
            }
        }
    }
}
