/*
 * Lets an ASP.NET page that derives from ViewPage use MVC helpers outside a controller. It builds,
 * for the current HTTP request, a ViewContext that writes to the response output. The context
 * chains a controller context and a request context; the request context wraps HttpContext.Current
 * with fixed home/index route values. ValueProvider answers lookups from a dictionary, and
 * ControllerMock starts with given view data and that provider.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace MixedWebAppSample
{
    public static class ViewPageExtensions
    {

        public static void InitializeViewContext(this System.Web.Mvc.ViewPage page)
        {
            // InitHelpers builds the page's helpers from ViewContext, so the context must be
            // assigned first.
            page.ViewContext = CreateViewContext(page, page.Response.Output);
            page.InitHelpers();
        }
        public static ViewContext CreateViewContext(System.Web.Mvc.ViewPage page, TextWriter writer)
        {
            return new ViewContext(CreateControllerContext(), new View(page),
                                    new ViewDataDictionary(), new TempDataDictionary(), writer);
        }

        public static ControllerContext CreateControllerContext()
        {
            return new ControllerContext(CreateRequestContext(), new ControllerMock(
                new Dictionary<string, ValueProviderResult>(), new ViewDataDictionary()));
        }


        public static RequestContext CreateRequestContext()
        {
            // HttpContext.Current is only set while a request is being handled, so these methods
            // must run inside one, for example from Page_Load.
            var http = new HttpContextWrapper(HttpContext.Current);
            var route = new RouteData();
            // Helpers that build URLs from the current route take controller and action from these
            // values when a call omits them.
            route.Values.Add("controller", "home");
            route.Values.Add("action", "index");

            return new RequestContext(http, route);
        }


        public class View : IView
        {
            private System.Web.Mvc.ViewPage page;

            public View(System.Web.Mvc.ViewPage page)
            {
                this.page = page;
            }
            public void Render(ViewContext viewContext, System.IO.TextWriter writer)
            {
                // The page renders with the view data carried by the given context rather than its
                // own.
                page.ViewData = viewContext.ViewData;
                page.RenderView(viewContext);
            }
        }

    }

    class ValueProvider : IValueProvider
    {
        private readonly IDictionary<string, ValueProviderResult> data;

        public ValueProvider(IDictionary<string, ValueProviderResult> data)
        {
            this.data = data;
        }

        public bool ContainsPrefix(string prefix)
        {
            if (prefix == null)
                return false;

            // Matching ignores case and skips null keys, so prefix "user" matches key "User.Name",
            // and an empty prefix matches any non-null key.
            return data.Keys.Any(key => key != null && key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
        }

        public ValueProviderResult GetValue(string key)
        {
            ValueProviderResult value;
            // A missing key gives null instead of throwing, with matching set by the dictionary's
            // own comparer.
            if (data.TryGetValue(key, out value))
                return value;

            return null;
        }
    }
    public class ControllerMock : Controller
    {
        public ControllerMock(IDictionary<string, ValueProviderResult> valueProviderData, ViewDataDictionary viewData)
        {
            ViewData = viewData;
            ValueProvider = new ValueProvider(valueProviderData);
        }
    }
    

}
