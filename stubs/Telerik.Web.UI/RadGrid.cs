// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), a commercial library not available here:
// only the members the zentatro pages use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    // A grid of plain full-page postbacks. Its state between requests (page, sort, edited row, insert row) is
    // kept in ViewState. Each request that shows it raises NeedDataSource and builds the items of one page.
    [ParseChildren(true), PersistChildren(false)]
    public class RadGrid : WebControl, INamingContainer, IPostBackEventHandler
    {
        public const string InitInsertCommandName = "InitInsert";
        public const string PerformInsertCommandName = "PerformInsert";
        public const string EditCommandName = "Edit";
        public const string UpdateCommandName = "Update";
        public const string CancelCommandName = "Cancel";
        public const string DeleteCommandName = "Delete";
        public const string ExpandCollapseCommandName = "ExpandCollapse";
        public const string ExportToWordCommandName = "ExportToWord";
        public const string ExportToPdfCommandName = "ExportToPdf";
        public const string ExportToExcelCommandName = "ExportToExcel";
        public const string ExportToCsvCommandName = "ExportToCsv";

        private readonly GridTableView master;
        private readonly GridExportSettings exportSettings = new GridExportSettings();
        private readonly GridFilterMenu filterMenu = new GridFilterMenu();
        private Table table;
        private bool bound, dirty;
        private int pageSize = 10, total;

        public RadGrid() : base(HtmlTextWriterTag.Div) { master = new GridTableView(this); }

        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridItemEventHandler ItemCreated;
        public event GridItemEventHandler ItemDataBound;
        public event GridCommandEventHandler ItemCommand;
        public event GridCommandEventHandler UpdateCommand;
        public event GridCommandEventHandler InsertCommand;
        public event GridCommandEventHandler DeleteCommand;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView { get { return master; } }
        public List<GridColumn> Columns { get { return master.Columns; } }
        public List<GridDataItem> Items { get { return master.Items; } }
        public GridExportSettings ExportSettings { get { return exportSettings; } }
        public GridFilterMenu FilterMenu { get { return filterMenu; } }
        public object DataSource { get; set; }
        public bool AllowPaging { get; set; }
        public bool AllowCustomPaging { get; set; }
        public bool AllowSorting { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public int VirtualItemCount { get; set; }

        // With paging off (export) the grid asks for the first "page" of a size that covers every row.
        public int PageSize { get { return AllowPaging ? pageSize : int.MaxValue; } set { pageSize = value; } }
        public int CurrentPageIndex { get { return AllowPaging ? Get("Page", 0) : 0; } set { Set("Page", value, 0); } }

        internal int EditIndex { get { return Get("Edit", -1); } set { Set("Edit", value, -1); } }
        internal bool Inserted { get { return Get("Ins", false); } set { Set("Ins", value, false); } }
        internal int PageCount { get { return Math.Max(1, (int)((total + (long)pageSize - 1) / pageSize)); } }

        private T Get<T>(string key, T none) { object v = ViewState[key]; return v == null ? none : (T)v; }

        private void Set<T>(string key, T value, T none)
        {
            if (!Equals(Get(key, none), value)) dirty = true;
            ViewState[key] = value;
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            master.SortExpressions.Clear();
            foreach (string s in Get("Sort", "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int p = s.LastIndexOf(' ');
                master.SortExpressions.Add(new GridSortExpression { FieldName = s.Substring(0, p), SortOrder = s.Substring(p + 1) == "DESC" ? GridSortOrder.Descending : GridSortOrder.Ascending });
            }
        }

        protected override object SaveViewState()
        {
            if (master.SortExpressions.Count > 0 || ViewState["Sort"] != null) ViewState["Sort"] = string.Join("|", master.SortExpressions.Select(s => s.FieldName + " " + s.SortOrderAsString()));
            return base.SaveViewState();
        }

        // Raises NeedDataSource and recreates every item now.
        public void Rebind()
        {
            bound = true;
            dirty = false;
            if (NeedDataSource != null) NeedDataSource(this, new GridNeedDataSourceEventArgs());
            Controls.Clear();
            table = new Table { CssClass = "rgMasterTable", GridLines = GridLines.Both, CellPadding = 3, EnableViewState = false };
            table.Style["border-collapse"] = "collapse";
            Controls.Add(table);
            master.Items = new List<GridDataItem>();
            List<object> rows = new List<object>();
            object source = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource;
            if (source is IEnumerable) foreach (object row in (IEnumerable)source) rows.Add(row);
            total = AllowCustomPaging ? VirtualItemCount : rows.Count;
            // Unlike Telerik, which applies the grid's SortExpressions to the data from
            // NeedDataSource unless AllowCustomSorting is set, this stub never sorts rows. It only
            // takes the page slice here, so any sort order must already come from the
            // NeedDataSource handler.
            if (AllowPaging && !AllowCustomPaging) rows = rows.Skip(CurrentPageIndex * pageSize).Take(pageSize).ToList();
            if (master.CommandItemDisplay != GridCommandItemDisplay.None) AddItem(new GridCommandItem(), "cmd", null);
            AddItem(new GridHeaderItem(), "hdr", null);
            if (Inserted) AddItem(new GridDataInsertItem(), "ins", null);
            for (int i = 0; i < rows.Count; i++)
                master.Items.Add((GridDataItem)AddItem(new GridDataItem { ItemIndex = i, Edit = i == EditIndex }, "i" + i, rows[i]));
            if (AllowPaging) AddItem(new GridPagerItem(), "pgr", null);
        }

        private GridItem AddItem(GridItem item, string id, object data)
        {
            item.ID = id;
            item.OwnerTableView = master;
            table.Rows.Add(item);
            item.Build(this);
            if (ItemCreated != null) ItemCreated(this, new GridItemEventArgs(item));
            item.Fill(this, data);
            if (ItemDataBound != null) ItemDataBound(this, new GridItemEventArgs(item));
            return item;
        }

        // Arguments: "InitInsert", "ExportToCsv" (and the other exports), "Page$First|Prev|Next|Last|<n from 1>",
        // "Sort$<field>", "Edit$<row>", "Update$<row>", "Cancel$<row>", "Delete$<row>", "PerformInsert$ins", "Cancel$ins".
        public void RaisePostBackEvent(string eventArgument)
        {
            if (!bound) Rebind();
            int p = eventArgument.IndexOf('$'), n;
            string name = p < 0 ? eventArgument : eventArgument.Substring(0, p), arg = p < 0 ? "" : eventArgument.Substring(p + 1);
            string id = name == "Page" ? "pgr" : name == "Sort" ? "hdr" : arg == "ins" ? "ins" : int.TryParse(arg, out n) ? "i" + n : "cmd";
            GridItem item = table.Rows.Cast<GridItem>().FirstOrDefault(x => x.ID == id);
            if (item == null) { dirty = true; return; }
            GridCommandEventArgs e = new GridCommandEventArgs(item, name, arg);
            if (ItemCommand != null) ItemCommand(this, e);
            if (e.Canceled) return;
            switch (name)
            {
                case EditCommandName: EditIndex = item.ItemIndex; break;
                case CancelCommandName: if (item is GridDataInsertItem) Inserted = false; else EditIndex = -1; break;
                case InitInsertCommandName: Inserted = true; break;
                case UpdateCommandName:
                    if (UpdateCommand != null) UpdateCommand(this, e);
                    if (!e.Canceled) EditIndex = -1;
                    break;
                case PerformInsertCommandName:
                    if (InsertCommand != null) InsertCommand(this, e);
                    if (!e.Canceled) Inserted = false;
                    break;
                case DeleteCommandName:
                    if (DeleteCommand != null) DeleteCommand(this, e);
                    dirty |= !e.Canceled;
                    break;
                case "Page":
                    int cur = CurrentPageIndex, last = PageCount - 1;
                    int to = arg == "First" ? 0 : arg == "Prev" ? cur - 1 : arg == "Next" ? cur + 1 : arg == "Last" ? last : int.Parse(arg) - 1;
                    CurrentPageIndex = Math.Max(0, Math.Min(to, last));
                    EditIndex = -1;
                    break;
                case "Sort":
                    GridSortExpression s = master.SortExpressions.FirstOrDefault(x => x.FieldName == arg);
                    master.SortExpressions.Clear();
                    if (s == null) master.SortExpressions.Add(new GridSortExpression { FieldName = arg, SortOrder = GridSortOrder.Ascending });
                    else if (s.SortOrder == GridSortOrder.Ascending) { s.SortOrder = GridSortOrder.Descending; master.SortExpressions.Add(s); }
                    EditIndex = -1;
                    dirty = true;
                    break;
                default:
                    if (name.StartsWith("ExportTo")) GridExporter.Export(this, name.Substring(8));
                    break;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!bound || dirty) Rebind();
            base.OnPreRender(e);
        }

        // Column visibility, the command row and the spans are settled here, as the page may change them after binding.
        protected override void RenderContents(HtmlTextWriter writer)
        {
            int visible = Columns.Count(c => c.Visible);
            foreach (GridItem item in table.Rows)
            {
                if (item is GridCommandItem) item.Visible = master.CommandItemDisplay != GridCommandItemDisplay.None;
                if (item.Span != null) item.Span.ColumnSpan = visible;
                foreach (GridColumn c in Columns)
                {
                    TableCell cell;
                    if (!item.CellOf.TryGetValue(c.UniqueName, out cell)) continue;
                    cell.Visible = c.Visible;
                    if (item is GridHeaderItem) cell.Width = c.HeaderStyle.Width;
                }
            }
            base.RenderContents(writer);
        }
    }

    public class GridTableView
    {
        private readonly RadGrid grid;
        private readonly List<GridColumn> columns = new List<GridColumn>();
        private readonly List<GridSortExpression> sortExpressions = new List<GridSortExpression>();

        internal GridTableView(RadGrid grid) { this.grid = grid; Items = new List<GridDataItem>(); DataKeyNames = new string[0]; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<GridColumn> Columns { get { return columns; } }
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get; set; }
        public GridCommandItemDisplay CommandItemDisplay { get; set; }
        public List<GridDataItem> Items { get; internal set; }
        public List<GridSortExpression> SortExpressions { get { return sortExpressions; } }
        public bool IsItemInserted { get { return grid.Inserted; } set { grid.Inserted = value; } }
        internal RadGrid OwnerGrid { get { return grid; } }

        public void ClearEditItems() { grid.EditIndex = -1; }

        // Editor values for an item in edit or insert mode, the values as loaded otherwise; keyed by DataField.
        public void ExtractValuesFromItem(Hashtable values, GridEditableItem item)
        {
            foreach (GridBoundColumn c in columns.OfType<GridBoundColumn>())
            {
                GridColumnEditorBase editor = item.EditManager.GetColumnEditor(c.UniqueName);
                values[c.DataField] = item.IsInEditMode && editor != null ? c.Parse(editor.Input.Text) : item.Values[c.DataField];
            }
        }
    }

    public enum GridCommandItemDisplay { None, Top, Bottom, TopAndBottom }

    public enum GridSortOrder { None, Ascending, Descending }

    public class GridSortExpression
    {
        public string FieldName { get; set; }
        public GridSortOrder SortOrder { get; set; }
        public string SortOrderAsString() { return SortOrder == GridSortOrder.Descending ? "DESC" : "ASC"; }
    }

    public class GridExportSettings
    {
        public bool IgnorePaging { get; set; }
        public bool OpenInNewWindow { get; set; }
    }

    public class ControlItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }

    public class GridFilterMenu
    {
        private readonly List<ControlItem> items = new List<ControlItem>();

        public GridFilterMenu()
        {
            foreach (string f in new[] { "NoFilter", "Contains", "DoesNotContain", "StartsWith", "EndsWith", "EqualTo", "NotEqualTo", "GreaterThan",
                "LessThan", "GreaterThanOrEqualTo", "LessThanOrEqualTo", "Between", "NotBetween", "IsEmpty", "NotIsEmpty", "IsNull", "NotIsNull" })
                items.Add(new ControlItem { Text = f, Value = f });
        }

        public List<ControlItem> Items { get { return items; } }
    }

    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);
    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);
    public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);

    public class GridNeedDataSourceEventArgs : EventArgs { }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item) { Item = item; }
        public GridItem Item { get; private set; }
    }

    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(GridItem item, string commandName, object commandArgument) : base(commandName, commandArgument) { Item = item; }
        public GridItem Item { get; private set; }
        public bool Canceled { get; set; }
    }
}
