/*
 * Covers signing in and out, the redirects of guarded pages, the compiled sign-in pages, the error
 * page and the file logger. Client follows redirects, so the final request path shows where a page
 * led, while NoRedirects gives a client that stops at the 302. The logging test writes a unique
 * line through the site's logger and through a provider made by hand, then finds the line in each
 * file.
 */
using System.Net;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Xunit;

namespace GaldaRix.Tests
{
    public class SignInTests : SiteTest
    {
        public SignInTests(SiteFixture fixture) : base(fixture)
        {
        }

        private HttpClient NoRedirects()
        {
            return Fixture.Site.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        }

        [Fact]
        public async Task SignInOpensTheDashboardAndSignOutClosesIt()
        {
            // The sign-in answer's data flag must be true, and the dashboard then links to the
            // purchase page and the lock screen.
            Assert.True((await SignIn()).GetProperty("data").GetBoolean());

            var dashboard = await Client.GetStringAsync("/");
            Assert.Contains("/Purchase/Index", dashboard);
            Assert.Contains("/Admin/PageLockScreen", dashboard);

            // After logging out, the guarded purchase page ends on the login page, so the sign-in
            // no longer holds.
            await Post("/Administrator/LogoutSession");
            var response = await Client.GetAsync("/Purchase/Index");
            Assert.EndsWith("/Login/PageLogin", response.RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public async Task WrongPasswordIsRefusedAndSignsNobodyIn()
        {
            var client = NoRedirects();
            // The wrong password must answer data false, and the same client must still be
            // redirected away from the admin index.
            var answer = await client.PostAsync("/Login/Login", new StringContent("{\"UserName\":\"admin\",\"Password\":\"wrong\"}", System.Text.Encoding.UTF8, "application/json"));
            Assert.Contains("\"data\":false", await answer.Content.ReadAsStringAsync());

            var response = await client.GetAsync("/Administrator/Index");
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        }

        [Fact]
        public async Task SignedInUserOpeningTheLoginPageGoesToTheDashboard()
        {
            Assert.Contains("frmLogin", await Client.GetStringAsync("/Login/PageLogin"));
            await SignIn();

            var response = await Client.GetAsync("/Login/PageLogin");

            // Once signed in, the login page must show the dashboard welcome instead of the
            // frmLogin form.
            Assert.Contains("Bienvenido, admin", await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task CompiledSignInPagesRender()
        {
            Assert.Contains("Forgot Password", await Client.GetStringAsync("/Admin/PageForgotPassword"));
            Assert.Contains("Account Locked", await Client.GetStringAsync("/Admin/PageLockScreen"));
        }

        [Fact]
        public async Task CompiledPagesFormsLeadToTheLoginPageThenTheDashboard()
        {
            Assert.Contains("action=\"/Admin\"", await Client.GetStringAsync("/Admin/PageLockScreen"));
            // The lock screen's form posts to /Admin, which sends an anonymous user to the login
            // page and a signed-in one to the dashboard.
            Assert.EndsWith("/Login/PageLogin", (await Client.GetAsync("/Admin")).RequestMessage.RequestUri.AbsolutePath);

            await SignIn();

            Assert.Contains("Bienvenido, admin", await Client.GetStringAsync("/Admin"));
        }

        [Fact]
        public async Task ErrorPageShowsTheRequestId()
        {
            Assert.Contains("Request ID:", await Client.GetStringAsync("/Administrator/Error"));
        }

        [Fact]
        public void LogLinesReachTheSettingsFile()
        {
            var services = Fixture.Site.Services;
            // The log path is the Logging:File:Path setting taken relative to the content root.
            // The GUID makes the line unique, so finding it proves this write.
            string path = Path.Combine(services.GetRequiredService<IWebHostEnvironment>().ContentRootPath, services.GetRequiredService<IConfiguration>()["Logging:File:Path"]);
            string line = "log check " + Guid.NewGuid();

            services.GetRequiredService<ILogger<SignInTests>>().LogInformation(line);

            Assert.Contains(line, File.ReadAllText(path));

            // Given only a bare file name, the provider is expected to write where that relative
            // name resolves. The file is read by the same name once the using block has disposed
            // the provider.
            using (var bareName = new GaldaRix.Logging.FileLoggerProvider("galdarix-test.log"))
            {
                bareName.CreateLogger("test").LogInformation(line);
            }
            Assert.Contains(line, File.ReadAllText("galdarix-test.log"));
        }
    }
}
