using Microsoft.AspNetCore.Mvc;

namespace GaldaRix.Controllers
{
    /// <summary>
    /// Serves the compiled forgot-password and lock-screen pages.
    /// </summary>
    public class AdminController : Controller
    {
        public IActionResult PageForgotPassword()
        {
            return View();
        }

        public IActionResult PageLockScreen()
        {
            return View();
        }
    }
}
