using Xunit;

namespace GaldaRix.Tests
{
    public class UserTests : SiteTest
    {
        public UserTests(SiteFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task UsersFilterAndPage()
        {
            Assert.Equal(new[] { "104", "105" }, Values(await Post("/User/GetUserForAdmin", new { Names = "ro" }), "userId"));

            var second = await Post("/User/GetUserForAdmin", new { Page = 2, PageSize = 4, OrderColumn = 2, OrderDirection = "desc" });
            // Two pages of four mean between five and eight users in all at this point.
            Assert.Equal(2, second.GetProperty("totalPages").GetInt32());
            Assert.Equal("jrojas", Values(second, "userName")[0]);
        }

        [Fact]
        public async Task EditChangesPatronAndDistrict()
        {
            Assert.Contains("Ana", Values(await Post("/User/GetDropDownPatrons"), "names"));
            Assert.Equal(new[] { "Básico", "Ejecutivo", "Empresario" }, Values(await Post("/Package/GetPackageDropDown"), "name"));
            var user = await Post("/User/GetUserDetailForAdmin", new { UserId = 102 });
            // District 3 before the edit lets the later district check show a change.
            Assert.Equal(3, user.GetProperty("districtId").GetInt32());

            Assert.True((await Post("/User/UpdateUserForAdmin", new
            {
                UserId = 102, UserName = "mflores", Names = "Maria", Surnames = "Flores", Email = "maria.flores@correo.pe", Phone = "912347900",
                PatronId = 104, PackageId = 3, DepartmentId = 3, ProvinceId = 4, DistrictId = 6, Status = "Activo"
            })).GetBoolean());

            // Filtering by UserId gives a page holding just that row, with the district resolved
            // to a name from DistrictId 6.
            var row = (await Post("/User/GetUserForAdmin", new { UserId = 102 })).GetProperty("items")[0];
            Assert.Equal(104, row.GetProperty("patronId").GetInt32());
            Assert.Equal("Víctor Larco", row.GetProperty("district").GetString());
        }

        [Fact]
        public async Task DeleteRemovesTheUser()
        {
            Assert.True((await Post("/User/DeleteUser", new { UserId = 106 })).GetBoolean());

            // Values answers an empty array when the filtered page has no items.
            Assert.Empty(Values(await Post("/User/GetUserForAdmin", new { UserId = 106 }), "userId"));
        }

        [Fact]
        public async Task ReportHoldsEveryUser()
        {
            var lines = CsvLines(await Post("/User/GenerateUserReport"));

            Assert.StartsWith("UserId,UserName,Names", lines[0]);
            // A page size of 50 is taken to fit every user on one page; less the header line, the
            // report rows must match that count.
            Assert.Equal(Values(await Post("/User/GetUserForAdmin", new { PageSize = 50 }), "userId").Length, lines.Length - 1);
        }
    }
}
