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
    }
}
