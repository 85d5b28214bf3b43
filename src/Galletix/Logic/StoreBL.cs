/*
 * Covers the admin store operations: inventory, stock, wholesale orders and wholesale commission
 * movements. Each is a single ApiClient.Post to the URL ApiSettings holds for it, and results are
 * typed per call. Tables get paginated objects, the store drop-down a list, the inventory report a
 * string, commission writes a bool, stock updates an int and order state changes a
 * ResponseOrderWholesale. The class keeps no fields and wraps no call in error handling, so
 * exceptions from ApiClient.Post reach the caller.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class StoreBL
    {
        #region Public Methods
        /// <summary>
        /// Approve, ApproveShippingStatus and DeleteOrderWholesale all send only
        /// RequestOrderWholesaleId and answer ResponseOrderWholesale; which change happens depends
        /// solely on the URL chosen from ApiSettings.
        /// </summary>
        public async Task<ResponseOrderWholesale> ApproveOrderWholesale(ApiSettings appSettings, RequestOrderWholesaleId request)
        {
            return await ApiClient.Post<ResponseOrderWholesale>(appSettings, appSettings.UrlApproveOrderWholesale, request);
        }

        public async Task<ResponseOrderWholesale> ApproveShippingStatus(ApiSettings appSettings, RequestOrderWholesaleId request)
        {
            return await ApiClient.Post<ResponseOrderWholesale>(appSettings, appSettings.UrlApproveShippingStatus, request);
        }

        public async Task<ResponseOrderWholesale> DeleteOrderWholesale(ApiSettings appSettings, RequestOrderWholesaleId request)
        {
            return await ApiClient.Post<ResponseOrderWholesale>(appSettings, appSettings.UrlDeleteOrderWholesale, request);
        }

        /// <summary>
        /// The report request is RequestDetailStoreInventoryForReport, a separate type from the
        /// table's RequestDetailStoreInventoryForAdmin; the report comes back as a string passed on
        /// unchanged.
        /// </summary>
        public async Task<string> GenerateStoreInventoryReport(ApiSettings appSettings, RequestDetailStoreInventoryForReport request)
        {
            return await ApiClient.Post<string>(appSettings, appSettings.UrlGenerateStoreInventoryReport, request);
        }

        public async Task<DetailMovementOfCommitteesWholesale> GetDetailMovementOfCommitteesWholesale(ApiSettings appSettings, RequestMovementOfCommitteesWholesaleId request)
        {
            return await ApiClient.Post<DetailMovementOfCommitteesWholesale>(appSettings, appSettings.UrlGetDetailMovementOfCommitteesWholesale, request);
        }

        public async Task<GetDetailStoreInventoryForAdminPagination> GetDetailStoreInventoryForAdmin(ApiSettings appSettings, RequestDetailStoreInventoryForAdmin request)
        {
            return await ApiClient.Post<GetDetailStoreInventoryForAdminPagination>(appSettings, appSettings.UrlGetDetailStoreInventoryForAdmin, request);
        }

        /// <summary>
        /// The order's lines come back paginated and are requested with
        /// RequestOrderWholesaleDetailByOrderWholesaleId, not the RequestOrderWholesaleId that the
        /// state-change calls use.
        /// </summary>
        public async Task<GetDetailOrderWholesalePagination> GetDetailWholesaleOrder(ApiSettings appSettings, RequestOrderWholesaleDetailByOrderWholesaleId request)
        {
            return await ApiClient.Post<GetDetailOrderWholesalePagination>(appSettings, appSettings.UrlGetDetailWholesaleOrder, request);
        }

        public async Task<GetMovementOfCommitteesWholesalePaginationForAdmin> GetMovementOfCommitteesWholesaleForAdmin(ApiSettings appSettings, RequestMovementOfCommitteesWholesaleForAdmin request)
        {
            return await ApiClient.Post<GetMovementOfCommitteesWholesalePaginationForAdmin>(appSettings, appSettings.UrlGetMovementOfCommitteesWholesaleForAdmin, request);
        }

        public async Task<GetStoreInventoryForAdminPagination> GetStoreInventoryForAdmin(ApiSettings appSettings, RequestStoreInventoryForAdmin request)
        {
            return await ApiClient.Post<GetStoreInventoryForAdminPagination>(appSettings, appSettings.UrlGetStoreInventoryForAdmin, request);
        }

        /// <summary>
        /// Sends an empty anonymous object because the store list takes no filter.
        /// </summary>
        public async Task<List<StoresDropDown>> GetStoresDropDown(ApiSettings appSettings)
        {
            return await ApiClient.Post<List<StoresDropDown>>(appSettings, appSettings.UrlGetStoresDropDown, new { });
        }

        public async Task<GetWholesaleOrderForAdminPagination> GetWholesaleOrderForAdmin(ApiSettings appSettings, RequestOrderWholesaleByAdmin request)
        {
            return await ApiClient.Post<GetWholesaleOrderForAdminPagination>(appSettings, appSettings.UrlGetWholesaleOrderForAdmin, request);
        }

        /// <summary>
        /// Takes the same RequestCommissionPeriodId as
        /// MovementOfCommitteesBL.InsertComissionTobeReceived; only the wholesale URL differs.
        /// </summary>
        public async Task<bool> InsertComissionWholesaleTobeReceived(ApiSettings appSettings, RequestCommissionPeriodId request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlInsertComissionWholesaleTobeReceived, request);
        }

        public async Task<bool> SaveMovementOfCommitteesWholesaleForAdmin(ApiSettings appSettings, RequestSaveMovementOfCommitteesWholesaleByAdmin request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlSaveMovementOfCommitteesWholesaleForAdmin, request);
        }

        public async Task<bool> UpdateMovementOfCommitteesWholesaleForAdmin(ApiSettings appSettings, RequestUpdateMovementOfCommitteesWholesaleByAdmin request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlUpdateMovementOfCommitteesWholesaleForAdmin, request);
        }

        /// <summary>
        /// Unlike the other writes here, this answers an int from ApiClient.Post; the method does
        /// not interpret it, so its meaning rests with the caller.
        /// </summary>
        public async Task<int> UpdateStockForAdmin(ApiSettings appSettings, RequestUpdateStockForAdmin request)
        {
            return await ApiClient.Post<int>(appSettings, appSettings.UrlUpdateStockForAdmin, request);
        }
        #endregion
    }
}
