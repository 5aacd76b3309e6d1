// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: the panel bar (collapsible panels whose items may hold a template of controls)
// and the menu (nested lists of links). Items are controls, children of their parent, so the
// controls in an item's template take part in the page (view state, postback data, events).
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadPanelItemCollection : ControlItemCollection<RadPanelItem>
    {
        internal RadPanelItemCollection(Control owner)
            : base(owner)
        {
        }
    }

    /// <summary>
    /// A panel: a header with Text (a click shows or hides the body) and a body with the child
    /// items. An item with an ItemTemplate is the naming container of the template's controls,
    /// created as soon as the template is set, so FindControl works from Page_Init on.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadPanelItem : Control, INamingContainer
    {
        private ITemplate itemTemplate;

        public RadPanelItem()
        {
            Items = new RadPanelItemCollection(this);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadPanelItemCollection Items { get; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(RadPanelItem))]
        [Browsable(false)]
        public ITemplate ItemTemplate
        {
            get
            {
                return itemTemplate;
            }
            set
            {
                itemTemplate = value;
                if (value != null)
                {
                    value.InstantiateIn(this);
                }
            }
        }

        public string Text
        {
            get { return ViewState.Get("Text", string.Empty); }
            set { ViewState["Text"] = value; }
        }

        public string Value
        {
            get { return ViewState.Get("Value", string.Empty); }
            set { ViewState["Value"] = value; }
        }

        /// <summary>Whether the body of an item with a header is shown; kept across postbacks.</summary>
        public bool Expanded
        {
            get { return ViewState.Get("Expanded", false); }
            set { ViewState["Expanded"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string bodyId = ClientID + "_body";
            writer.Write("<div class=\"rpItem\">");
            bool hasHeader = Text.Length > 0;
            if (hasHeader)
            {
                writer.Write("<div class=\"rpHeader\" style=\"cursor:pointer;padding:4px 8px;font-weight:bold;background:#e5e3e4\" "
                    + "onclick=\"var b=document.getElementById('" + bodyId + "');if(b){b.style.display=b.style.display=='none'?'':'none';}\">");
                writer.WriteEncodedText(Text);
                writer.Write("</div>");
            }
            if (HasControls())
            {
                writer.Write("<div id=\"" + bodyId + "\" class=\"rpBody\"" + (hasHeader && !Expanded ? " style=\"display:none\">" : ">"));
                RenderChildren(writer);
                writer.Write("</div>");
            }
            writer.Write("</div>");
        }
    }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadPanelBar : WebControl, INamingContainer
    {
        public RadPanelBar()
            : base(HtmlTextWriterTag.Div)
        {
            Items = new RadPanelItemCollection(this);
            CssClass = "RadPanelBar";
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadPanelItemCollection Items { get; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute("border", "1px solid #ccc");
        }
    }

    public class RadMenuItemCollection : ControlItemCollection<RadMenuItem>
    {
        internal RadMenuItemCollection(Control owner)
            : base(owner)
        {
        }
    }

    /// <summary>A menu entry: a link to NavigateUrl (or plain text) and a list of child items.</summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadMenuItem : Control
    {
        public RadMenuItem()
        {
            Items = new RadMenuItemCollection(this);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadMenuItemCollection Items { get; }

        public string Text { get; set; }

        public string Value { get; set; }

        public string NavigateUrl { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<li>");
            bool link = !string.IsNullOrEmpty(NavigateUrl);
            writer.Write(link ? "<a href=\"" + HttpUtility.HtmlAttributeEncode(ResolveClientUrl(NavigateUrl)) + "\">" : "<span>");
            writer.WriteEncodedText(Text ?? string.Empty);
            writer.Write(link ? "</a>" : "</span>");
            if (Items.Count > 0)
            {
                writer.Write("<ul>");
                RenderChildren(writer);
                writer.Write("</ul>");
            }
            writer.Write("</li>");
        }
    }

    /// <summary>A horizontal list of items whose child lists open on hover (CSS only).</summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class RadMenu : WebControl, INamingContainer
    {
        private const string MenuStyle = "<style type=\"text/css\">"
            + ".RadMenu,.RadMenu ul{list-style:none;margin:0;padding:0}"
            + ".RadMenu li{display:inline-block;position:relative;padding:4px 10px}"
            + ".RadMenu li ul{display:none;position:absolute;left:0;top:100%;background:#fff;border:1px solid #aaa;z-index:2000;min-width:200px}"
            + ".RadMenu li ul li{display:block}.RadMenu li:hover>ul{display:block}</style>";


        public RadMenu()
            : base(HtmlTextWriterTag.Ul)
        {
            Items = new RadMenuItemCollection(this);
            CssClass = "RadMenu";
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public RadMenuItemCollection Items { get; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write(MenuStyle);
            base.Render(writer);
        }
    }
}
