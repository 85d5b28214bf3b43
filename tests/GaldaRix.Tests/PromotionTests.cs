/*
 * Tests the promotion admin pages, where each date is sent and returned as a separate day-first
 * date and 24-hour hour. Promotion builds the body shared by insert and update, which differ only
 * in id, quantity and the run's final hour. Listing, detail, edit, delete and a refused malformed
 * hour are then checked through the detail endpoint.
 */
using Xunit;

namespace GaldaRix.Tests
{
    public class PromotionTests : SiteTest
    {
        public PromotionTests(SiteFixture fixture) : base(fixture)
        {
        }

        /// <summary>
        /// A null id is used for an insert. Every field except the id, quantity and the run's final
        /// hour is fixed, with dates as dd/MM/yyyy and hours as HH:mm.
        /// </summary>
        private static object Promotion(int? id, int quantity, string endHour)
        {
            return new
            {
                PromotionAmountId = id, Active = true, PointsEvaluated = 450, Quantity = quantity,
                StartDatePromotionEvaluation = "01/12/2026", StartHourPromotionEvaluation = "08:15",
                EndDatePromotionEvaluation = "20/12/2026", EndHourPromotionEvaluation = "21:00",
                StartDatePromotionRun = "21/12/2026", StartHourPromotionRun = "00:30",
                EndDatePromotionRun = "31/12/2026", EndHourPromotionRun = endHour
            };
        }

        [Fact]
        public async Task PromotionsArePagedAndOrdered()
        {
            var promotions = await Post("/Promotion/GetPromotionAmount45Admin", new { OrderColumn = 3, OrderDirection = "desc", PageSize = 2 });

            // Sorted descending at two rows a page, the first page must hold points 300 and 200.
            Assert.Equal(new[] { "300", "200" }, Values(promotions, "pointsEvaluated"));
        }

        [Fact]
        public async Task DetailSplitsEachDateIntoDateAndHour()
        {
            var promotion = await Post("/Promotion/GetDetailPromotionAmount45", new { PromotionAmountId = 1 });

            Assert.Equal("01/09/2026", promotion.GetProperty("startDatePromotionEvaluation").GetString());
            Assert.Equal("08:00", promotion.GetProperty("startHourPromotionEvaluation").GetString());
            Assert.Equal("15/10/2026", promotion.GetProperty("endDatePromotionRun").GetString());
            Assert.Equal("18:45", promotion.GetProperty("endHourPromotionRun").GetString());
        }

        [Fact]
        public async Task NewPromotionOpensWithTheSameDatesAndHours()
        {
            Assert.True((await Post("/Promotion/InsertPromotionAmount45", Promotion(null, 2, "23:59"))).GetBoolean());

            // The new promotion is taken as the last id on a twenty-row page, so this assumes it
            // is listed last and within the first twenty.
            var id = Values(await Post("/Promotion/GetPromotionAmount45Admin", new { PageSize = 20 }), "promotionAmountId").Last();
            var promotion = await Post("/Promotion/GetDetailPromotionAmount45", new { PromotionAmountId = int.Parse(id) });
            Assert.Equal("21/12/2026", promotion.GetProperty("startDatePromotionRun").GetString());
            Assert.Equal("00:30", promotion.GetProperty("startHourPromotionRun").GetString());
            Assert.Equal("23:59", promotion.GetProperty("endHourPromotionRun").GetString());
        }

        [Fact]
        public async Task EditIsKept()
        {
            Assert.True((await Post("/Promotion/UpdatePromotionAmount45", Promotion(2, 5, "22:45"))).GetBoolean());

            var promotion = await Post("/Promotion/GetDetailPromotionAmount45", new { PromotionAmountId = 2 });
            Assert.Equal(5, promotion.GetProperty("quantity").GetInt32());
            Assert.Equal("22:45", promotion.GetProperty("endHourPromotionRun").GetString());
        }

        [Fact]
        public async Task DeleteRemovesThePromotion()
        {
            Assert.True((await Post("/Promotion/DeletePromotionAmount45", new { PromotionAmountId = 3 })).GetBoolean());

            // The detail of the deleted promotion must answer with isSuccess false.
            Assert.False((await PostResult("/Promotion/GetDetailPromotionAmount45", new { PromotionAmountId = 3 })).GetProperty("isSuccess").GetBoolean());
        }

        [Fact]
        public async Task MalformedHourIsRefusedAndNothingChanges()
        {
            await SignIn();
            // "9:5" is not in HH:mm form, so the update must be refused, and promotion 1 must keep
            // quantity 2 instead of the 9 sent.
            var answer = await PostResult("/Promotion/UpdatePromotionAmount45", Promotion(1, 9, "9:5"));

            Assert.False(answer.GetProperty("isSuccess").GetBoolean());
            Assert.Equal(2, (await Post("/Promotion/GetDetailPromotionAmount45", new { PromotionAmountId = 1 })).GetProperty("quantity").GetInt32());
        }
    }
}
