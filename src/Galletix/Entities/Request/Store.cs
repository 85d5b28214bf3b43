/*
 * Request bodies for store inventory, wholesale orders, available balances and wholesale
 * commission movements. List filters extend RequestPagination; where the store filter is optional
 * the id is nullable, while the detail request for one store's inventory needs a plain StoreId.
 * The wholesale movement update is the save body plus its id, the same pattern as the user
 * movement bodies.
 */
namespace Galletix.Entities.Request
{
    public class RequestStoreInventoryForAdmin : RequestPagination
    {
        public int? StoreId { get; set; }
    }

    public class RequestDetailStoreInventoryForAdmin : RequestPagination
    {
        /// <summary>
        /// Not nullable, because listing one store's stock always names the store; a value missing
        /// from the JSON binds as 0.
        /// </summary>
        public int StoreId { get; set; }
    }

    public class RequestDetailStoreInventoryForReport
    {
        /// <summary>
        /// Has no paging fields, unlike the admin list, so the report is requested as a whole.
        /// </summary>
        public int? StoreId { get; set; }
    }

    public class RequestUpdateStockForAdmin
    {
        public int StoreInventoryId { get; set; }
        public int Stock { get; set; }
    }

    public class RequestOrderWholesaleByAdmin : RequestPagination
    {
        public int? StoreId { get; set; }
    }

    public class RequestOrderWholesaleDetailByOrderWholesaleId : RequestPagination
    {
        public int OrderWholesaleId { get; set; }
    }

    public class RequestOrderWholesaleId
    {
        public int OrderWholesaleId { get; set; }
    }

    /// <summary>
    /// Adds nothing to RequestPagination; balances are listed with no filter.
    /// </summary>
    public class RequestAvailableBalanceForAdmin : RequestPagination
    {
    }

    public class RequestUpdateAvailableBalance
    {
        public int AvailableBalanceId { get; set; }
        public decimal Balance { get; set; }
    }

    public class RequestMovementOfCommitteesWholesaleForAdmin : RequestPagination
    {
        public int? StoreId { get; set; }
        public int? ComissionPeriodId { get; set; }
    }

    public class RequestMovementOfCommitteesWholesaleId
    {
        public int MovementOfCommitteesWholesaleId { get; set; }
    }

    public class RequestSaveMovementOfCommitteesWholesaleByAdmin
    {
        public int StoreId { get; set; }
        public int ComissionPeriodId { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }
    }

    public class RequestUpdateMovementOfCommitteesWholesaleByAdmin : RequestSaveMovementOfCommitteesWholesaleByAdmin
    {
        public int MovementOfCommitteesWholesaleId { get; set; }
    }
}
