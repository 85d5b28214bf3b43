/*
 * Commission calls on the backend, each a single ApiClient.Post to the URL its name matches in
 * ApiSettings, using the bearer token from the same settings. Reads return a period list, one
 * commission, a page of user commissions or, for the two reports, a string; the four
 * recalculations and the commission update return the backend's bool. No method catches, so an
 * HTTP failure surfaces as the exception EnsureSuccessStatusCode raises and reaches the caller.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class CommissionBL
    {
        #region Public Methods
        public async Task<List<ComissionPeriodForComission>> GetComissionPeriodForComission(ApiSettings appSettings)
        {
            // The periods list takes no filter, so an empty anonymous object is sent and the body
            // is the JSON {}.
            return await ApiClient.Post<List<ComissionPeriodForComission>>(appSettings, appSettings.UrlGetComissionPeriodForComission, new { });
        }

        public async Task<DetailCommissionByCommissionId> GetDetailCommissionByCommissionId(ApiSettings appSettings, RequestCommissionId request)
        {
            return await ApiClient.Post<DetailCommissionByCommissionId>(appSettings, appSettings.UrlGetDetailCommissionByCommissionId, request);
        }

        public async Task<string> GetReportGeneralCommission(ApiSettings appSettings, RequestCommissionPeriodId request)
        {
            // Returns whatever string the backend puts in data; this layer does not interpret it.
            return await ApiClient.Post<string>(appSettings, appSettings.UrlGetReportGeneralCommission, request);
        }

        public async Task<string> GetReportNetworkWithCommission(ApiSettings appSettings, RequestCommissionPeriodId request)
        {
            return await ApiClient.Post<string>(appSettings, appSettings.UrlGetReportNetworkWithCommission, request);
        }

        public async Task<GetUserCommissionPagination> GetUserCommissionForAdmin(ApiSettings appSettings, RequestUserCommissionForAdmin request)
        {
            return await ApiClient.Post<GetUserCommissionPagination>(appSettings, appSettings.UrlGetUserCommissionForAdmin, request);
        }

        public async Task<bool> RecalculationCommissionWholesale(ApiSettings appSettings, RequestCommissionPeriodId request)
        {
            // Each recalculation is scoped to one commission period; the true or false is the
            // backend's own result, passed through unchanged.
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlRecalculationCommissionWholesale, request);
        }

        public async Task<bool> RecalculationPatronBonus(ApiSettings appSettings, RequestCommissionPeriodId request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlRecalculationPatronBonus, request);
        }

        public async Task<bool> RecalculationRTIBonus(ApiSettings appSettings, RequestCommissionPeriodId request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlRecalculationRTIBonus, request);
        }

        public async Task<bool> RecalculationRetirementBonus(ApiSettings appSettings, RequestCommissionPeriodId request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlRecalculationRetirementBonus, request);
        }

        public async Task<bool> UpdateCommissionUserByCommissionId(ApiSettings appSettings, RequestUpdateCommissionByCommissionId request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlUpdateCommissionUserByCommissionId, request);
        }
        #endregion
    }
}
