/*
 * Promotion shapes in two forms. PromotionAmount45Detail keeps each of its four moments as a
 * DateTime, while PromotionAmount45EditableDetail carries the same moments as separate date and
 * hour strings for the form. The insert and update requests derive from the DateTime form and the
 * editable request from the string form, so each date must be joined with its hour to pass from
 * one to the other.
 */
namespace Galletix.Entities
{
    public class PromotionAmount45Detail
    {
        public bool Active { get; set; }
        public decimal PointsEvaluated { get; set; }
        public int Quantity { get; set; }
        public DateTime StartDatePromotionEvaluation { get; set; }
        public DateTime EndDatePromotionEvaluation { get; set; }
        public DateTime StartDatePromotionRun { get; set; }
        public DateTime EndDatePromotionRun { get; set; }
    }

    public class PromotionAmount45ForAdmin : PromotionAmount45Detail
    {
        public int PromotionAmountId { get; set; }
    }

    public class GetPromotionAmount45ForAdminPagination : Pagination<PromotionAmount45ForAdmin>
    {
    }

    /// <summary>
    /// The detail as the page edits it: each date split into dd/MM/yyyy and HH:mm.
    /// </summary>
    public class PromotionAmount45EditableDetail
    {
        public bool Active { get; set; }
        public decimal PointsEvaluated { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// Holds only the day part as dd/MM/yyyy; the time of day is in the matching Hour property
        /// as HH:mm, and both are needed to rebuild one DateTime.
        /// </summary>
        public string StartDatePromotionEvaluation { get; set; }
        public string StartHourPromotionEvaluation { get; set; }
        public string EndDatePromotionEvaluation { get; set; }
        public string EndHourPromotionEvaluation { get; set; }
        public string StartDatePromotionRun { get; set; }
        public string StartHourPromotionRun { get; set; }
        public string EndDatePromotionRun { get; set; }
        public string EndHourPromotionRun { get; set; }
    }

    public class ResponsePromotionAmount45
    {
        public bool Status { get; set; }
    }
}
