namespace Galletix.Entities.Request
{
    /// <summary>
    /// Page and order of a list; OrderColumn is the value-hidden number of the column the page
    /// orders by.
    /// </summary>
    public class RequestPagination
    {
        public int Page { get; set; } = 1;
        public int PageSize { get; set; } = 10;
        public int OrderColumn { get; set; }
        public string OrderDirection { get; set; }
    }
}
