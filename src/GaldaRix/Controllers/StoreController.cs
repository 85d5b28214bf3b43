/*
 * Backs the store admin area. Index and four more page actions return their views. The POST
 * actions, grouped by region, pass JSON bodies to business classes and wrap the outcome. The
 * inventory, order history and commission actions each build a new StoreBL, while the available
 * balance pair use AvailableBalanceBL, and all of them receive the ApiSettings captured in the
 * constructor. Every POST action fills a JsonResultModel: it sets IsSuccess true before reading
 * Result into Data and sets it false in the catch. Failures therefore return as an ordinary JSON
 * response without error detail.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Galletix.Entities;
using Galletix.Entities.Request;
using Galletix.Logic;

namespace GaldaRix.Controllers
{
    /// <summary>
    /// Every action below, page or JSON, requires an authenticated user because of this attribute.
    /// </summary>
    [Authorize]
    public class StoreController : Controller
    {
        /// <summary>
        /// Shared by the StoreBL and AvailableBalanceBL calls alike; only the constructor assigns
        /// it.
        /// </summary>
        private readonly ApiSettings _appSettings;

        public StoreController(IOptions<ApiSettings> appSettings)
        {
            // The options value is taken once, when the controller instance is created.
            _appSettings = appSettings.Value;
        }

        /// <summary>
        /// The page actions carry no verb attribute and pass no model; each returns the view named
        /// after its action.
        /// </summary>
        public IActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// StoreInventory, OrderHistory, AvailableBalance and CommissionWholesale each pair by name
        /// with a region of POST actions below.
        /// </summary>
        public IActionResult StoreInventory()
        {
            return View();
        }

        public IActionResult OrderHistory()
        {
            return View();
        }

        public IActionResult AvailableBalance()
        {
            return View();
        }

        public IActionResult CommissionWholesale()
        {
            return View();
        }

        #region Store Inventory

        /// <summary>
        /// Returns a GetStoreInventoryForAdminPagination built by StoreBL from the posted
        /// RequestStoreInventoryForAdmin.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetStoreInventoryForAdmin([FromBody] RequestStoreInventoryForAdmin requestStoreInventory)
        {
            JsonResultModel<GetStoreInventoryForAdminPagination> jsonResultModel = new JsonResultModel<GetStoreInventoryForAdminPagination>();

            try
            {
                // A new StoreBL is built for each call, so this controller carries nothing from
                // one request into the next.
                var result = new StoreBL().GetStoreInventoryForAdmin(_appSettings, requestStoreInventory);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                // Only IsSuccess false reaches the client; Data is left as the model was created.
                jsonResultModel.IsSuccess = false;
            }

            // Json answers with a 200 status on success and on failure alike.
            return Json(jsonResultModel);
        }

        /// <summary>
        /// Detail counterpart of the inventory list, with its own request type and a
        /// GetDetailStoreInventoryForAdminPagination result.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetDetailStoreInventoryForAdmin([FromBody] RequestDetailStoreInventoryForAdmin requestDetailStoreInventory)
        {
            JsonResultModel<GetDetailStoreInventoryForAdminPagination> jsonResultModel = new JsonResultModel<GetDetailStoreInventoryForAdminPagination>();

            try
            {
                var result = new StoreBL().GetDetailStoreInventoryForAdmin(_appSettings, requestDetailStoreInventory);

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
        /// Data is an int, the value StoreBL.UpdateStockForAdmin yields, while the other updates
        /// here return a bool. On failure Data is never assigned, so a client must test IsSuccess
        /// rather than Data.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> UpdateStockForAdmin([FromBody] RequestUpdateStockForAdmin requestUpdateStock)
        {
            JsonResultModel<int> jsonResultModel = new JsonResultModel<int>();

            try
            {
                var result = new StoreBL().UpdateStockForAdmin(_appSettings, requestUpdateStock);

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
        /// Takes RequestDetailStoreInventoryForReport and returns the string StoreBL produces,
        /// which the controller does not inspect.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GenerateStoreInventoryReport([FromBody] RequestDetailStoreInventoryForReport inventoryForReport)
        {
            JsonResultModel<string> jsonResultModel = new JsonResultModel<string>();

            try
            {
                var result = new StoreBL().GenerateStoreInventoryReport(_appSettings, inventoryForReport);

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
        /// Takes no body and returns a list of StoresDropDown items; HttpPost restricts it to POST,
        /// so a GET will not reach it.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetStoresDropDown()
        {
            JsonResultModel<List<StoresDropDown>> jsonResultModel = new JsonResultModel<List<StoresDropDown>>();

            try
            {
                var result = new StoreBL().GetStoresDropDown(_appSettings);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }
        #endregion

        #region OrderHistory

        /// <summary>
        /// Order history list: RequestOrderWholesaleByAdmin comes in and
        /// GetWholesaleOrderForAdminPagination goes out.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetWholesaleOrderForAdmin([FromBody] RequestOrderWholesaleByAdmin request)
        {
            JsonResultModel<GetWholesaleOrderForAdminPagination> jsonResultModel = new JsonResultModel<GetWholesaleOrderForAdminPagination>();

            try
            {
                var result = new StoreBL().GetWholesaleOrderForAdmin(_appSettings, request);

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
        /// Returns a GetDetailOrderWholesalePagination for the order chosen by
        /// RequestOrderWholesaleDetailByOrderWholesaleId.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetDetailWholesaleOrder([FromBody] RequestOrderWholesaleDetailByOrderWholesaleId request)
        {
            JsonResultModel<GetDetailOrderWholesalePagination> jsonResultModel = new JsonResultModel<GetDetailOrderWholesalePagination>();

            try
            {
                var result = new StoreBL().GetDetailWholesaleOrder(_appSettings, request);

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
        /// ApproveOrderWholesale, ApproveShippingStatus and DeleteOrderWholesale all take a
        /// RequestOrderWholesaleId and return a ResponseOrderWholesale. They differ only in the
        /// StoreBL method they call.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> ApproveOrderWholesale([FromBody] RequestOrderWholesaleId request)
        {
            JsonResultModel<ResponseOrderWholesale> jsonResultModel = new JsonResultModel<ResponseOrderWholesale>();

            try
            {
                var result = new StoreBL().ApproveOrderWholesale(_appSettings, request);

                jsonResultModel.IsSuccess = true;
                // IsSuccess records only that no exception was thrown; anything else StoreBL
                // reports travels inside the ResponseOrderWholesale.
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// Sends the same order id to StoreBL.ApproveShippingStatus instead of
        /// ApproveOrderWholesale.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> ApproveShippingStatus([FromBody] RequestOrderWholesaleId request)
        {
            JsonResultModel<ResponseOrderWholesale> jsonResultModel = new JsonResultModel<ResponseOrderWholesale>();

            try
            {
                var result = new StoreBL().ApproveShippingStatus(_appSettings, request);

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
        /// Uses the same request and response types as the two approvals and calls
        /// StoreBL.DeleteOrderWholesale.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> DeleteOrderWholesale([FromBody] RequestOrderWholesaleId request)
        {
            JsonResultModel<ResponseOrderWholesale> jsonResultModel = new JsonResultModel<ResponseOrderWholesale>();

            try
            {
                var result = new StoreBL().DeleteOrderWholesale(_appSettings, request);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }
        #endregion

        #region AvailableBalance

        /// <summary>
        /// This region alone uses AvailableBalanceBL; it gets the same settings object that StoreBL
        /// receives.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetAvailableBalanceForAdmin([FromBody] RequestAvailableBalanceForAdmin request)
        {
            JsonResultModel<GetAvailableBalanceForAdminPagination> jsonResultModel = new JsonResultModel<GetAvailableBalanceForAdminPagination>();

            try
            {
                var result = new AvailableBalanceBL().GetAvailableBalanceForAdmin(_appSettings, request);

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
        /// Data is the bool from AvailableBalanceBL.UpdateAvailableBalance and is never assigned if
        /// that call throws.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> UpdateAvailableBalance([FromBody] RequestUpdateAvailableBalance request)
        {
            JsonResultModel<bool> jsonResultModel = new JsonResultModel<bool>();

            try
            {
                var result = new AvailableBalanceBL().UpdateAvailableBalance(_appSettings, request);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }
        #endregion

        #region CommissionWholesale

        /// <summary>
        /// The commission region goes back to StoreBL; this list action returns
        /// GetMovementOfCommitteesWholesalePaginationForAdmin for the posted request.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetMovementOfCommitteesWholesaleForAdmin([FromBody] RequestMovementOfCommitteesWholesaleForAdmin request)
        {
            JsonResultModel<GetMovementOfCommitteesWholesalePaginationForAdmin> jsonResultModel = new JsonResultModel<GetMovementOfCommitteesWholesalePaginationForAdmin>();

            try
            {
                var result = new StoreBL().GetMovementOfCommitteesWholesaleForAdmin(_appSettings, request);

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
        /// Returns one DetailMovementOfCommitteesWholesale chosen by
        /// RequestMovementOfCommitteesWholesaleId.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetDetailMovementOfCommitteesWholesale([FromBody] RequestMovementOfCommitteesWholesaleId request)
        {
            JsonResultModel<DetailMovementOfCommitteesWholesale> jsonResultModel = new JsonResultModel<DetailMovementOfCommitteesWholesale>();

            try
            {
                var result = new StoreBL().GetDetailMovementOfCommitteesWholesale(_appSettings, request);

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
        /// Save and update use separate request types,
        /// RequestSaveMovementOfCommitteesWholesaleByAdmin here and the update type below, and each
        /// reports back a bool.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> SaveMovementOfCommitteesWholesaleForAdmin([FromBody] RequestSaveMovementOfCommitteesWholesaleByAdmin request)
        {
            JsonResultModel<bool> jsonResultModel = new JsonResultModel<bool>();

            try
            {
                var result = new StoreBL().SaveMovementOfCommitteesWholesaleForAdmin(_appSettings, request);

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
        /// Follows the same flow as the save action; only the StoreBL method and the request type
        /// differ.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> UpdateMovementOfCommitteesWholesaleForAdmin([FromBody] RequestUpdateMovementOfCommitteesWholesaleByAdmin request)
        {
            JsonResultModel<bool> jsonResultModel = new JsonResultModel<bool>();

            try
            {
                var result = new StoreBL().UpdateMovementOfCommitteesWholesaleForAdmin(_appSettings, request);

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
        /// Posts a RequestCommissionPeriodId to StoreBL.InsertComissionWholesaleTobeReceived and
        /// returns its bool. The controller forwards repeated calls for the same period each time,
        /// so any handling of duplicates lies outside it.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> InsertComissionWholesaleTobeReceived([FromBody] RequestCommissionPeriodId request)
        {
            JsonResultModel<bool> jsonResultModel = new JsonResultModel<bool>();

            try
            {
                var result = new StoreBL().InsertComissionWholesaleTobeReceived(_appSettings, request);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }
        
        #endregion
    }
}
