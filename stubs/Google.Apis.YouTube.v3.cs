// Stands in for Google.Apis.YouTube.v3 (the YouTube Data API client), which can't be had here.
// Videos.Insert(...).UploadAsync() makes a resumable upload to the YouTubeUploadUrl setting (default YouTube's
// upload address): the first request (uploadType=resumable) sends the Video as JSON and is answered with the
// session address in Location, then the video's bytes are PUT to that address. The fields of the Video the
// server answers with (its id) are filled into the Video given to Insert, and ProgressChanged and
// ResponseReceived are raised as the real upload raises them.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Google.Apis.Http;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.YouTube.v3.Data;
using Newtonsoft.Json;

namespace Google.Apis.YouTube.v3
{
    public class YouTubeService : IDisposable
    {
        private readonly HttpClient http;

        // The HTTP client is made as the real service makes it: its initializer (the credential) signs each request.
        public YouTubeService(BaseClientService.Initializer initializer)
        {
            var args = new CreateHttpClientArgs { ApplicationName = initializer.ApplicationName };
            if (initializer.HttpClientInitializer != null)
                args.Initializers.Add(initializer.HttpClientInitializer);
            http = (initializer.HttpClientFactory ?? new HttpClientFactory()).CreateHttpClient(args);
            http.Timeout = System.Threading.Timeout.InfiniteTimeSpan;
            Videos = new VideosResource(http);
        }

        public VideosResource Videos { get; }

        public void Dispose()
        {
            http.Dispose();
        }
    }

    public class VideosResource
    {
        private readonly HttpClient http;

        internal VideosResource(HttpClient http)
        {
            this.http = http;
        }

        public InsertMediaUpload Insert(Video body, string part, Stream stream, string contentType)
        {
            return new InsertMediaUpload(http, body, part, stream, contentType);
        }

        public class InsertMediaUpload
        {
            private readonly HttpClient http;
            private readonly Video video;
            private readonly string part, contentType;
            private readonly Stream stream;

            internal InsertMediaUpload(HttpClient http, Video video, string part, Stream stream, string contentType)
            {
                this.http = http;
                this.video = video;
                this.part = part;
                this.stream = stream;
                this.contentType = contentType;
            }

            // The service's JSON names: camelCase, unset fields left out.
            private static readonly JsonSerializerSettings Json = new JsonSerializerSettings
            {
                ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver(),
                NullValueHandling = NullValueHandling.Ignore
            };

            public event Action<IUploadProgress> ProgressChanged;
            public event Action<Video> ResponseReceived;

            // Like the real upload, failures come back as a Failed progress, not as an exception.
            public async Task<IUploadProgress> UploadAsync()
            {
                var progress = new UploadProgress { Status = UploadStatus.Starting };
                ProgressChanged?.Invoke(progress);
                try
                {
                    string url = ConfigurationManager.AppSettings["YouTubeUploadUrl"] ?? "https://www.googleapis.com/upload/youtube/v3/videos";
                    long size = stream.Length - stream.Position;
                    var start = new HttpRequestMessage(HttpMethod.Post, url + "?uploadType=resumable&part=" + Uri.EscapeDataString(part))
                    {
                        Content = new StringContent(JsonConvert.SerializeObject(video, Json), System.Text.Encoding.UTF8, "application/json")
                    };
                    start.Headers.Add("X-Upload-Content-Type", contentType);
                    start.Headers.Add("X-Upload-Content-Length", size.ToString());
                    Uri session;
                    using (HttpResponseMessage started = await http.SendAsync(start).ConfigureAwait(false))
                    {
                        if (!started.IsSuccessStatusCode || started.Headers.Location == null)
                            throw new HttpRequestException((int)started.StatusCode + " " + await started.Content.ReadAsStringAsync().ConfigureAwait(false));
                        session = started.Headers.Location;
                    }
                    var content = new StreamContent(stream);
                    content.Headers.ContentType = MediaTypeHeaderValue.Parse(contentType);
                    progress = new UploadProgress { Status = UploadStatus.Uploading };
                    ProgressChanged?.Invoke(progress);
                    using (HttpResponseMessage response = await http.PutAsync(session, content).ConfigureAwait(false))
                    {
                        string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        if (!response.IsSuccessStatusCode)
                            throw new HttpRequestException((int)response.StatusCode + " " + body);
                        progress = new UploadProgress { Status = UploadStatus.Completed, BytesSent = size };
                        JsonConvert.PopulateObject(body, video);
                        ResponseReceived?.Invoke(video);
                    }
                }
                catch (Exception ex)
                {
                    progress = new UploadProgress { Status = UploadStatus.Failed, BytesSent = progress.BytesSent, Exception = ex };
                }
                ProgressChanged?.Invoke(progress);
                return progress;
            }
        }

        private class UploadProgress : IUploadProgress
        {
            public UploadStatus Status { get; set; }
            public long BytesSent { get; set; }
            public Exception Exception { get; set; }
        }
    }
}

namespace Google.Apis.YouTube.v3.Data
{
    public class Video
    {
        public string Id { get; set; }
        public VideoSnippet Snippet { get; set; }
        public VideoStatus Status { get; set; }
    }

    public class VideoSnippet
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public IList<string> Tags { get; set; }
        public string CategoryId { get; set; }
    }

    public class VideoStatus
    {
        public string PrivacyStatus { get; set; }
    }
}
