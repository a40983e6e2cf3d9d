/*
 * At startup, registers the toolkit, adds PlaceJavascriptAttribute as a global filter for every
 * action, then registers areas and routes. The default route sends requests to Shopping/Index.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using MVCControlsToolkit.ActionFilters;
using MVCControlsToolkit.Core;

namespace Mvc_Examples
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd handlers skip MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // The pattern has no id segment, so action arguments come from the query string or the
            // form.
            routes.MapRoute(
                "Default",                                              // Route name
                "{controller}/{action}/", // URL with parameters
                new { controller = "Shopping", action = "Index" }  // Parameter defaults
            );
        }

        protected void Application_Start()
        {
            MVCControlsToolkit.Core.Extensions.Register(null, "Standard");
            GlobalFilters.Filters.Add(new PlaceJavascriptAttribute());
            AreaRegistration.RegisterAllAreas();
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
