/*
 * Checks that point recalculations answer only for the listed network periods. Also checks that
 * the member network filters by name and pages.
 */
using Xunit;

namespace GaldaRix.Tests
{
    public class NetworkTests : SiteTest
    {
        public NetworkTests(SiteFixture fixture) : base(fixture)
        {
        }

        [Theory]
        [InlineData("RecalculationsPoints")]
        [InlineData("GeneralRecalculationRange")]
        public async Task RecalculationAnswersForAnExistingPeriodOnly(string action)
        {
            Assert.Equal(new[] { "1", "2" }, Values(await Post("/Network/GetNetworkPeriodForMLM"), "networkPeriodId"));

            // The period list holds only 1 and 2, so period 3 must answer false.
            Assert.True((await Post("/Network/" + action, new { NetworkPeriodId = 2 })).GetBoolean());
            Assert.False((await Post("/Network/" + action, new { NetworkPeriodId = 3 })).GetBoolean());
        }

        [Fact]
        public async Task MemberNetworkFiltersAndPages()
        {
            var network = await Post("/Network/GetUserNetworkForAdmin", new { NetworkPeriodId = 2, Page = 2, PageSize = 5 });
            Assert.Equal(new[] { "105", "106" }, Values(network, "userId"));
            // Page 2 holds two members at five a page, with two pages in all, so period 2 has
            // seven members.
            Assert.Equal(2, network.GetProperty("totalPages").GetInt32());

            // The lower-case "ramos" finds Elena Ramos in period 1.
            Assert.Equal(new[] { "Elena Ramos" }, Values(await Post("/Network/GetUserNetworkForAdmin", new { NetworkPeriodId = 1, Names = "ramos" }), "names"));
        }
    }
}
