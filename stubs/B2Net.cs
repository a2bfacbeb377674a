// Stands in for the B2Net library (Backblaze B2 client): B2Client.Files.GetUploadUrl makes the B2 native calls
// b2_authorize_account and b2_get_upload_url. The base address is the B2ApiUrl setting (default Backblaze's).
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace B2Net
{
    public class B2Client
    {
        public B2Client(string keyId, string applicationKey, int requestTimeout = 100)
        {
            Files = new B2Files(keyId, applicationKey, requestTimeout);
        }

        public B2Files Files { get; }
    }

    public class B2Files
    {
        private readonly string keyId, applicationKey;
        private readonly HttpClient http;

        internal B2Files(string keyId, string applicationKey, int requestTimeout)
        {
            this.keyId = keyId;
            this.applicationKey = applicationKey;
            http = new HttpClient { Timeout = TimeSpan.FromSeconds(requestTimeout) };
        }

        public async Task<B2UploadUrl> GetUploadUrl(string bucketId)
        {
            string baseUrl = (ConfigurationManager.AppSettings["B2ApiUrl"] ?? "https://api.backblazeb2.com").TrimEnd('/');
            var authorize = new HttpRequestMessage(HttpMethod.Get, baseUrl + "/b2api/v2/b2_authorize_account");
            authorize.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes(keyId + ":" + applicationKey)));
            JObject account = await Send(authorize).ConfigureAwait(false);

            var getUrl = new HttpRequestMessage(HttpMethod.Post, (string)account["apiUrl"] + "/b2api/v2/b2_get_upload_url")
            {
                Content = new StringContent(new JObject { ["bucketId"] = bucketId }.ToString(), Encoding.UTF8, "application/json")
            };
            getUrl.Headers.TryAddWithoutValidation("Authorization", (string)account["authorizationToken"]);
            JObject upload = await Send(getUrl).ConfigureAwait(false);
            return new B2UploadUrl
            {
                UploadUrl = (string)upload["uploadUrl"],
                AuthorizationToken = (string)upload["authorizationToken"]
            };
        }

        // B2 answers errors as JSON {status, code, message}; it goes into the exception's message.
        private async Task<JObject> Send(HttpRequestMessage request)
        {
            using (HttpResponseMessage response = await http.SendAsync(request).ConfigureAwait(false))
            {
                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException((int)response.StatusCode + " " + body);
                return JObject.Parse(body);
            }
        }
    }

    public class B2UploadUrl
    {
        public string UploadUrl { get; set; }
        public string AuthorizationToken { get; set; }
    }
}
