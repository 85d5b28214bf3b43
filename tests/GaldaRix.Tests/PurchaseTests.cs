/*
 * Checks that the admin purchase list filters by name, date range, user and id, and that it orders
 * and pages. Editing must show the purchase, its paged lines and the drop-down choices before
 * saving the change. Deletion must remove the purchase, and the two CSV reports must hold only the
 * purchases and lines that match the name filter.
 */
using Xunit;

namespace GaldaRix.Tests
{
    public class PurchaseTests : SiteTest
    {
        public PurchaseTests(SiteFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task FindFiltersOrdersAndPages()
        {
            var byName = await Post("/Purchase/GetPurchaseForAdmin", new { Names = "ana" });
            Assert.Equal(new[] { "1", "8" }, Values(byName, "purchaseId"));

            var byDate = await Post("/Purchase/GetPurchaseForAdmin", new { StartDate = "05/11/2026", EndDate = "10/11/2026" });
            // Purchases 3, 4 and 5 fall between 05/11/2026 and 10/11/2026, with dates written day
            // first.
            Assert.Equal(new[] { "3", "4", "5" }, Values(byDate, "purchaseId"));

            // User 100 has two purchases at one a page, so page 2 in ascending order holds the
            // second of them, purchase 1.
            var ordered = await Post("/Purchase/GetPurchaseForAdmin", new { UserId = 100, OrderColumn = 9, OrderDirection = "asc", Page = 2, PageSize = 1 });
            Assert.Equal(new[] { "1" }, Values(ordered, "purchaseId"));
            Assert.Equal(2, ordered.GetProperty("totalPages").GetInt32());
        }

        [Fact]
        public async Task EditShowsDetailAndChoicesAndSavesTheChange()
        {
            var purchase = await Post("/Purchase/GetEditPurchaseAndDetail", new { PurchaseId = 2 });
            var lines = await Post("/Purchase/GetPurchaseDetailForAdmin", new { PurchaseId = 2, PageSize = 2 });
            Assert.Equal(new[] { "Té Detox", "Omega 3" }, Values(lines, "product"));
            // Two pages at two lines a page means purchase 2 has three or four lines.
            Assert.Equal(2, lines.GetProperty("totalPages").GetInt32());
            Assert.Equal(2, (await Post("/Purchase/GetTypePurchasesForEditPurchase")).GetArrayLength());
            Assert.Equal(3, (await Post("/Purchase/GetTypePaymentsForEditPurchase")).GetArrayLength());
            Assert.Equal(3, (await Post("/Store/GetStoresDropDown")).GetArrayLength());

            // The registration date is sent back as it was read, so only points, type, store,
            // payment and statuses change. Store 1 must then show as Mayorista Lima Centro.
            Assert.True((await Post("/Purchase/UpdatePurchseForAdmin", new
            {
                PurchaseId = 2, RegistrationDate = purchase.GetProperty("registrationDate").GetString(), RealPoints = 94, PromotionPoints = 47,
                PointsWholesale = 23, TypePurchaseId = 1, StoreId = 1, TypePaymentId = 3, StatusPurchase = "Validada", ShippingStatus = "Entregado"
            })).GetBoolean());

            var row = (await Post("/Purchase/GetPurchaseForAdmin", new { PurchaseId = 2 })).GetProperty("items")[0];
            Assert.Equal("Validada", row.GetProperty("statusPurchase").GetString());
            Assert.Equal("Mayorista Lima Centro", row.GetProperty("store").GetString());
        }

        [Fact]
        public async Task DeleteRemovesThePurchase()
        {
            await Post("/Purchase/DeletePurchase", new { PurchaseId = 7 });

            Assert.Empty(Values(await Post("/Purchase/GetPurchaseForAdmin", new { PurchaseId = 7 }), "purchaseId"));
        }

        [Fact]
        public async Task ReportsHoldTheFilteredPurchasesAndTheirLines()
        {
            var purchases = CsvLines(await Post("/Purchase/GeneratePurchaseReport", new { Names = "maria" }));
            // One header and one row means only one purchase matches "maria", and its row holds
            // the quoted surname Flores. The detail report likewise holds one line, for Omega 3.
            Assert.Equal(2, purchases.Length);
            Assert.Contains("\"Flores\"", purchases[1]);

            var lines = CsvLines(await Post("/Purchase/GenerateDetailPurchaseReport", new { Names = "maria" }));
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("\"Omega 3\"", lines[1]);
        }
    }
}
