// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), a commercial library not available here:
// only the members the zentatro pages use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public abstract class GridColumn
    {
        private readonly TableItemStyle headerStyle = new TableItemStyle();

        protected GridColumn() { Visible = true; }

        public string UniqueName { get; set; }
        public string HeaderText { get; set; }
        public virtual string SortExpression { get; set; }
        public bool Visible { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TableItemStyle HeaderStyle { get { return headerStyle; } }
        public string ColumnType { get { return GetType().Name; } }

        internal virtual GridColumnEditorBase CreateEditor() { return null; }
    }

    public class GridEditCommandColumn : GridColumn { }

    public class GridButtonColumn : GridColumn
    {
        public string CommandName { get; set; }
        public string Text { get; set; }
        public string ConfirmText { get; set; }
    }

    public class GridBoundColumn : GridColumn
    {
        private string sortExpression;

        public string DataField { get; set; }
        public override string SortExpression { get { return sortExpression ?? DataField; } set { sortExpression = value; } }

        internal override GridColumnEditorBase CreateEditor() { return new GridTextBoxColumnEditor(UniqueName); }
        internal string Format(object value) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
        internal virtual object Parse(string text) { return string.IsNullOrEmpty(text) ? null : text; }
    }

    public class GridDateTimeColumn : GridBoundColumn
    {
        internal override GridColumnEditorBase CreateEditor() { return new GridDateTimeColumnEditor(UniqueName); }

        internal override object Parse(string text)
        {
            DateTime d;
            if (string.IsNullOrEmpty(text)) return null;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? (object)d : text;
        }
    }

    public abstract class GridColumnEditorBase
    {
        internal Control Control;
        internal TextBox Input;
    }

    public class GridTextBoxColumnEditor : GridColumnEditorBase
    {
        internal GridTextBoxColumnEditor(string id) { Control = Input = TextBoxControl = new TextBox { ID = id }; }
        public TextBox TextBoxControl { get; private set; }
    }

    public class GridDateTimeColumnEditor : GridColumnEditorBase
    {
        internal GridDateTimeColumnEditor(string id) { Control = PickerControl = new RadDatePicker { ID = id }; Input = PickerControl.DateInput; }
        public RadDatePicker PickerControl { get; private set; }
    }

    public class GridEditManager
    {
        internal readonly Dictionary<string, GridColumnEditorBase> Editors = new Dictionary<string, GridColumnEditorBase>();

        public GridColumnEditorBase GetColumnEditor(string uniqueName)
        {
            GridColumnEditorBase editor;
            return Editors.TryGetValue(uniqueName, out editor) ? editor : null;
        }
    }

    // A row of the grid's table; a naming container, so its editors get ids like "Grid1$i3$GridColumn1".
    public class GridItem : TableRow, INamingContainer
    {
        internal readonly Dictionary<string, TableCell> CellOf = new Dictionary<string, TableCell>();
        internal TableCell Span;

        public GridItem() { ItemIndex = -1; }

        public GridTableView OwnerTableView { get; internal set; }
        public int ItemIndex { get; internal set; }
        public bool Expanded { get; set; }
        public virtual bool IsInEditMode { get { return false; } }

        internal virtual void Build(RadGrid grid) { }
        internal virtual void Fill(RadGrid grid, object data) { }

        internal TableCell AddCell(GridColumn column)
        {
            TableCell cell = this is GridHeaderItem ? new TableHeaderCell() : new TableCell();
            Cells.Add(cell);
            if (column == null) Span = cell; else CellOf[column.UniqueName] = cell;
            return cell;
        }

        internal void Link(TableCell cell, string text, string argument, bool enabled = true, string css = null, string confirm = null)
        {
            if (cell.Controls.Count > 0) cell.Controls.Add(new LiteralControl(" "));
            if (enabled) cell.Controls.Add(new GridLink { Grid = OwnerTableView.OwnerGrid, Text = text, Argument = argument, CssClass = css, Confirm = confirm });
            else cell.Controls.Add(new LiteralControl("<span>" + HttpUtility.HtmlEncode(text) + "</span>"));
        }
    }

    public class GridCommandItem : GridItem
    {
        internal override void Build(RadGrid grid)
        {
            CssClass = "rgCommandRow";
            TableCell cell = AddCell(null);
            // All five links are always added here. In Telerik, CommandItemSettings decides which
            // appear, and its export buttons are hidden unless turned on.
            Link(cell, "Add new record", RadGrid.InitInsertCommandName, css: "rgAdd");
            Link(cell, "Word", RadGrid.ExportToWordCommandName, css: "rgExpDOC");
            Link(cell, "PDF", RadGrid.ExportToPdfCommandName, css: "rgExpPDF");
            Link(cell, "Excel", RadGrid.ExportToExcelCommandName, css: "rgExpXLS");
            Link(cell, "CSV", RadGrid.ExportToCsvCommandName, css: "rgExpCSV");
        }
    }

    public class GridHeaderItem : GridItem
    {
        internal override void Build(RadGrid grid)
        {
            CssClass = "rgHeader";
            foreach (GridColumn c in grid.Columns)
            {
                TableCell cell = AddCell(c);
                if (!grid.AllowSorting || string.IsNullOrEmpty(c.SortExpression)) { cell.Text = string.IsNullOrEmpty(c.HeaderText) ? "&nbsp;" : HttpUtility.HtmlEncode(c.HeaderText); continue; }
                GridSortExpression s = OwnerTableView.SortExpressions.Find(x => x.FieldName == c.SortExpression);
                Link(cell, c.HeaderText + (s == null ? "" : s.SortOrder == GridSortOrder.Descending ? " \u25BC" : " \u25B2"), "Sort$" + c.SortExpression);
            }
        }
    }

    public class GridPagerItem : GridItem
    {
        internal override void Build(RadGrid grid)
        {
            CssClass = "rgPager";
            TableCell cell = AddCell(null);
            int current = grid.CurrentPageIndex, last = grid.PageCount - 1, first = current / 10 * 10;
            Link(cell, "\u00AB", "Page$First", current > 0);
            Link(cell, "\u2039", "Page$Prev", current > 0);
            for (int i = first; i <= last && i < first + 10; i++) Link(cell, (i + 1).ToString(), "Page$" + (i + 1), i != current);
            Link(cell, "\u203A", "Page$Next", current < last);
            Link(cell, "\u00BB", "Page$Last", current < last);
            cell.Controls.Add(new LiteralControl(" &nbsp; " + (current + 1) + " / " + (last + 1) + " &nbsp; "));
            cell.Controls.Add(new Label { ID = "ChangePageSizeLabel", Text = "Page size:" });
            // RadComboBox is an empty WebControl in this stub, so the page-size box renders no
            // choices. Telerik's lists page sizes and changes the grid's PageSize.
            cell.Controls.Add(new RadComboBox { ID = "PageSizeComboBox" });
        }
    }

    public class GridEditableItem : GridItem
    {
        internal readonly Hashtable Values = new Hashtable();
        internal bool Edit;
        private readonly GridEditManager editManager = new GridEditManager();

        public GridEditManager EditManager { get { return editManager; } }
        public override bool IsInEditMode { get { return Edit; } }
        public TableCell this[GridColumn column] { get { return CellOf[column.UniqueName]; } }

        public object GetDataKeyValue(string keyName) { return Values[keyName]; }

        internal override void Build(RadGrid grid)
        {
            string key = this is GridDataInsertItem ? "ins" : ItemIndex.ToString();
            CssClass = Edit ? "rgEditRow" : ItemIndex % 2 == 0 ? "rgRow" : "rgAltRow";
            foreach (GridColumn c in grid.Columns)
            {
                TableCell cell = AddCell(c);
                GridColumnEditorBase editor = Edit ? c.CreateEditor() : null;
                if (editor != null) { editManager.Editors[c.UniqueName] = editor; cell.Controls.Add(editor.Control); }
                if (c is GridEditCommandColumn)
                {
                    if (!Edit) Link(cell, "Edit", "Edit$" + key, css: "rgEdit");
                    else if (key == "ins") Link(cell, "Insert", "PerformInsert$" + key, css: "rgPerformInsert");
                    else Link(cell, "Update", "Update$" + key, css: "rgUpdate");
                    if (Edit) Link(cell, "Cancel", "Cancel$" + key, css: "rgCancel");
                }
                GridButtonColumn b = c as GridButtonColumn;
                if (b != null && !Edit) Link(cell, b.Text ?? b.CommandName, b.CommandName + "$" + key, confirm: b.ConfirmText);
            }
        }

        internal override void Fill(RadGrid grid, object data)
        {
            if (data != null)
            {
                foreach (GridColumn c in grid.Columns)
                    if (c is GridBoundColumn) Values[((GridBoundColumn)c).DataField] = Eval(data, ((GridBoundColumn)c).DataField);
                foreach (string k in OwnerTableView.DataKeyNames) Values[k] = Eval(data, k);
            }
            foreach (GridColumn c in grid.Columns)
            {
                GridBoundColumn b = c as GridBoundColumn;
                if (b == null) continue;
                string text = b.Format(Values[b.DataField]);
                GridColumnEditorBase editor = editManager.GetColumnEditor(c.UniqueName);
                if (editor == null) { CellOf[c.UniqueName].Text = text == "" ? "&nbsp;" : HttpUtility.HtmlEncode(text); continue; }
                string posted = Page.IsPostBack ? Page.Request.Form[editor.Input.UniqueID] : null;
                editor.Input.Text = posted ?? text;
            }
        }

        private static object Eval(object data, string field)
        {
            object v = DataBinder.GetPropertyValue(data, field);
            return v is DBNull ? null : v;
        }
    }

    public class GridDataItem : GridEditableItem { }

    public class GridDataInsertItem : GridEditableItem
    {
        public GridDataInsertItem() { Edit = true; }
    }

    // A postback link; its href is made while rendering, when the page allows registering it for event validation.
    internal class GridLink : Control
    {
        internal RadGrid Grid;
        internal string Text, Argument, CssClass, Confirm;

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(Grid, Argument, true));
            if (CssClass != null) writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
            if (Confirm != null) writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "return confirm(" + HttpUtility.JavaScriptStringEncode(Confirm, true) + ");");
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.WriteEncodedText(Text);
            writer.RenderEndTag();
        }
    }
}
