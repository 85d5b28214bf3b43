using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Galletix.Entities;

namespace GaldaRix.Controllers
{
    [Authorize]
    public class AdministratorController : Controller
    {
        public IActionResult Index()
        {
            return View();
        }

        [HttpPost]
        public async Task<ActionResult> LogoutSession()
        {
            JsonResultModel<string> actionResult = new JsonResultModel<string>();
            try
            {
                actionResult.IsSuccess = true;
                await HttpContext.SignOutAsync(CookieAuthenticationDefaults.AuthenticationScheme);
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }
    }
}
