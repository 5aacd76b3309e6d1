// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: the input controls (text box, numeric text box, date picker, HTML editor). Each
// keeps its value across postbacks; the editor's toolbar settings are accepted and not used.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>A text box (TextMode SingleLine, Password or MultiLine; MaxLength).</summary>
    public class RadTextBox : TextBox
    {
    }

    public class NumberFormat
    {
        public NumberFormat()
        {
            DecimalDigits = -1;
        }

        /// <summary>Digits shown after the point when Value is set; -1 shows the number as is.</summary>
        public int DecimalDigits { get; set; }
    }

    /// <summary>A text box holding a number; Value is null when the text is empty or not a number.</summary>
    public class RadNumericTextBox : TextBox
    {
        public RadNumericTextBox()
        {
            MinValue = double.MinValue;
            MaxValue = double.MaxValue;
        }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public NumberFormat NumberFormat { get; } = new NumberFormat();

        /// <summary>The number in Text, rounded to DecimalDigits and kept within MinValue and MaxValue.</summary>
        public double? Value
        {
            get
            {
                double value;
                string text = Text.Trim();
                NumberStyles styles = NumberStyles.Float | NumberStyles.AllowThousands;
                if (!double.TryParse(text, styles, CultureInfo.CurrentCulture, out value)
                    && !double.TryParse(text, styles, CultureInfo.InvariantCulture, out value))
                {
                    return null;
                }
                if (NumberFormat.DecimalDigits >= 0)
                {
                    value = Math.Round(value, NumberFormat.DecimalDigits, MidpointRounding.AwayFromZero);
                }
                return Math.Min(MaxValue, Math.Max(MinValue, value));
            }
            set
            {
                int digits = NumberFormat.DecimalDigits;
                Text = value == null ? string.Empty
                    : digits >= 0 ? value.Value.ToString("F" + digits.ToString(CultureInfo.InvariantCulture), CultureInfo.CurrentCulture)
                    : value.Value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// A posted number is rounded to DecimalDigits, and one outside MinValue and MaxValue is
        /// replaced by the nearest bound, text included.
        /// </summary>
        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            bool changed = base.LoadPostData(postDataKey, postCollection);
            double? value = Value;
            if (value != null && NumberFormat.DecimalDigits >= 0 || value == MinValue || value == MaxValue)
            {
                Value = value;
            }
            return changed;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute("inputmode", "decimal");
        }
    }

    /// <summary>A date input (&lt;input type="date"&gt;); accepts yyyy-MM-dd and the culture's date formats.</summary>
    public class RadDatePicker : WebControl, IPostBackDataHandler
    {
        public RadDatePicker()
            : base(HtmlTextWriterTag.Input)
        {
        }

        public DateTime? SelectedDate
        {
            get { return (DateTime?)ViewState["SelectedDate"]; }
            set { ViewState["SelectedDate"] = value.HasValue ? (object)value.Value.Date : null; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "date");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value,
                SelectedDate.HasValue ? SelectedDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : string.Empty);
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || !IsEnabled)
            {
                return false;
            }
            DateTime date;
            posted = posted.Trim();
            if (posted.Length == 0)
            {
                SelectedDate = null;
            }
            else if (DateTime.TryParseExact(posted, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(posted, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(posted, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                SelectedDate = date;
            }
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }

    public enum EditorNewLineModes
    {
        Br,
        P,
        Div
    }

    public enum EditorContentAreaMode
    {
        Iframe,
        Div
    }

    [Flags]
    public enum EditModes
    {
        Design = 1,
        Html = 2,
        Preview = 4,
        All = Design | Html | Preview
    }

    public class EditorTool
    {
        public string Name { get; set; }

        public string ShortCut { get; set; }
    }

    public class EditorSeparator : EditorTool
    {
    }

    public class EditorToolGroup
    {
        public Collection<EditorTool> Tools { get; } = new Collection<EditorTool>();
    }

    public class EditorModule
    {
        public string Name { get; set; }
    }

    public class SpellCheckerLanguage
    {
        public SpellCheckerLanguage(string code, string title)
        {
            Code = code;
            Title = title;
        }

        public string Code { get; private set; }

        public string Title { get; private set; }
    }

    /// <summary>
    /// The HTML editor, as a plain textarea. On submit a script copies the textarea into the hidden
    /// input named UniqueID, percent-encoded (encodeURIComponent), so the markup passes request
    /// validation; the server decodes it into Content.
    /// </summary>
    public class RadEditor : WebControl, IPostBackDataHandler
    {
        private const string SubmitScript = "if(window.RadEditorIds){for(var i=0;i<RadEditorIds.length;i++){"
            + "var t=document.getElementById(RadEditorIds[i]+'_ta');"
            + "if(t){document.getElementById(RadEditorIds[i]+'_enc').value=encodeURIComponent(t.value);}}}";


        public string Content
        {
            get { return ViewState.Get("Content", string.Empty); }
            set { ViewState["Content"] = value; }
        }

        public Collection<EditorToolGroup> Tools { get; } = new Collection<EditorToolGroup>();

        public Collection<EditorModule> Modules { get; } = new Collection<EditorModule>();

        public Collection<SpellCheckerLanguage> Languages { get; } = new Collection<SpellCheckerLanguage>();

        public bool EnableResize { get; set; }

        public bool AutoResizeHeight { get; set; }

        public EditorNewLineModes NewLineMode { get; set; }

        public EditorContentAreaMode ContentAreaMode { get; set; }

        public EditModes EditModes { get; set; }

        public string OnClientSelectionChange { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null)
            {
                Page.ClientScript.RegisterArrayDeclaration("RadEditorIds", "'" + HttpUtility.JavaScriptStringEncode(ClientID) + "'");
                Page.ClientScript.RegisterOnSubmitStatement(typeof(RadEditor), "RadEditorEncode", SubmitScript);
            }
        }

        /// <summary>The div takes Width; the textarea inside takes Height.</summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string width = Width.IsEmpty ? string.Empty : " style=\"width:" + Width.ToString(CultureInfo.InvariantCulture) + "\"";
            string height = Height.IsEmpty ? "20em" : Height.ToString(CultureInfo.InvariantCulture);
            writer.Write("<div id=\"" + ClientID + "\" class=\"RadEditor\"" + width + "><textarea id=\"" + ClientID
                + "_ta\" rows=\"12\" style=\"width:100%;box-sizing:border-box;height:" + height + "\"" + (IsEnabled ? ">" : " readonly=\"readonly\">"));
            writer.WriteEncodedText(Content);
            writer.Write("</textarea><input type=\"hidden\" id=\"" + ClientID + "_enc\" name=\"" + UniqueID + "\" value=\""
                + HttpUtility.UrlEncode(Content).Replace("+", "%20") + "\" /></div>");
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted != null && IsEnabled)
            {
                Content = Uri.UnescapeDataString(posted);
            }
            return false;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
        }
    }
}
