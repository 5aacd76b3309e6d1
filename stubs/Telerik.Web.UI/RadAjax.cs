// Stand-in for Telerik UI for ASP.NET AJAX (commercial, not available here), written for this
// application: the AJAX manager (here: plain postbacks), the script manager, the form decorator
// and the code block.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class AjaxRequestEventArgs : EventArgs
    {
        public AjaxRequestEventArgs(string argument)
        {
            Argument = argument;
        }

        public string Argument { get; private set; }
    }

    /// <summary>Names of client functions; accepted, there are no AJAX requests to call them.</summary>
    public class AjaxClientEvents
    {
        public string OnRequestStart { get; set; }

        public string OnResponseEnd { get; set; }
    }

    public class AjaxUpdatedControl
    {
        public string ControlID { get; set; }

        public string LoadingPanelID { get; set; }
    }

    [ParseChildren(true)]
    public class AjaxSetting
    {
        public string AjaxControlID { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Collection<AjaxUpdatedControl> UpdatedControls { get; } = new Collection<AjaxUpdatedControl>();
    }

    /// <summary>Base of the AJAX manager and its proxy; AjaxSettings are accepted and ignored.</summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public abstract class RadAjaxControl : Control
    {
        public delegate void AjaxRequestDelegate(object sender, AjaxRequestEventArgs e);

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Collection<AjaxSetting> AjaxSettings { get; } = new Collection<AjaxSetting>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public AjaxClientEvents ClientEvents { get; } = new AjaxClientEvents();
    }

    /// <summary>
    /// Works with plain postbacks. A postback whose __EVENTTARGET is the manager's UniqueID raises
    /// AjaxRequest with __EVENTARGUMENT; such a postback, and a combo box load-on-demand postback,
    /// count as IsAjaxRequest. ResponseScripts run in the browser when the page loads.
    /// </summary>
    public class RadAjaxManager : RadAjaxControl, IPostBackEventHandler
    {
        public event AjaxRequestDelegate AjaxRequest;

        public List<string> ResponseScripts { get; } = new List<string>();

        public bool IsAjaxRequest
        {
            get
            {
                if (Page == null || !Page.IsPostBack)
                {
                    return false;
                }
                HttpRequest request = Page.Request;
                return request.Form["__EVENTTARGET"] == UniqueID
                    || request.Form["__EVENTARGUMENT"] == RadComboBox.ItemsRequestedArgument;
            }
        }

        public static RadAjaxManager GetCurrent(Page page)
        {
            return page == null ? null : page.Items[typeof(RadAjaxManager)] as RadAjaxManager;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.Items[typeof(RadAjaxManager)] = this;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (ResponseScripts.Count > 0)
            {
                Page.ClientScript.RegisterStartupScript(typeof(RadAjaxManager), UniqueID, string.Join(";\n", ResponseScripts) + ";", true);
            }
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (AjaxRequest != null)
            {
                AjaxRequest(this, new AjaxRequestEventArgs(eventArgument));
            }
        }
    }

    /// <summary>Declares AjaxSettings in a content page; renders nothing.</summary>
    public class RadAjaxManagerProxy : RadAjaxControl
    {
    }

    /// <summary>A real ScriptManager (for the asp:Timer), using the framework's own scripts.</summary>
    public class RadScriptManager : ScriptManager
    {
    }

    /// <summary>Styles form elements in the original; renders nothing here.</summary>
    public class RadFormDecorator : Control
    {
        public string DecoratedControls { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    /// <summary>Renders its content, which may hold &lt;%= %&gt; blocks.</summary>
    public class RadCodeBlock : PlaceHolder
    {
    }
}
