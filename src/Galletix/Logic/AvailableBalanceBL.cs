/*
 * Available-balance calls on the backend. Each method posts its request body to the matching URL
 * from ApiSettings through ApiClient and returns the data of the answer: a page of balances, or
 * the bool from an update.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class AvailableBalanceBL
    {
        #region Public Methods
        public async Task<GetAvailableBalanceForAdminPagination> GetAvailableBalanceForAdmin(ApiSettings appSettings, RequestAvailableBalanceForAdmin request)
        {
            return await ApiClient.Post<GetAvailableBalanceForAdminPagination>(appSettings, appSettings.UrlGetAvailableBalanceForAdmin, request);
        }

        public async Task<bool> UpdateAvailableBalance(ApiSettings appSettings, RequestUpdateAvailableBalance request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlUpdateAvailableBalance, request);
        }
        #endregion
    }
}
