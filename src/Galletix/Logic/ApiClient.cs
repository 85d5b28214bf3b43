using System.Net.Http.Headers;
using System.Text;
using Galletix.Entities;
using Newtonsoft.Json;

namespace Galletix.Logic
{
    /// <summary>
    /// Posts a request as JSON to a backend URL with the bearer token and returns the data of its
    /// answer; a failed HTTP status throws.
    /// </summary>
    public static class ApiClient
    {
        public static async Task<T> Post<T>(ApiSettings appSettings, string url, object request)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", appSettings.AuthToken);
                var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                var result = await client.PostAsync(url, content);
                result.EnsureSuccessStatusCode();
                var resultado = await result.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<ResponseModel<T>>(resultado).data;
            }
        }
    }
}
