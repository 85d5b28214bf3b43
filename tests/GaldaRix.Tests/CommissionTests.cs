/*
 * Drives the commission endpoints over HTTP posts and checks their JSON and CSV answers against
 * the seeded periods and commissions. Recalculations must answer true for period 2 and false for
 * period 7. The admin list must sort and page, an edit must read back, and both period reports
 * must hold the expected rows and columns.
 */
using Xunit;

namespace GaldaRix.Tests
{
    public class CommissionTests : SiteTest
    {
        public CommissionTests(SiteFixture fixture) : base(fixture)
        {
        }

        [Theory]
        [InlineData("RecalculationRTIBonus")]
        [InlineData("RecalculationRetirementBonus")]
        [InlineData("RecalculationPatronBonus")]
        [InlineData("RecalculationCommissionWholesale")]
        public async Task RecalculationAnswersForAnExistingPeriodOnly(string action)
        {
            // Period 2 answers true, and the same action for period 7 is expected to answer false
            // rather than fail.
            Assert.True((await Post("/Commission/" + action, new { ComissionPeriodId = 2 })).GetBoolean());
            Assert.False((await Post("/Commission/" + action, new { ComissionPeriodId = 7 })).GetBoolean());
        }

        [Fact]
        public async Task UserCommissionsOfAPeriod()
        {
            var commissions = await Post("/Commission/GetUserCommissionForAdmin", new { ComissionPeriodId = 2, OrderColumn = 5, OrderDirection = "desc", PageSize = 2 });

            Assert.Equal(new[] { "10", "9" }, Values(commissions, "commissionId"));
            // Three pages at two rows a page means period 2 holds five or six commissions, and the
            // descending order puts ids 10 and 9 on the first page.
            Assert.Equal(3, commissions.GetProperty("totalPages").GetInt32());
        }

        [Fact]
        public async Task EditedCommissionIsKept()
        {
            Assert.Equal("Maria Flores", (await Post("/Commission/GetDetailCommissionByCommissionId", new { CommissionId = 3 })).GetProperty("names").GetString());

            Assert.True((await Post("/Commission/UpdateCommissionUserByCommissionId", new { CommissionId = 3, Amount = 555.5, Status = "Pagado" })).GetBoolean());

            var commission = await Post("/Commission/GetDetailCommissionByCommissionId", new { CommissionId = 3 });
            Assert.Equal(555.5m, commission.GetProperty("amount").GetDecimal());
            Assert.Equal("Pagado", commission.GetProperty("status").GetString());
        }

        [Fact]
        public async Task ReportsHoldThePeriodRows()
        {
            var general = CsvLines(await Post("/Commission/GetReportGeneralCommission", new { ComissionPeriodId = 1 }));
            // Six lines are the header plus five rows, and each data row starts with a quote
            // because its fields are written quoted.
            Assert.Equal(6, general.Length);
            Assert.All(general.Skip(1), line => Assert.StartsWith("\"", line));

            var network = CsvLines(await Post("/Commission/GetReportNetworkWithCommission", new { ComissionPeriodId = 1 }));
            // The header must start with the member columns and end with Amount and Status.
            Assert.StartsWith("UserId,Names,PatronId", network[0]);
            // Pedro Castillo and a quoted 221 must be absent while Ana Torres with 103.5 is
            // present, so the report holds only the matching rows of period 1.
            Assert.DoesNotContain(network, line => line.Contains("Pedro Castillo"));
            Assert.EndsWith(",Amount,Status", network[0]);
            Assert.Contains(network, line => line.Contains("\"Ana Torres\"") && line.Contains("\"103.5\""));
            Assert.DoesNotContain(network, line => line.Contains("\"221\""));
        }
    }
}
