// Stands in for the MVC Controls Toolkit, which no registry serves.
using System.Web.Mvc;
using System.Web.Script.Serialization;
using MVCControlsToolkit.ActionFilters;

namespace MVCControlsToolkit.Controller
{
    public static class ClientBlockExtensions
    {
        public static ClientBlockResult ClientBlockView(this System.Web.Mvc.Controller controller, object model, string clientViewModelName, string rootElementId = null)
        {
            return ClientBlockView(controller, null, model, clientViewModelName);
        }

        public static ClientBlockResult ClientBlockView(this System.Web.Mvc.Controller controller, string viewName, object model, string clientViewModelName)
        {
            controller.ViewData.Model = model;
            return new ClientBlockResult { ViewName = viewName, ViewData = controller.ViewData, TempData = controller.TempData, ClientViewModelName = clientViewModelName };
        }
    }

    public class ClientBlockResult : ViewResult
    {
        public string ClientViewModelName { get; set; }

        public override void ExecuteResult(ControllerContext context)
        {
            PlaceJavascriptAttribute.Add(context.HttpContext, "var " + ClientViewModelName + " = " + new JavaScriptSerializer().Serialize(ViewData.Model) + ";");
            base.ExecuteResult(context);
        }
    }
}

namespace MVCControlsToolkit.Core
{
    public static class Extensions
    {
        // Nothing here needs registering.
        public static void Register(object application, string theme)
        {
        }
    }
}
