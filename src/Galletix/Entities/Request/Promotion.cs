/*
 * Promotion request bodies: a paged filter on Active, an id, and the form's string-split detail
 * with an optional id. The insert and update bodies are DateTime-based and also carry who made the
 * change and when.
 */
namespace Galletix.Entities.Request
{
    public class RequestPromotionAmount45ForAdmin : RequestPagination
    {
        public bool? Active { get; set; }
    }

    public class RequestPromotionAmountId
    {
        public int PromotionAmountId { get; set; }
    }

    public class RequestEditablePromotionAmount45 : PromotionAmount45EditableDetail
    {
        public int? PromotionAmountId { get; set; }
    }

    public class RequestInsertPromotionAmount45 : PromotionAmount45Detail
    {
        public DateTime CreationTime { get; set; }
        public int CreationUser { get; set; }
    }

    public class RequestUpdatePromotionAmount45 : PromotionAmount45Detail
    {
        public int PromotionAmountId { get; set; }
        public DateTime LastModifierTime { get; set; }
        public int LastModifierUser { get; set; }
    }
}
