/*
 * Purchase request bodies: a paged filter by id, user, names and a date range kept as strings, and
 * the same filter for the report. Also a paged request for one purchase's detail, the edit record
 * in the same shape, and an id to delete.
 */
namespace Galletix.Entities.Request
{
    public class RequestPurchaseForAdmin : RequestPagination
    {
        public int? PurchaseId { get; set; }
        public int? UserId { get; set; }
        public string Names { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }

    public class RequestPurchaseForReport : RequestPurchaseForAdmin
    {
    }

    public class RequestEditPurchaseAndDetail : RequestPagination
    {
        public int PurchaseId { get; set; }
    }

    public class RequestUpdatePurchaseAdmin : EditPurchaseAdmin
    {
    }

    public class RequestDeletePurchase
    {
        public int PurchaseId { get; set; }
    }
}
