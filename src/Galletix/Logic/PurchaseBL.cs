/*
 * Wraps each admin purchase operation as one ApiClient.Post call to a URL from ApiSettings and
 * returns its result typed per call. The header, its paged details and the two lookup lists of
 * purchase and payment types are fetched by separate calls. UpdatePurchaseForAdmin sends the
 * changes back. The class has no fields, so the calls share nothing on the client side.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class PurchaseBL
    {
        #region Public Methods
        /// <summary>
        /// Answers a string, not a bool, so the outcome is whatever text ApiClient.Post returns for
        /// the delete URL.
        /// </summary>
        public async Task<string> DeletePurchase(ApiSettings appSettings, RequestDeletePurchase request)
        {
            return await ApiClient.Post<string>(appSettings, appSettings.UrlDeletePurchase, request);
        }

        /// <summary>
        /// Both report methods take RequestPurchaseForReport and differ only in URL; each returns
        /// the report as a string with no further handling.
        /// </summary>
        public async Task<string> GenerateDetailPurchaseReport(ApiSettings appSettings, RequestPurchaseForReport request)
        {
            return await ApiClient.Post<string>(appSettings, appSettings.UrlGenerateDetailPurchaseReport, request);
        }

        public async Task<string> GeneratePurchaseReport(ApiSettings appSettings, RequestPurchaseForReport request)
        {
            return await ApiClient.Post<string>(appSettings, appSettings.UrlGeneratePurchaseReport, request);
        }

        public async Task<EditPurchaseAdmin> GetEditPurchaseAndDetail(ApiSettings appSettings, RequestEditPurchaseAndDetail request)
        {
            return await ApiClient.Post<EditPurchaseAdmin>(appSettings, appSettings.UrlGetEditPurchaseAndDetail, request);
        }

        /// <summary>
        /// Takes the same RequestEditPurchaseAndDetail as GetEditPurchaseAndDetail, so one request
        /// object can drive both the single purchase read and its paged detail list.
        /// </summary>
        public async Task<GetPurchaseDetailForAdminPagination> GetPurchaseDetailForAdmin(ApiSettings appSettings, RequestEditPurchaseAndDetail request)
        {
            return await ApiClient.Post<GetPurchaseDetailForAdminPagination>(appSettings, appSettings.UrlGetPurchaseDetailForAdmin, request);
        }

        public async Task<GetPurchaseForAdminPagination> GetPurchaseForAdmin(ApiSettings appSettings, RequestPurchaseForAdmin request)
        {
            return await ApiClient.Post<GetPurchaseForAdminPagination>(appSettings, appSettings.UrlGetPurchaseForAdmin, request);
        }

        public async Task<List<TypePaymentForEditPurchase>> GetTypePaymentsForEditPurchase(ApiSettings appSettings)
        {
            return await ApiClient.Post<List<TypePaymentForEditPurchase>>(appSettings, appSettings.UrlGetTypePaymentsForEditPurchase, new { });
        }

        public async Task<List<TypePurchasesForEditPurchase>> GetTypePurchasesForEditPurchase(ApiSettings appSettings)
        {
            return await ApiClient.Post<List<TypePurchasesForEditPurchase>>(appSettings, appSettings.UrlGetTypePurchasesForEditPurchase, new { });
        }

        public async Task<bool> UpdatePurchaseForAdmin(ApiSettings appSettings, RequestUpdatePurchaseAdmin request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlUpdatePurchaseForAdmin, request);
        }
        #endregion
    }
}
