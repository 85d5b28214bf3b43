/*
 * Serves an authorized page and POST actions that list, read, delete, insert and update
 * PromotionAmount45 records through PromotionBL, each answered as a JsonResultModel. Dates cross
 * to the browser as separate date and hour strings. TranslatePromotionAmount45 splits them on the
 * way out, and the two request translators rejoin and parse them on the way in. For delete, insert
 * and update, Data carries the Status flag of the business-layer response, so IsSuccess only says
 * the call completed. Any exception, including a date that fails to parse, gives IsSuccess false.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Galletix.Entities;
using Galletix.Entities.Request;
using Galletix.Logic;
using System.Globalization;

namespace GaldaRix.Controllers
{
    [Authorize]
    public class PromotionController : Controller
    {
        #region Private Atribute
        /// <summary>
        /// Read once from IOptions and passed to every PromotionBL call.
        /// </summary>
        private readonly ApiSettings _appSettings;
        #endregion

        #region Constructor
        public PromotionController(IOptions<ApiSettings> appSettings)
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
        public async Task<ActionResult> GetPromotionAmount45Admin([FromBody] RequestPromotionAmount45ForAdmin request)
        {
            JsonResultModel<GetPromotionAmount45ForAdminPagination> actionResult = new JsonResultModel<GetPromotionAmount45ForAdminPagination>();
            try
            {
                // Result waits for the paged list; a fault is rethrown as an AggregateException
                // into the catch.
                Task<GetPromotionAmount45ForAdminPagination> taskGetPromotionAmount45Admin = new PromotionBL().GetPromotionAmount45Admin(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = taskGetPromotionAmount45Admin.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> GetDetailPromotionAmount45([FromBody] RequestPromotionAmountId request)
        {
            JsonResultModel<PromotionAmount45EditableDetail> actionResult = new JsonResultModel<PromotionAmount45EditableDetail>();
            try
            {
                // The detail arrives with DateTime fields and is converted before serialization,
                // so the client receives the date and hour strings it edits.
                Task<PromotionAmount45Detail> taskGetDetailPromotionAmount45 = new PromotionBL().GetDetailPromotionAmount45(_appSettings, request);
                actionResult.IsSuccess = true;
                // If Result throws, TranslatePromotionAmount45 is never reached and the catch sets
                // IsSuccess back to false.
                actionResult.Data = TranslatePromotionAmount45(taskGetDetailPromotionAmount45.Result);
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        /// <summary>
        /// Splits each DateTime into a date part and a time part; for example 5 March 2024 14:30
        /// becomes "05/03/2024" and "14:30". The format strings and the invariant culture must match
        /// those used when parsing in the Translate methods below.
        /// </summary>
        private PromotionAmount45EditableDetail TranslatePromotionAmount45(PromotionAmount45Detail detail)
        {
            return new PromotionAmount45EditableDetail
            {
                Active = detail.Active,
                PointsEvaluated = detail.PointsEvaluated,
                Quantity = detail.Quantity,
                StartDatePromotionEvaluation = detail.StartDatePromotionEvaluation.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                StartHourPromotionEvaluation = detail.StartDatePromotionEvaluation.ToString("HH:mm", CultureInfo.InvariantCulture),
                EndDatePromotionEvaluation = detail.EndDatePromotionEvaluation.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                EndHourPromotionEvaluation = detail.EndDatePromotionEvaluation.ToString("HH:mm", CultureInfo.InvariantCulture),
                StartDatePromotionRun = detail.StartDatePromotionRun.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                StartHourPromotionRun = detail.StartDatePromotionRun.ToString("HH:mm", CultureInfo.InvariantCulture),
                EndDatePromotionRun = detail.EndDatePromotionRun.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                EndHourPromotionRun = detail.EndDatePromotionRun.ToString("HH:mm", CultureInfo.InvariantCulture),
            };
        }

        [HttpPost]
        public async Task<ActionResult> DeletePromotionAmount45([FromBody] RequestPromotionAmountId request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                // Only the Status of the response reaches the client.
                Task<ResponsePromotionAmount45> taskDeletePromotionAmount45 = new PromotionBL().DeletePromotionAmount45(_appSettings ,request);

                actionResult.IsSuccess = true;
                actionResult.Data = taskDeletePromotionAmount45.Result.Status;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }


        /// <summary>
        /// Receives the same editable shape as the update action; TranslateInsertPromotionAmount45
        /// does not copy any PromotionAmountId that is sent.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> InsertPromotionAmount45([FromBody] RequestEditablePromotionAmount45 request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                // Translation runs inside the try, so a malformed date or hour throws
                // FormatException before PromotionBL is called, and the client gets IsSuccess
                // false.
                RequestInsertPromotionAmount45 requestInsertPromotionAmount45 = TranslateInsertPromotionAmount45(request);
                Task<ResponsePromotionAmount45> taskInsertPromotionAmount45 = new PromotionBL().InsertPromotionAmount45(_appSettings, requestInsertPromotionAmount45);

                actionResult.IsSuccess = true;
                actionResult.Data = taskInsertPromotionAmount45.Result.Status;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        /// <summary>
        /// Builds the insert request by joining each date string with its hour string and parsing
        /// the result with one exact pattern.
        /// </summary>
        private RequestInsertPromotionAmount45 TranslateInsertPromotionAmount45(RequestEditablePromotionAmount45 request)
        {
            // For example, date 05/03/2024 and hour 14:30 join to "05/03/2024 14:30", which parses
            // as 5 March 2024, 14:30. The two-digit fields mean that 5/3/2024 or 9:05 would fail.
            string format = "dd/MM/yyyy HH:mm";
            // CreationTime takes the server's local clock at translation time, not a value sent by
            // the client.
            return new RequestInsertPromotionAmount45
            {
                Active = request.Active,
                PointsEvaluated = request.PointsEvaluated,
                Quantity = request.Quantity,
                StartDatePromotionEvaluation = DateTime.ParseExact(request.StartDatePromotionEvaluation + " " + request.StartHourPromotionEvaluation, format, CultureInfo.InvariantCulture),
                EndDatePromotionEvaluation = DateTime.ParseExact(request.EndDatePromotionEvaluation + " " + request.EndHourPromotionEvaluation, format, CultureInfo.InvariantCulture),
                StartDatePromotionRun = DateTime.ParseExact(request.StartDatePromotionRun + " " + request.StartHourPromotionRun, format, CultureInfo.InvariantCulture),
                EndDatePromotionRun = DateTime.ParseExact(request.EndDatePromotionRun + " " + request.EndHourPromotionRun, format, CultureInfo.InvariantCulture),
                CreationTime = DateTime.Now,
                CreationUser = 1
            };
        }


        [HttpPost]
        public async Task<ActionResult> UpdatePromotionAmount45([FromBody] RequestEditablePromotionAmount45 request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                // PromotionAmountId is nullable here; reading Value on a missing id throws
                // InvalidOperationException, which ends as IsSuccess false just like a parse
                // failure.
                RequestUpdatePromotionAmount45 requestUpdatePromotionAmount45 = TranslateEditPromotionAmount45(request);
                Task<ResponsePromotionAmount45> taskUpdatePromotionAmount45 = new PromotionBL().UpdatePromotionAmount45(_appSettings, requestUpdatePromotionAmount45);

                actionResult.IsSuccess = true;
                // Data false with IsSuccess true means the update call finished but its Status was
                // false.
                actionResult.Data = taskUpdatePromotionAmount45.Result.Status;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        /// <summary>
        /// Performs the same join-and-parse as the insert translation, and adds the record id and a
        /// LastModifierTime taken from the server's local clock in place of the creation fields.
        /// </summary>
        private RequestUpdatePromotionAmount45 TranslateEditPromotionAmount45(RequestEditablePromotionAmount45 request)
        {
            string format = "dd/MM/yyyy HH:mm";
            return new RequestUpdatePromotionAmount45
            {
                PromotionAmountId = request.PromotionAmountId.Value,
                Active = request.Active,
                PointsEvaluated = request.PointsEvaluated,
                Quantity = request.Quantity,
                StartDatePromotionEvaluation = DateTime.ParseExact(request.StartDatePromotionEvaluation + " " + request.StartHourPromotionEvaluation, format, CultureInfo.InvariantCulture),
                EndDatePromotionEvaluation = DateTime.ParseExact(request.EndDatePromotionEvaluation + " " + request.EndHourPromotionEvaluation, format, CultureInfo.InvariantCulture),
                StartDatePromotionRun = DateTime.ParseExact(request.StartDatePromotionRun + " " + request.StartHourPromotionRun, format, CultureInfo.InvariantCulture),
                EndDatePromotionRun = DateTime.ParseExact(request.EndDatePromotionRun + " " + request.EndHourPromotionRun, format, CultureInfo.InvariantCulture),
                LastModifierTime = DateTime.Now,
                LastModifierUser = 1
            };
        }
        #endregion
    }
}
