// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: the grid's enums, event arguments and event delegates.
using System;
using System.Text;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// Only the row kinds this stub builds are listed; the Telerik enum also has edit, filtering
    /// and selected item types, among others.
    /// </summary>
    public enum GridItemType
    {
        Item,
        AlternatingItem,
        Header,
        Footer,
        Pager,
        CommandItem,
        GroupHeader,
        GroupFooter,
        NestedView,
        NoRecordsItem
    }

    /// <summary>
    /// Only None and Sum exist in this stub; the Telerik enum also has Min, Max, Count, Avg and
    /// other aggregates.
    /// </summary>
    public enum GridAggregateFunction
    {
        None,
        Sum
    }

    public enum NumericType
    {
        Number,
        Currency,
        Percent
    }

    public enum ExportType
    {
        Excel,
        Word,
        Pdf
    }

    public enum GridCommandItemDisplay
    {
        None,
        Top,
        Bottom,
        TopAndBottom
    }

    public enum GridChildLoadMode
    {
        ServerBind,
        ServerOnDemand,
        Client
    }

    public enum GridCellSelectionMode
    {
        None,
        SingleCell,
        MultiCell
    }

    public enum GridGroupsChangingAction
    {
        Group,
        Ungroup
    }

    /// <summary>
    /// This stub's arguments carry nothing, unlike Telerik's, which expose RebindReason so a
    /// handler can tell why the grid asks for data.
    /// </summary>
    public class GridNeedDataSourceEventArgs : EventArgs
    {
    }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item)
        {
            Item = item;
        }

        public GridItem Item { get; private set; }
    }

    /// <summary>
    /// Raised for every command coming from a control inside a grid item (buttons, pager links,
    /// export buttons) and for the export methods.
    /// </summary>
    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(GridItem item, object commandSource, CommandEventArgs args)
            : base(args)
        {
            Item = item;
            CommandSource = commandSource;
        }

        public GridItem Item { get; private set; }

        public object CommandSource { get; private set; }

        public bool Canceled { get; set; }
    }

    public class GridPageChangedEventArgs : EventArgs
    {
        public GridPageChangedEventArgs(int newPageIndex)
        {
            NewPageIndex = newPageIndex;
        }

        public int NewPageIndex { get; private set; }
    }

    public class GridPageSizeChangedEventArgs : EventArgs
    {
        public GridPageSizeChangedEventArgs(int newPageSize)
        {
            NewPageSize = newPageSize;
        }

        public int NewPageSize { get; private set; }
    }

    public class GridHTMLExportingEventArgs : EventArgs
    {
        public GridHTMLExportingEventArgs(ExportType exportType)
        {
            ExportType = exportType;
            Styles = new StringBuilder();
            XmlOptions = string.Empty;
        }

        public ExportType ExportType { get; private set; }

        public StringBuilder Styles { get; private set; }

        public string XmlOptions { get; set; }
    }

    public class GridExportingArgs : EventArgs
    {
        public GridExportingArgs(ExportType exportType, string output)
        {
            ExportType = exportType;
            ExportOutput = output;
        }

        public ExportType ExportType { get; private set; }

        public string ExportOutput { get; set; }
    }

    public class GridDetailTableDataBindEventArgs : EventArgs
    {
        public GridDetailTableDataBindEventArgs(GridTableView detailTableView)
        {
            DetailTableView = detailTableView;
        }

        public GridTableView DetailTableView { get; private set; }
    }

    public class GridColumnCreatedEventArgs : EventArgs
    {
        public GridColumnCreatedEventArgs(GridColumn column, GridTableView ownerTableView)
        {
            Column = column;
            OwnerTableView = ownerTableView;
        }

        public GridColumn Column { get; private set; }

        public GridTableView OwnerTableView { get; private set; }
    }

    public class GridGroupsChangingEventArgs : EventArgs
    {
        public GridGroupsChangingEventArgs(GridGroupsChangingAction action, GridGroupByExpression expression)
        {
            Action = action;
            Expression = expression;
        }

        public GridGroupsChangingAction Action { get; private set; }

        public GridGroupByExpression Expression { get; private set; }

        public bool Canceled { get; set; }
    }

    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);

    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);

    public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);

    public delegate void GridPageChangedEventHandler(object sender, GridPageChangedEventArgs e);

    public delegate void GridPageSizeChangedEventHandler(object sender, GridPageSizeChangedEventArgs e);

    public delegate void GridHTMLExportingEventHandler(object sender, GridHTMLExportingEventArgs e);

    public delegate void OnGridExportingEventHandler(object sender, GridExportingArgs e);

    public delegate void GridDetailTableDataBindEventHandler(object sender, GridDetailTableDataBindEventArgs e);

    public delegate void GridColumnCreatedEventHandler(object sender, GridColumnCreatedEventArgs e);

    public delegate void GridGroupsChangingEventHandler(object sender, GridGroupsChangingEventArgs e);
}
