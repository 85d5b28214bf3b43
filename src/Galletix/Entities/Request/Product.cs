/*
 * Product request bodies: a paged name filter, an id for the edit form, and a partial name for the
 * autocomplete. The save and update bodies carry the image file name, and the update also names
 * the old image.
 */
namespace Galletix.Entities.Request
{
    public class RequestProductForAdmin : RequestPagination
    {
        public string Name { get; set; }
    }

    public class RequestGetProductForEdit
    {
        public int ProductId { get; set; }
    }

    public class RequestProductAutocomplete
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Its property names are the form fields the backend receives.
    /// </summary>
    public class RequestSaveProduct
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public decimal Points { get; set; }
        public string imageName { get; set; }
    }

    public class RequestUpdateProduct : RequestSaveProduct
    {
        public int ProductId { get; set; }
        /// <summary>
        /// Lets the update name the image it replaces while imageName carries the new one.
        /// </summary>
        public string oldImageName { get; set; }
    }

    public class RequestOldProductImage
    {
        public string oldImageName { get; set; }
    }
}
