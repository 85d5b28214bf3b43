/*
 * Checks that an anonymous request for a guarded page is redirected to the login page. Also checks
 * that the department, province and district lists each narrow by the id chosen in the list
 * before.
 */
using System.Net;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace GaldaRix.Tests
{
    public class LocationTests : SiteTest
    {
        public LocationTests(SiteFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task AnonymousRequestForGuardedPageGoesToLogin()
        {
            // Redirects are not followed, so the 302 and its Location header can be checked
            // directly.
            var client = Fixture.Site.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

            var response = await client.GetAsync("/Purchase/Index");

            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.Equal("/Login/PageLogin", response.Headers.Location.AbsolutePath);
        }

        [Fact]
        public async Task EachLocationSelectFollowsTheOneBefore()
        {
            var departments = await Post("/Location/GetDepartmentForAdmin");
            // The order is asserted as well as the names, so departments come back in this order,
            // which is not sorted by name.
            Assert.Equal(new[] { "Lima", "Arequipa", "La Libertad" }, departments.EnumerateArray().Select(d => d.GetProperty("name").GetString()));

            var provinces = await Post("/Location/GetProvinceForAdmin", new { DepartmentId = 1 });
            Assert.Equal(new[] { "Lima", "Barranca" }, provinces.EnumerateArray().Select(p => p.GetProperty("name").GetString()));

            Assert.Equal(new[] { "Cayma", "Yanahuara" }, Values(await Post("/Location/GetDistrictForAdmin", new { ProvinceId = 3 }), "name"));
        }
    }
}
