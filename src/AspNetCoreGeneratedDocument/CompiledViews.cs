using Microsoft.AspNetCore.Razor.Hosting;

[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Admin_PageForgotPassword), "mvc.1.0.view", "/Views/Admin/PageForgotPassword.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCoreGeneratedDocument.Views_Admin_PageLockScreen), "mvc.1.0.view", "/Views/Admin/PageLockScreen.cshtml")]

// The namespaces the compiled pages import; they hold no types of their own.
namespace GaldaRix.Models.JKModels { }
namespace GaldaRix.Models.SystemModels { }
namespace GaldaRix.Models.ViewModels { }
namespace Entities { }
namespace Entities.Services { }
namespace Entities.WalletModels { }
namespace Entities.Models { }
namespace Entities.Services.CoinPayments { }
namespace Entities.Extensions { }
namespace Logic.PriteniaUserModels { }
namespace Logic.Models.AccountViewModels { }
namespace Logic.Models.XtreamMessageModels { }
namespace Logic.ViewModels { }
namespace Logic.Services { }
