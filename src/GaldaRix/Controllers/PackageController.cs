/*
 * Serves an authorized page and one POST action that returns the package list from PackageBL
 * inside a JsonResultModel, with IsSuccess false whenever fetching or waiting for the list throws.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Galletix.Entities;
using Galletix.Logic;

namespace GaldaRix.Controllers
{
    [Authorize]
    public class PackageController : Controller
    {
        #region Private Atribute
        /// <summary>
        /// Set once from IOptions in the constructor.
        /// </summary>
        private readonly ApiSettings _appSettings;
        #endregion

        #region Constructor
        public PackageController(IOptions<ApiSettings> appSettings)
        {
            _appSettings = appSettings.Value;
        }
        #endregion

        #region Public Methods
        public IActionResult Index()
        {
            return View();
        }

        [HttpPost]
        public async Task<ActionResult> GetPackageDropDown()
        {
            JsonResultModel<List<PackageDropDown>> actionResult = new JsonResultModel<List<PackageDropDown>>();
            try
            {
                // The options value read in the constructor is passed through; Result blocks until
                // the list arrives and rethrows any fault for the catch below.
                Task<List<PackageDropDown>> taskGetPackageDropDown = new PackageBL().GetPackageDropDown(_appSettings);

                actionResult.IsSuccess = true;
                actionResult.Data = taskGetPackageDropDown.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }
        #endregion
    }
}
