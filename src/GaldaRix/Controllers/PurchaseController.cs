/*
 * Serves the purchase admin page and a set of JSON endpoints that pass posted requests to
 * PurchaseBL and wrap what comes back. Each POST action creates a JsonResultModel for its response
 * type and builds a new PurchaseBL. It passes that object the ApiSettings captured at construction
 * plus the deserialized body, then copies the call's Result into Data. An exception from the call
 * or from reading Result is caught and becomes IsSuccess false, so the client always gets the same
 * JSON shape. Nothing but the settings outlives a single call.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Galletix.Entities;
using Galletix.Entities.Request;
using Galletix.Logic;
using Newtonsoft.Json;

namespace GaldaRix.Controllers
{
    /// <summary>
    /// Applied to the class, so the view and every JSON endpoint require an authenticated user.
    /// </summary>
    [Authorize]
    public class PurchaseController : Controller
    {
        /// <summary>
        /// Assigned only in the constructor and handed unchanged to each PurchaseBL call.
        /// </summary>
        private readonly ApiSettings _appSettings;

        public PurchaseController(IOptions<ApiSettings> appSettings)
        {
            // Value is read once here, so each action works with this stored ApiSettings rather
            // than the options wrapper.
            _appSettings = appSettings.Value;
        }

        /// <summary>
        /// Has no verb attribute and passes no model; it returns the view that belongs to this
        /// action.
        /// </summary>
        public IActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Posts a RequestPurchaseForAdmin and returns a GetPurchaseForAdminPagination as Data.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetPurchaseForAdmin([FromBody] RequestPurchaseForAdmin requestPurchase)
        {
            JsonResultModel<GetPurchaseForAdminPagination> jsonResultModel = new JsonResultModel<GetPurchaseForAdminPagination>();

            try
            {
                // The controller checks neither ModelState nor the body, so whatever the binder
                // produced, null included, goes straight to PurchaseBL.
                var result = new PurchaseBL().GetPurchaseForAdmin(_appSettings, requestPurchase);

                jsonResultModel.IsSuccess = true;
                // IsSuccess is already true when Result is read, so if that read throws, the catch
                // is what sets it back to false.
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                // The response carries nothing of the exception, only IsSuccess false with Data
                // never assigned.
                jsonResultModel.IsSuccess = false;
            }

            // Json sends the model with a 200 status whether the call worked or not, so clients
            // must check IsSuccess.
            return Json(jsonResultModel);
        }

        /// <summary>
        /// Returns one EditPurchaseAdmin for the posted RequestEditPurchaseAndDetail; the same
        /// request type also drives GetPurchaseDetailForAdmin.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetEditPurchaseAndDetail([FromBody] RequestEditPurchaseAndDetail requestEditPurchase)
        {
            JsonResultModel<EditPurchaseAdmin> jsonResultModel = new JsonResultModel<EditPurchaseAdmin>();

            try
            {
                var result = new PurchaseBL().GetEditPurchaseAndDetail(_appSettings, requestEditPurchase);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// Data is the bool PurchaseBL.UpdatePurchaseForAdmin yields, separate from IsSuccess,
        /// which only tells whether an exception occurred.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> UpdatePurchseForAdmin([FromBody] RequestUpdatePurchaseAdmin requestUpdate)
        {
            JsonResultModel<bool> jsonResultModel = new JsonResultModel<bool>();

            try
            {
                var result = new PurchaseBL().UpdatePurchaseForAdmin(_appSettings, requestUpdate);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// Takes no body; the list depends only on the settings.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetTypePurchasesForEditPurchase()
        {
            JsonResultModel<List<TypePurchasesForEditPurchase>> jsonResultModel = new JsonResultModel<List<TypePurchasesForEditPurchase>>();

            try
            {
                var result =  new PurchaseBL().GetTypePurchasesForEditPurchase(_appSettings);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// Same body-less lookup as the one above, here for TypePaymentForEditPurchase items.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetTypePaymentsForEditPurchase()
        {
            JsonResultModel<List<TypePaymentForEditPurchase>> jsonResultModel = new JsonResultModel<List<TypePaymentForEditPurchase>>();

            try
            {
                var result = new PurchaseBL().GetTypePaymentsForEditPurchase(_appSettings);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// Reuses RequestEditPurchaseAndDetail, but returns a GetPurchaseDetailForAdminPagination
        /// instead of the single edit record.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetPurchaseDetailForAdmin([FromBody] RequestEditPurchaseAndDetail requestEditPurchase)
        {
            JsonResultModel<GetPurchaseDetailForAdminPagination> jsonResultModel = new JsonResultModel<GetPurchaseDetailForAdminPagination>();

            try
            {
                var result = new PurchaseBL().GetPurchaseDetailForAdmin(_appSettings, requestEditPurchase);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {

                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }


        /// <summary>
        /// Data is the string PurchaseBL builds; the controller passes it on without reading it.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GeneratePurchaseReport([FromBody] RequestPurchaseForReport requestPurchase)
        {
            JsonResultModel<string> jsonResultModel = new JsonResultModel<string>();

            try
            {
                var result = new PurchaseBL().GeneratePurchaseReport(_appSettings, requestPurchase);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {

                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// Takes the same RequestPurchaseForReport as GeneratePurchaseReport and calls
        /// GenerateDetailPurchaseReport instead.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GenerateDetailPurchaseReport([FromBody] RequestPurchaseForReport requestPurchase)
        {
            JsonResultModel<string> jsonResultModel = new JsonResultModel<string>();

            try
            {
                var result = new PurchaseBL().GenerateDetailPurchaseReport(_appSettings, requestPurchase);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {

                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// Data here is a string, not a bool as in the update action; its content is whatever
        /// PurchaseBL.DeletePurchase returns.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> DeletePurchase([FromBody] RequestDeletePurchase requestDelete)
        {
            JsonResultModel<string> jsonResultModel = new JsonResultModel<string>();

            try
            {
                var result =  new PurchaseBL().DeletePurchase(_appSettings, requestDelete);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {

                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

    }
}
