/*
 * Shapes of the backend's commission answers: the periods for a selector, one user's commission
 * row, and commission movements. The list forms wrap their rows in Pagination, so each answer
 * carries one page of Items and TotalPages.
 */
namespace Galletix.Entities
{
    public class ComissionPeriodForComission
    {
        public int ComissionPeriodId { get; set; }
        public string Name { get; set; }
    }

    public class DetailCommissionByCommissionId
    {
        public int CommissionId { get; set; }
        public int ComissionPeriodId { get; set; }
        public int UserId { get; set; }
        public string Names { get; set; }
        public decimal Amount { get; set; }
        public string Status { get; set; }
    }

    /// <summary>
    /// The answer type of CommissionBL.GetUserCommissionForAdmin; it adds nothing to Pagination.
    /// </summary>
    public class GetUserCommissionPagination : Pagination<DetailCommissionByCommissionId>
    {
    }

    public class DetailMovementOfCommittees
    {
        public int MovementOfCommitteesId { get; set; }
        public int UserId { get; set; }
        public int ComissionPeriodId { get; set; }
        public string ComissionPeriod { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }
    }

    public class GetMovementOfCommitteesPaginationForAdmin : Pagination<DetailMovementOfCommittees>
    {
    }
}
