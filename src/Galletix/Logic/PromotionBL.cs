/*
 * Serves the admin screens for PromotionAmount45 records through ApiClient.Post, each call posted
 * to its own URL from ApiSettings. It offers one paged list, one detail read, and the insert,
 * update and delete calls. The class holds no state and catches nothing.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class PromotionBL
    {
        #region Public Methods
        /// <summary>
        /// Delete, insert and update all answer a ResponsePromotionAmount45 rather than a bool, so
        /// callers read the outcome from that object; delete and the detail read share
        /// RequestPromotionAmountId.
        /// </summary>
        public async Task<ResponsePromotionAmount45> DeletePromotionAmount45(ApiSettings appSettings, RequestPromotionAmountId request)
        {
            return await ApiClient.Post<ResponsePromotionAmount45>(appSettings, appSettings.UrlDeletePromotionAmount45, request);
        }

        public async Task<PromotionAmount45Detail> GetDetailPromotionAmount45(ApiSettings appSettings, RequestPromotionAmountId request)
        {
            return await ApiClient.Post<PromotionAmount45Detail>(appSettings, appSettings.UrlGetDetailPromotionAmount45, request);
        }

        public async Task<GetPromotionAmount45ForAdminPagination> GetPromotionAmount45Admin(ApiSettings appSettings, RequestPromotionAmount45ForAdmin request)
        {
            return await ApiClient.Post<GetPromotionAmount45ForAdminPagination>(appSettings, appSettings.UrlGetPromotionAmount45Admin, request);
        }

        public async Task<ResponsePromotionAmount45> InsertPromotionAmount45(ApiSettings appSettings, RequestInsertPromotionAmount45 request)
        {
            return await ApiClient.Post<ResponsePromotionAmount45>(appSettings, appSettings.UrlInsertPromotionAmount45, request);
        }

        public async Task<ResponsePromotionAmount45> UpdatePromotionAmount45(ApiSettings appSettings, RequestUpdatePromotionAmount45 request)
        {
            return await ApiClient.Post<ResponsePromotionAmount45>(appSettings, appSettings.UrlUpdatePromotionAmount45, request);
        }
        #endregion
    }
}
