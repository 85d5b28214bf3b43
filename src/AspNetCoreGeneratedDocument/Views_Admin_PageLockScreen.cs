/*
 * Renders the admin forgot-password page, a Razor page that reads no model. It sets the shared
 * authentication layout and streams static HTML in source order: an info panel, Google and Apple
 * sign-in anchors, and a form holding an email field, a checkbox, a help link and a Submit button.
 * Only the form goes through tag helpers. ExecuteAsync opens a scope for it, attaches
 * FormTagHelper and RenderAtEndOfFormTagHelper, runs them, and then lets the form's body lambda
 * write the inner markup. Links come from the injected Url helper, so they follow the app's
 * routing.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
#nullable restore
#line 1 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using GaldaRix;

#line default
#line hidden
#nullable disable
#nullable restore
#line 2 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using GaldaRix.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using GaldaRix.Models.JKModels;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using GaldaRix.Models.SystemModels;

#line default
#line hidden
#nullable disable
#nullable restore
#line 5 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using GaldaRix.Models.ViewModels;

#line default
#line hidden
#nullable disable
#nullable restore
#line 6 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Entities;

#line default
#line hidden
#nullable disable
#nullable restore
#line 7 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Entities.Services;

#line default
#line hidden
#nullable disable
#nullable restore
#line 8 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Entities.WalletModels;

#line default
#line hidden
#nullable disable
#nullable restore
#line 9 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Entities.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line 10 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Entities.Services.CoinPayments;

#line default
#line hidden
#nullable disable
#nullable restore
#line 11 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Entities.Extensions;

#line default
#line hidden
#nullable disable
#nullable restore
#line 12 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Logic.PriteniaUserModels;

#line default
#line hidden
#nullable disable
#nullable restore
#line 13 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Logic.Models.AccountViewModels;

#line default
#line hidden
#nullable disable
#nullable restore
#line 14 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Logic.Models.XtreamMessageModels;

#line default
#line hidden
#nullable disable
#nullable restore
#line 15 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Logic.ViewModels;

#line default
#line hidden
#nullable disable
#nullable restore
#line 16 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Logic.Services;

#line default
#line hidden
#nullable disable
#nullable restore
#line 17 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Newtonsoft.Json;

#line default
#line hidden
#nullable disable
#nullable restore
#line 18 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 19 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 20 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using System.Security.Claims;

#line default
#line hidden
#nullable disable
#nullable restore
#line 21 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Identity;

#line default
#line hidden
#nullable disable
#nullable restore
#line 22 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering;

#line default
#line hidden
#nullable disable
#nullable restore
#line 23 "/Users/devuser/Documents/webApp/Views/_ViewImports.cshtml"
using Microsoft.AspNetCore.Authorization;

#line default
#line hidden
#nullable disable
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc;
    using System.Threading.Tasks;
    using System;
    // The checksums let runtime view compilation detect edits to the view or its imports, and the
    // identifier maps the view path to this class. The page is sealed and typed as dynamic, so no
    // model type is enforced.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"27f8922d966409ce9fa59c1842451f36eee3926051435c71fff24093c169f67f", @"/Views/Admin/PageLockScreen.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"5e50906c4ff990eda2e75edb353a0b0aae5b0e2afd66440bddb827078d7f5450", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/Admin/PageLockScreen.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_Admin_PageLockScreen : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    #nullable disable
    {
        /// <summary>
        /// Valid only while the form element is open; End puts the parent context back here.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// A single runner is reused for every tag-helper element on the page.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Built lazily by the property below and cached for the rest of the render.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // Creates the manager on first use and wires in the page's writing-scope methods,
                // so each element's body is captured for its helpers.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// The helper fields are overwritten per element; this page has one element, so each is
        /// assigned exactly once per render.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the body for the chosen layout. The static text, the form and the trailing
        /// closing tags must come out in this order because they are appended to one output.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#nullable restore
#line 1 "/Users/devuser/Documents/webApp/Views/Admin/PageLockScreen.cshtml"
  
	// The body written below is rendered inside this shared layout.
	Layout = "~/Views/Shared/_LayoutNorviviaAdminAuth.cshtml";
	ViewData["Title"] = "<<Put your different title string value here for each page>>";

#line default
#line hidden
#nullable disable
            // This text is the page's fixed markup. It is cut across calls mid-word
            // ("btn-outline-dange" + "r"), and the pieces concatenate directly, so they cannot be
            // reordered or separated.
            WriteLiteral("<div class=\"login-account\">\r\n\t<div class=\"row\">\r\n\t\t<div class=\"col-lg-6 align-self-start\">\r\n\t\t\t<div class=\"account-info-area\" style=\"background-image: url(../norvivia/admin/images/rainbow.gif)\">\r\n\t\t\t\t<div class=\"login-content\">\r\n\t\t\t\t\t<p class=\"sub-title\">Account Locked in to your admin dashboard with your credentials</p>\r\n\t\t\t\t\t<h1 class=\"title\">The Evolution of <span>Norvivia</span></h1>\r\n\t\t\t\t\t<p class=\"text\">Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt</p>\r\n\t\t\t\t</div>\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t\t<div class=\"col-lg-6 col-md-7 col-sm-12 mx-auto align-self-center\">\r\n\t\t\t<div class=\"login-form\">\r\n\t\t\t\t<div class=\"login-head\">\r\n\t\t\t\t\t<h3 class=\"title\">Welcome Back</h3>\r\n\t\t\t\t\t<p>Login page allows users to enter login credentials for authentication and access to secure content.</p>\r\n\t\t\t\t</div>\r\n\t\t\t\t<h6 class=\"login-title\"><span>Account Locked</span></h6>\r\n\t\t\t\t<div class=\"row mb-5\">\r\n\t\t\t\t\t<div class=\"col-xl-6 col-sm-6\">\r\n\t\t\t\t\t\t<a href=\"javascript:void(0);\" class=\"btn btn-outline-dange");
            // The sign-in anchors use href="javascript:void(0);" and lie outside the form, so they
            // neither navigate nor post anything.
            WriteLiteral(@"r d-block social-btn"">
							<svg width=""16"" height=""16"" viewBox=""0 0 28 28"" fill=""none"" xmlns=""http://www.w3.org/2000/svg"">
								<path d=""M27.9851 14.2618C27.9851 13.1146 27.8899 12.2775 27.6837 11.4094H14.2788V16.5871H22.1472C21.9886 17.8738 21.132 19.8116 19.2283 21.1137L19.2016 21.287L23.44 24.4956L23.7336 24.5242C26.4304 22.0904 27.9851 18.5093 27.9851 14.2618Z"" fill=""#4285F4""></path>
								<path d=""M14.279 27.904C18.1338 27.904 21.37 26.6637 23.7338 24.5245L19.2285 21.114C18.0228 21.9356 16.4047 22.5092 14.279 22.5092C10.5034 22.5092 7.29894 20.0754 6.15663 16.7114L5.9892 16.7253L1.58205 20.0583L1.52441 20.2149C3.87224 24.7725 8.69486 27.904 14.279 27.904Z"" fill=""#34A853""></path>
								<path d=""M6.15656 16.7113C5.85516 15.8432 5.68072 14.913 5.68072 13.9519C5.68072 12.9907 5.85516 12.0606 6.14071 11.1925L6.13272 11.0076L1.67035 7.62109L1.52435 7.68896C0.556704 9.58024 0.00146484 11.7041 0.00146484 13.9519C0.00146484 16.1997 0.556704 18.3234 1.52435 20.2147L6.15656 16.7113Z"" fill=""#FBBC05""></");
            // Resumes inside a closing path tag begun by the previous call.
            WriteLiteral(@"path>
								<path d=""M14.279 5.3947C16.9599 5.3947 18.7683 6.52635 19.7995 7.47204L23.8289 3.6275C21.3542 1.37969 18.1338 0 14.279 0C8.69485 0 3.87223 3.1314 1.52441 7.68899L6.14077 11.1925C7.29893 7.82856 10.5034 5.3947 14.279 5.3947Z"" fill=""#EB4335""></path>
							</svg>

							<span class=""ms-1 font-w500 label-color"">Sign in with Google</span>
						</a>
					</div>
					<div class=""col-xl-6 col-sm-6"">
						<a href=""javascript:void(0);"" class=""btn btn-outline-black d-block social-btn apple"">
							<svg xmlns=""http://www.w3.org/2000/svg"" width=""16"" height=""16"" viewBox=""0 0 456.008 560.035""><path d=""M380.844 297.529c.787 84.752 74.349 112.955 75.164 113.314-.622 1.988-11.754 40.191-38.756 79.652-23.343 34.117-47.568 68.107-85.731 68.811-37.499.691-49.557-22.236-92.429-22.236-42.859 0-56.256 21.533-91.753 22.928-36.837 1.395-64.889-36.891-88.424-70.883-48.093-69.53-84.846-196.475-35.496-282.165 24.516-42.554 68.328-69.501 115.882-70.192 36.173-.69 70.315 24.336 92.429 24.336 22.1 0 63.59-30");
            // Finishes the Apple icon's path data, which was split at a decimal point, and closes
            // the button row.
            WriteLiteral(@".096 107.208-25.676 18.26.76 69.517 7.376 102.429 55.552-2.652 1.644-61.159 35.704-60.523 106.559M310.369 89.418C329.926 65.745 343.089 32.79 339.498 0 311.308 1.133 277.22 18.785 257 42.445c-18.121 20.952-33.991 54.487-29.709 86.628 31.421 2.431 63.52-15.967 83.078-39.655""></path></svg>
							<span class=""ms-1 font-w500 label-color"">Sign in with Apple</span>
						</a>
					</div>
				</div>
				");
            // Starts the tag-helper scope for the form. The third argument identifies this element
            // uniquely within the page, and the async lambda holds the form's inner markup for
            // later execution.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "27f8922d966409ce9fa59c1842451f36eee3926051435c71fff24093c169f67f7723", async() => {
                // The password input carries id dz-password, and the show-pass span holds two eye
                // icons. The markup is fixed; nothing here toggles them.
                WriteLiteral(@"
					<div class=""mb-4 position-relative"">
						<label class=""mb-1 form-label required"">Password</label>
						<input type=""password"" id=""dz-password"" class=""form-control"" value=""123456"">
						<span class=""show-pass eye"">

							<i class=""fa fa-eye-slash""></i>
							<i class=""fa fa-eye""></i>

						</span>
					</div>
					<div class=""form-row d-flex justify-content-between mt-4 mb-2"">
						<div class=""mb-4"">
							<div class=""form-check custom-checkbox mb-3"">
								<input type=""checkbox"" class=""form-check-input"" id=""customCheckBox1""");
                // Renders required="" because zero value parts follow. The prefix starts at 4229
                // and is 11 characters long, which puts the suffix at 4240.
                BeginWriteAttribute("required", " required=\"", 4229, "\"", 4240, 0);
                EndWriteAttribute();
                WriteLiteral(@">
								<label class=""form-check-label"" for=""customCheckBox1"">Already have an account?</label>
							</div>
						</div>
						<div");
                // An empty class attribute: the prefix ` class="` is 8 characters, and 4379 + 8 =
                // 4387, the suffix position, with no value between them, so the output is
                // class="".
                BeginWriteAttribute("class", " class=\"", 4379, "\"", 4387, 0);
                EndWriteAttribute();
                WriteLiteral(">\r\n\t\t\t\t\t\t\t<a");
                // One computed value part follows; the 7-character prefix starting at 4400 places
                // the value at 4407.
                BeginWriteAttribute("href", " href=\"", 4400, "\"", 4448, 1);
#nullable restore
#line 766 "/Users/devuser/Documents/webApp/Views/Admin/PageLockScreen.cshtml"
// The help link points to the forgot-password page. Its 41-character expression runs from 4407 to
// 4448, the suffix position above, and it is HTML-encoded because it is not a literal.
WriteAttributeValue("", 4407, Url.Action("PageForgotPassword", "Admin"), 4407, 41, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                // The Unlock button submits the form, which posts to the action attribute added
                // after the body.
                WriteLiteral(" class=\"btn-link text-primary\">Need Help?</a>\r\n\t\t\t\t\t\t</div>\r\n\t\t\t\t\t</div>\r\n\t\t\t\t\t<div class=\"text-center mb-4\">\r\n\t\t\t\t\t\t<button type=\"submit\" class=\"btn btn-primary btn-block\">Unlock</button>\r\n\t\t\t\t\t</div>\r\n\r\n\t\t\t\t");
            }
            );
            // CreateTagHelper obtains each helper from the page's activator; both are then added
            // to the one form context.
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            // Begins an action attribute made of a single double-quoted part, stored with the
            // element's HTML attributes rather than as a helper property.
            BeginAddHtmlAttributeValues(__tagHelperExecutionContext, "action", 1, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
#nullable restore
#line 735 "/Users/devuser/Documents/webApp/Views/Admin/PageLockScreen.cshtml"
// Admin/Index is the post target; 28 is the character count of the Url.Action expression at source
// position 3638.
AddHtmlAttributeValue("", 3638, Url.Action("Index", "Admin"), 3638, 28, false);

#line default
#line hidden
#nullable disable
            EndAddHtmlAttributeValues(__tagHelperExecutionContext);
            // The helpers process the element first, before any of its body has been produced.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If a helper already set the content, the body lambda is skipped; otherwise it runs
            // now and fills the content.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Emits the whole form, including anything RenderAtEndOfForm added just before the
            // closing tag.
            Write(__tagHelperExecutionContext.Output);
            // Closing the scope returns to the page-level context; a Begin left unmatched would
            // leave later output in the wrong scope.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // Closes the outer divs that the first literal opened.
            WriteLiteral("\r\n\t\t\t</div>\r\n\t\t</div>\r\n\t</div>\r\n</div>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are assigned by the page activator before rendering; only Url is used
        /// in the body above.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
