// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: one table of a grid (the master table or a detail table under a row).
//
// Binding creates the items (command row, header, group headers, data rows with their nested
// detail views, footers, pager) as child controls and records their kinds in view state, with
// the data keys. On a postback the same items are created again from that record while view state
// loads, so the controls in the rows get their state back and their events fire; the cells' texts
// come back from the cells' own view state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// Rows are sorted, grouped and paged in memory from the list DataSourceHelper makes of
    /// DataSource. The items are then written into a GridTable as child controls. Each detail view
    /// made for a row reads its Columns and DetailTables from the declared detail table it was
    /// copied from, so every row's view shares that table's column objects.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class GridTableView : Control, INamingContainer
    {
        private readonly GridColumnCollection columns = new GridColumnCollection();
        private readonly GridTableViewCollection detailTables;
        private readonly RadGrid ownerGrid;
        private GridTableView parentView;
        private GridTableView template;
        private GridExpandColumn expandColumn;
        private GridTable table;

        public GridTableView()
            : this(null)
        {
        }

        public GridTableView(RadGrid ownerGrid)
        {
            this.ownerGrid = ownerGrid;
            detailTables = new GridTableViewCollection(this);
            ShowHeader = true;
            EnableColumnsViewState = true;
            HierarchyLoadMode = GridChildLoadMode.ServerOnDemand;
        }

        internal void SetParentView(GridTableView parent)
        {
            parentView = parent;
        }

        public RadGrid OwnerGrid => ownerGrid ?? (parentView != null ? parentView.OwnerGrid : null);

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns => template != null ? template.Columns : columns;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableViewCollection DetailTables => template != null ? template.DetailTables : detailTables;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridRelationFieldsCollection ParentTableRelation { get; } = new GridRelationFieldsCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridCommandItemSettings CommandItemSettings { get; } = new GridCommandItemSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridGroupByExpressionCollection GroupByExpressions { get; } = new GridGroupByExpressionCollection();

        /// <summary>For a detail table: the data item it belongs to.</summary>
        public GridDataItem ParentItem { get; private set; }

        [Browsable(false)]
        public object DataSource { get; set; }

        public string DataMember { get; set; }

        public string Name { get; set; }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames
        {
            get { return ViewState.Get("DataKeyNames", new string[0]); }
            set { ViewState["DataKeyNames"] = value; }
        }

        /// <summary>The keys of the data items, by ItemIndex; each a Hashtable from key name to value.</summary>
        public GridDataKeyArray DataKeyValues
        {
            get
            {
                ArrayList keys = ViewState["_keys"] as ArrayList;
                return new GridDataKeyArray(keys == null ? new List<Hashtable>() : keys.Cast<Hashtable>().ToList());
            }
        }

        /// <summary>Shown above the table; may hold markup.</summary>
        public string Caption
        {
            get { return ViewState.Get("Caption", string.Empty); }
            set { ViewState["Caption"] = value; }
        }

        public string NoMasterRecordsText
        {
            get { return ViewState.Get("NoMasterRecordsText", "No records to display."); }
            set { ViewState["NoMasterRecordsText"] = value; }
        }

        public bool AllowPaging
        {
            get { return ViewState.Get("AllowPaging", false); }
            set { ViewState["AllowPaging"] = value; }
        }

        public int PageSize
        {
            get { return ViewState.Get("PageSize", 10); }
            set { ViewState["PageSize"] = Math.Max(1, value); }
        }

        public int CurrentPageIndex
        {
            get { return ViewState.Get("CurrentPageIndex", 0); }
            set { ViewState["CurrentPageIndex"] = Math.Max(0, value); }
        }

        /// <summary>Pages of the rows at the last binding, with the current PageSize.</summary>
        public int PageCount
        {
            get
            {
                int count = ViewState.Get("_count", 0);
                return AllowPaging ? Math.Max(1, (count + PageSize - 1) / PageSize) : 1;
            }
        }

        public bool HierarchyDefaultExpanded
        {
            get { return ViewState.Get("HierarchyDefaultExpanded", false); }
            set { ViewState["HierarchyDefaultExpanded"] = value; }
        }

        public GridChildLoadMode HierarchyLoadMode { get; set; }

        public bool ShowHeader { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowGroupFooter { get; set; }

        public GridCommandItemDisplay CommandItemDisplay { get; set; }

        public bool EnableColumnsViewState { get; set; }

        public GridDataItemCollection Items => new GridDataItemCollection(AllItems.OfType<GridDataItem>().ToList());

        internal bool HasItems => ViewState["_items"] != null;

        internal bool IsDetail => OwnerGrid != null && OwnerGrid.MasterTableView != this;

        internal string SortExpression
        {
            get { return ViewState.Get("_sort", string.Empty); }
            set { ViewState["_sort"] = value; }
        }

        internal bool SortDescending
        {
            get { return ViewState.Get("_desc", false); }
            set { ViewState["_desc"] = value; }
        }

        internal string GroupField
        {
            get
            {
                // Only the first group-by expression is used, so grouping has just one level here.
                // Telerik nests one group level for each expression in GroupByExpressions.
                string field = GroupByExpressions.Count > 0 ? GroupByExpressions[0].FieldName : null;
                return string.IsNullOrEmpty(field) ? null : field;
            }
        }

        /// <summary>The columns as rendered: the expand column first when there are detail tables.</summary>
        internal IList<GridColumn> RenderColumns
        {
            get
            {
                if (DetailTables.Count == 0)
                {
                    return Columns;
                }
                if (expandColumn == null)
                {
                    expandColumn = new GridExpandColumn();
                    if (OwnerGrid != null)
                    {
                        OwnerGrid.RaiseColumnCreated(expandColumn, this);
                    }
                }
                List<GridColumn> all = new List<GridColumn> { expandColumn };
                all.AddRange(Columns);
                return all;
            }
        }

        private IEnumerable<GridItem> AllItems => table == null ? Enumerable.Empty<GridItem>() : table.Controls.OfType<GridItem>();

        public GridItem[] GetItems(params GridItemType[] itemTypes)
        {
            return AllItems.Where(item => itemTypes.Contains(item.ItemType)).ToArray();
        }

        public GridColumn GetColumnSafe(string columnUniqueName)
        {
            int index = IndexOfColumn(columnUniqueName);
            return index < 0 ? null : RenderColumns[index];
        }

        public GridColumn GetColumn(string columnUniqueName)
        {
            GridColumn column = GetColumnSafe(columnUniqueName);
            if (column == null)
            {
                throw new InvalidOperationException("No column with UniqueName '" + columnUniqueName + "'.");
            }
            return column;
        }

        public void ExportToExcel()
        {
            OwnerGrid.StartExport(ExportType.Excel, null);
        }

        public void ExportToWord()
        {
            OwnerGrid.StartExport(ExportType.Word, null);
        }

        public void ExportToPdf()
        {
            OwnerGrid.StartExport(ExportType.Pdf, null);
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            BindData();
        }

        /// <summary>Exact match on UniqueName first, then ignoring case.</summary>
        internal int IndexOfColumn(string uniqueName)
        {
            IList<GridColumn> all = RenderColumns;
            for (int pass = 0; pass < 2; pass++)
            {
                StringComparison comparison = pass == 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
                for (int i = 0; i < all.Count; i++)
                {
                    if (string.Equals(all[i].UniqueName, uniqueName, comparison))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>Creates the items from DataSource: sorted, grouped and paged.</summary>
        internal void BindData()
        {
            RadGrid grid = OwnerGrid;
            List<object> rows = Order(DataSourceHelper.ToList(DataSource));
            bool paging = AllowPaging && !grid.ExportingAllPages;
            int pageCount = paging ? Math.Max(1, (rows.Count + PageSize - 1) / PageSize) : 1;
            int pageIndex = 0;
            List<object> page = rows;
            if (paging)
            {
                pageIndex = Math.Min(CurrentPageIndex, pageCount - 1);
                CurrentPageIndex = pageIndex;
                page = rows.Skip(pageIndex * PageSize).Take(PageSize).ToList();
            }
            ArrayList keys = new ArrayList();
            foreach (object row in page)
            {
                Hashtable key = new Hashtable();
                foreach (string name in DataKeyNames)
                {
                    key[name] = DataBinder.Eval(row, name);
                }
                keys.Add(key);
            }
            ViewState["_keys"] = keys;
            ViewState["_count"] = rows.Count;

            List<string> tokens = new List<string>();
            StartItems();
            string commands = CommandNames();
            if (commands != null && CommandItemDisplay != GridCommandItemDisplay.Bottom)
            {
                AddBoundItem(tokens, "C" + commands);
            }
            if (ShowHeader)
            {
                AddBoundItem(tokens, grid.AllowSorting ? "Hs" : "H");
            }
            if (page.Count == 0)
            {
                GridItem empty = AddItem(tokens, "E");
                empty.Cells[0].Text = NoMasterRecordsText;
                grid.RaiseItemDataBound(empty);
            }
            BindRows(tokens, page);
            if (ShowFooter)
            {
                AddFooter(tokens, "F", rows);
            }
            if (paging && (grid.PagerStyle.AlwaysVisible || pageCount > 1))
            {
                AddBoundItem(tokens, string.Format(CultureInfo.InvariantCulture, "P{0},{1},{2},{3}",
                    pageIndex, pageCount, rows.Count, PageSize));
            }
            if (commands != null && CommandItemDisplay != GridCommandItemDisplay.Top)
            {
                AddBoundItem(tokens, "C" + commands);
            }
            ViewState["_items"] = tokens.ToArray();
            ViewState["_cols"] = RenderColumns.Count;
        }

        private void BindRows(List<string> tokens, List<object> page)
        {
            string groupField = GroupField;
            object groupKey = null;
            List<object> groupRows = new List<object>();
            IList<GridColumn> all = RenderColumns;
            for (int i = 0; i < page.Count; i++)
            {
                object row = page[i];
                if (groupField != null)
                {
                    object key = DataBinder.Eval(row, groupField);
                    if (i == 0 || !Equals(key, groupKey))
                    {
                        if (i > 0 && ShowGroupFooter)
                        {
                            AddFooter(tokens, "g", groupRows);
                        }
                        GridGroupHeaderItem header = (GridGroupHeaderItem)AddItem(tokens, "G");
                        header.DataCell.Text = GroupHeaderText(groupField) + ": " + Convert.ToString(key, CultureInfo.CurrentCulture);
                        OwnerGrid.RaiseItemDataBound(header);
                        groupKey = key;
                        groupRows.Clear();
                    }
                    groupRows.Add(row);
                }
                GridDataItem item = (GridDataItem)AddItem(tokens, "D");
                item.DataItem = row;
                for (int c = 0; c < all.Count; c++)
                {
                    all[c].BindCell(item.Cells[c], row);
                }
                item.DataBind();
                if (DetailTables.Count > 0)
                {
                    item.Expanded = HierarchyDefaultExpanded;
                }
                OwnerGrid.RaiseItemDataBound(item);
                if (DetailTables.Count > 0)
                {
                    GridNestedViewItem nested = (GridNestedViewItem)AddItem(tokens, "N");
                    GridTableView detail = nested.NestedTableViews[0];
                    OwnerGrid.RaiseDetailTableDataBind(detail);
                    detail.BindData();
                    OwnerGrid.RaiseItemDataBound(nested);
                }
            }
            if (groupField != null && ShowGroupFooter && groupRows.Count > 0)
            {
                AddFooter(tokens, "g", groupRows);
            }
        }

        private GridItem AddItem(List<string> tokens, string token)
        {
            int dataIndex = tokens.Count(t => t[0] == 'D');
            tokens.Add(token);
            return CreateItem(token, dataIndex);
        }

        /// <summary>Adds an item that has no data to show and raises its ItemDataBound.</summary>
        private void AddBoundItem(List<string> tokens, string token)
        {
            OwnerGrid.RaiseItemDataBound(AddItem(tokens, token));
        }

        private void StartItems()
        {
            ClearChildViewState();
            Controls.Clear();
            table = new GridTable(this);
            Controls.Add(table);
        }

        private void RecreateItems(string[] tokens)
        {
            StartItems();
            int dataIndex = 0;
            foreach (string token in tokens)
            {
                CreateItem(token, token[0] == 'D' ? dataIndex++ : -1);
            }
        }

        /// <summary>Builds one item with its cells and controls, raises ItemCreated and adds it.</summary>
        private GridItem CreateItem(string token, int dataIndex)
        {
            IList<GridColumn> all = RenderColumns;
            string arg = token.Substring(1);
            GridItem item;
            switch (token[0])
            {
                case 'C':
                    item = new GridCommandItem(this);
                    AddCommandButtons(item.Cells[0], arg);
                    break;
                case 'H':
                    item = new GridHeaderItem(this);
                    AddHeaderCells(item, all, arg == "s");
                    break;
                case 'D':
                    item = new GridDataItem(this, dataIndex);
                    for (int i = 0; i < all.Count; i++)
                    {
                        TableCell cell = new TableCell();
                        item.Cells.Add(cell);
                        all[i].InitializeCell(cell, i);
                    }
                    break;
                case 'N':
                    GridDataItem parent = (GridDataItem)table.Controls[table.Controls.Count - 1];
                    item = new GridNestedViewItem(this, parent, CreateDetailView(parent));
                    parent.ChildItem = (GridNestedViewItem)item;
                    break;
                case 'G':
                    item = new GridGroupHeaderItem(this);
                    break;
                case 'g':
                case 'F':
                    item = token[0] == 'F' ? (GridItem)new GridFooterItem(this) : new GridGroupFooterItem(this);
                    for (int i = 0; i < all.Count; i++)
                    {
                        item.Cells.Add(new TableCell());
                    }
                    break;
                case 'P':
                    item = new GridPagerItem(this);
                    BuildPager(item.Cells[0], arg);
                    break;
                default:
                    item = new GridNoRecordsItem(this);
                    break;
            }
            item.ID = "i" + table.Controls.Count.ToString(CultureInfo.InvariantCulture);
            OwnerGrid.RaiseItemCreated(item);
            table.Controls.Add(item);
            return item;
        }

        private GridTableView CreateDetailView(GridDataItem parent)
        {
            // Only the first detail table gets a nested view under each data item here. Telerik
            // creates a nested view for every entry in DetailTables.
            GridTableView source = DetailTables[0];
            GridTableView view = new GridTableView(OwnerGrid);
            view.ID = "v";
            view.template = source;
            view.ParentItem = parent;
            view.Name = source.Name;
            view.DataMember = source.DataMember;
            view.DataKeyNames = source.DataKeyNames;
            view.AllowPaging = source.AllowPaging;
            view.PageSize = source.PageSize;
            view.Caption = source.Caption;
            view.NoMasterRecordsText = source.NoMasterRecordsText;
            view.HierarchyDefaultExpanded = source.HierarchyDefaultExpanded;
            view.ShowHeader = source.ShowHeader;
            view.ShowFooter = source.ShowFooter;
            return view;
        }

        private void AddHeaderCells(GridItem item, IList<GridColumn> all, bool sortable)
        {
            for (int i = 0; i < all.Count; i++)
            {
                GridColumn column = all[i];
                TableHeaderCell cell = new TableHeaderCell();
                item.Cells.Add(cell);
                string text = column.HeaderText.Length > 0 ? column.HeaderText : "&nbsp;";
                string field = column.SortField;
                if (sortable && field != null)
                {
                    cell.Controls.Add(new LinkButton
                    {
                        ID = "s" + i.ToString(CultureInfo.InvariantCulture),
                        Text = text,
                        CommandName = RadGrid.SortCommandName,
                        CommandArgument = field,
                        CausesValidation = false
                    });
                    if (field == SortExpression)
                    {
                        cell.Controls.Add(new LiteralControl(SortDescending ? " &#9660;" : " &#9650;"));
                    }
                }
                else
                {
                    cell.Controls.Add(new LiteralControl(text));
                }
            }
        }

        private string CommandNames()
        {
            // A detail table never gets a command item in this stub. In Telerik, a detail table
            // shows its own command item when its CommandItemDisplay is set.
            if (CommandItemDisplay == GridCommandItemDisplay.None || IsDetail)
            {
                return null;
            }
            GridCommandItemSettings s = CommandItemSettings;
            List<string> names = new List<string>();
            AddIf(names, s.ShowAddNewRecordButton, RadGrid.InitInsertCommandName);
            AddIf(names, s.ShowRefreshButton, RadGrid.RebindGridCommandName);
            AddIf(names, s.ShowExportToExcelButton, RadGrid.ExportToExcelCommandName);
            AddIf(names, s.ShowExportToWordButton, RadGrid.ExportToWordCommandName);
            AddIf(names, s.ShowExportToPdfButton, RadGrid.ExportToPdfCommandName);
            return string.Join(",", names);
        }

        private static void AddIf(List<string> names, bool condition, string name)
        {
            if (condition)
            {
                names.Add(name);
            }
        }

        private void AddCommandButtons(TableCell cell, string names)
        {
            foreach (string name in names.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                cell.Controls.Add(new Button
                {
                    ID = name,
                    Text = CommandItemSettings.TextOf(name),
                    CommandName = name,
                    CausesValidation = false,
                    CssClass = "rgCommandButton"
                });
                cell.Controls.Add(new LiteralControl(" "));
            }
        }

        /// <summary>Pager from "pageIndex,pageCount,itemCount,pageSize" as they were at binding.</summary>
        private void BuildPager(TableCell cell, string arg)
        {
            int[] values = arg.Split(',').Select(v => int.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            int pageIndex = values[0];
            int pageCount = values[1];
            int pageSize = values[3];
            cell.Controls.Add(new GridPagerText(this, values, 0));
            AddPageLink(cell, "pf", "&laquo;", "First", pageIndex > 0);
            AddPageLink(cell, "pp", "&lsaquo;", "Prev", pageIndex > 0);
            int first = Math.Max(0, Math.Min(pageIndex - 4, pageCount - 10));
            for (int p = first; p < Math.Min(pageCount, first + 10); p++)
            {
                string number = (p + 1).ToString(CultureInfo.InvariantCulture);
                AddPageLink(cell, "p" + number, number, number, p != pageIndex);
            }
            AddPageLink(cell, "pn", "&rsaquo;", "Next", pageIndex < pageCount - 1);
            AddPageLink(cell, "pl", "&raquo;", "Last", pageIndex < pageCount - 1);
            cell.Controls.Add(new GridPagerText(this, values, 1));
            cell.Controls.Add(new LiteralControl(" &nbsp; Page size: "));
            RadComboBox combo = new RadComboBox { ID = "PageSizeComboBox", AutoPostBack = true, Width = Unit.Pixel(70) };
            foreach (int size in new[] { 10, 20, 50 }.Union(new[] { pageSize }).OrderBy(s => s))
            {
                combo.Items.Add(new RadComboBoxItem(size.ToString(CultureInfo.InvariantCulture)));
            }
            combo.FindItemByText(pageSize.ToString(CultureInfo.InvariantCulture)).Selected = true;
            combo.SelectedIndexChanged += PageSizeComboBox_SelectedIndexChanged;
            cell.Controls.Add(combo);
        }

        private static void AddPageLink(TableCell cell, string id, string text, string argument, bool enabled)
        {
            cell.Controls.Add(new LinkButton
            {
                ID = id,
                Text = text,
                CommandName = RadGrid.PageCommandName,
                CommandArgument = argument,
                Enabled = enabled,
                CausesValidation = false,
                CssClass = "rgPageLink"
            });
            cell.Controls.Add(new LiteralControl(" "));
        }

        private void PageSizeComboBox_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            int size;
            if (int.TryParse(e.Value.Length > 0 ? e.Value : e.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out size))
            {
                OwnerGrid.ChangePageSize(this, size);
            }
        }

        private string GroupHeaderText(string field)
        {
            GridGroupByField groupField = GroupByExpressions[0].GroupByFields[0];
            if (groupField.HeaderText.Length > 0)
            {
                return groupField.HeaderText;
            }
            GridColumn column = Columns.FirstOrDefault(c => c.SortField == field || c.UniqueName == field);
            return column != null && column.HeaderText.Length > 0 ? column.HeaderText : field;
        }

        /// <summary>Adds a footer or group footer with the column aggregates over the rows.</summary>
        private void AddFooter(List<string> tokens, string token, List<object> rows)
        {
            GridItem item = AddItem(tokens, token);
            IList<GridColumn> all = RenderColumns;
            for (int i = 0; i < all.Count; i++)
            {
                string text = all[i].FooterText;
                GridNumericColumn numeric = all[i] as GridNumericColumn;
                // Any aggregate other than None gives the sum of the column here, labelled "Sum: "
                // when FooterText is empty. Telerik computes the chosen function, such as Count,
                // Avg, Min or Max.
                if (numeric != null && numeric.Aggregate != GridAggregateFunction.None)
                {
                    decimal sum = rows.Select(numeric.GetValue).Where(v => v != null && !(v is DBNull))
                        .Sum(v => Convert.ToDecimal(v, CultureInfo.CurrentCulture));
                    text = (text.Length > 0 ? text : "Sum: ") + numeric.FormatValue(sum);
                }
                item.Cells[i].Text = text.Length > 0 ? text : "&nbsp;";
            }
            OwnerGrid.RaiseItemDataBound(item);
        }

        /// <summary>Rows ordered by the group field, then by the sort expression (stable).</summary>
        private List<object> Order(List<object> rows)
        {
            string groupField = GroupField;
            // Rows are sorted by one field only. Telerik can sort by several fields through its
            // SortExpressions collection when multi-column sorting is allowed.
            string sortField = SortExpression;
            IOrderedEnumerable<object> ordered = null;
            if (groupField != null)
            {
                ordered = rows.OrderBy(r => DataBinder.Eval(r, groupField), ValueComparer.Instance);
            }
            if (sortField.Length > 0)
            {
                Func<object, object> key = r => DataBinder.Eval(r, sortField);
                if (ordered == null)
                {
                    ordered = SortDescending ? rows.OrderByDescending(key, ValueComparer.Instance) : rows.OrderBy(key, ValueComparer.Instance);
                }
                else
                {
                    ordered = SortDescending ? ordered.ThenByDescending(key, ValueComparer.Instance) : ordered.ThenBy(key, ValueComparer.Instance);
                }
            }
            return ordered == null ? rows : ordered.ToList();
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            string[] groups = ViewState["_groups"] as string[];
            if (groups != null)
            {
                GroupByExpressions.Clear();
                foreach (string field in groups)
                {
                    GroupByExpressions.Add(field);
                }
            }
            string[] tokens = ViewState["_items"] as string[];
            if (tokens != null && ViewState.Get("_cols", -1) == RenderColumns.Count)
            {
                RecreateItems(tokens);
            }
            else
            {
                ViewState.Remove("_items");
            }
        }

        protected override object SaveViewState()
        {
            string[] groups = GroupByExpressions.Select(g => g.FieldName).ToArray();
            if (groups.Length > 0 || ViewState["_groups"] != null)
            {
                ViewState["_groups"] = groups;
            }
            return base.SaveViewState();
        }

        /// <summary>Orders nulls first, then values of one type by their own order, else by text.</summary>
        private sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                bool xEmpty = x == null || x is DBNull;
                bool yEmpty = y == null || y is DBNull;
                if (xEmpty || yEmpty)
                {
                    return xEmpty == yEmpty ? 0 : xEmpty ? -1 : 1;
                }
                if (x is string || y is string || x.GetType() != y.GetType() || !(x is IComparable))
                {
                    return StringComparer.CurrentCultureIgnoreCase.Compare(
                        Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture));
                }
                return ((IComparable)x).CompareTo(y);
            }
        }
    }

    public class GridTableViewCollection : System.Collections.ObjectModel.Collection<GridTableView>
    {
        private readonly GridTableView owner;

        internal GridTableViewCollection(GridTableView owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, GridTableView item)
        {
            item.SetParentView(owner);
            base.InsertItem(index, item);
        }
    }

    /// <summary>The table element of a view; its child controls are the view's items, in order.</summary>
    internal sealed class GridTable : Control
    {
        private readonly GridTableView view;

        public GridTable(GridTableView view)
        {
            this.view = view;
            ID = "t";
        }

        protected override void Render(HtmlTextWriter writer)
        {
            IList<GridColumn> columns = view.RenderColumns;
            int span = Math.Max(1, columns.Count(c => c.Visible));
            writer.AddAttribute(HtmlTextWriterAttribute.Id, view.ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, view.IsDetail ? "rgDetailTable" : "rgMasterTable");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "4");
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            writer.AddStyleAttribute("border-collapse", "collapse");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            if (view.Caption.Length > 0)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Caption);
                writer.Write(view.Caption);
                writer.RenderEndTag();
            }
            foreach (GridItem item in Controls)
            {
                PrepareForRender(item, columns, span);
                item.RenderControl(writer);
            }
            writer.RenderEndTag();
        }

        private static void PrepareForRender(GridItem item, IList<GridColumn> columns, int span)
        {
            if (item.CssClass.Length == 0)
            {
                item.CssClass = "rg" + item.ItemType;
            }
            if (item.SpansAllColumns)
            {
                item.Cells[0].ColumnSpan = span;
                return;
            }
            for (int i = 0; i < item.Cells.Count && i < columns.Count; i++)
            {
                TableCell cell = item.Cells[i];
                cell.Visible = cell.Visible && columns[i].Visible;
                cell.MergeStyle(item is GridHeaderItem ? columns[i].HeaderStyle
                    : item is GridDataItem ? columns[i].ItemStyle : columns[i].FooterStyle);
            }
            GridDataItem dataItem = item as GridDataItem;
            LinkButton expand = dataItem != null && dataItem.ChildItem != null ? dataItem.FindControl("exp") as LinkButton : null;
            if (expand != null)
            {
                expand.Text = dataItem.Expanded ? "&minus;" : "+";
            }
        }
    }

    /// <summary>The text of the pager before or after the page links, from PagerTextFormat at render time.</summary>
    internal sealed class GridPagerText : Control
    {
        private readonly GridTableView view;
        private readonly int[] values;
        private readonly int part;

        public GridPagerText(GridTableView view, int[] values, int part)
        {
            this.view = view;
            this.values = values;
            this.part = part;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string format = view.OwnerGrid.PagerStyle.PagerTextFormat;
            int at = format.IndexOf("{4}", StringComparison.Ordinal);
            string text = at < 0 ? (part == 0 ? string.Empty : " " + format) : part == 0 ? format.Substring(0, at) : format.Substring(at + 3);
            int pageIndex = values[0];
            int itemCount = values[2];
            int pageSize = values[3];
            int firstItem = itemCount == 0 ? 0 : pageIndex * pageSize + 1;
            int lastItem = Math.Min(itemCount, (pageIndex + 1) * pageSize);
            writer.Write(string.Format(CultureInfo.CurrentCulture, text, pageIndex + 1, values[1], firstItem, lastItem, string.Empty, itemCount));
        }
    }
}
