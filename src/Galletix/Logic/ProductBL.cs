/*
 * Reads product data for admin pages: an autocomplete list, a paged table and a single product for
 * editing. Each is fetched by posting its request to its own ApiSettings URL through
 * ApiClient.Post, and the class keeps no state.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class ProductBL
    {
        #region Public Methods
        public async Task<List<ProductAutocomplete>> GetDropDownProduct(ApiSettings appSettings, RequestProductAutocomplete request)
        {
            return await ApiClient.Post<List<ProductAutocomplete>>(appSettings, appSettings.UrlGetDropDownProduct, request);
        }

        public async Task<GetProductsForAdminPagination> GetProductForAdmin(ApiSettings appSettings, RequestProductForAdmin request)
        {
            return await ApiClient.Post<GetProductsForAdminPagination>(appSettings, appSettings.UrlGetProductForAdmin, request);
        }

        public async Task<ProductEdit> GetProductForEdit(ApiSettings appSettings, RequestGetProductForEdit request)
        {
            return await ApiClient.Post<ProductEdit>(appSettings, appSettings.UrlGetProductForEdit, request);
        }
        #endregion
    }
}
