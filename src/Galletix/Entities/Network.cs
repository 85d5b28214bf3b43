/*
 * Shapes for the network views: the periods a recalculation or listing picks from, and one
 * member's row with PatronId, Level, Range and personal and group points, paged through
 * Pagination.
 */
namespace Galletix.Entities
{
    public class NetworkPeriodForMLM
    {
        public int NetworkPeriodId { get; set; }
        public string Name { get; set; }
    }

    public class UserNetworkForAdmin
    {
        public int UserId { get; set; }
        public string Names { get; set; }
        public int PatronId { get; set; }
        public int Level { get; set; }
        public string Range { get; set; }
        public decimal PersonalPoints { get; set; }
        public decimal GroupPoints { get; set; }
    }

    public class GetUserNetworkPagination : Pagination<UserNetworkForAdmin>
    {
    }
}
