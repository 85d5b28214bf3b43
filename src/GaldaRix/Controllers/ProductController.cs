/*
 * Serves an authorized product admin page, read actions that delegate to ProductBL, and save and
 * update actions that post multipart forms straight to the URLs in ApiSettings. Save and update
 * share one path: when a non-empty file arrives, SaveProductImage uploads it first and its
 * returned name is written into the request's imageName. Then every public property of the request
 * is sent as a text part with the bearer token. Each action wraps its result in a JsonResultModel
 * and turns any exception into IsSuccess false, while a non-success status on the product post
 * gives IsSuccess true with Data false.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Galletix.Entities;
using Galletix.Entities.Request;
using Galletix.Logic;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace GaldaRix.Controllers
{
    [Authorize]
    public class ProductController : Controller
    {
        #region Private Atribute
        /// <summary>
        /// Supplies the endpoint URLs and AuthToken used by the private HTTP helpers, as well as
        /// the settings passed to ProductBL.
        /// </summary>
        private readonly ApiSettings _appSettings;
        #endregion

        #region Constructor
        public ProductController(IOptions<ApiSettings> appSettings)
        {
            _appSettings = appSettings.Value;
        }
        #endregion

        #region Public Methods
        public IActionResult Index()
        {
            return View();
        }

        [HttpPost]
        public async Task<ActionResult> GetProductForAdmin([FromBody] RequestProductForAdmin requestProduct)
        {
            JsonResultModel<GetProductsForAdminPagination> actionResult = new JsonResultModel<GetProductsForAdminPagination>();
            try
            {
                // Result blocks until the paged list is ready; any fault is rethrown as an
                // AggregateException and ends in the catch.
                Task<GetProductsForAdminPagination> taskGetProductForAdmin = new ProductBL().GetProductForAdmin(_appSettings, requestProduct);

                actionResult.IsSuccess = true;
                actionResult.Data = taskGetProductForAdmin.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> GetProductForEdit([FromBody] RequestGetProductForEdit requestProduct)
        {
            JsonResultModel<ProductEdit> actionResult = new JsonResultModel<ProductEdit>();
            try
            {
                // Loads one product for the edit form; faults while waiting end in the catch.
                Task<ProductEdit> taskGetProductForEdit = new ProductBL().GetProductForEdit(_appSettings, requestProduct);

                actionResult.IsSuccess = true;
                actionResult.Data = taskGetProductForEdit.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> SaveProduct([FromForm] RequestSaveProduct requestProduct,
            [FromForm] IFormFile file)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                // This resolves to the private three-argument overload below, not to this action,
                // because the argument list starts with ApiSettings. Unlike the ProductBL actions
                // it is awaited, so a fault arrives as the original exception.
                bool saveProduct = await SaveProduct(_appSettings, requestProduct, file);

                actionResult.IsSuccess = true;
                actionResult.Data = saveProduct;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> UpdateProduct([FromForm] RequestUpdateProduct requestProduct,
            [FromForm] IFormFile file)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                // The same overload choice as in SaveProduct applies: the private helper that
                // takes ApiSettings first is the one called.
                bool saveProduct = await UpdateProduct(_appSettings, requestProduct, file);

                actionResult.IsSuccess = true;
                actionResult.Data = saveProduct;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        /// <summary>
        /// Posts a new product to UrlSaveProduct and returns true only when the HTTP status is a
        /// success and the JSON reply deserializes with data true.
        /// </summary>
        private async Task<bool> SaveProduct(ApiSettings appSettings, RequestSaveProduct requestProduct, IFormFile file)
        {
            using (var client = new HttpClient())
            {
                // Without a file, imageName keeps whatever value the client sent. Here the image
                // upload receives an empty old-name field, whereas UpdateProduct forwards the
                // request's oldImageName.
                if (file != null && file.Length > 0)
                {
                    RequestOldProductImage requestOldProductImage = new RequestOldProductImage();
                    requestOldProductImage.oldImageName = "";
                    string fileName = await SaveProductImage(appSettings, requestOldProductImage, file);
                    // This must run before the reflection loop so that the stored name, not the
                    // client's value, goes into the form.
                    requestProduct.imageName = fileName;
                }

                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", appSettings.AuthToken);

                using MultipartFormDataContent form = new MultipartFormDataContent();

                // Every public property of the request's runtime type becomes a text part named
                // after the property. Null gives an empty string and other values use ToString, so
                // numbers and dates follow the server's current culture; for example, 12.5 may be
                // sent as 12,5.
                System.Reflection.PropertyInfo[] properties = requestProduct.GetType().GetProperties();
                foreach (var field in properties)
                {
                    string strValue = field.GetValue(requestProduct)?.ToString() ?? string.Empty;
                    form.Add(new StringContent(strValue), field.Name);
                }

                // The response is disposed when the method leaves. PostAsync throws on a network
                // failure, which the action's catch reports as IsSuccess false.
                using var result = await client.PostAsync(appSettings.UrlSaveProduct,
                    form);

                if (result.IsSuccessStatusCode)
                {
                    var resultado = await result.Content.ReadAsStringAsync();
                    // A reply that deserializes to null, or whose data is false, gives false;
                    // malformed JSON throws and ends in the action's catch.
                    ResponseModel<bool>? data = JsonConvert.DeserializeObject<ResponseModel<bool>>(resultado);
                    return data != null && data.data;
                }
                return false;
            }
        }

        /// <summary>
        /// Mirrors SaveProduct against UrlUpdateProduct, except that the request's oldImageName
        /// travels with any new image upload.
        /// </summary>
        private async Task<bool> UpdateProduct(ApiSettings appSettings, RequestUpdateProduct requestProduct, IFormFile file)
        {
            using (var client = new HttpClient())
            {
                if (file != null && file.Length > 0)
                {
                    RequestOldProductImage requestOldProductImage = new RequestOldProductImage();
                    requestOldProductImage.oldImageName = requestProduct.oldImageName;
                    string fileName = await SaveProductImage(appSettings, requestOldProductImage, file);
                    // The new stored name replaces imageName while oldImageName stays in the
                    // request, so both names are posted as form fields below.
                    requestProduct.imageName = fileName;
                }

                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", appSettings.AuthToken);

                using MultipartFormDataContent form = new MultipartFormDataContent();

                System.Reflection.PropertyInfo[] properties = requestProduct.GetType().GetProperties();
                foreach (var field in properties)
                {
                    string strValue = field.GetValue(requestProduct)?.ToString() ?? string.Empty;
                    form.Add(new StringContent(strValue), field.Name);
                }

                using var result = await client.PostAsync(appSettings.UrlUpdateProduct, 
                    form);

                if (result.IsSuccessStatusCode)
                {
                    var resultado = await result.Content.ReadAsStringAsync();
                    ResponseModel<bool>? data = JsonConvert.DeserializeObject<ResponseModel<bool>>(resultado);
                    return data != null && data.data;
                }
                return false;
            }
        }

        /// <summary>
        /// Uploads the image together with the old-name fields and returns the stored file name; it
        /// throws when the upload fails or the reply names no file, so the product is not sent.
        /// </summary>
        private async Task<string> SaveProductImage(ApiSettings appSettings, RequestOldProductImage requestProduct, IFormFile file)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", appSettings.AuthToken);
                using MultipartFormDataContent form = new MultipartFormDataContent();

                // The old-name request is flattened the same way as the product requests, one text
                // part per public property.
                System.Reflection.PropertyInfo[] properties = requestProduct.GetType().GetProperties();
                foreach (var field in properties)
                {
                    string strValue = field.GetValue(requestProduct)?.ToString() ?? string.Empty;
                    form.Add(new StringContent(strValue), field.Name);
                }

                if (file != null && file.Length > 0)
                {
                    // The uploaded stream becomes a part named file, carrying the client's
                    // original file name and declared content type.
                    var streamContent = new StreamContent(file.OpenReadStream());
                    streamContent.Headers.ContentDisposition =
                        new ContentDispositionHeaderValue("form-data")
                        {
                            Name = "file",
                            FileName = file.FileName
                        };
                    streamContent.Headers.ContentType =
                        new MediaTypeHeaderValue(file.ContentType);

                    form.Add(streamContent);
                }

                using var result = await client.PostAsync(appSettings.UrlSaveImageProduct,
                    form);

                if (result.IsSuccessStatusCode)
                {
                    var resultado = await result.Content.ReadAsStringAsync();
                    ResponseModel<string>? data = JsonConvert.DeserializeObject<ResponseModel<string>>(resultado);
                    // Null-conditional access covers a null deserialization; an empty name is
                    // treated like a failure and falls through to the throw.
                    if (!string.IsNullOrEmpty(data?.data))
                    {
                        return data.data;
                    }
                }
                throw new HttpRequestException("The image upload did not answer a stored file name.");
            }
        }

        [HttpPost]
        public async Task<ActionResult> GetDropDownProduct([FromBody] RequestProductAutocomplete requestProduct)
        {
            JsonResultModel<List<ProductAutocomplete>> actionResult = new JsonResultModel<List<ProductAutocomplete>>();
            try
            {
                // Returns autocomplete entries from ProductBL; Result blocks until they arrive.
                Task<List<ProductAutocomplete>> taskLoadData = new ProductBL().GetDropDownProduct(_appSettings, requestProduct);

                actionResult.IsSuccess = true;
                actionResult.Data = taskLoadData.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }

            return Json(actionResult);
        }

        #endregion
    }
}
