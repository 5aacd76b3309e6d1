// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: the data grid control and its settings objects.
//
// The grid binds through NeedDataSource (first render without data, Rebind, paging, sorting,
// grouping, export) or through DataSource + DataBind. Commands from controls in the rows bubble
// up as ItemCommand; the built-in ones (page, sort, expand, refresh, export) are then carried out,
// and a grid bound through NeedDataSource binds again after a command that changes rows.
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// Stores the grid's settings, passes paging, header, footer and data source properties through
    /// to the master table view, and turns bubbled commands, export calls and group-list postbacks
    /// into the pendingExport and rebindPending flags. OnPreRender reads those flags once per
    /// request and binds again, so event handlers may change the page, the sort or the groups at
    /// any point before rendering. When an export is pending, Render hands the whole output to
    /// GridExporter and writes no grid markup. The settings classes below the grid mostly just hold
    /// values.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadGrid : WebControl, INamingContainer, IPostBackEventHandler
    {
        public const string DeleteCommandName = "Delete";
        public const string UpdateCommandName = "Update";
        public const string PerformInsertCommandName = "PerformInsert";
        public const string ExportToExcelCommandName = "ExportToExcel";
        public const string ExportToWordCommandName = "ExportToWord";
        public const string ExportToPdfCommandName = "ExportToPdf";
        public const string PageCommandName = "Page";
        public const string SortCommandName = "Sort";
        public const string RebindGridCommandName = "RebindGrid";
        public const string InitInsertCommandName = "InitInsert";
        public const string ExpandCollapseCommandName = "ExpandCollapse";

        private ExportType? pendingExport;
        private bool rebindPending;

        public RadGrid()
        {
            MasterTableView = new GridTableView(this) { ID = "ctl00" };
        }

        public event GridNeedDataSourceEventHandler NeedDataSource;

        public event GridItemEventHandler ItemCreated;

        public event GridItemEventHandler ItemDataBound;

        public event GridCommandEventHandler ItemCommand;

        public event GridPageChangedEventHandler PageIndexChanged;

        public event GridPageSizeChangedEventHandler PageSizeChanged;

        public event GridHTMLExportingEventHandler HTMLExporting;

        public event OnGridExportingEventHandler GridExporting;

        public event GridDetailTableDataBindEventHandler DetailTableDataBind;

        public event GridColumnCreatedEventHandler ColumnCreated;

        public event GridGroupsChangingEventHandler GroupsChanging;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView { get; }

        /// <summary>The master table's columns.</summary>
        public GridColumnCollection Columns => MasterTableView.Columns;

        public GridDataItemCollection Items => MasterTableView.Items;

        public object DataSource
        {
            get { return MasterTableView.DataSource; }
            set { MasterTableView.DataSource = value; }
        }

        public bool AllowPaging
        {
            get { return MasterTableView.AllowPaging; }
            set { MasterTableView.AllowPaging = value; }
        }

        public int PageSize
        {
            get { return MasterTableView.PageSize; }
            set { MasterTableView.PageSize = value; }
        }

        public int CurrentPageIndex
        {
            get { return MasterTableView.CurrentPageIndex; }
            set { MasterTableView.CurrentPageIndex = value; }
        }

        public int PageCount => MasterTableView.PageCount;

        public bool ShowFooter
        {
            get { return MasterTableView.ShowFooter; }
            set { MasterTableView.ShowFooter = value; }
        }

        public bool ShowHeader
        {
            get { return MasterTableView.ShowHeader; }
            set { MasterTableView.ShowHeader = value; }
        }

        public bool AllowSorting { get; set; }

        /// <summary>Accepted; columns are always the declared ones.</summary>
        public bool AutoGenerateColumns { get; set; }

        /// <summary>With ShowGroupPanel: offers a "Group by" list above the grid.</summary>
        public bool GroupingEnabled { get; set; }

        public bool ShowGroupPanel { get; set; }

        public bool ShowStatusBar { get; set; }

        /// <summary>
        /// AllowAutomaticDeletes, AllowAutomaticInserts, AllowAutomaticUpdates and
        /// AllowMultiRowEdit are only stored here; no row is written anywhere. The real grid
        /// carries out automatic operations through its data source control.
        /// </summary>
        public bool AllowAutomaticDeletes { get; set; }

        public bool AllowAutomaticInserts { get; set; }

        public bool AllowAutomaticUpdates { get; set; }

        public bool AllowMultiRowEdit { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridClientSettings ClientSettings { get; } = new GridClientSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridExportSettings ExportSettings { get; } = new GridExportSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridGroupingSettings GroupingSettings { get; } = new GridGroupingSettings();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridPagerStyle PagerStyle { get; } = new GridPagerStyle();

        /// <summary>True while an export binds every row instead of one page.</summary>
        internal bool ExportingAllPages { get; private set; }

        protected override HtmlTextWriterTag TagKey => HtmlTextWriterTag.Div;

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            MasterTableView.BindData();
            rebindPending = false;
        }

        /// <summary>Raises NeedDataSource and binds the master table again.</summary>
        public void Rebind()
        {
            MasterTableView.DataSource = null;
            if (NeedDataSource != null)
            {
                NeedDataSource(this, new GridNeedDataSourceEventArgs());
            }
            MasterTableView.BindData();
            rebindPending = false;
        }

        public void ExportToExcel()
        {
            StartExport(ExportType.Excel, null);
        }

        public void ExportToWord()
        {
            StartExport(ExportType.Word, null);
        }

        public void ExportToPdf()
        {
            StartExport(ExportType.Pdf, null);
        }

        /// <summary>Raises ItemCommand with the export command, then exports when rendering.</summary>
        internal void StartExport(ExportType type, GridItem item)
        {
            GridCommandEventArgs e = new GridCommandEventArgs(item, this, new CommandEventArgs("ExportTo" + type, string.Empty));
            if (ItemCommand != null)
            {
                ItemCommand(this, e);
            }
            if (!e.Canceled)
            {
                pendingExport = type;
            }
        }

        internal void RaiseItemCreated(GridItem item)
        {
            if (ItemCreated != null)
            {
                ItemCreated(this, new GridItemEventArgs(item));
            }
        }

        internal void RaiseItemDataBound(GridItem item)
        {
            if (ItemDataBound != null)
            {
                ItemDataBound(this, new GridItemEventArgs(item));
            }
        }

        internal void RaiseDetailTableDataBind(GridTableView detailTableView)
        {
            if (DetailTableDataBind != null)
            {
                DetailTableDataBind(this, new GridDetailTableDataBindEventArgs(detailTableView));
            }
        }

        internal void RaiseColumnCreated(GridColumn column, GridTableView view)
        {
            if (ColumnCreated != null)
            {
                ColumnCreated(this, new GridColumnCreatedEventArgs(column, view));
            }
        }

        internal void RaiseHTMLExporting(GridHTMLExportingEventArgs e)
        {
            if (HTMLExporting != null)
            {
                HTMLExporting(this, e);
            }
        }

        internal void RaiseGridExporting(GridExportingArgs e)
        {
            if (GridExporting != null)
            {
                GridExporting(this, e);
            }
        }

        internal void ChangePageSize(GridTableView view, int newPageSize)
        {
            if (PageSizeChanged != null)
            {
                PageSizeChanged(this, new GridPageSizeChangedEventArgs(newPageSize));
            }
            view.PageSize = newPageSize;
            rebindPending = true;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            Controls.Add(MasterTableView);
        }

        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            GridCommandEventArgs e = args as GridCommandEventArgs;
            if (e == null)
            {
                return false;
            }
            if (ItemCommand != null)
            {
                ItemCommand(this, e);
            }
            if (!e.Canceled)
            {
                CarryOutCommand(e);
            }
            return true;
        }

        private void CarryOutCommand(GridCommandEventArgs e)
        {
            GridTableView view = e.Item != null ? e.Item.OwnerTableView : MasterTableView;
            string argument = Convert.ToString(e.CommandArgument, CultureInfo.InvariantCulture);
            // Edit, Cancel and InitInsert have no case in this switch, so they change no item's
            // mode. The real grid puts an item into edit mode or opens an insert form for these
            // commands.
            switch (e.CommandName)
            {
                case PageCommandName:
                    int last = view.PageCount - 1;
                    int page;
                    if (!int.TryParse(argument, NumberStyles.Integer, CultureInfo.InvariantCulture, out page))
                    {
                        page = argument == "First" ? 1 : argument == "Last" ? last + 1
                            : view.CurrentPageIndex + (argument == "Prev" ? 0 : argument == "Next" ? 2 : 1);
                    }
                    page = Math.Max(0, Math.Min(page - 1, last));
                    if (PageIndexChanged != null)
                    {
                        PageIndexChanged(this, new GridPageChangedEventArgs(page));
                    }
                    view.CurrentPageIndex = page;
                    rebindPending = true;
                    break;
                case SortCommandName:
                    // A second sort on the same field flips to descending, and a third flips back
                    // to ascending. A new field always starts ascending. The real grid by default
                    // also passes through an unsorted state.
                    view.SortDescending = view.SortExpression == argument && !view.SortDescending;
                    view.SortExpression = argument;
                    rebindPending = true;
                    break;
                case ExpandCollapseCommandName:
                    GridDataItem item = e.Item as GridDataItem;
                    if (item != null)
                    {
                        item.Expanded = !item.Expanded;
                    }
                    break;
                case RebindGridCommandName:
                    rebindPending = true;
                    break;
                case DeleteCommandName:
                case UpdateCommandName:
                case PerformInsertCommandName:
                    rebindPending = NeedDataSource != null;
                    break;
                case ExportToExcelCommandName:
                case ExportToWordCommandName:
                case ExportToPdfCommandName:
                    pendingExport = (ExportType)Enum.Parse(typeof(ExportType), e.CommandName.Substring(8));
                    break;
            }
        }

        /// <summary>The "Group by" list posts "Group$field" (an empty field ungroups).</summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (eventArgument == null || !eventArgument.StartsWith("Group$", StringComparison.Ordinal))
            {
                return;
            }
            string field = eventArgument.Substring(6);
            GridGroupByExpressionCollection groups = MasterTableView.GroupByExpressions;
            bool ungroup = field.Length == 0;
            if (ungroup && groups.Count == 0)
            {
                return;
            }
            GridGroupsChangingEventArgs e = new GridGroupsChangingEventArgs(
                ungroup ? GridGroupsChangingAction.Ungroup : GridGroupsChangingAction.Group,
                ungroup ? groups[0] : new GridGroupByExpression(field));
            if (GroupsChanging != null)
            {
                GroupsChanging(this, e);
            }
            if (!e.Canceled)
            {
                // At most one group-by expression is kept, so choosing a field replaces any
                // existing grouping. The real grid can nest several group levels.
                groups.Clear();
                if (!ungroup)
                {
                    groups.Add(e.Expression);
                }
                MasterTableView.CurrentPageIndex = 0;
                rebindPending = true;
            }
        }

        /// <summary>Binds when nothing is bound yet, after paging, sorting, grouping or a command that changes rows, and for an export.</summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (pendingExport.HasValue)
            {
                ExportingAllPages = ExportSettings.IgnorePaging;
                Rebind();
            }
            else if (rebindPending || !MasterTableView.HasItems)
            {
                if (rebindPending || DataSource == null)
                {
                    Rebind();
                }
                else
                {
                    DataBind();
                }
            }
            base.OnPreRender(e);
            if (ShowGroupPanel && GroupingEnabled && Page != null)
            {
                Page.ClientScript.GetPostBackEventReference(this, string.Empty);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (pendingExport.HasValue)
            {
                GridExporter.Export(this, pendingExport.Value);
                return;
            }
            base.Render(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (ShowGroupPanel && GroupingEnabled)
            {
                RenderGroupPanel(writer);
            }
            base.RenderContents(writer);
        }

        private void RenderGroupPanel(HtmlTextWriter writer)
        {
            string current = MasterTableView.GroupField ?? string.Empty;
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "rgGroupPanel");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.Write("Group by: ");
            writer.AddAttribute(HtmlTextWriterAttribute.Onchange,
                "__doPostBack('" + HttpUtility.JavaScriptStringEncode(UniqueID) + "','Group$'+this.value)");
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            RenderOption(writer, string.Empty, "(not grouped)", current.Length == 0);
            foreach (GridColumn column in MasterTableView.Columns.Where(c => c.SortField != null && c.HeaderText.Length > 0))
            {
                RenderOption(writer, column.SortField, column.HeaderText, column.SortField == current);
            }
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        internal static void RenderOption(HtmlTextWriter writer, string value, string text, bool selected)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Value, value);
            if (selected)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Option);
            writer.WriteEncodedText(text);
            writer.RenderEndTag();
        }
    }

    /// <summary>
    /// These client settings produce no client-side behaviour here. The real grid renders scripts
    /// for column reordering, drag-to-group, row hover, resizing, scrolling and selection.
    /// </summary>
    public class GridClientSettings
    {
        public bool AllowColumnsReorder { get; set; }

        public bool AllowDragToGroup { get; set; }

        public bool EnableRowHoverStyle { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridResizing Resizing { get; } = new GridResizing();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridScrolling Scrolling { get; } = new GridScrolling();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridSelecting Selecting { get; } = new GridSelecting();
    }

    /// <summary>Client-side behaviour settings: accepted, nothing happens on the client.</summary>
    public class GridResizing
    {
        public bool AllowColumnResize { get; set; }

        public bool AllowRowResize { get; set; }

        public bool ClipCellContentOnResize { get; set; }

        public bool EnableRealTimeResize { get; set; }
    }

    public class GridScrolling
    {
        public bool AllowScroll { get; set; }

        public bool UseStaticHeaders { get; set; }
    }

    public class GridSelecting
    {
        public bool AllowRowSelect { get; set; }

        public GridCellSelectionMode CellSelectionMode { get; set; }

        public bool UseClientSelectColumnOnly { get; set; }
    }

    public class GridExportSettings
    {
        public GridExportSettings()
        {
            FileName = "RadGridExport";
        }

        /// <summary>File name of the download, without extension.</summary>
        public string FileName { get; set; }

        public bool ExportOnlyData { get; set; }

        /// <summary>Leaves button and expand columns out of the export.</summary>
        public bool HideStructureColumns { get; set; }

        /// <summary>Exports every row instead of the current page.</summary>
        public bool IgnorePaging { get; set; }

        public bool OpenInNewWindow { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridPdfSettings Pdf { get; } = new GridPdfSettings();
    }

    public class GridPdfSettings
    {
        public GridPdfSettings()
        {
            PageTitle = string.Empty;
            PageWidth = Unit.Parse("210mm", CultureInfo.InvariantCulture);
            PageHeight = Unit.Parse("297mm", CultureInfo.InvariantCulture);
        }

        public string PageTitle { get; set; }

        public Unit PageWidth { get; set; }

        public Unit PageHeight { get; set; }
    }

    public class GridGroupingSettings
    {
        public bool RetainGroupFootersVisibility { get; set; }

        public bool ShowUnGroupButton { get; set; }

        public string GroupContinuedFormatString { get; set; }

        public string GroupContinuesFormatString { get; set; }
    }

    public class GridPagerStyle
    {
        public GridPagerStyle()
        {
            PagerTextFormat = "{4} Page {0} of {1}, items {2} to {3} of {5}";
        }

        /// <summary>Shows the pager even when all rows fit on one page.</summary>
        public bool AlwaysVisible { get; set; }

        /// <summary>{0} page, {1} page count, {2} first item, {3} last item, {4} the page links, {5} item count.</summary>
        public string PagerTextFormat { get; set; }
    }

    public class GridCommandItemSettings
    {
        public GridCommandItemSettings()
        {
            ShowAddNewRecordButton = true;
            ShowRefreshButton = true;
        }

        public bool ShowAddNewRecordButton { get; set; }

        public bool ShowRefreshButton { get; set; }

        public bool ShowExportToExcelButton { get; set; }

        public bool ShowExportToWordButton { get; set; }

        public bool ShowExportToPdfButton { get; set; }

        /// <summary>Accepted; there is no CSV export.</summary>
        public bool ShowExportToCsvButton { get; set; }

        internal string TextOf(string commandName)
        {
            switch (commandName)
            {
                case RadGrid.InitInsertCommandName:
                    return "Add new record";
                case RadGrid.RebindGridCommandName:
                    return "Refresh";
                default:
                    return "Export to " + commandName.Substring(8).Replace("Pdf", "PDF");
            }
        }
    }
}
