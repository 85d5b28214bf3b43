/*
 * Product shapes: the admin row with price, points and image file name, a page of those rows, the
 * same row reused for editing, and the id and name pairs an autocomplete lists.
 */
namespace Galletix.Entities
{
    public class ProductForAdmin
    {
        public int ProductId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public decimal Points { get; set; }
        public string ImageName { get; set; }
    }

    public class GetProductsForAdminPagination : Pagination<ProductForAdmin>
    {
    }

    /// <summary>
    /// Adds no members, so the edit form reads exactly the admin row's fields.
    /// </summary>
    public class ProductEdit : ProductForAdmin
    {
    }

    public class ProductAutocomplete
    {
        public int ProductId { get; set; }
        public string Name { get; set; }
    }
}
