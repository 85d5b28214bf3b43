using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace GaldaRix.Tests
{
    /// <summary>
    /// Starts the backend stand-in on the address the site's settings name, and the site over it.
    /// </summary>
    public class SiteFixture : IAsyncLifetime
    {
        private WebApplication _standIn;

        public WebApplicationFactory<Program> Site { get; } = new WebApplicationFactory<Program>();

        public async Task InitializeAsync()
        {
            var settings = JsonDocument.Parse(File.ReadAllText("appsettings.json")).RootElement;
            var url = new Uri(settings.GetProperty("ApiSettings").GetProperty("UrlLogin").GetString());
            _standIn = GalletixApi.StandIn.Build(new[] { "--urls", url.GetLeftPart(UriPartial.Authority) });
            await _standIn.StartAsync();
        }

        public async Task DisposeAsync()
        {
            Site.Dispose();
            await _standIn.StopAsync();
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    [Collection("site")]
    public abstract class SiteTest
    {
        protected readonly SiteFixture Fixture;
        protected HttpClient Client;
        private bool _signedIn;

        protected SiteTest(SiteFixture fixture)
        {
            Fixture = fixture;
            Client = fixture.Site.CreateClient();
        }

        protected async Task<JsonElement> SignIn()
        {
            _signedIn = true;
            return await PostResult("/Login/Login", new { UserName = "admin", Password = "Galletix2026" });
        }

        /// <summary>
        /// Signs in once, posts the body as JSON and answers the data of the JsonResultModel,
        /// after checking isSuccess.
        /// </summary>
        protected async Task<JsonElement> Post(string path, object body = null)
        {
            return await Data(path, JsonContent.Create(body ?? new { }));
        }

        /// <summary>
        /// Posts the fields as a multipart form, with a small file named "file" when one is named.
        /// </summary>
        protected async Task<JsonElement> PostForm(string path, object fields, string fileName = null)
        {
            return await Data(path, Form(fields, fileName));
        }

        protected static MultipartFormDataContent Form(object fields, string fileName = null)
        {
            var form = new MultipartFormDataContent();
            foreach (var field in fields.GetType().GetProperties())
            {
                form.Add(new StringContent(field.GetValue(fields)?.ToString() ?? ""), field.Name);
            }
            if (fileName != null)
            {
                var file = new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes("content of " + fileName));
                file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
                form.Add(file, "file", fileName);
            }
            return form;
        }

        /// <summary>
        /// Goes on with a site whose setting names a route the stand-in does not serve, as a
        /// failing backend call answers, signed out.
        /// </summary>
        protected void BreakSetting(string key)
        {
            Client = Fixture.Site.WithWebHostBuilder(site => site.UseSetting(key, Setting(key) + "Missing")).CreateClient();
            _signedIn = false;
        }

        private string Setting(string key)
        {
            return ((Microsoft.Extensions.Configuration.IConfiguration)Fixture.Site.Services.GetService(typeof(Microsoft.Extensions.Configuration.IConfiguration)))[key];
        }

        /// <summary>
        /// Asks the stand-in for a file it stored, at the address the site's settings name.
        /// </summary>
        protected async Task<HttpResponseMessage> StoredFile(string name)
        {
            return await new HttpClient().GetAsync(Setting("ApiSettings:UrlFiles") + name);
        }

        /// <summary>
        /// The fields of each item of a list, or of a page's items.
        /// </summary>
        protected static string[] Values(JsonElement list, string field)
        {
            if (list.ValueKind == JsonValueKind.Object) list = list.GetProperty("items");
            return list.EnumerateArray().Select(item => item.GetProperty(field).ToString()).ToArray();
        }

        protected static string[] CsvLines(JsonElement report)
        {
            return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(report.GetString())).Split('\n', StringSplitOptions.RemoveEmptyEntries);
        }

        protected async Task<JsonElement> PostResult(string path, object body = null)
        {
            return await Send(path, JsonContent.Create(body ?? new { }));
        }

        private async Task<JsonElement> Data(string path, HttpContent content)
        {
            if (!_signedIn) await SignIn();
            var result = await Send(path, content);
            Assert.True(result.GetProperty("isSuccess").GetBoolean(), path);
            return result.GetProperty("data");
        }

        protected async Task<JsonElement> Send(string path, HttpContent content)
        {
            var response = await Client.PostAsync(path, content);
            return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
        }
    }
}
