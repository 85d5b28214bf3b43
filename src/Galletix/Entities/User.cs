/*
 * User shapes: the list row, which names package and district as text, and the detail, which holds
 * their ids plus DepartmentId and ProvinceId so the edit form can refill each level of its place
 * selectors. The patron and package selector items complete the set.
 */
namespace Galletix.Entities
{
    public class UserForAdmin
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Names { get; set; }
        public string Surnames { get; set; }
        public string Email { get; set; }
        public int PatronId { get; set; }
        public string Package { get; set; }
        public string District { get; set; }
        public string Status { get; set; }
    }

    public class GetUserForAdminPagination : Pagination<UserForAdmin>
    {
    }

    /// <summary>
    /// Read by the edit form and posted back as it is.
    /// </summary>
    public class UserDetailForAdmin
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Names { get; set; }
        public string Surnames { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public int PatronId { get; set; }
        public int PackageId { get; set; }
        /// <summary>
        /// Kept beside DistrictId because RequestLocation fills each place list from the level
        /// above, so the form needs all three ids to restore the selection.
        /// </summary>
        public int DepartmentId { get; set; }
        public int ProvinceId { get; set; }
        public int DistrictId { get; set; }
        public string Status { get; set; }
    }

    public class PatronDropDown
    {
        public int UserId { get; set; }
        public string Names { get; set; }
        public string Surnames { get; set; }
    }

    public class PackageDropDown
    {
        public int PackageId { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
    }
}
