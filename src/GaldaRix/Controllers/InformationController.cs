/*
 * Backs an admin page that manages information files: listing file types, paging and reading
 * records, deleting them, and creating or updating them with an optional upload. Create and update
 * first send the uploaded file to an external endpoint through SaveFileName, write the stored name
 * it answers into the request, and only then call InformationFilesBL to persist the record. Each
 * public action wraps the outcome in a JsonResultModel and returns IsSuccess false with no detail
 * on any exception.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Galletix.Entities;
using Galletix.Entities.Request;
using Galletix.Logic;
using System.Net.Http.Headers;

namespace GaldaRix.Controllers
{
    [Authorize]
    public class InformationController : Controller
    {
        #region Private
        /// <summary>
        /// Configured settings; besides feeding the business layer they supply the bearer token and
        /// upload URL used by SaveFileName.
        /// </summary>
        private readonly ApiSettings _appSettings;
        #endregion

        #region Builder
        public InformationController(IOptions<ApiSettings> appSettings)
        {
            _appSettings = appSettings.Value;
        }
        #endregion

        #region Metodo Principal
        public IActionResult Index()
        {
            return View();
        }
        #endregion

        #region POST
        /// <summary>
        /// Takes no request body; the type list depends only on the settings.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetListFileType()
        {
            JsonResultModel<List<ListFileType>> actionResult = new JsonResultModel<List<ListFileType>>();
            try
            {
                var result = new InformationFilesBL().GetListFileType(_appSettings);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> GetInformationFilesForAdmin([FromBody] RequestInformationFiles request)
        {
            JsonResultModel<GetInformationFilesForAdminPagination> actionResult = new JsonResultModel<GetInformationFilesForAdminPagination>();
            try
            {
                var result = new InformationFilesBL().GetInformationFilesForAdmin(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        [HttpPost]
        public async Task<ActionResult> GetDetailInformationFilesForAdmin([FromBody] RequestInformationFilesId request)
        {
            JsonResultModel<DetailInformationFilesForAdmin> actionResult = new JsonResultModel<DetailInformationFilesForAdmin>();
            try
            {
                var result = new InformationFilesBL().GetDetailInformationFilesForAdmin(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        /// <summary>
        /// Bound from multipart form data, so the fields and the file arrive in one request; the
        /// private overload does the work, and any exception there, including a failed upload, ends
        /// here as IsSuccess false.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> SaveInformationFile([FromForm] RequestInsertInformationFiles request, [FromForm] IFormFile file)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = await SaveInformationFile(_appSettings, request, file);

                actionResult.IsSuccess = true;
                actionResult.Data = result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        private async Task<bool> SaveInformationFile(ApiSettings appSettings, RequestInsertInformationFiles request, IFormFile file)
        {
            // An upload is attempted only for a non-empty file; otherwise request.fileName keeps
            // whatever the form supplied.
            if (file != null && file.Length > 0)
            {
                // A new record has no previous file, so the old name is sent as an empty form
                // field.
                var requestNuevo = new RequestOldFileNameInformation() { oldFileName = "" };
                var nuevoNombreArchivo = await SaveFileName(appSettings, requestNuevo, file);
                request.fileName = nuevoNombreArchivo;
            }

            // Reached only after an upload returned a name or when no file was sent, because
            // SaveFileName throws otherwise and the insert never runs.
            var result = new InformationFilesBL().InsertInformationFiles(appSettings, request);

            return result.Result;
        }

        [HttpPost]
        public async Task<ActionResult> UpdateInformationFile([FromForm] RequestUpdateInformationFiles request, [FromForm] IFormFile file)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = await UpdateInformationFile(_appSettings, request, file);

                actionResult.IsSuccess = true;
                actionResult.Data = result;
            }
            catch (Exception ex)
            {
                actionResult.IsSuccess = false;
            }
            return Json(actionResult);
        }

        /// <summary>
        /// Same sequence as the insert path, but the record's current file name is forwarded so the
        /// upload request carries it alongside the new file.
        /// </summary>
        private async Task<bool> UpdateInformationFile(ApiSettings appSettings, RequestUpdateInformationFiles request, IFormFile file)
        {
            if (file != null && file.Length > 0)
            {
                var requestNuevo = new RequestOldFileNameInformation() { oldFileName = request.oldFileName };
                var nuevoNombreArchivo = await SaveFileName(appSettings, requestNuevo, file);
                request.fileName = nuevoNombreArchivo;
            }

            var result = new InformationFilesBL().UpdateInformationFiles(appSettings, request);

            return result.Result;
        }

        /// <summary>
        /// Posts the old file name and the file as multipart form data and returns the stored name
        /// from the response's data field. A non-success status or an empty name throws
        /// HttpRequestException, and malformed JSON throws from the deserializer, so callers never
        /// persist a record without a name.
        /// </summary>
        private async Task<string> SaveFileName(ApiSettings appSettings, RequestOldFileNameInformation request, IFormFile file)
        {
            using (var client = new HttpClient())
            {
                // The bearer token comes from configuration, not from the signed-in admin's
                // session.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", appSettings.AuthToken);

                using var formData = new MultipartFormDataContent();

                // Agregar propiedades del modelo al formData
                var properties = request.GetType().GetProperties();
                // Each public property of the request becomes a text field named after the
                // property, with null sent as an empty string; for RequestOldFileNameInformation
                // that yields an oldFileName field.
                foreach (var property in properties)
                {
                    var value = property.GetValue(request)?.ToString() ?? string.Empty;
                    formData.Add(new StringContent(value), property.Name);
                }

                // Agregar archivo al formData
                if (file != null && file.Length > 0)
                {
                    // The stream is read straight from the incoming form file; the part is named
                    // file and keeps the client's file name and content type.
                    var fileContent = new StreamContent(file.OpenReadStream());
                    fileContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
                    {
                        Name = "file", // Nombre del campo que espera el servidor para el archivo
                        FileName = file.FileName // Nombre real del archivo
                    };
                    fileContent.Headers.ContentType = new MediaTypeHeaderValue(file.ContentType);
                    formData.Add(fileContent);
                }

                using var response = await client.PostAsync(appSettings.UrlSaveFileNameInformationFile, formData);

                if (response.IsSuccessStatusCode)
                {
                    var jsonString = await response.Content.ReadAsStringAsync();
                    // The answer must be JSON shaped like ResponseModel<string>; a null model or
                    // empty data falls through to the exception below.
                    var responseModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseModel<string>>(jsonString);
                    if (!string.IsNullOrEmpty(responseModel?.data))
                    {
                        return responseModel.data;
                    }
                }
                throw new HttpRequestException("The file upload did not answer a stored file name.");
            }
        }


        /// <summary>
        /// Deletes the record for the given id through the business layer; this action sends
        /// nothing to the upload endpoint.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> DeleteInformationFiles([FromBody] RequestInformationFilesId request)
        {
            JsonResultModel<bool> actionResult = new JsonResultModel<bool>();
            try
            {
                var result = new InformationFilesBL().DeleteInformationFiles(_appSettings, request);

                actionResult.IsSuccess = true;
                actionResult.Data = result.Result;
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
