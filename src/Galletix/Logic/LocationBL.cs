/*
 * Fetches the department, province and district lists for admin pages by posting the same
 * RequestLocation type to three URLs from ApiSettings through ApiClient.Post; the class keeps no
 * state and adds no checks of its own.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class LocationBL
    {
        #region Public Methods
        public async Task<List<Department>> GetDepartmentForAdmin(ApiSettings appSettings, RequestLocation request)
        {
            return await ApiClient.Post<List<Department>>(appSettings, appSettings.UrlGetDepartmentForAdmin, request);
        }

        public async Task<List<District>> GetDistrictForAdmin(ApiSettings appSettings, RequestLocation request)
        {
            return await ApiClient.Post<List<District>>(appSettings, appSettings.UrlGetDistrictForAdmin, request);
        }

        public async Task<List<Province>> GetProvinceForAdmin(ApiSettings appSettings, RequestLocation request)
        {
            return await ApiClient.Post<List<Province>>(appSettings, appSettings.UrlGetProvinceForAdmin, request);
        }
        #endregion
    }
}
