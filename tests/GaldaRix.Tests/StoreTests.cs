using Xunit;

namespace GaldaRix.Tests
{
    public class StoreTests : SiteTest
    {
        public StoreTests(SiteFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task InventoryListsStoresAndTheProductsOfOne()
        {
            // Values gives each field as text, so store id 2 compares as "2"; the single entry
            // shows the filter narrows the list to that store.
            Assert.Equal(new[] { "2" }, Values(await Post("/Store/GetStoreInventoryForAdmin", new { StoreId = 2 }), "storeId"));

            var products = await Post("/Store/GetDetailStoreInventoryForAdmin", new { StoreId = 3, OrderColumn = 6, OrderDirection = "desc" });
            Assert.Equal(new[] { "Omega 3", "Té Detox", "Colágeno Hidrolizado", "Café Verde 250g" }, Values(products, "product"));
        }

        [Fact]
        public async Task StockChangeIsKept()
        {
            Assert.Equal(99, (await Post("/Store/UpdateStockForAdmin", new { StoreInventoryId = 7, Stock = 99 })).GetInt32());

            var products = await Post("/Store/GetDetailStoreInventoryForAdmin", new { StoreId = 2 });
            // Relies on inventory row 7 being the first row of store 2's unordered list.
            Assert.Equal("99", Values(products, "stock")[0]);
        }

        [Fact]
        public async Task InventoryReportHoldsTheStoreProducts()
        {
            var lines = CsvLines(await Post("/Store/GenerateStoreInventoryReport", new { StoreId = 3 }));

            // CsvLines drops empty lines, so one header plus the four products listed above for
            // store 3 gives five.
            Assert.Equal(5, lines.Length);
            // Skip(1) leaves out the header; each product row must name the store in quotes.
            Assert.All(lines.Skip(1), line => Assert.Contains("\"Mayorista Trujillo\"", line));
        }

        [Fact]
        public async Task OrdersOfAStoreAndTheLinesOfOne()
        {
            Assert.Equal(new[] { "3", "6" }, Values(await Post("/Store/GetWholesaleOrderForAdmin", new { StoreId = 1 }), "orderWholesaleId"));
            Assert.Equal(new[] { "5", "10" }, Values(await Post("/Store/GetDetailWholesaleOrder", new { OrderWholesaleId = 3 }), "quantity"));
        }

        [Fact]
        public async Task ApproveAndShippingChangeTheOrderStatus()
        {
            Assert.True((await Post("/Store/ApproveOrderWholesale", new { OrderWholesaleId = 4 })).GetProperty("status").GetBoolean());
            await Post("/Store/ApproveShippingStatus", new { OrderWholesaleId = 4 });

            // Order 4 is expected as the second row of store 2's page, holding the statuses the
            // two calls set.
            var order = (await Post("/Store/GetWholesaleOrderForAdmin", new { StoreId = 2 })).GetProperty("items")[1];
            Assert.Equal("Aprobado", order.GetProperty("status").GetString());
            Assert.Equal("Enviado", order.GetProperty("shippingStatus").GetString());
        }

        [Fact]
        public async Task DeleteRemovesTheOrder()
        {
            Assert.True((await Post("/Store/DeleteOrderWholesale", new { OrderWholesaleId = 5 })).GetProperty("status").GetBoolean());

            Assert.DoesNotContain("5", Values(await Post("/Store/GetWholesaleOrderForAdmin", new { PageSize = 10 }), "orderWholesaleId"));
            // The repeated delete still passes Post's isSuccess check; a missing order shows only
            // as a false status in data.
            Assert.False((await Post("/Store/DeleteOrderWholesale", new { OrderWholesaleId = 5 })).GetProperty("status").GetBoolean());
        }

        [Fact]
        public async Task BalanceChangeIsKept()
        {
            Assert.True((await Post("/Store/UpdateAvailableBalance", new { AvailableBalanceId = 3, Balance = 4321.5 })).GetBoolean());

            // A number keeps its raw JSON text, so the balance reads back as "4321.5"; the third
            // row is expected to be balance 3.
            Assert.Equal("4321.5", Values(await Post("/Store/GetAvailableBalanceForAdmin"), "balance")[2]);
        }

        [Fact]
        public async Task WholesaleCommissionMovementsAreListedSavedAndEdited()
        {
            Assert.Equal(new[] { "2", "4", "6" }, Values(await Post("/Store/GetMovementOfCommitteesWholesaleForAdmin", new { ComissionPeriodId = 1 }), "movementOfCommitteesWholesaleId"));

            Assert.True((await Post("/Store/SaveMovementOfCommitteesWholesaleForAdmin", new { StoreId = 3, ComissionPeriodId = 2, Amount = 321, Description = "Nuevo bono" })).GetBoolean());
            var saved = await Post("/Store/GetDetailMovementOfCommitteesWholesale", new { MovementOfCommitteesWholesaleId = 7 });
            Assert.Equal("Mayorista Trujillo", saved.GetProperty("store").GetString());

            // The detail answers names rather than ids, so the move to store 1 and period 1 shows
            // up as new names.
            await Post("/Store/UpdateMovementOfCommitteesWholesaleForAdmin", new { MovementOfCommitteesWholesaleId = 7, StoreId = 1, ComissionPeriodId = 1, Amount = 300, Description = "Editado" });
            var edited = await Post("/Store/GetDetailMovementOfCommitteesWholesale", new { MovementOfCommitteesWholesaleId = 7 });
            Assert.Equal("Mayorista Lima Centro", edited.GetProperty("store").GetString());
            Assert.Equal("Octubre 2026", edited.GetProperty("comissionPeriod").GetString());
            Assert.Equal("Editado", edited.GetProperty("description").GetString());
        }

        [Fact]
        public async Task CommissionToBeReceivedNeedsAnExistingPeriod()
        {
            Assert.Equal(2, (await Post("/Commission/GetComissionPeriodForComission")).GetArrayLength());
            Assert.True((await Post("/Store/InsertComissionWholesaleTobeReceived", new { ComissionPeriodId = 1 })).GetBoolean());
            // Two periods exist, so period 9 names none of them; it fails as false in data while
            // the call itself still counts as a success.
            Assert.False((await Post("/Store/InsertComissionWholesaleTobeReceived", new { ComissionPeriodId = 9 })).GetBoolean());
        }
    }
}
