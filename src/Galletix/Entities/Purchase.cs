/*
 * Purchase shapes: the list row, where registration and payment moments arrive already split into
 * date and hour strings, and the editable record that refers to type, store and payment by id.
 * Also here are the line items of one purchase and the id and name pairs for the edit form's type
 * selectors. The list row names type, store and payment as text while EditPurchaseAdmin holds
 * their ids, so the edit form needs these pairs and a store list to show its choices.
 */
namespace Galletix.Entities
{
    public class PurchaseForAdmin
    {
        public int PurchaseId { get; set; }
        /// <summary>
        /// Strings, not DateTime; nothing here parses them, so their format is whatever the backend
        /// sends.
        /// </summary>
        public string RegistrationDate { get; set; }
        public string RegistrationHour { get; set; }
        public string PaymentDate { get; set; }
        public string PaymentHour { get; set; }
        public int UserId { get; set; }
        public string Names { get; set; }
        public string Surnames { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal RealPoints { get; set; }
        public decimal PromotionPoints { get; set; }
        public string TypePurchase { get; set; }
        public string Store { get; set; }
        public string TypePayment { get; set; }
        public string StatusPurchase { get; set; }
        public string ShippingStatus { get; set; }
        public string Voucher { get; set; }
    }

    public class GetPurchaseForAdminPagination : Pagination<PurchaseForAdmin>
    {
    }

    public class EditPurchaseAdmin
    {
        public int PurchaseId { get; set; }
        public string RegistrationDate { get; set; }
        public decimal RealPoints { get; set; }
        public decimal PromotionPoints { get; set; }
        /// <summary>
        /// PointsWholesale is only in the edit record, not the list row, so it is seen only when a
        /// purchase is opened for editing.
        /// </summary>
        public decimal PointsWholesale { get; set; }
        public int TypePurchaseId { get; set; }
        public int StoreId { get; set; }
        public int TypePaymentId { get; set; }
        public string StatusPurchase { get; set; }
        public string ShippingStatus { get; set; }
    }

    public class PurchaseDetailForAdmin
    {
        public string Product { get; set; }
        public string Image { get; set; }
        public int Quantity { get; set; }
        public decimal NetAmount { get; set; }
        public decimal RealPoints { get; set; }
        public decimal PromotionPoints { get; set; }
    }

    public class GetPurchaseDetailForAdminPagination : Pagination<PurchaseDetailForAdmin>
    {
    }

    public class TypePurchasesForEditPurchase
    {
        public int TypePurchaseId { get; set; }
        public string Name { get; set; }
    }

    public class TypePaymentForEditPurchase
    {
        public int TypePaymentId { get; set; }
        public string Name { get; set; }
    }
}
