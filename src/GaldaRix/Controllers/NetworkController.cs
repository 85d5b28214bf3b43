/*
 * Exposes an authorized page and four POST actions that pass network requests to NetworkBL and
 * return the outcome in a JsonResultModel. Every action follows the same path: build the envelope,
 * start the NetworkBL task with the ApiSettings captured in the constructor, wait on it through
 * Result, and serialize the envelope with Json. Failures never escape as HTTP errors; they become
 * IsSuccess false with Data unassigned, so the client script must check IsSuccess before using
 * Data.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Galletix.Entities;
using Galletix.Entities.Request;
using Galletix.Logic;

namespace GaldaRix.Controllers
{

    [Authorize]
    public class NetworkController : Controller
    {
        #region Private Atribute
        /// <summary>
        /// Snapshot of IOptions&lt;ApiSettings&gt;.Value, taken once per controller instance and
        /// handed to every NetworkBL call.
        /// </summary>
        private readonly ApiSettings _appSettings;
        #endregion

        #region Constructor
        public NetworkController(IOptions<ApiSettings> appSettings)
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
        public async Task<ActionResult> GetNetworkPeriodForMLM()
        {
            JsonResultModel<List<NetworkPeriodForMLM>> actionResult = new JsonResultModel<List<NetworkPeriodForMLM>>();
            try
            {
                // Reading Result below blocks until this task ends; a fault inside it is rethrown
                // as an AggregateException and handled by the catch.
                Task<List<NetworkPeriodForMLM>> taskGetNetworkPeriodForMLM = new NetworkBL().GetNetworkPeriodForMLM(_appSettings);

                // IsSuccess is set before Result is read, so when the wait throws, the catch has
                // to turn it back to false.
                actionResult.IsSuccess = true;
                actionResult.Data = taskGetNetworkPeriodForMLM.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> RecalculationsPoints([FromBody] RequestRecalculation request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                Task<bool> taskRecalculationsPoints = new NetworkBL().RecalculationsPoints(_appSettings, request);

                actionResult.IsSuccess = true;
                // Data carries the boolean the business layer returned; IsSuccess true with Data
                // false means the call completed but reported false.
                actionResult.Data = taskRecalculationsPoints.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> GeneralRecalculationRange([FromBody] RequestRecalculation request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                Task<bool> taskGeneralRecalculationRange = new NetworkBL().GeneralRecalculationRange(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = taskGeneralRecalculationRange.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> GetUserNetworkForAdmin([FromBody] RequestUserNetworkForAdmin request)
        {
            JsonResultModel<GetUserNetworkPagination> actionResult = new JsonResultModel<GetUserNetworkPagination>();
            try
            {
                Task<GetUserNetworkPagination> taskGetUserNetworkForAdmin = new NetworkBL().GetUserNetworkForAdmin(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = taskGetUserNetworkForAdmin.Result;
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
