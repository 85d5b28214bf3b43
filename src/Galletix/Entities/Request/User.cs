/*
 * User request bodies: the login name and password, and a paged filter by id, user name and names.
 * Also an id to read or delete one user, and a partial name for the patron selector.
 */
namespace Galletix.Entities.Request
{
    public class RequestLogin
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class RequestUserForAdmin : RequestPagination
    {
        public int? UserId { get; set; }
        public string UserName { get; set; }
        public string Names { get; set; }
    }

    public class RequestGetUserProfile
    {
        public int UserId { get; set; }
    }

    public class RequestDeleteUser
    {
        public int UserId { get; set; }
    }

    public class RequestGetDropDownPatron
    {
        public string Names { get; set; }
    }
}
