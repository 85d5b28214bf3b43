/*
 * Action filter that sends an already signed-in user away from the login page: when the route is
 * Login/PageLogin and the identity is authenticated, it sets a redirect to Administrator/Index,
 * which stops that action from running.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace GaldaRix.Models
{
    public class PreventLoginPageAccessAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext context)
        {
            var isAuthenticated = context.HttpContext.User.Identity.IsAuthenticated;
            var routeData = context.HttpContext.GetRouteData();
            var controllerName = routeData?.Values["controller"]?.ToString();
            var actionName = routeData?.Values["action"]?.ToString();
            // Names are compared ignoring case, so PAGELOGIN also matches.
            if (isAuthenticated && controllerName.Equals("Login", StringComparison.OrdinalIgnoreCase) && actionName.Equals("PageLogin", StringComparison.OrdinalIgnoreCase))
            {
                context.Result = new RedirectToActionResult("Index", "Administrator", null);
            }
            base.OnActionExecuting(context);
        }
    }
}
