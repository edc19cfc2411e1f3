using System;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.Routing;
namespace MixedWebAppSample
{
    /// <summary>
    /// Derives from the MVC view page rather than the Web Forms page, so MVC view helpers are
    /// available here.
    /// </summary>
    public class _Default : System.Web.Mvc.ViewPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected System.Web.UI.ScriptManager ScriptManager1;


        protected void Page_Load(object sender, EventArgs e)
        {
            // Helpers need a view context before any markup that uses them renders.
            this.InitializeViewContext();
            
        }

        /// <summary>
        /// Gives the markup's script names their files, as this host's ScriptManager has no
        /// ScriptResourceMapping to define them.
        /// </summary>
        protected void ScriptManager1_ResolveScriptReference(object sender, ScriptReferenceEventArgs e)
        {
            switch (e.Script.Name)
            {
                case "MsAjaxBundle":
                    // The framework script that the ScriptManager already emits, so it loads once.
                    e.Script.Name = "MicrosoftAjax.js";
                    e.Script.NotifyScriptLoaded = false;
                    break;
                case "jquery":
                    e.Script.Path = ResolveClientUrl("~/node_modules/jquery/dist/jquery.js");
                    break;
                case "bootstrap":
                    e.Script.Path = ResolveClientUrl("~/node_modules/bootstrap/dist/js/bootstrap.js");
                    break;
                case "respond":
                    e.Script.Path = ResolveClientUrl("~/node_modules/respond.js/dest/respond.src.js");
                    break;
            }
        }
    }
}
