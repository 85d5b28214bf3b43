/*
 * Posts network requests to URLs held in ApiSettings via ApiClient.Post, keeping no state: the MLM
 * period list, the paged user network and two recalculations.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class NetworkBL
    {
        #region Public Methods
        /// <summary>
        /// Shares RequestRecalculation with RecalculationsPoints, and each answers just a bool;
        /// only the URL taken from ApiSettings tells the two recalculations apart.
        /// </summary>
        public async Task<bool> GeneralRecalculationRange(ApiSettings appSettings, RequestRecalculation request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlGeneralRecalculationRange, request);
        }

        public async Task<List<NetworkPeriodForMLM>> GetNetworkPeriodForMLM(ApiSettings appSettings)
        {
            return await ApiClient.Post<List<NetworkPeriodForMLM>>(appSettings, appSettings.UrlGetNetworkPeriodForMLM, new { });
        }

        public async Task<GetUserNetworkPagination> GetUserNetworkForAdmin(ApiSettings appSettings, RequestUserNetworkForAdmin request)
        {
            return await ApiClient.Post<GetUserNetworkPagination>(appSettings, appSettings.UrlGetUserNetworkForAdmin, request);
        }

        public async Task<bool> RecalculationsPoints(ApiSettings appSettings, RequestRecalculation request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlRecalculationsPoints, request);
        }
        #endregion
    }
}
