/*
 * Forwards each admin operation on information files to the backend. Every method passes the
 * ApiSettings it is given, one URL property of those settings and the request to ApiClient.Post,
 * then returns the result typed for that call. The class keeps no fields, so one instance can
 * serve any number of calls. It also catches nothing, so failures from ApiClient.Post reach the
 * caller.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class InformationFilesBL
    {
        #region Public Methods
        public async Task<bool> DeleteInformationFiles(ApiSettings appSettings, RequestInformationFilesId request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlDeleteInformationFiles, request);
        }

        public async Task<DetailInformationFilesForAdmin> GetDetailInformationFilesForAdmin(ApiSettings appSettings, RequestInformationFilesId request)
        {
            return await ApiClient.Post<DetailInformationFilesForAdmin>(appSettings, appSettings.UrlGetDetailInformationFilesForAdmin, request);
        }

        public async Task<GetInformationFilesForAdminPagination> GetInformationFilesForAdmin(ApiSettings appSettings, RequestInformationFiles request)
        {
            return await ApiClient.Post<GetInformationFilesForAdminPagination>(appSettings, appSettings.UrlGetInformationFilesForAdmin, request);
        }

        /// <summary>
        /// The file-type list takes no filter, so an empty anonymous object is sent as the body in
        /// place of a request.
        /// </summary>
        public async Task<List<ListFileType>> GetListFileType(ApiSettings appSettings)
        {
            return await ApiClient.Post<List<ListFileType>>(appSettings, appSettings.UrlGetListFileType, new { });
        }

        public async Task<bool> InsertInformationFiles(ApiSettings appSettings, RequestInsertInformationFiles request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlInsertInformationFiles, request);
        }

        public async Task<bool> UpdateInformationFiles(ApiSettings appSettings, RequestUpdateInformationFiles request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlUpdateInformationFiles, request);
        }
        #endregion
    }
}
