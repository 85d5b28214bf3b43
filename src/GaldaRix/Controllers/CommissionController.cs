/*
 * Exposes commission operations to an authenticated admin page as POST endpoints that answer in
 * JSON. Each action builds a fresh CommissionBL, passes it the ApiSettings captured at
 * construction together with the bound request body, reads the returned task's Result, and wraps
 * that value in a JsonResultModel. Any exception from the call is swallowed: the client receives
 * IsSuccess false with Data left at its default and no error detail. The actions share no state
 * besides the settings, so they can be called in any order.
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
    public class CommissionController : Controller
    {
        #region Private
        /// <summary>
        /// Snapshot of the configured ApiSettings taken from IOptions, handed unchanged to every
        /// business-logic call.
        /// </summary>
        private readonly ApiSettings _appSettings;
        #endregion

        #region Builder
        /// <summary>
        /// ASP.NET Core creates a controller for each request, so the settings value is read from
        /// the injected IOptions on every request.
        /// </summary>
        public CommissionController(IOptions<ApiSettings> appSettings)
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
        [HttpPost]
        public async Task<ActionResult> GetComissionPeriodForComission()
        {
            JsonResultModel<List<ComissionPeriodForComission>> actionResult = new JsonResultModel<List<ComissionPeriodForComission>>();
            try
            {
                var result = new CommissionBL().GetComissionPeriodForComission(_appSettings);

                actionResult.IsSuccess = true;
                // Result is read here, so this is where the call is waited on synchronously; if
                // the task faulted, the AggregateException is thrown after IsSuccess was already
                // set to true, and the catch resets it to false while Data stays null.
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }


        /// <summary>
        /// Triggers a recalculation for the commission period named in the JSON body; Data carries
        /// the boolean the business layer reports, while IsSuccess only says whether an exception
        /// was thrown.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> RecalculationRTIBonus([FromBody] RequestCommissionPeriodId request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = new CommissionBL().RecalculationRTIBonus(_appSettings,request);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        /// <summary>
        /// Same pattern as the RTI recalculation, applied to the retirement bonus of the given
        /// period.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> RecalculationRetirementBonus([FromBody] RequestCommissionPeriodId request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = new CommissionBL().RecalculationRetirementBonus(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        /// <summary>
        /// Same flow for the patron bonus; Data false with IsSuccess true means the business layer
        /// answered but reported false.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> RecalculationPatronBonus([FromBody] RequestCommissionPeriodId request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = new CommissionBL().RecalculationPatronBonus(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        /// <summary>
        /// Returns one page of user commissions filtered by the request body; the pagination
        /// wrapper comes back from CommissionBL as is.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetUserCommissionForAdmin([FromBody] RequestUserCommissionForAdmin request)
        {
            JsonResultModel<GetUserCommissionPagination> actionResult = new JsonResultModel<GetUserCommissionPagination>();
            try
            {
                var result = new CommissionBL().GetUserCommissionForAdmin(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        /// <summary>
        /// Both report actions return a string from the business layer in Data rather than a file
        /// response, so the client decides how to use it.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetReportNetworkWithCommission([FromBody] RequestCommissionPeriodId request)
        {
            JsonResultModel<string> actionResult = new JsonResultModel<string>();
            try
            {
                var result = new CommissionBL().GetReportNetworkWithCommission(_appSettings, request);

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
        public async Task<ActionResult> GetReportGeneralCommission([FromBody] RequestCommissionPeriodId request)
        {
            JsonResultModel<string> actionResult = new JsonResultModel<string>();
            try
            {
                var result = new CommissionBL().GetReportGeneralCommission(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        /// <summary>
        /// Looks up a single commission by the id in the body; Data holds whatever the business
        /// layer returns for that id.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetDetailCommissionByCommissionId([FromBody] RequestCommissionId request)
        {
            JsonResultModel<DetailCommissionByCommissionId> actionResult = new JsonResultModel<DetailCommissionByCommissionId>();
            try
            {
                var result = new CommissionBL().GetDetailCommissionByCommissionId(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        /// <summary>
        /// The controller does no validation of its own; the update body is passed straight to
        /// CommissionBL.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> UpdateCommissionUserByCommissionId([FromBody] RequestUpdateCommissionByCommissionId request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = new CommissionBL().UpdateCommissionUserByCommissionId(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        /// <summary>
        /// Recalculates wholesale commissions for the period; like the other recalculations it runs
        /// inside the request, so the response waits for the whole job.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> RecalculationCommissionWholesale([FromBody] RequestCommissionPeriodId request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = new CommissionBL().RecalculationCommissionWholesale(_appSettings, request);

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
