/*
 * Handles commission movements for an authenticated admin: a paged listing, a single record's
 * detail, create and update, generating the commissions to be received for a period, and a report.
 * Every action follows one pattern: build a new MovementOfCommitteesBL, pass the ApiSettings and
 * the JSON body, read the task's Result, and wrap it in a JsonResultModel. An exception anywhere
 * in that chain is caught and answered as IsSuccess false with default Data.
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
    public class MovementOfCommitteesController : Controller
    {
        #region Private
        /// <summary>
        /// Settings captured at construction and passed to every business call.
        /// </summary>
        private readonly ApiSettings _appSettings;
        #endregion

        #region Builder
        public MovementOfCommitteesController(IOptions<ApiSettings> appSettings)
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
        /// Returns one page of movements; the pagination type comes back from the business layer
        /// unchanged.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetMovementOfCommitteesForAdmin([FromBody] RequestMovementOfCommittees request)
        {
            JsonResultModel<GetMovementOfCommitteesPaginationForAdmin> actionResult = new JsonResultModel<GetMovementOfCommitteesPaginationForAdmin>();
            try
            {
                var result = new MovementOfCommitteesBL().GetMovementOfCommitteesForAdmin(_appSettings, request);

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
        public async Task<ActionResult> GetDetailMovementOfCommittees([FromBody] RequestMovementOfCommitteesId request)
        {
            JsonResultModel<DetailMovementOfCommittees> actionResult = new JsonResultModel<DetailMovementOfCommittees>();
            try
            {
                var result = new MovementOfCommitteesBL().GetDetailMovementOfCommittees(_appSettings, request);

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
        /// Save and update differ only in request type and business method; the boolean in Data is
        /// the business layer's answer, while IsSuccess only reports whether an exception occurred.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> SaveMovementOfCommitteesForAdmin([FromBody] RequestSaveMovementOfCommitteesByAdmin request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = new MovementOfCommitteesBL().SaveMovementOfCommitteesForAdmin(_appSettings, request);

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
        public async Task<ActionResult> UpdateMovementOfCommitteesForAdmin([FromBody] RequestUpdateMovementOfCommitteesByAdmin request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = new MovementOfCommitteesBL().UpdateMovementOfCommitteesForAdmin(_appSettings, request);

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
        /// Takes only a commission period id and inserts the commissions to be received for that
        /// period; Data false can come back with IsSuccess true.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> InsertComissionTobeReceived([FromBody] RequestCommissionPeriodId request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = new MovementOfCommitteesBL().InsertComissionTobeReceived(_appSettings, request);

                // Result is read after IsSuccess is set to true; if the task faulted, the
                // exception lands in the catch, which resets the flag.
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
        /// Returns the report as a string in Data; the fields of
        /// RequestMovementOfCommitteesForReport are passed through untouched.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetMovementOfCommitteesForReport([FromBody] RequestMovementOfCommitteesForReport request)
        {
            JsonResultModel<string> actionResult = new JsonResultModel<string>();
            try
            {
                var result = new MovementOfCommitteesBL().GetMovementOfCommitteesForReport(_appSettings, request);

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
