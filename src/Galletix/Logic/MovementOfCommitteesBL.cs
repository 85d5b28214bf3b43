/*
 * Sends admin requests about movements of committees through ApiClient.Post, using one URL
 * property of ApiSettings per operation. Reads come back as a detail object or a paginated list,
 * the report as a string, and insert, save and update as a bool. The class keeps no fields and
 * catches nothing, so each call stands alone and its failures reach the caller.
 */
using Galletix.Entities;
using Galletix.Entities.Request;

namespace Galletix.Logic
{
    public class MovementOfCommitteesBL
    {
        #region Public Methods
        public async Task<DetailMovementOfCommittees> GetDetailMovementOfCommittees(ApiSettings appSettings, RequestMovementOfCommitteesId request)
        {
            return await ApiClient.Post<DetailMovementOfCommittees>(appSettings, appSettings.UrlGetDetailMovementOfCommittees, request);
        }

        public async Task<GetMovementOfCommitteesPaginationForAdmin> GetMovementOfCommitteesForAdmin(ApiSettings appSettings, RequestMovementOfCommittees request)
        {
            return await ApiClient.Post<GetMovementOfCommitteesPaginationForAdmin>(appSettings, appSettings.UrlGetMovementOfCommitteesForAdmin, request);
        }

        /// <summary>
        /// The report arrives as the plain string ApiClient.Post returns; this method passes it on
        /// without decoding or checking it.
        /// </summary>
        public async Task<string> GetMovementOfCommitteesForReport(ApiSettings appSettings, RequestMovementOfCommitteesForReport request)
        {
            return await ApiClient.Post<string>(appSettings, appSettings.UrlGetMovementOfCommitteesForReport, request);
        }

        /// <summary>
        /// Takes only a commission period request; StoreBL.InsertComissionWholesaleTobeReceived
        /// takes the same request type but posts to its own URL.
        /// </summary>
        public async Task<bool> InsertComissionTobeReceived(ApiSettings appSettings, RequestCommissionPeriodId request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlInsertComissionTobeReceived, request);
        }

        public async Task<bool> SaveMovementOfCommitteesForAdmin(ApiSettings appSettings, RequestSaveMovementOfCommitteesByAdmin request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlSaveMovementOfCommitteesForAdmin, request);
        }

        public async Task<bool> UpdateMovementOfCommitteesForAdmin(ApiSettings appSettings, RequestUpdateMovementOfCommitteesByAdmin request)
        {
            return await ApiClient.Post<bool>(appSettings, appSettings.UrlUpdateMovementOfCommitteesForAdmin, request);
        }
        #endregion
    }
}
