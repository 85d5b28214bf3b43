/*
 * Supplies location lookup lists (departments, provinces and districts) as JSON to the admin
 * pages. Each POST action passes the JSON body as a RequestLocation to a new LocationBL, waits on
 * its Result, and returns IsSuccess false with no data on any exception. Unlike the other
 * controllers in this folder, the class carries no [Authorize] attribute.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Galletix.Entities;
using Galletix.Entities.Request;
using Galletix.Logic;

namespace GaldaRix.Controllers
{
    public class LocationController : Controller
    {
        #region Private
        /// <summary>
        /// Settings snapshot from IOptions, handed unchanged to each LocationBL call.
        /// </summary>
        private readonly ApiSettings _appSettings;
        #endregion

        #region Builder
        public LocationController(IOptions<ApiSettings> appSettings)
        {
            _appSettings = appSettings.Value;
        }
        #endregion

        #region Metodo Principal
        public IActionResult Index()
        {
            return View();
        }
        #endregion

        #region POST
        /// <summary>
        /// All three actions take the same RequestLocation shape; which of its fields each lookup
        /// uses is decided inside LocationBL.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetDepartmentForAdmin([FromBody] RequestLocation requestLocation)
        {
            JsonResultModel<List<Department>> actionResult = new JsonResultModel<List<Department>>();
            try
            {
                var result = new LocationBL().GetDepartmentForAdmin(_appSettings, requestLocation);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> GetProvinceForAdmin([FromBody] RequestLocation requestLocation)
        {
            JsonResultModel<List<Province>> actionResult = new JsonResultModel<List<Province>>();
            try
            {
                var result = new LocationBL().GetProvinceForAdmin(_appSettings, requestLocation);

                actionResult.IsSuccess = true;
                // Result blocks until the lookup finishes; a faulted task throws here after
                // IsSuccess was set to true, and the catch resets it to false.
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> GetDistrictForAdmin([FromBody] RequestLocation requestLocation)
        {
            JsonResultModel<List<District>> actionResult = new JsonResultModel<List<District>>();
            try
            {
                var result = new LocationBL().GetDistrictForAdmin(_appSettings, requestLocation);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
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
