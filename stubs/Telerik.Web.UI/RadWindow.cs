// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: the dialog window, opened and closed from the server. The window is a <div> shown
// over the page while VisibleOnPageLoad is true and hidden (display:none) otherwise; its content
// is always rendered, so the fields inside keep posting their values.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    [Flags]
    public enum WindowAutoSizeBehaviors
    {
        Default = 0,
        Width = 1,
        WidthProportional = 2,
        Height = 4,
        HeightProportional = 8
    }

    [Flags]
    public enum WindowBehaviors
    {
        None = 0,
        Resize = 1,
        Minimize = 2,
        Close = 4,
        Pin = 8,
        Maximize = 16,
        Move = 32,
        Reload = 64,
        Default = 127
    }

    public abstract class RadWindowBase : WebControl, INamingContainer
    {
        protected RadWindowBase()
            : base(HtmlTextWriterTag.Div)
        {
        }

        /// <summary>Whether the window is shown when the page loads; kept across postbacks.</summary>
        public bool VisibleOnPageLoad
        {
            get { return ViewState.Get("VisibleOnPageLoad", false); }
            set { ViewState["VisibleOnPageLoad"] = value; }
        }

        public string Title
        {
            get { return ViewState.Get("Title", string.Empty); }
            set { ViewState["Title"] = value; }
        }

        public bool Modal
        {
            get { return ViewState.Get("Modal", false); }
            set { ViewState["Modal"] = value; }
        }

        /// <summary>The window takes the height of its content instead of Height.</summary>
        public bool AutoSize
        {
            get { return ViewState.Get("AutoSize", false); }
            set { ViewState["AutoSize"] = value; }
        }

        public WindowAutoSizeBehaviors AutoSizeBehaviors { get; set; }

        /// <summary>Accepted; the window can always be closed and nothing else.</summary>
        public WindowBehaviors Behaviors { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            string display = VisibleOnPageLoad ? "block" : "none";
            string overlayId = ClientID + "_overlay";
            if (Modal)
            {
                writer.Write("<div id=\"" + overlayId + "\" style=\"position:fixed;left:0;top:0;right:0;bottom:0;"
                    + "background:rgba(0,0,0,0.4);z-index:3000;display:" + display + "\"></div>");
            }
            string width = Width.IsEmpty ? "500px" : Width.ToString(CultureInfo.InvariantCulture);
            writer.Write("<div id=\"" + ClientID + "\" class=\"RadWindow\" style=\"position:fixed;top:8%;left:50%;"
                + "transform:translateX(-50%);width:" + width + ";max-height:84%;overflow-y:auto;background:#fff;"
                + "border:1px solid #888;box-shadow:0 4px 16px rgba(0,0,0,0.3);z-index:3001;display:" + display + "\">");
            string close = "document.getElementById('" + ClientID + "').style.display='none';"
                + (Modal ? "document.getElementById('" + overlayId + "').style.display='none';" : string.Empty) + "return false;";
            writer.Write("<div class=\"rwTitlebar\" style=\"padding:4px 8px;background:#e5e3e4;font-weight:bold\">"
                + "<a href=\"#\" style=\"float:right;text-decoration:none\" onclick=\"" + close + "\">&times;</a><span class=\"rwTitle\">");
            writer.WriteEncodedText(Title);
            string height = AutoSize || Height.IsEmpty ? string.Empty : "height:" + Height.ToString(CultureInfo.InvariantCulture);
            writer.Write("</span></div><div class=\"rwContent\" style=\"padding:8px;" + height + "\">");
            RenderChildren(writer);
            writer.Write("</div></div>");
        }
    }

    /// <summary>
    /// The window. Its ContentTemplate is a single-instance template, so the controls inside are
    /// fields of the page; it is instantiated as soon as it is set, before Init and view state.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadWindow : RadWindowBase
    {
        private ITemplate contentTemplate;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        [TemplateContainer(typeof(RadWindow))]
        [Browsable(false)]
        public ITemplate ContentTemplate
        {
            get
            {
                return contentTemplate;
            }
            set
            {
                contentTemplate = value;
                Controls.Clear();
                if (value != null)
                {
                    value.InstantiateIn(this);
                }
            }
        }
    }

    public class RadWindowCollection : ControlItemCollection<RadWindow>
    {
        internal RadWindowCollection(Control owner)
            : base(owner)
        {
        }
    }

    /// <summary>Holds optional &lt;Windows&gt;; renders them and nothing else.</summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadWindowManager : RadWindowBase
    {
        public RadWindowManager()
        {
            Windows = new RadWindowCollection(this);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadWindowCollection Windows { get; }

        protected override void Render(HtmlTextWriter writer)
        {
            RenderChildren(writer);
        }
    }
}
