using Microsoft.AspNetCore.Mvc;

namespace GaldaRix.Controllers
{
    /// <summary>
    /// Serves the compiled forgot-password and lock-screen pages, and the Index their forms send to.
    /// </summary>
    public class AdminController : Controller
    {
        public IActionResult Index()
        {
            return RedirectToAction("Index", "Administrator");
        }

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
