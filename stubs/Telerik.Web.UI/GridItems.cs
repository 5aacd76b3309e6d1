// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: the rows of a grid table. Each item is a table row and a naming container, so the
// controls in its cells get unique ids and their commands bubble up to the grid.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public abstract class GridItem : TableRow, INamingContainer, IDataItemContainer
    {
        internal GridItem(GridTableView ownerTableView, GridItemType itemType, int itemIndex)
        {
            OwnerTableView = ownerTableView;
            ItemType = itemType;
            ItemIndex = itemIndex;
        }

        public GridTableView OwnerTableView { get; private set; }

        public GridItemType ItemType { get; private set; }

        /// <summary>Index among the data items of the owner table (the DataKeyValues index); -1 for other items.</summary>
        public int ItemIndex { get; private set; }

        /// <summary>The bound row; null after a postback, when the item is rebuilt from view state.</summary>
        public object DataItem { get; internal set; }

        int IDataItemContainer.DataItemIndex
        {
            get { return ItemIndex; }
        }

        int IDataItemContainer.DisplayIndex
        {
            get { return ItemIndex; }
        }

        /// <summary>The cell of the column with this unique name; null for items without column cells.</summary>
        public TableCell this[string columnUniqueName]
        {
            get
            {
                if (SpansAllColumns)
                {
                    return null;
                }
                int index = OwnerTableView.IndexOfColumn(columnUniqueName);
                return index >= 0 && index < Cells.Count ? Cells[index] : null;
            }
        }

        /// <summary>True for rows made of one cell across the table (pager, group header ...).</summary>
        internal virtual bool SpansAllColumns => false;

        protected override bool OnBubbleEvent(object source, System.EventArgs args)
        {
            CommandEventArgs command = args as CommandEventArgs;
            if (command != null && !(command is GridCommandEventArgs))
            {
                RaiseBubbleEvent(this, new GridCommandEventArgs(this, source, command));
                return true;
            }
            return false;
        }
    }

    public class GridEditableItem : GridItem
    {
        internal GridEditableItem(GridTableView ownerTableView, GridItemType itemType, int itemIndex)
            : base(ownerTableView, itemType, itemIndex)
        {
        }

        public object GetDataKeyValue(string keyName)
        {
            GridDataKeyArray keys = OwnerTableView.DataKeyValues;
            return ItemIndex >= 0 && ItemIndex < keys.Count ? keys[ItemIndex][keyName] : null;
        }
    }

    public class GridDataItem : GridEditableItem
    {
        internal GridDataItem(GridTableView ownerTableView, int itemIndex)
            : base(ownerTableView, itemIndex % 2 == 0 ? GridItemType.Item : GridItemType.AlternatingItem, itemIndex)
        {
        }

        /// <summary>Whether the nested detail view under this row is shown.</summary>
        public bool Expanded
        {
            get { return ViewState.Get("Expanded", false); }
            set { ViewState["Expanded"] = value; }
        }

        public GridNestedViewItem ChildItem { get; internal set; }
    }

    public class GridHeaderItem : GridItem
    {
        internal GridHeaderItem(GridTableView ownerTableView)
            : base(ownerTableView, GridItemType.Header, -1)
        {
        }
    }

    public class GridFooterItem : GridItem
    {
        internal GridFooterItem(GridTableView ownerTableView)
            : base(ownerTableView, GridItemType.Footer, -1)
        {
        }
    }

    public class GridGroupFooterItem : GridItem
    {
        internal GridGroupFooterItem(GridTableView ownerTableView)
            : base(ownerTableView, GridItemType.GroupFooter, -1)
        {
        }
    }

    /// <summary>Base of the rows that are one cell across the whole table.</summary>
    public abstract class GridSpanningItem : GridItem
    {
        internal GridSpanningItem(GridTableView ownerTableView, GridItemType itemType)
            : base(ownerTableView, itemType, -1)
        {
            Cells.Add(new TableCell());
        }

        internal override bool SpansAllColumns => true;
    }

    /// <summary>The pager row: page links, the PagerTextFormat text and the "PageSizeComboBox".</summary>
    public class GridPagerItem : GridSpanningItem
    {
        internal GridPagerItem(GridTableView ownerTableView)
            : base(ownerTableView, GridItemType.Pager)
        {
        }
    }

    /// <summary>The command row with the export (and add / refresh) buttons.</summary>
    public class GridCommandItem : GridSpanningItem
    {
        internal GridCommandItem(GridTableView ownerTableView)
            : base(ownerTableView, GridItemType.CommandItem)
        {
        }
    }

    public class GridNoRecordsItem : GridSpanningItem
    {
        internal GridNoRecordsItem(GridTableView ownerTableView)
            : base(ownerTableView, GridItemType.NoRecordsItem)
        {
        }
    }

    public class GridGroupHeaderItem : GridSpanningItem
    {
        internal GridGroupHeaderItem(GridTableView ownerTableView)
            : base(ownerTableView, GridItemType.GroupHeader)
        {
        }

        /// <summary>The cell holding the group's text ("Field: value").</summary>
        public TableCell DataCell => Cells[0];

        /// <summary>The data items that follow this header, up to the next group header.</summary>
        public GridItem[] GetChildItems()
        {
            List<GridItem> children = new List<GridItem>();
            ControlCollection rows = Parent.Controls;
            for (int i = rows.IndexOf(this) + 1; i < rows.Count && !(rows[i] is GridGroupHeaderItem); i++)
            {
                if (rows[i] is GridDataItem)
                {
                    children.Add((GridItem)rows[i]);
                }
            }
            return children.ToArray();
        }
    }

    /// <summary>The row under a data item that holds its detail table.</summary>
    public class GridNestedViewItem : GridSpanningItem
    {
        internal GridNestedViewItem(GridTableView ownerTableView, GridDataItem parentItem, GridTableView nestedView)
            : base(ownerTableView, GridItemType.NestedView)
        {
            ParentItem = parentItem;
            NestedTableViews = new[] { nestedView };
            Cells[0].Controls.Add(nestedView);
        }

        public GridDataItem ParentItem { get; private set; }

        public GridTableView[] NestedTableViews { get; private set; }

        protected override void Render(HtmlTextWriter writer)
        {
            if (ParentItem == null || ParentItem.Expanded)
            {
                base.Render(writer);
            }
        }
    }

    /// <summary>DataKeyValues of a table view: one Hashtable (key name to value) per data item.</summary>
    public class GridDataKeyArray : ReadOnlyCollection<Hashtable>
    {
        internal GridDataKeyArray(IList<Hashtable> keys)
            : base(keys)
        {
        }
    }

    public class GridDataItemCollection : ReadOnlyCollection<GridDataItem>
    {
        internal GridDataItemCollection(IList<GridDataItem> items)
            : base(items)
        {
        }
    }
}
