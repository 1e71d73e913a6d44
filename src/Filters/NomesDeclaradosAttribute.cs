using System.Web.Mvc;

namespace CORE.BackOffice.UI.Filters
{
    /// <summary>
    /// As views são procuradas pelos nomes da controller e da ação da rota. As URLs são minúsculas (RouteConfig) e, num
    /// sistema de arquivos que distingue maiúsculas (Mono no Linux), ~/Views/user/create.cshtml não acha User/Create.cshtml:
    /// a rota passa a levar os nomes como declarados.
    /// </summary>
    public class NomesDeclaradosAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // ControllerName is the class name without the Controller suffix, with its declared
            // casing.
            filterContext.RouteData.Values["controller"] = filterContext.ActionDescriptor.ControllerDescriptor.ControllerName;
            // MethodInfo.Name ignores any ActionName alias. The cast throws for action descriptors
            // that are not reflection-based.
            filterContext.RouteData.Values["action"] = ((ReflectedActionDescriptor)filterContext.ActionDescriptor).MethodInfo.Name;
        }
    }
}
