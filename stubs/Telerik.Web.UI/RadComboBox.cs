// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: the combo box, rendered as a <select>, or as a list of checkboxes when CheckBoxes
// is set. Items, selection and checked state are kept in view state.
//
// Load on demand: the page's script puts the request text into the hidden input
// "<UniqueID>$text" (id "<ClientID>_text") and posts back with
// __doPostBack('<UniqueID>', 'ItemsRequested'). ItemsRequested is then raised with that text
// after Page_Load, the combo is enabled, and items still present after the handler keep their
// checked / selected state.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadComboBoxItem
    {
        private AttributeCollection attributes;
        private bool selected;

        public RadComboBoxItem()
            : this(string.Empty, string.Empty)
        {
        }

        public RadComboBoxItem(string text)
            : this(text, string.Empty)
        {
        }

        public RadComboBoxItem(string text, string value)
        {
            Text = text ?? string.Empty;
            Value = value ?? string.Empty;
        }

        public string Text { get; set; }

        public string Value { get; set; }

        public bool Checked { get; set; }

        /// <summary>Selecting an item of a single-select combo unselects the others.</summary>
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
                if (value && Owner != null)
                {
                    Owner.OnItemSelected(this);
                }
            }
        }

        /// <summary>Rendered as attributes of the option (or checkbox).</summary>
        public AttributeCollection Attributes => attributes ?? (attributes = new AttributeCollection(new StateBag(true)));

        internal RadComboBox Owner { get; set; }

        /// <summary>What the browser posts for the item: its Value, or its Text when Value is empty.</summary>
        internal string PostValue => Value.Length > 0 ? Value : Text;

        internal void Unselect()
        {
            selected = false;
        }

        internal object SaveState()
        {
            string[] pairs = attributes == null ? null
                : attributes.Keys.Cast<string>().SelectMany(k => new[] { k, attributes[k] }).ToArray();
            return new object[] { Text, Value, selected, Checked, pairs };
        }

        internal static RadComboBoxItem FromState(object state)
        {
            object[] values = (object[])state;
            RadComboBoxItem item = new RadComboBoxItem((string)values[0], (string)values[1])
            {
                selected = (bool)values[2],
                Checked = (bool)values[3]
            };
            string[] pairs = values[4] as string[];
            for (int i = 0; pairs != null && i < pairs.Length; i += 2)
            {
                item.Attributes[pairs[i]] = pairs[i + 1];
            }
            return item;
        }
    }

    public class RadComboBoxItemCollection : Collection<RadComboBoxItem>
    {
        private readonly RadComboBox owner;

        internal RadComboBoxItemCollection(RadComboBox owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, RadComboBoxItem item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            if (item.Selected)
            {
                owner.OnItemSelected(item);
            }
        }

        protected override void SetItem(int index, RadComboBoxItem item)
        {
            base.SetItem(index, item);
            item.Owner = owner;
        }
    }

    /// <summary>
    /// Holds only Text; the real event arguments also carry values for paged loading, such as
    /// NumberOfItems, EndOfItems and Message.
    /// </summary>
    public class RadComboBoxItemsRequestedEventArgs : EventArgs
    {
        public RadComboBoxItemsRequestedEventArgs(string text)
        {
            Text = text;
        }

        /// <summary>The request text the page's script posted (e.g. a cascade key).</summary>
        public string Text { get; private set; }
    }

    /// <summary>
    /// Holds only the new Text and Value; the real event arguments also give OldText and OldValue.
    /// </summary>
    public class RadComboBoxSelectedIndexChangedEventArgs : EventArgs
    {
        public RadComboBoxSelectedIndexChangedEventArgs(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; private set; }

        public string Value { get; private set; }
    }

    public delegate void RadComboBoxItemsRequestedEventHandler(object sender, RadComboBoxItemsRequestedEventArgs e);

    public delegate void RadComboBoxSelectedIndexChangedEventHandler(object sender, RadComboBoxSelectedIndexChangedEventArgs e);

    /// <summary>
    /// The real RadComboBox renders its own text input and drop-down with client script, and
    /// fetches load-on-demand items through an AJAX callback. This stub instead uses a native
    /// select or checkboxes and a full page postback, so ItemsRequested runs inside the normal page
    /// life cycle.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadComboBox : WebControl, IPostBackDataHandler
    {
        /// <summary>The __EVENTARGUMENT of a load-on-demand postback.</summary>
        public const string ItemsRequestedArgument = "ItemsRequested";

        private string requestText;
        private bool selectionChanged;

        public RadComboBox()
        {
            Items = new RadComboBoxItemCollection(this);
            DataTextField = string.Empty;
            DataValueField = string.Empty;
        }

        /// <summary>Raised after a load-on-demand postback (see the file header).</summary>
        public event RadComboBoxItemsRequestedEventHandler ItemsRequested;

        /// <summary>Raised when the posted selection (or, with CheckBoxes, the checked set) changed.</summary>
        public event RadComboBoxSelectedIndexChangedEventHandler SelectedIndexChanged;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadComboBoxItemCollection Items { get; }

        public object DataSource { get; set; }

        public string DataTextField { get; set; }

        public string DataValueField { get; set; }

        public bool CheckBoxes
        {
            get { return ViewState.Get("CheckBoxes", false); }
            set { ViewState["CheckBoxes"] = value; }
        }

        public bool AutoPostBack
        {
            get { return ViewState.Get("AutoPostBack", false); }
            set { ViewState["AutoPostBack"] = value; }
        }

        public bool EnableLoadOnDemand
        {
            get { return ViewState.Get("EnableLoadOnDemand", false); }
            set { ViewState["EnableLoadOnDemand"] = value; }
        }

        /// <summary>Accepted; the combo never takes free text.</summary>
        public bool AllowCustomText { get; set; }

        public bool EnableTextSelection { get; set; }

        public RadComboBoxItem SelectedItem => Items.FirstOrDefault(i => i.Selected);

        public int SelectedIndex
        {
            get
            {
                RadComboBoxItem item = SelectedItem;
                return item == null ? -1 : Items.IndexOf(item);
            }
            set
            {
                if (value < 0 || value >= Items.Count)
                {
                    ClearSelection();
                }
                else
                {
                    Items[value].Selected = true;
                }
            }
        }

        public string SelectedValue
        {
            get
            {
                RadComboBoxItem item = SelectedItem;
                return item == null ? string.Empty : item.Value;
            }
            set
            {
                RadComboBoxItem item = FindItemByValue(value);
                if (item != null)
                {
                    item.Selected = true;
                }
                else
                {
                    ClearSelection();
                }
            }
        }

        /// <summary>The selected item's text; with CheckBoxes the checked items' texts, comma separated.</summary>
        public string Text
        {
            get
            {
                if (CheckBoxes)
                {
                    return string.Join(", ", CheckedItems.Select(i => i.Text));
                }
                RadComboBoxItem item = SelectedItem;
                return item != null ? item.Text : ViewState.Get("Text", string.Empty);
            }
            set
            {
                ViewState["Text"] = value;
                RadComboBoxItem item = string.IsNullOrEmpty(value) ? null : FindItemByText(value);
                if (item != null)
                {
                    item.Selected = true;
                }
            }
        }

        public IList<RadComboBoxItem> CheckedItems => Items.Where(i => i.Checked).ToList();

        public void ClearSelection()
        {
            foreach (RadComboBoxItem item in Items)
            {
                item.Unselect();
            }
        }

        public RadComboBoxItem FindItemByText(string text)
        {
            return Items.FirstOrDefault(i => i.Text == text);
        }

        public RadComboBoxItem FindItemByValue(string value)
        {
            return Items.FirstOrDefault(i => i.Value == value);
        }

        internal void OnItemSelected(RadComboBoxItem selected)
        {
            if (CheckBoxes)
            {
                return;
            }
            foreach (RadComboBoxItem item in Items.Where(i => i != selected))
            {
                item.Unselect();
            }
        }

        protected override HtmlTextWriterTag TagKey => CheckBoxes ? HtmlTextWriterTag.Div : HtmlTextWriterTag.Select;

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            if (DataSource == null)
            {
                return;
            }
            Items.Clear();
            foreach (object row in DataSourceHelper.ToList(DataSource))
            {
                string text = DataTextField.Length > 0
                    ? Convert.ToString(DataBinder.Eval(row, DataTextField), CultureInfo.CurrentCulture)
                    : Convert.ToString(row, CultureInfo.CurrentCulture);
                string value = DataValueField.Length > 0
                    ? Convert.ToString(DataBinder.Eval(row, DataValueField), CultureInfo.CurrentCulture)
                    : text;
                Items.Add(new RadComboBoxItem(text, value));
            }
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string request = postCollection[UniqueID + "$text"];
            if (!string.IsNullOrEmpty(request))
            {
                requestText = request;
            }
            if (IsEnabled)
            {
                if (CheckBoxes)
                {
                    LoadCheckedItems(postCollection);
                }
                else
                {
                    LoadSelection(postCollection[UniqueID]);
                }
            }
            return selectionChanged || requestText != null;
        }

        private void LoadCheckedItems(NameValueCollection postCollection)
        {
            if (postCollection[UniqueID + "$cb"] == null)
            {
                return;
            }
            string[] values = postCollection.GetValues(UniqueID) ?? new string[0];
            foreach (RadComboBoxItem item in Items)
            {
                bool isChecked = values.Contains(item.PostValue);
                if (isChecked != item.Checked)
                {
                    item.Checked = isChecked;
                    selectionChanged = true;
                }
            }
        }

        private void LoadSelection(string value)
        {
            if (value == null)
            {
                return;
            }
            RadComboBoxItem posted = Items.FirstOrDefault(i => i.PostValue == value);
            if (posted != SelectedItem)
            {
                if (posted != null)
                {
                    posted.Selected = true;
                }
                else
                {
                    ClearSelection();
                }
                selectionChanged = true;
            }
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (requestText != null)
            {
                RaiseItemsRequested(requestText);
            }
            if (selectionChanged && SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, new RadComboBoxSelectedIndexChangedEventArgs(Text, SelectedValue));
            }
        }

        private void RaiseItemsRequested(string text)
        {
            HashSet<string> checkedValues = new HashSet<string>(CheckedItems.Select(i => i.PostValue));
            string selectedValue = SelectedItem != null ? SelectedItem.PostValue : null;
            Enabled = true;
            if (ItemsRequested != null)
            {
                ItemsRequested(this, new RadComboBoxItemsRequestedEventArgs(text));
            }
            foreach (RadComboBoxItem item in Items)
            {
                item.Checked = item.Checked || checkedValues.Contains(item.PostValue);
                if (item.PostValue == selectedValue && SelectedItem == null)
                {
                    item.Selected = true;
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null)
            {
                Page.RegisterRequiresPostBack(this);
                if (AutoPostBack || EnableLoadOnDemand)
                {
                    Page.ClientScript.GetPostBackEventReference(this, string.Empty);
                }
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (CheckBoxes)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Style, "display:inline-block;max-height:14em;overflow-y:auto;border:1px solid #aaa;padding:2px");
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                if (AutoPostBack)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, string.Empty));
                }
            }
        }

        /// <summary>Options, or checkboxes named UniqueID with the items' values.</summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (!CheckBoxes && SelectedItem == null)
            {
                writer.Write("<option value=\"\" selected=\"selected\"></option>");
            }
            string click = AutoPostBack ? " onclick=\"" + Page.ClientScript.GetPostBackEventReference(this, string.Empty) + "\"" : string.Empty;
            for (int i = 0; i < Items.Count; i++)
            {
                RadComboBoxItem item = Items[i];
                string attributes = " value=\"" + HttpUtility.HtmlAttributeEncode(item.PostValue) + "\""
                    + string.Concat(item.Attributes.Keys.Cast<string>().Select(k => " " + k + "=\"" + HttpUtility.HtmlAttributeEncode(item.Attributes[k]) + "\""));
                if (CheckBoxes)
                {
                    writer.Write("<label><input type=\"checkbox\" id=\"" + ClientID + "_i" + i.ToString(CultureInfo.InvariantCulture)
                        + "\" name=\"" + UniqueID + "\"" + attributes + (item.Checked ? " checked=\"checked\"" : string.Empty)
                        + (IsEnabled ? click : " disabled=\"disabled\"") + " /> ");
                    writer.WriteEncodedText(item.Text);
                    writer.Write("</label><br />");
                }
                else
                {
                    writer.Write("<option" + attributes + (item.Selected ? " selected=\"selected\">" : ">"));
                    writer.WriteEncodedText(item.Text);
                    writer.Write("</option>");
                }
            }
        }

        /// <summary>The control, then its hidden inputs (checkbox marker, load-on-demand request text).</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            if (CheckBoxes)
            {
                writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$cb\" value=\"1\" />");
            }
            if (EnableLoadOnDemand)
            {
                writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "$text\" id=\"" + ClientID + "_text\" value=\"\" />");
            }
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), Items.Select(i => i.SaveState()).ToArray());
        }

        protected override void LoadViewState(object savedState)
        {
            Pair state = savedState as Pair;
            if (state == null)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(state.First);
            object[] saved = state.Second as object[];
            if (saved != null)
            {
                Items.Clear();
                foreach (object item in saved)
                {
                    Items.Add(RadComboBoxItem.FromState(item));
                }
            }
        }
    }
}
