/*
 * Exercises product search and the product form. The drop-down suggestion and the admin list
 * filter by part of the name and page, and a new product stores its uploaded image. Updates either
 * replace the image, keep it when no file is sent, or change nothing when the upload fails. Stored
 * images are fetched back by the name the site reports, and a 404 for an old name shows that file
 * was removed.
 */
using System.Net;
using Xunit;

namespace GaldaRix.Tests
{
    public class ProductTests : SiteTest
    {
        public ProductTests(SiteFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task FindSuggestsFiltersAndPages()
        {
            Assert.Equal(new[] { "Omega 3" }, Values(await Post("/Product/GetDropDownProduct", new { Name = "omeg" }), "name"));
            Assert.Equal(new[] { "2", "5" }, Values(await Post("/Product/GetProductForAdmin", new { Name = "co" }), "productId"));

            var second = await Post("/Product/GetProductForAdmin", new { Page = 2, PageSize = 4 });
            // Four rows a page, two pages in all, and product 5 opening page 2 together mean five
            // to eight products, with 5 the fifth in list order.
            Assert.Equal(2, second.GetProperty("totalPages").GetInt32());
            Assert.Equal("5", Values(second, "productId")[0]);
        }

        [Fact]
        public async Task NewProductKeepsItsUploadedImage()
        {
            // Price and points are sent as form strings, and the list must give the price back as
            // the number 25.5.
            Assert.True((await PostForm("/Product/SaveProduct", new { Name = "Miel de Abeja", Description = "Miel pura", Price = "25.5", Points = "10" }, "miel.png")).GetBoolean());

            var product = (await Post("/Product/GetProductForAdmin", new { Name = "Miel" })).GetProperty("items")[0];
            Assert.Equal(25.5m, product.GetProperty("price").GetDecimal());
            var image = await StoredFile(product.GetProperty("imageName").GetString());
            Assert.Equal("content of miel.png", await image.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task UpdateWithANewImageReplacesTheOldFile()
        {
            var product = await Post("/Product/GetProductForEdit", new { ProductId = 3 });
            string old = product.GetProperty("imageName").GetString();

            await PostForm("/Product/UpdateProduct", new { ProductId = 3, Name = "Té Detox", Description = "Infusión", Price = "31", Points = "12", imageName = old, oldImageName = old }, "te.png");

            var updated = await Post("/Product/GetProductForEdit", new { ProductId = 3 });
            // The image name must change, and the old name must answer 404 once the new image is
            // stored.
            Assert.NotEqual(old, updated.GetProperty("imageName").GetString());
            Assert.Equal(31m, updated.GetProperty("price").GetDecimal());
            Assert.Equal(HttpStatusCode.NotFound, (await StoredFile(old)).StatusCode);
        }

        [Fact]
        public async Task FailedImageUploadIsRefusedAndUpdatesNothing()
        {
            // With the image upload address broken, the update must fail as a whole. The price
            // stays 45 although 50 was sent, and product-1.png is still served.
            BreakSetting("ApiSettings:UrlSaveImageProduct");
            await SignIn();

            var answer = await Send("/Product/UpdateProduct", Form(new { ProductId = 1, Name = "Café Verde 250g", Description = "Café con extracto de ganoderma", Price = "50", Points = "20", imageName = "product-1.png", oldImageName = "product-1.png" }, "cafe.png"));

            Assert.False(answer.GetProperty("isSuccess").GetBoolean());
            var product = await Post("/Product/GetProductForEdit", new { ProductId = 1 });
            Assert.Equal(45m, product.GetProperty("price").GetDecimal());
            Assert.Equal(HttpStatusCode.OK, (await StoredFile("product-1.png")).StatusCode);
        }

        [Fact]
        public async Task UpdateWithoutAFileKeepsTheImage()
        {
            // No file is attached, so the name and other fields change while imageName and the
            // stored file stay as they were.
            await PostForm("/Product/UpdateProduct", new { ProductId = 6, Name = "Proteína Plus", Description = "Proteína de arveja", Price = "120", Points = "55", imageName = "product-6.png", oldImageName = "product-6.png" });

            var updated = await Post("/Product/GetProductForEdit", new { ProductId = 6 });
            Assert.Equal("Proteína Plus", updated.GetProperty("name").GetString());
            Assert.Equal("product-6.png", updated.GetProperty("imageName").GetString());
            Assert.Equal(HttpStatusCode.OK, (await StoredFile("product-6.png")).StatusCode);
        }
    }
}
