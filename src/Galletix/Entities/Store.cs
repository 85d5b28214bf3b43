/*
 * Store-side answer shapes: the store selector, each store's inventory header and per-product
 * stock lines, wholesale orders with their lines, each store's available balance, and its
 * wholesale commission movements. Each paged form derives from Pagination, so the page gets Items
 * and TotalPages the same way. The ids in these rows are what the matching request bodies send
 * back, such as StoreInventoryId to update stock or AvailableBalanceId to change a balance.
 */
namespace Galletix.Entities
{
    public class StoresDropDown
    {
        public int StoreId { get; set; }
        public string Name { get; set; }
    }

    public class StoreInventoryForAdmin
    {
        public int StoreId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
    }

    public class GetStoreInventoryForAdminPagination : Pagination<StoreInventoryForAdmin>
    {
    }

    public class DetailStoreInventoryForAdmin
    {
        /// <summary>
        /// The key RequestUpdateStockForAdmin sends; ProductId identifies the product, not the
        /// inventory row.
        /// </summary>
        public int StoreInventoryId { get; set; }
        public int ProductId { get; set; }
        public string Product { get; set; }
        public int Stock { get; set; }
    }

    public class GetDetailStoreInventoryForAdminPagination : Pagination<DetailStoreInventoryForAdmin>
    {
    }

    public class WholesaleOrderForAdmin
    {
        public int OrderWholesaleId { get; set; }
        /// <summary>
        /// A string, as in PurchaseForAdmin; nothing here parses it.
        /// </summary>
        public string RegistrationDate { get; set; }
        public int StoreId { get; set; }
        public string Store { get; set; }
        public decimal TotalAmount { get; set; }
        public string Status { get; set; }
        public string ShippingStatus { get; set; }
    }

    public class GetWholesaleOrderForAdminPagination : Pagination<WholesaleOrderForAdmin>
    {
    }

    public class DetailOrderWholesale
    {
        public int OrderWholesaleDetailId { get; set; }
        public string Product { get; set; }
        public int Quantity { get; set; }
        public decimal Amount { get; set; }
    }

    public class GetDetailOrderWholesalePagination : Pagination<DetailOrderWholesale>
    {
    }

    /// <summary>
    /// Unlike the plain bool answers, this carries a message beside the status.
    /// </summary>
    public class ResponseOrderWholesale
    {
        public bool Status { get; set; }
        public string Message { get; set; }
    }

    public class AvailableBalanceForAdmin
    {
        public int AvailableBalanceId { get; set; }
        public int StoreId { get; set; }
        public string Store { get; set; }
        public decimal Balance { get; set; }
    }

    public class GetAvailableBalanceForAdminPagination : Pagination<AvailableBalanceForAdmin>
    {
    }

    public class DetailMovementOfCommitteesWholesale
    {
        public int MovementOfCommitteesWholesaleId { get; set; }
        public int StoreId { get; set; }
        public string Store { get; set; }
        public int ComissionPeriodId { get; set; }
        public string ComissionPeriod { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }
    }

    public class GetMovementOfCommitteesWholesalePaginationForAdmin : Pagination<DetailMovementOfCommitteesWholesale>
    {
    }
}
