/*
 * Builds the admin site: MVC controllers with views, cookie authentication that sends signed-out
 * users to /Login/PageLogin, ApiSettings bound from configuration, and a file logger. It then sets
 * up the request pipeline and runs it.
 */
using GaldaRix.Logging;
using Galletix.Entities;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.Extensions.FileProviders;

var builder = WebApplication.CreateBuilder(args);

builder.Services.AddControllersWithViews();
builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
    .AddCookie(options => options.LoginPath = "/Login/PageLogin");
builder.Services.Configure<ApiSettings>(builder.Configuration.GetSection("ApiSettings"));
// Logging:File:Path is joined to the content root: an absolute path replaces the root, and a
// missing key makes Path.Combine throw at startup.
builder.Logging.AddProvider(new FileLoggerProvider(
    Path.Combine(builder.Environment.ContentRootPath, builder.Configuration["Logging:File:Path"])));

var app = builder.Build();

if (!app.Environment.IsDevelopment())
{
    app.UseExceptionHandler("/Administrator/Error");
}

// Static files are served before authentication runs, so they need no login.
app.UseStaticFiles();
ServeNodeModule(app, "jquery/dist", "/lib/jquery");
ServeNodeModule(app, "bootstrap/dist", "/lib/bootstrap");
ServeNodeModule(app, "bootstrap-datepicker/dist", "/norvivia/admin/vendor/bootstrap-datepicker-master");

app.UseRouting();
app.UseAuthentication();
app.UseAuthorization();

app.MapControllerRoute(
    name: "default",
    pattern: "{controller=Administrator}/{action=Index}/{id?}");

app.Run();

// Missing node module folders are skipped, since PhysicalFileProvider throws on a root that does
// not exist.
static void ServeNodeModule(WebApplication app, string folder, string requestPath)
{
    string path = Path.Combine(app.Environment.ContentRootPath, "node_modules", folder);
    if (Directory.Exists(path))
    {
        app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(path), RequestPath = requestPath });
    }
}

public partial class Program { }
