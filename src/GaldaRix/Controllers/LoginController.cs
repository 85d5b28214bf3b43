/*
 * Signs a user in. The posted name and password go to UserBL.Login with the API settings, and only
 * when that returns true is an authentication cookie issued, holding a single name claim. Every
 * path ends in a JsonResultModel of bool, so the page can tell a wrong password (IsSuccess true,
 * Data false) from a failed call (IsSuccess false).
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using GaldaRix.Models;
using Galletix.Entities;
using Galletix.Entities.Request;
using Galletix.Logic;

namespace GaldaRix.Controllers
{
    /// <summary>
    /// Sign-in; the backend checks the user and password, the site keeps the session in a cookie.
    /// </summary>
    [PreventLoginPageAccess]
    public class LoginController : Controller
    {
        #region Private Atribute
        /// <summary>
        /// The options value read at construction; it is handed whole to UserBL, which takes the
        /// backend address and bearer token from it.
        /// </summary>
        private readonly ApiSettings _appSettings;
        #endregion

        #region Constructor
        public LoginController(IOptions<ApiSettings> appSettings)
        {
            _appSettings = appSettings.Value;
        }
        #endregion

        #region Public Methods
        public IActionResult PageLogin()
        {
            return View();
        }

        [HttpPost]
        public async Task<ActionResult> Login([FromBody] RequestLogin request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                bool valid = await new UserBL().Login(_appSettings, request);
                if (valid)
                {
                    // The cookie principal carries only the name claim, so later requests know the
                    // user by request.UserName and nothing else.
                    var identity = new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, request.UserName) }, CookieAuthenticationDefaults.AuthenticationScheme);
                    await HttpContext.SignInAsync(CookieAuthenticationDefaults.AuthenticationScheme, new ClaimsPrincipal(identity));
                }

                actionResult.IsSuccess = true;
                actionResult.Data = valid;
            }
            catch (Exception ex)
            {
                // Any exception from the backend call or from SignInAsync ends here; Data keeps
                // its default false, so a failed call never reads as a valid login.
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }
        #endregion
    }
}
