// Stands in for the MVC Controls Toolkit, which no registry serves.
using System.Web;
using System.Web.Mvc;

namespace MVCControlsToolkit.ActionFilters
{
    public class PlaceJavascriptAttribute : ActionFilterAttribute
    {
        public static void Add(HttpContextBase context, string script)
        {
            context.Items["PlaceJavascript"] += script;
        }

        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
            var scripts = filterContext.HttpContext.Items["PlaceJavascript"];
            if (scripts != null)
                filterContext.HttpContext.Response.Write("<script type=\"text/javascript\">" + scripts + "</script>");
        }
    }

    public class AcceptViewHintAttribute : ActionFilterAttribute
    {
        private JsonRequestBehavior behavior;

        public AcceptViewHintAttribute(JsonRequestBehavior behavior)
        {
            this.behavior = behavior;
        }

        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var view = filterContext.Result as ViewResultBase;
            if (view != null && filterContext.HttpContext.Request["ViewHint"] == "json")
                filterContext.Result = new JsonResult { Data = view.ViewData.Model, JsonRequestBehavior = behavior };
        }
    }
}
