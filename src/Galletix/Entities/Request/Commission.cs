/*
 * Request bodies for the commission calls. List filters extend RequestPagination and use nullable
 * ids, an id alone selects one commission or movement, and the movement update reuses the save
 * body plus the movement's id.
 */
namespace Galletix.Entities.Request
{
    public class RequestCommissionPeriodId
    {
        public int ComissionPeriodId { get; set; }
    }

    public class RequestUserCommissionForAdmin : RequestPagination
    {
        /// <summary>
        /// Nullable so a blank filter is sent as null rather than 0; Newtonsoft writes it as a JSON
        /// null.
        /// </summary>
        public int? ComissionPeriodId { get; set; }
        public int? UserId { get; set; }
    }

    public class RequestCommissionId
    {
        public int CommissionId { get; set; }
    }

    public class RequestUpdateCommissionByCommissionId
    {
        public int CommissionId { get; set; }
        public decimal Amount { get; set; }
        public string Status { get; set; }
    }

    public class RequestMovementOfCommittees : RequestPagination
    {
        public int? UserId { get; set; }
        public int? ComissionPeriodId { get; set; }
    }

    /// <summary>
    /// Same fields as the list filter, kept as its own type so the report call has a body of its
    /// own.
    /// </summary>
    public class RequestMovementOfCommitteesForReport : RequestMovementOfCommittees
    {
    }

    public class RequestMovementOfCommitteesId
    {
        public int MovementOfCommitteesId { get; set; }
    }

    public class RequestSaveMovementOfCommitteesByAdmin
    {
        public int UserId { get; set; }
        public int ComissionPeriodId { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }
    }

    public class RequestUpdateMovementOfCommitteesByAdmin : RequestSaveMovementOfCommitteesByAdmin
    {
        public int MovementOfCommitteesId { get; set; }
    }
}
