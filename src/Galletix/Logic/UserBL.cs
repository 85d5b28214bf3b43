/*
 * Carries the admin user operations and the login check to the backend, each through one
 * ApiClient.Post call to a URL from ApiSettings. The class has no fields and catches nothing, so
 * callers receive either the typed result or the exception.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class UserBL
    {
        #region Public Methods
        public async Task<bool> DeleteUser(ApiSettings appSettings, RequestDeleteUser request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlDeleteUser, request);
        }

        /// <summary>
        /// The user report takes no filter, so an empty anonymous object is posted and the report
        /// string is returned as given.
        /// </summary>
        public async Task<string> GenerateUserReport(ApiSettings appSettings)
        {
            return await ApiClient.Post<string>(appSettings, appSettings.UrlGenerateUserReport, new { });
        }

        public async Task<List<PatronDropDown>> GetDropDownPatrons(ApiSettings appSettings, RequestGetDropDownPatron request)
        {
            return await ApiClient.Post<List<PatronDropDown>>(appSettings, appSettings.UrlGetDropDownPatrons, request);
        }

        public async Task<UserDetailForAdmin> GetUserDetailForAdmin(ApiSettings appSettings, RequestGetUserProfile request)
        {
            return await ApiClient.Post<UserDetailForAdmin>(appSettings, appSettings.UrlGetUserDetailForAdmin, request);
        }

        public async Task<GetUserForAdminPagination> GetUserForAdmin(ApiSettings appSettings, RequestUserForAdmin request)
        {
            return await ApiClient.Post<GetUserForAdminPagination>(appSettings, appSettings.UrlGetUserForAdmin, request);
        }

        /// <summary>
        /// Sends a UserDetailForAdmin, the same type GetUserDetailForAdmin returns, so a fetched
        /// detail can be edited and posted back.
        /// </summary>
        public async Task<bool> UpdateUserForAdmin(ApiSettings appSettings, UserDetailForAdmin request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlUpdateUserForAdmin, request);
        }

        /// <summary>
        /// Login yields only a bool; this method creates no cookie or claims itself.
        /// </summary>
        public async Task<bool> Login(ApiSettings appSettings, RequestLogin request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlLogin, request);
        }
        #endregion
    }
}
