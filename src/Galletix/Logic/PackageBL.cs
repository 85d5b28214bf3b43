/*
 * Loads the package drop-down list by posting an empty object to the URL ApiSettings holds for it.
 */
using Galletix.Entities;

namespace Galletix.Logic
{
    public class PackageBL
    {
        #region Public Methods
        public async Task<List<PackageDropDown>> GetPackageDropDown(ApiSettings appSettings)
        {
            return await ApiClient.Post<List<PackageDropDown>>(appSettings, appSettings.UrlGetPackageDropDown, new { });
        }
        #endregion
    }
}
