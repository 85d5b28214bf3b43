/*
 * Serves the user admin page and JSON endpoints that pass posted requests to a new UserBL, built
 * per call with the stored ApiSettings. Each POST action sets IsSuccess true and copies the call's
 * Result into Data. If that call throws, it replaces IsSuccess with false and leaves Data unset.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Galletix.Entities;
using Galletix.Entities.Request;
using Galletix.Logic;

namespace GaldaRix.Controllers
{
    /// <summary>
    /// All actions, the page included, need an authenticated user.
    /// </summary>
    [Authorize]
    public class UserController : Controller
    {
        private readonly ApiSettings _appSettings;

        public UserController(IOptions<ApiSettings> appSettings)
        {
            _appSettings = appSettings.Value;
        }

        public IActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Returns a GetUserForAdminPagination for the posted RequestUserForAdmin.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetUserForAdmin([FromBody] RequestUserForAdmin requestUser)
        {
            JsonResultModel<GetUserForAdminPagination> jsonResultModel = new JsonResultModel<GetUserForAdminPagination>();

            try
            {
                var result = new UserBL().GetUserForAdmin(_appSettings, requestUser);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// Takes a RequestGetUserProfile and returns a single UserDetailForAdmin.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetUserDetailForAdmin([FromBody] RequestGetUserProfile requestUser)
        {
            JsonResultModel<UserDetailForAdmin> jsonResultModel = new JsonResultModel<UserDetailForAdmin>();

            try
            {
                var result = new UserBL().GetUserDetailForAdmin(_appSettings, requestUser);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// The body is a UserDetailForAdmin, the same type GetUserDetailForAdmin returns, so a
        /// record loaded there can be posted back here after editing. Data is the bool UserBL gives
        /// back.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> UpdateUserForAdmin([FromBody] UserDetailForAdmin requestUser)
        {
            JsonResultModel<bool> jsonResultModel = new JsonResultModel<bool>();

            try
            {
                var result = new UserBL().UpdateUserForAdmin(_appSettings, requestUser);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// Unlike the store and purchase lookups, this one takes a body, a
        /// RequestGetDropDownPatron, and returns a list of PatronDropDown.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GetDropDownPatrons([FromBody] RequestGetDropDownPatron requestGetDropDown)
        {
            JsonResultModel<List<PatronDropDown>> jsonResultModel = new JsonResultModel<List<PatronDropDown>>();

            try
            {
                var result = new UserBL().GetDropDownPatrons(_appSettings, requestGetDropDown);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// A thrown call and a false result both leave Data not true, and only IsSuccess tells the
        /// two apart.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> DeleteUser([FromBody] RequestDeleteUser requestUser)
        {
            JsonResultModel<bool> jsonResultModel = new JsonResultModel<bool>();

            try
            {
                var result = new UserBL().DeleteUser(_appSettings, requestUser);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }

        /// <summary>
        /// Takes no body, so UserBL.GenerateUserReport works from the settings alone; its string
        /// comes back as Data.
        /// </summary>
        [HttpPost]
        public async Task<ActionResult> GenerateUserReport()
        {
            JsonResultModel<string> jsonResultModel = new JsonResultModel<string>();

            try
            {
                var result = new UserBL().GenerateUserReport(_appSettings);

                jsonResultModel.IsSuccess = true;
                jsonResultModel.Data = result.Result;
            }
            catch (Exception ex)
            {
                jsonResultModel.IsSuccess = false;
            }

            return Json(jsonResultModel);
        }
    }
}
