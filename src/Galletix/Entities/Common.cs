/*
 * Shared shapes for both ends of the site's traffic. JsonResultModel wraps what actions hand the
 * browser, and ResponseModel is the envelope ApiClient unwraps from the backend. Pagination is one
 * page of a list, and ApiSettings holds the bearer token and the URL each BL method posts to. A BL
 * method picks one Url property and passes the whole settings object to ApiClient.Post, which
 * reads AuthToken for the header and returns only the data field of the backend's answer.
 */
namespace Galletix.Entities
{
    /// <summary>
    /// The answer of every JSON action; the page reads it as isSuccess and data.
    /// </summary>
    public class JsonResultModel<T>
    {
        /// <summary>
        /// False only when the action caught an exception; a negative answer from the backend still
        /// comes back as IsSuccess true with Data false, as Login shows.
        /// </summary>
        public bool IsSuccess { get; set; }
        /// <summary>
        /// Left at default(T) when IsSuccess is false, so false or null there means no answer
        /// rather than a negative one.
        /// </summary>
        public T Data { get; set; }
    }

    /// <summary>
    /// The backend's answer envelope.
    /// </summary>
    public class ResponseModel<T>
    {
        /// <summary>
        /// ApiClient returns only this member, so any other field of the backend's answer is
        /// dropped; if the answer has no data member, the caller gets default(T), which is null for
        /// lists and false for bool.
        /// </summary>
        public T data { get; set; }
    }

    /// <summary>
    /// One page of a backend list with the number of pages the filter gives.
    /// </summary>
    public class Pagination<T>
    {
        /// <summary>
        /// Null, not an empty list, when the backend's JSON leaves it out, so check before
        /// iterating.
        /// </summary>
        public List<T> Items { get; set; }
        public int TotalPages { get; set; }
    }

    /// <summary>
    /// Bound as options and read by the BL classes. Each Url property a BL method uses is the
    /// address ApiClient.Post sends the request to.
    /// </summary>
    public class ApiSettings
    {
        /// <summary>
        /// Sent as the Bearer credential on every request ApiClient makes; one token serves all
        /// endpoints.
        /// </summary>
        public string AuthToken { get; set; }
        public string UrlApproveOrderWholesale { get; set; }
        public string UrlApproveShippingStatus { get; set; }
        public string UrlDeleteInformationFiles { get; set; }
        public string UrlDeleteOrderWholesale { get; set; }
        public string UrlDeletePromotionAmount45 { get; set; }
        public string UrlDeletePurchase { get; set; }
        public string UrlDeleteUser { get; set; }
        public string UrlGeneralRecalculationRange { get; set; }
        public string UrlGenerateDetailPurchaseReport { get; set; }
        public string UrlGeneratePurchaseReport { get; set; }
        public string UrlGenerateStoreInventoryReport { get; set; }
        public string UrlGenerateUserReport { get; set; }
        public string UrlGetAvailableBalanceForAdmin { get; set; }
        /// <summary>
        /// CommissionBL posts an empty object here, since listing the periods takes no filter.
        /// </summary>
        public string UrlGetComissionPeriodForComission { get; set; }
        public string UrlGetDepartmentForAdmin { get; set; }
        public string UrlGetDetailCommissionByCommissionId { get; set; }
        public string UrlGetDetailInformationFilesForAdmin { get; set; }
        public string UrlGetDetailMovementOfCommittees { get; set; }
        public string UrlGetDetailMovementOfCommitteesWholesale { get; set; }
        public string UrlGetDetailPromotionAmount45 { get; set; }
        public string UrlGetDetailStoreInventoryForAdmin { get; set; }
        public string UrlGetDetailWholesaleOrder { get; set; }
        public string UrlGetDistrictForAdmin { get; set; }
        public string UrlGetDropDownPatrons { get; set; }
        public string UrlGetDropDownProduct { get; set; }
        public string UrlGetEditPurchaseAndDetail { get; set; }
        public string UrlGetInformationFilesForAdmin { get; set; }
        public string UrlGetListFileType { get; set; }
        public string UrlGetMovementOfCommitteesForAdmin { get; set; }
        public string UrlGetMovementOfCommitteesForReport { get; set; }
        public string UrlGetMovementOfCommitteesWholesaleForAdmin { get; set; }
        public string UrlGetNetworkPeriodForMLM { get; set; }
        public string UrlGetPackageDropDown { get; set; }
        public string UrlGetProductForAdmin { get; set; }
        public string UrlGetProductForEdit { get; set; }
        public string UrlGetPromotionAmount45Admin { get; set; }
        public string UrlGetProvinceForAdmin { get; set; }
        public string UrlGetPurchaseDetailForAdmin { get; set; }
        public string UrlGetPurchaseForAdmin { get; set; }
        public string UrlGetReportGeneralCommission { get; set; }
        public string UrlGetReportNetworkWithCommission { get; set; }
        public string UrlGetStoreInventoryForAdmin { get; set; }
        public string UrlGetStoresDropDown { get; set; }
        public string UrlGetTypePaymentsForEditPurchase { get; set; }
        public string UrlGetTypePurchasesForEditPurchase { get; set; }
        public string UrlGetUserCommissionForAdmin { get; set; }
        public string UrlGetUserDetailForAdmin { get; set; }
        public string UrlGetUserForAdmin { get; set; }
        public string UrlGetUserNetworkForAdmin { get; set; }
        public string UrlGetWholesaleOrderForAdmin { get; set; }
        public string UrlInsertComissionTobeReceived { get; set; }
        public string UrlInsertComissionWholesaleTobeReceived { get; set; }
        public string UrlInsertInformationFiles { get; set; }
        public string UrlInsertPromotionAmount45 { get; set; }
        public string UrlLogin { get; set; }
        public string UrlRecalculationCommissionWholesale { get; set; }
        public string UrlRecalculationPatronBonus { get; set; }
        public string UrlRecalculationRTIBonus { get; set; }
        public string UrlRecalculationRetirementBonus { get; set; }
        public string UrlRecalculationsPoints { get; set; }
        public string UrlSaveFileNameInformationFile { get; set; }
        public string UrlSaveImageProduct { get; set; }
        public string UrlSaveMovementOfCommitteesForAdmin { get; set; }
        public string UrlSaveMovementOfCommitteesWholesaleForAdmin { get; set; }
        public string UrlSaveProduct { get; set; }
        public string UrlUpdateAvailableBalance { get; set; }
        public string UrlUpdateCommissionUserByCommissionId { get; set; }
        public string UrlUpdateInformationFiles { get; set; }
        public string UrlUpdateMovementOfCommitteesForAdmin { get; set; }
        public string UrlUpdateMovementOfCommitteesWholesaleForAdmin { get; set; }
        public string UrlUpdateProduct { get; set; }
        public string UrlUpdatePromotionAmount45 { get; set; }
        public string UrlUpdatePurchaseForAdmin { get; set; }
        public string UrlUpdateStockForAdmin { get; set; }
        public string UrlUpdateUserForAdmin { get; set; }
        public string UrlFiles { get; set; }
    }
}
