// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: small helpers shared by the controls.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web.UI;

namespace Telerik.Web.UI
{
    internal static class StateBagExtensions
    {
        public static T Get<T>(this StateBag bag, string key, T fallback)
        {
            object value = bag[key];
            return value == null ? fallback : (T)value;
        }
    }

    internal static class DataSourceHelper
    {
        /// <summary>The rows of a data source: an enumerable, a list source (DataTable ...) or nothing.</summary>
        public static List<object> ToList(object dataSource)
        {
            IListSource listSource = dataSource as IListSource;
            IEnumerable rows = listSource != null ? listSource.GetList() : dataSource as IEnumerable;
            return rows == null || dataSource is string ? new List<object>() : rows.Cast<object>().ToList();
        }
    }

    /// <summary>
    /// Items that are controls: adding an item also makes it a child control of the owner, so it
    /// takes part in the page life cycle (view state, postback data, FindControl).
    /// </summary>
    public class ControlItemCollection<T> : Collection<T> where T : Control
    {
        private readonly Control owner;

        internal ControlItemCollection(Control owner)
        {
            this.owner = owner;
        }

        /// <summary>An item without an ID gets "i" + its index, so the ids inside it are stable.</summary>
        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.ID))
            {
                item.ID = "i" + Count.ToString(CultureInfo.InvariantCulture);
            }
            base.InsertItem(index, item);
            owner.Controls.Add(item);
        }

        protected override void SetItem(int index, T item)
        {
            owner.Controls.Remove(this[index]);
            base.SetItem(index, item);
            owner.Controls.Add(item);
        }

        protected override void RemoveItem(int index)
        {
            owner.Controls.Remove(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
            {
                owner.Controls.Remove(item);
            }
            base.ClearItems();
        }
    }
}
