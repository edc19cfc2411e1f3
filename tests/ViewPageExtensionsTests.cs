/*
 * Checks the controller context built from the current HttpContext, and the lookup rules of the
 * value provider that ControllerMock exposes.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.Mvc;
using Xunit;

namespace MixedWebAppSample.Tests
{
    public class ViewPageExtensionsTests
    {
        [Fact]
        public void ControllerContextRoutesToHomeIndexThroughControllerMock()
        {
            // The request path asserted below is the one set here.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/_Default.aspx", ""),
                                                  new HttpResponse(new StringWriter()));

            var context = ViewPageExtensions.CreateControllerContext();

            Assert.Equal("home", context.RouteData.Values["controller"]);
            Assert.Equal("index", context.RouteData.Values["action"]);
            Assert.IsType<ControllerMock>(context.Controller);
            Assert.Equal("/_Default.aspx", context.HttpContext.Request.Path);
        }

        [Fact]
        public void ValueProviderMatchesPrefixesIgnoringCaseAndMissesUnknownKeys()
        {
            var name = new ValueProviderResult("Ann", "Ann", CultureInfo.InvariantCulture);
            var values = new ControllerMock(new Dictionary<string, ValueProviderResult> { { "Person.Name", name } },
                                            new ViewDataDictionary()).ValueProvider;

            // "person" matches "Person.Name" despite the case difference because it is a leading
            // dotted segment.
            Assert.True(values.ContainsPrefix("person"));
            // "Name" is only the trailing segment of "Person.Name", so it is not a prefix.
            Assert.False(values.ContainsPrefix("Name"));
            Assert.False(values.ContainsPrefix(null));
            Assert.Same(name, values.GetValue("Person.Name"));
            // An unknown key yields null rather than throwing.
            Assert.Null(values.GetValue("Person.Age"));
        }
    }
}
