/*
 * Bodies for the network calls: a period id for recalculation and a paged member filter by period
 * and name.
 */
namespace Galletix.Entities.Request
{
    public class RequestRecalculation
    {
        public int NetworkPeriodId { get; set; }
    }

    public class RequestUserNetworkForAdmin : RequestPagination
    {
        public int? NetworkPeriodId { get; set; }
        public string Names { get; set; }
    }
}
