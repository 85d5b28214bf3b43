/*
 * Covers the admin movements of committees: filtering by user and period, saving and editing, and
 * refusing a save without an amount. It also covers inserting the commission to be received for a
 * period and exporting the filtered list as CSV. Saved and edited rows are found again through the
 * list and detail endpoints and checked by their period name.
 */
using Xunit;

namespace GaldaRix.Tests
{
    public class MovementOfCommitteesTests : SiteTest
    {
        public MovementOfCommitteesTests(SiteFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task MovementsFilterByUserAndPeriod()
        {
            Assert.Equal(new[] { "1", "3", "5" }, Values(await Post("/MovementOfCommittees/GetMovementOfCommitteesForAdmin", new { ComissionPeriodId = 2 }), "movementOfCommitteesId"));
            Assert.Equal(new[] { "4" }, Values(await Post("/MovementOfCommittees/GetMovementOfCommitteesForAdmin", new { UserId = 104, ComissionPeriodId = 1 }), "movementOfCommitteesId"));
        }

        [Fact]
        public async Task NewAndEditedMovementsAreListed()
        {
            Assert.True((await Post("/MovementOfCommittees/SaveMovementOfCommitteesForAdmin", new { UserId = 106, ComissionPeriodId = 2, Amount = 77, Description = "Bono nuevo" })).GetBoolean());
            // The first row for user 106 in period 2 is taken as the one just saved, and Noviembre
            // 2026 is the name period 2 shows.
            var saved = (await Post("/MovementOfCommittees/GetMovementOfCommitteesForAdmin", new { UserId = 106, ComissionPeriodId = 2 })).GetProperty("items")[0];
            Assert.Equal("Noviembre 2026", saved.GetProperty("comissionPeriod").GetString());
            int id = saved.GetProperty("movementOfCommitteesId").GetInt32();

            // Moving the row to period 1 must show as Octubre 2026 in the detail, along with the
            // new description.
            await Post("/MovementOfCommittees/UpdateMovementOfCommitteesForAdmin", new { MovementOfCommitteesId = id, UserId = 106, ComissionPeriodId = 1, Amount = 78, Description = "Bono editado" });

            var edited = await Post("/MovementOfCommittees/GetDetailMovementOfCommittees", new { MovementOfCommitteesId = id });
            Assert.Equal("Bono editado", edited.GetProperty("description").GetString());
            Assert.Equal("Octubre 2026", edited.GetProperty("comissionPeriod").GetString());
        }

        [Fact]
        public async Task SaveWithoutAmountIsRefusedAndAddsNothing()
        {
            Assert.False((await Post("/MovementOfCommittees/SaveMovementOfCommitteesForAdmin", new { UserId = 106, ComissionPeriodId = 2, Amount = (decimal?)null, Description = "Sin monto" })).GetBoolean());

            // A page size of 100 puts the whole list on one page, so a missing description proves
            // no row was added.
            var list = await Post("/MovementOfCommittees/GetMovementOfCommitteesForAdmin", new { PageSize = 100 });
            Assert.DoesNotContain("Sin monto", Values(list, "description"));
        }

        [Fact]
        public async Task CommissionToBeReceivedNeedsAnExistingPeriod()
        {
            Assert.True((await Post("/MovementOfCommittees/InsertComissionTobeReceived", new { ComissionPeriodId = 2 })).GetBoolean());
            // Period 2 answers true, while period 5 is expected to answer false.
            Assert.False((await Post("/MovementOfCommittees/InsertComissionTobeReceived", new { ComissionPeriodId = 5 })).GetBoolean());
        }

        [Fact]
        public async Task ReportHoldsTheFilteredMovements()
        {
            var lines = CsvLines(await Post("/MovementOfCommittees/GetMovementOfCommitteesForReport", new { UserId = 103 }));

            // Two lines are the header and one row, and that row's first quoted fields are
            // movement 3 and user 103.
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("\"3\",\"103\"", lines[1]);
        }
    }
}
