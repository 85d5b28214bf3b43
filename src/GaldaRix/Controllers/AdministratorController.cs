/*
 * Serves the administrator landing view, ends the cookie sign-in through a POST that answers in
 * JSON, and renders the error page with a request id; every action except Error needs an
 * authenticated user.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Galletix.Entities;
using Norvivia.Models;
using System.Diagnostics;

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
                // Success is set before signing out; if SignOutAsync throws, the catch resets it
                // to false, so the client sees false only when sign-out failed.
                actionResult.IsSuccess = true;
                await HttpContext.SignOutAsync(CookieAuthenticationDefaults.AuthenticationScheme);
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        [AllowAnonymous]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult Error()
        {
            return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
        }
    }
}
