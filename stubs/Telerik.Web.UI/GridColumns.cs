// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: grid columns, group-by expressions and master/detail relations.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>
    /// Base of all columns. A column is a plain object (not a control): it creates the content of
    /// its cell in each data item and, for bound columns, the text of that cell.
    /// </summary>
    public abstract class GridColumn
    {
        private string uniqueName;

        protected GridColumn()
        {
            HeaderText = string.Empty;
            FooterText = string.Empty;
            SortExpression = string.Empty;
            Visible = true;
            Resizable = true;
        }

        /// <summary>Name used by GetColumn and the item indexers; defaults to the data field.</summary>
        public string UniqueName
        {
            get { return uniqueName ?? DefaultUniqueName ?? string.Empty; }
            set { uniqueName = value; }
        }

        public string HeaderText { get; set; }

        public string FooterText { get; set; }

        public string SortExpression { get; set; }

        public bool Visible { get; set; }

        public bool Resizable { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TableItemStyle HeaderStyle { get; } = new TableItemStyle();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TableItemStyle ItemStyle { get; } = new TableItemStyle();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public TableItemStyle FooterStyle { get; } = new TableItemStyle();

        protected virtual string DefaultUniqueName => null;

        /// <summary>Buttons and the expand column: left out of exports.</summary>
        internal virtual bool IsStructureColumn => false;

        /// <summary>The field the header link sorts by, or null when the column does not sort.</summary>
        internal virtual string SortField => string.IsNullOrEmpty(SortExpression) ? null : SortExpression;

        /// <summary>Creates the controls of a data cell (templates, buttons).</summary>
        internal virtual void InitializeCell(TableCell cell, int columnIndex)
        {
        }

        /// <summary>Fills a data cell from its row; only bound columns write text.</summary>
        internal virtual void BindCell(TableCell cell, object dataItem)
        {
        }
    }

    public class GridBoundColumn : GridColumn
    {
        public GridBoundColumn()
        {
            DataField = string.Empty;
            DataFormatString = string.Empty;
            EmptyDataText = "&nbsp;";
        }

        public string DataField { get; set; }

        public string DataFormatString { get; set; }

        public string EmptyDataText { get; set; }

        /// <summary>Off by default: data holding markup (such as editor content) is shown as markup.</summary>
        public bool HtmlEncode { get; set; }

        protected override string DefaultUniqueName => DataField;

        internal override string SortField => base.SortField ?? (string.IsNullOrEmpty(DataField) ? null : DataField);

        internal object GetValue(object dataItem)
        {
            return string.IsNullOrEmpty(DataField) ? null : DataBinder.Eval(dataItem, DataField);
        }

        internal override void BindCell(TableCell cell, object dataItem)
        {
            cell.Text = FormatValue(GetValue(dataItem));
        }

        internal string FormatValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return EmptyDataText;
            }
            string text = string.IsNullOrEmpty(DataFormatString)
                ? FormatPlain(value)
                : string.Format(CultureInfo.CurrentCulture, DataFormatString, value);
            if (text.Length == 0)
            {
                return EmptyDataText;
            }
            return HtmlEncode ? HttpUtility.HtmlEncode(text) : text;
        }

        protected virtual string FormatPlain(object value)
        {
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class GridNumericColumn : GridBoundColumn
    {
        public GridNumericColumn()
        {
            DecimalDigits = -1;
        }

        /// <summary>Sum: the footer (and group footers) show FooterText and the sum over all rows.</summary>
        public GridAggregateFunction Aggregate { get; set; }

        /// <summary>Digits after the point when no DataFormatString is given; -1 shows the value as is.</summary>
        public int DecimalDigits { get; set; }

        public NumericType NumericType { get; set; }

        protected override string FormatPlain(object value)
        {
            IFormattable number = value as IFormattable;
            return number == null || DecimalDigits < 0 ? base.FormatPlain(value)
                : number.ToString("F" + DecimalDigits.ToString(CultureInfo.InvariantCulture), CultureInfo.CurrentCulture);
        }
    }

    public class GridDateTimeColumn : GridBoundColumn
    {
    }

    public class GridTemplateColumn : GridColumn
    {
        public GridTemplateColumn()
        {
            DataField = string.Empty;
        }

        /// <summary>Optional: names the field the column sorts and groups by.</summary>
        public string DataField { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(GridDataItem))]
        [Browsable(false)]
        public ITemplate ItemTemplate { get; set; }

        protected override string DefaultUniqueName => DataField;

        internal override string SortField => base.SortField ?? (string.IsNullOrEmpty(DataField) ? null : DataField);

        internal override void InitializeCell(TableCell cell, int columnIndex)
        {
            if (ItemTemplate != null)
            {
                ItemTemplate.InstantiateIn(cell);
            }
        }
    }

    /// <summary>A link in every row; its click raises the grid's ItemCommand with CommandName.</summary>
    public class GridButtonColumn : GridColumn
    {
        public GridButtonColumn()
        {
            CommandName = string.Empty;
            Text = string.Empty;
            ConfirmText = string.Empty;
        }

        public string CommandName { get; set; }

        public string Text { get; set; }

        /// <summary>When set, the browser asks for confirmation before posting back.</summary>
        public string ConfirmText { get; set; }

        protected override string DefaultUniqueName => CommandName;

        internal override bool IsStructureColumn => true;

        internal override void InitializeCell(TableCell cell, int columnIndex)
        {
            cell.Controls.Add(new LinkButton
            {
                ID = "c" + columnIndex.ToString(CultureInfo.InvariantCulture),
                Text = Text,
                CommandName = CommandName,
                CausesValidation = false,
                OnClientClick = ConfirmText.Length > 0 ? "return confirm('" + HttpUtility.JavaScriptStringEncode(ConfirmText) + "');" : string.Empty
            });
        }
    }

    /// <summary>The expand/collapse column a table view gets when it has detail tables.</summary>
    public class GridExpandColumn : GridColumn
    {
        public GridExpandColumn()
        {
            UniqueName = "ExpandColumn";
        }

        internal override bool IsStructureColumn => true;

        internal override void InitializeCell(TableCell cell, int columnIndex)
        {
            cell.Controls.Add(new LinkButton { ID = "exp", Text = "+", CommandName = RadGrid.ExpandCollapseCommandName, CausesValidation = false });
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
    }

    public class GridGroupByField
    {
        public GridGroupByField()
        {
            FieldName = string.Empty;
            HeaderText = string.Empty;
        }

        public string FieldName { get; set; }

        public string HeaderText { get; set; }
    }

    public class GridGroupByFieldList : Collection<GridGroupByField>
    {
    }

    /// <summary>Groups the rows of a table view by the first of its GroupByFields.</summary>
    public class GridGroupByExpression
    {
        public GridGroupByExpression()
        {
        }

        public GridGroupByExpression(string fieldName)
        {
            GroupByFields.Add(new GridGroupByField { FieldName = fieldName });
        }

        public GridGroupByFieldList GroupByFields { get; } = new GridGroupByFieldList();

        internal string FieldName => GroupByFields.Count > 0 ? GroupByFields[0].FieldName : string.Empty;
    }

    public class GridGroupByExpressionCollection : Collection<GridGroupByExpression>
    {
        public void Add(string expression)
        {
            Add(new GridGroupByExpression(expression));
        }
    }

    public class GridRelationFields
    {
        public string MasterKeyField { get; set; }

        public string DetailKeyField { get; set; }
    }

    public class GridRelationFieldsCollection : Collection<GridRelationFields>
    {
    }
}
