// Stand-in for the company's backend API, which this repository cannot have. It keeps the
// records of data.json in memory and answers every URL of the site's ApiSettings from them.
using System.Globalization;
using System.Text;
using System.Text.Json.Nodes;

namespace GalletixApi
{
    public static class StandIn
    {
        private static readonly string[] PagingFields = { "Page", "PageSize", "OrderColumn", "OrderDirection", "StartDate", "EndDate" };

        /// <summary>
        /// Path under /api/, operation, collection, key field, option (answer shape, field to set,
        /// field to answer or the parent collection of a report).
        /// </summary>
        private static readonly Dictionary<string, string[]> Routes = new[]
        {
            "Login login Administrator",
            "GetPurchaseForAdmin list Purchase",
            "GetEditPurchaseAndDetail get Purchase PurchaseId",
            "GetPurchaseDetailForAdmin list PurchaseDetail",
            "GetTypePurchasesForEditPurchase all TypePurchase",
            "GetTypePaymentsForEditPurchase all TypePayment",
            "UpdatePurchaseForAdmin update Purchase PurchaseId",
            "DeletePurchase delete Purchase PurchaseId text",
            "GeneratePurchaseReport report Purchase",
            "GenerateDetailPurchaseReport report PurchaseDetail PurchaseId Purchase",
            "GetProductForAdmin list Product",
            "GetProductForEdit get Product ProductId",
            "GetDropDownProduct all Product",
            "SaveProduct save Product ProductId",
            "UpdateProduct update Product ProductId",
            "SaveImageProduct upload",
            "GetStoresDropDown all Store",
            "GetStoreInventoryForAdmin list Store",
            "GetDetailStoreInventoryForAdmin list StoreInventory",
            "UpdateStockForAdmin update StoreInventory StoreInventoryId Stock",
            "GenerateStoreInventoryReport report StoreInventory",
            "GetWholesaleOrderForAdmin list OrderWholesale",
            "GetDetailWholesaleOrder list OrderWholesaleDetail",
            "ApproveOrderWholesale set OrderWholesale OrderWholesaleId Status=Aprobado",
            "ApproveShippingStatus set OrderWholesale OrderWholesaleId ShippingStatus=Enviado",
            "DeleteOrderWholesale delete OrderWholesale OrderWholesaleId status",
            "GetAvailableBalanceForAdmin list AvailableBalance",
            "UpdateAvailableBalance update AvailableBalance AvailableBalanceId",
            "GetMovementOfCommitteesWholesaleForAdmin list MovementOfCommitteesWholesale",
            "GetDetailMovementOfCommitteesWholesale get MovementOfCommitteesWholesale MovementOfCommitteesWholesaleId",
            "SaveMovementOfCommitteesWholesaleForAdmin save MovementOfCommitteesWholesale MovementOfCommitteesWholesaleId",
            "UpdateMovementOfCommitteesWholesaleForAdmin update MovementOfCommitteesWholesale MovementOfCommitteesWholesaleId",
            "InsertComissionWholesaleTobeReceived period ComissionPeriod ComissionPeriodId",
            "GetComissionPeriodForComission all ComissionPeriod",
            "RecalculationRTIBonus period ComissionPeriod ComissionPeriodId",
            "RecalculationRetirementBonus period ComissionPeriod ComissionPeriodId",
            "RecalculationPatronBonus period ComissionPeriod ComissionPeriodId",
            "RecalculationCommissionWholesale period ComissionPeriod ComissionPeriodId",
            "GetUserCommissionForAdmin list Commission",
            "GetDetailCommissionByCommissionId get Commission CommissionId",
            "UpdateCommissionUserByCommissionId update Commission CommissionId",
            "GetReportNetworkWithCommission report UserNetwork UserId Commission",
            "GetReportGeneralCommission report Commission",
            "GetMovementOfCommitteesForAdmin list MovementOfCommittees",
            "GetDetailMovementOfCommittees get MovementOfCommittees MovementOfCommitteesId",
            "SaveMovementOfCommitteesForAdmin save MovementOfCommittees MovementOfCommitteesId",
            "UpdateMovementOfCommitteesForAdmin update MovementOfCommittees MovementOfCommitteesId",
            "InsertComissionTobeReceived period ComissionPeriod ComissionPeriodId",
            "GetMovementOfCommitteesForReport report MovementOfCommittees",
            "GetListFileType all FileType",
            "GetInformationFilesForAdmin list InformationFiles",
            "GetDetailInformationFilesForAdmin get InformationFiles InformationFilesId",
            "InsertInformationFiles save InformationFiles InformationFilesId",
            "UpdateInformationFiles update InformationFiles InformationFilesId",
            "DeleteInformationFiles delete InformationFiles InformationFilesId",
            "SaveFileNameInformationFile upload",
            "GetDepartmentForAdmin all Department",
            "GetProvinceForAdmin all Province",
            "GetDistrictForAdmin all District",
            "GetNetworkPeriodForMLM all NetworkPeriod",
            "RecalculationsPoints period NetworkPeriod NetworkPeriodId",
            "GeneralRecalculationRange period NetworkPeriod NetworkPeriodId",
            "GetUserNetworkForAdmin list UserNetwork",
            "GetPackageDropDown all Package",
            "GetPromotionAmount45Admin list PromotionAmount45",
            "GetDetailPromotionAmount45 get PromotionAmount45 PromotionAmountId",
            "InsertPromotionAmount45 save PromotionAmount45 PromotionAmountId status",
            "UpdatePromotionAmount45 update PromotionAmount45 PromotionAmountId status",
            "DeletePromotionAmount45 delete PromotionAmount45 PromotionAmountId status",
            "GetUserForAdmin list User",
            "GetUserDetailForAdmin get User UserId",
            "UpdateUserForAdmin update User UserId",
            "GetDropDownPatrons all User",
            "DeleteUser delete User UserId",
            "GenerateUserReport report User",
        }.Select(r => r.Split(' ')).ToDictionary(r => r[0], r => r[1..]);

        private static Dictionary<string, List<JsonObject>> _store;
        private static string _files;

        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://localhost:5080");
            var app = builder.Build();
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json"))).AsObject();
            _store = data.ToDictionary(c => c.Key, c => c.Value.AsArray().Select(r => r.AsObject()).ToList(), StringComparer.OrdinalIgnoreCase);
            _files = Path.Combine(builder.Environment.ContentRootPath, "files");
            Directory.CreateDirectory(_files);
            foreach (string seed in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "seed")))
            {
                File.Copy(seed, Path.Combine(_files, Path.GetFileName(seed)), true);
            }

            app.MapPost("/api/{name}", async (string name, HttpRequest request) =>
            {
                if (!Routes.TryGetValue(name, out var route)) return Results.NotFound();
                JsonObject body = request.HasFormContentType ? await ReadForm(request) : (await JsonNode.ParseAsync(request.Body))?.AsObject() ?? new JsonObject();
                object answer;
                lock (_store)
                {
                    answer = route[0] == "upload" ? Upload(body, request.Form.Files["file"]) : Answer(route, body);
                }
                return Results.Json(new { data = answer });
            });
            app.MapGet("/files/{name}", (string name) =>
            {
                string path = Path.Combine(_files, Path.GetFileName(name));
                return File.Exists(path) ? Results.File(path, "application/octet-stream", name) : Results.NotFound();
            });
            return app;
        }

        private static object Answer(string[] route, JsonObject body)
        {
            string op = route[0], key = route.ElementAtOrDefault(2), option = route.ElementAtOrDefault(3);
            var rows = _store[route[1]];
            JsonObject found = key == null ? null : rows.FirstOrDefault(r => Same(r[key], body[key]));
            switch (op)
            {
                case "login":
                    return rows.Any(r => Same(r["UserName"], body["UserName"]) && Same(r["Password"], body["Password"]));
                case "period":
                    return found != null;
                case "all":
                    return Filter(rows, body);
                case "get":
                    return found;
                case "list":
                    var list = Order(Filter(rows, body), rows.FirstOrDefault(), body);
                    int size = Math.Max(1, (int?)body["PageSize"] ?? 10), page = Math.Max(1, (int?)body["Page"] ?? 1);
                    return new { Items = list.Skip((page - 1) * size).Take(size).ToList(), TotalPages = (list.Count + size - 1) / size };
                case "report":
                    var parents = option == null ? null : Filter(_store[option], body);
                    return Csv(parents == null ? Filter(rows, body) : rows.SelectMany(r => parents.Where(p => Same(p[key], r[key])).Select(p => Join(r, p))).ToList());
                case "save":
                    if (body.Count == 0) return Shape(false, option, null);
                    found = new JsonObject();
                    foreach (var field in rows.FirstOrDefault() ?? new JsonObject()) found[field.Key] = null;
                    found[key] = rows.Select(r => (int?)r[key] ?? 0).DefaultIfEmpty().Max() + 1;
                    rows.Add(found);
                    Change(found, body, key, true);
                    return Shape(true, option, found);
                case "update":
                    if (found != null) Change(found, body, key, false);
                    return Shape(found != null, option, found);
                case "set":
                    var pair = option.Split('=');
                    if (found != null) found[pair[0]] = pair[1];
                    return new { Status = found != null, Message = found != null ? pair[1] : "No existe" };
                default:
                    return Shape(found != null && rows.Remove(found), option, found);
            }
        }

        /// <summary>
        /// Copies the request's fields into the record (on update only those it has, never null)
        /// and fills each name field from the record its id points to (StoreId gives Store).
        /// </summary>
        private static void Change(JsonObject record, JsonObject body, string key, bool adding)
        {
            foreach (var field in body.Where(f => f.Key != key && f.Value != null && !PagingFields.Contains(f.Key)))
            {
                string name = FieldName(record, field.Key);
                if (name != null || adding) record[name ?? field.Key] = field.Value.DeepClone();
            }
            foreach (var id in record.Where(f => f.Key != key && f.Key.EndsWith("Id")).ToList())
            {
                string collection = id.Key[..^2];
                if (record.ContainsKey(collection) && _store.TryGetValue(collection, out var others))
                {
                    record[collection] = others.FirstOrDefault(o => Same(o[id.Key], id.Value))?["Name"]?.DeepClone();
                }
            }
        }

        /// <summary>
        /// A report row: the row's fields, then those of its parent row that it does not have.
        /// </summary>
        private static JsonObject Join(JsonObject row, JsonObject parent)
        {
            var joined = row.DeepClone().AsObject();
            foreach (var field in parent.Where(f => !joined.ContainsKey(f.Key))) joined[field.Key] = field.Value?.DeepClone();
            return joined;
        }

        private static object Shape(bool done, string option, JsonObject record)
        {
            if (option == "status") return new { Status = done, Message = done ? "OK" : "No existe" };
            if (option == "text") return done ? $"Registro {record.First().Value} eliminado" : "No existe";
            if (option != null) return done ? record[option] : null;
            return done;
        }

        private static List<JsonObject> Filter(List<JsonObject> rows, JsonObject body)
        {
            DateTime? from = ParseDate(body["StartDate"]), to = ParseDate(body["EndDate"]);
            var filters = body.Where(f => !PagingFields.Contains(f.Key) && f.Value != null && f.Value.ToString() != "").ToList();
            return rows.Where(r =>
                filters.All(f => FieldName(r, f.Key) is not string name || (r[name] is JsonValue v && v.TryGetValue(out string text)
                    ? text.Contains(f.Value.ToString(), StringComparison.OrdinalIgnoreCase) : Same(r[name], f.Value)))
                && (from == null || ParseDate(r["RegistrationDate"]) >= from)
                && (to == null || ParseDate(r["RegistrationDate"]) <= to)).ToList();
        }

        /// <summary>
        /// OrderColumn N orders by the Nth field of the collection's records, as the page's
        /// table shows them.
        /// </summary>
        private static List<JsonObject> Order(List<JsonObject> rows, JsonObject template, JsonObject body)
        {
            int column = (int?)body["OrderColumn"] ?? 0;
            if (column < 1 || template == null || column > template.Count) return rows;
            string field = template.ElementAt(column - 1).Key;
            var ordered = rows.OrderBy(r => r[field], Comparer<JsonNode>.Create(Compare)).ToList();
            if ((string)body["OrderDirection"] == "desc") ordered.Reverse();
            return ordered;
        }

        private static int Compare(JsonNode a, JsonNode b)
        {
            string x = a?.ToString() ?? "", y = b?.ToString() ?? "";
            if (decimal.TryParse(x, NumberStyles.Any, CultureInfo.InvariantCulture, out var m) && decimal.TryParse(y, NumberStyles.Any, CultureInfo.InvariantCulture, out var n)) return m.CompareTo(n);
            DateTime? p = ParseDate(a), q = ParseDate(b);
            if (p != null && q != null) return p.Value.CompareTo(q.Value);
            return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
        }

        private static string Csv(List<JsonObject> rows)
        {
            var csv = new StringBuilder();
            if (rows.Count > 0) csv.AppendLine(string.Join(",", rows[0].Select(f => f.Key)));
            foreach (var row in rows) csv.AppendLine(string.Join(",", row.Select(f => "\"" + (f.Value?.ToString() ?? "").Replace("\"", "\"\"") + "\"")));
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(csv.ToString()));
        }

        /// <summary>
        /// Stores the file under a new name, drops the old one the request names and answers the
        /// new name.
        /// </summary>
        private static string Upload(JsonObject body, IFormFile file)
        {
            if (file == null) return "";
            string old = body.FirstOrDefault(f => f.Key.StartsWith("old")).Value?.ToString();
            if (!string.IsNullOrEmpty(old)) File.Delete(Path.Combine(_files, Path.GetFileName(old)));
            string name = Guid.NewGuid().ToString("N") + Path.GetExtension(file.FileName);
            using (var stream = File.Create(Path.Combine(_files, name))) file.CopyTo(stream);
            return name;
        }

        private static async Task<JsonObject> ReadForm(HttpRequest request)
        {
            var form = await request.ReadFormAsync();
            var body = new JsonObject();
            foreach (var field in form)
            {
                string text = field.Value.ToString();
                body[field.Key] = text == "" ? null
                    : decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var number) ? JsonValue.Create(number)
                    : bool.TryParse(text, out var flag) ? JsonValue.Create(flag) : JsonValue.Create(text);
            }
            return body;
        }

        /// <summary>
        /// The record's own spelling of a field name, or null where it has no such field.
        /// </summary>
        private static string FieldName(JsonObject record, string name)
        {
            return record.Select(f => f.Key).FirstOrDefault(k => k.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        private static bool Same(JsonNode a, JsonNode b)
        {
            return a != null && b != null && string.Equals(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        private static DateTime? ParseDate(JsonNode node)
        {
            return DateTime.TryParseExact(node?.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : null;
        }
    }
}
