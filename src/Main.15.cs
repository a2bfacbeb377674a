/*
 * Uploads one local file to Azure Blob Storage, YouTube, Vimeo, Frame.io or an upload endpoint set
 * in App.config. Each method sets the upload flag, sends the file, and logs either success or the
 * exception message without rethrowing it. Each then calls PublishFinished, which clears the flag
 * and, when a folder was last listed, lists that folder again on the UI thread. Service base URLs
 * can be overridden by App.config keys, and all HTTP calls share one static HttpClient.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Azure.Storage.Blobs;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using Newtonsoft.Json.Linq;

namespace PriveVel
{
    /// <summary>
    /// The publish targets that PublishApi starts. Each reads arrayData in the layout that
    /// PublishSettings writes for it, shows its state with AppendPanel and re-lists the view.
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// A single HttpClient is reused for every request, as HttpClient is meant to be, rather
        /// than one per call.
        /// </summary>
        private static readonly HttpClient publishClient = new HttpClient();

        /// <summary>
        /// An App.config entry under key overrides the service base URL; without it, defaultUrl is
        /// used.
        /// </summary>
        private static string ServiceUrl(string key, string defaultUrl) => ConfigurationManager.AppSettings[key] ?? defaultUrl;

        private void PublishFinished()
        {
            // FbPath is reset to the last listed folder because FillFolderMedia reads it, and
            // Invoke runs the listing on the UI thread whichever thread the upload ended on.
            FbPath = LastSelectMediaPath;
            if (FbPath != "")
                Invoke(new Action(FillFolderMedia));
            AppendPanel(false);
        }

        /// <summary>azure: [0] connection string [1] container [2] file</summary>
        public async Task UploadSelectedFileToAzure(ArrayList arrayData)
        {
            try
            {
                AppendPanel(true);
                // The container is created when absent. The blob is named after the file alone,
                // without its folders, and UploadAsync with overwrite true replaces any blob of
                // that name.
                BlobContainerClient container = new BlobContainerClient(arrayData[0].ToString(), arrayData[1].ToString());
                await container.CreateIfNotExistsAsync();
                string localFilePath = arrayData[2].ToString();
                await container.GetBlobClient(Path.GetFileName(localFilePath)).UploadAsync(localFilePath, true);
                log.Info("Upload Completed for Azure");
            }
            catch (Exception ex)
            {
                log.Error("Azure upload failed: " + ex.Message);
            }
            PublishFinished();
        }

        /// <summary>youtube: [0] OAuth access token [1] title [2] description [3] file</summary>
        public async Task YoutubeUploadMedia(ArrayList arrayData)
        {
            try
            {
                AppendPanel(true);
                // Authorises with the given access token alone; nothing here refreshes it, so an
                // expired token fails the upload into the catch.
                YouTubeService youtubeService = new YouTubeService(new BaseClientService.Initializer
                {
                    HttpClientInitializer = GoogleCredential.FromAccessToken(arrayData[0].ToString()),
                    ApplicationName = Application.ProductName
                });
                // The video is uploaded as private, with the given title and description.
                Video video = new Video
                {
                    Snippet = new VideoSnippet { Title = arrayData[1].ToString(), Description = arrayData[2].ToString() },
                    Status = new VideoStatus { PrivacyStatus = "private" }
                };
                using (FileStream fileStream = new FileStream(arrayData[3].ToString(), FileMode.Open, FileAccess.Read))
                {
                    // The part list "snippet,status" names the two parts set on the video, so both
                    // are sent.
                    VideosResource.InsertMediaUpload videosInsertRequest = youtubeService.Videos.Insert(video, "snippet,status", fileStream, "video/*");
                    // Progress goes to the status label through ShowMsg, which marshals to the UI
                    // thread.
                    videosInsertRequest.ProgressChanged += progress => ShowMsg("YouTube upload: " + progress.Status + " " + progress.BytesSent + " bytes");
                    videosInsertRequest.ResponseReceived += uploaded => log.Info("YouTube video id: " + uploaded.Id);
                    IUploadProgress result = await videosInsertRequest.UploadAsync();
                    // UploadAsync reports a failure in its result instead of throwing, so the
                    // failure is rethrown here to reach the logging catch.
                    if (result.Exception != null)
                        throw result.Exception;
                }
            }
            catch (Exception ex)
            {
                log.Error("YouTube upload failed: " + ex.Message);
            }
            PublishFinished();
        }

        /// <summary>vimeo: [0] access token [1] file; a tus upload as Vimeo's API takes it.</summary>
        public async Task UploadSelectedFileToVimeo(ArrayList arrayData)
        {
            try
            {
                AppendPanel(true);
                string localFilePath = arrayData[1].ToString();
                // The whole file is read into memory. Its length is the size declared in the
                // create request and must match the bytes that the PATCH sends.
                byte[] content = File.ReadAllBytes(localFilePath);
                HttpRequestMessage create = new HttpRequestMessage(HttpMethod.Post, ServiceUrl("VimeoApiUrl", "https://api.vimeo.com") + "/me/videos");
                create.Headers.Authorization = new AuthenticationHeaderValue("bearer", arrayData[0].ToString());
                create.Content = new StringContent(new JObject { ["upload"] = new JObject { ["approach"] = "tus", ["size"] = content.Length }, ["name"] = Path.GetFileName(localFilePath) }.ToString(), Encoding.UTF8, "application/json");
                HttpResponseMessage created = await publishClient.SendAsync(create);
                created.EnsureSuccessStatusCode();
                // The create response carries the tus upload_link that the file bytes are sent to.
                string uploadLink = JObject.Parse(await created.Content.ReadAsStringAsync())["upload"]["upload_link"].ToString();
                HttpRequestMessage patch = new HttpRequestMessage(new HttpMethod("PATCH"), uploadLink) { Content = new ByteArrayContent(content) };
                patch.Headers.Add("Tus-Resumable", "1.0.0");
                // The whole file goes in a single PATCH starting at offset 0, with the tus version
                // header and the offset+octet-stream content type that tus requires.
                patch.Headers.Add("Upload-Offset", "0");
                patch.Content.Headers.ContentType = new MediaTypeHeaderValue("application/offset+octet-stream");
                (await publishClient.SendAsync(patch)).EnsureSuccessStatusCode();
                log.Info("Upload Completed for Vimeo");
            }
            catch (Exception ex)
            {
                log.Error("Vimeo upload failed: " + ex.Message);
            }
            PublishFinished();
        }

        /// <summary>frame: [0] developer token [1] parent asset id [2] file; Frame.io's asset upload.</summary>
        public async Task UploadSelectedFileToFrame()
        {
            try
            {
                AppendPanel(true);
                // Reads the form's ArrayList field rather than a parameter, so that field must
                // hold the Frame.io layout when this runs.
                string localFilePath = ArrayList[2].ToString();
                byte[] content = File.ReadAllBytes(localFilePath);
                // Creates a file asset under the parent id, declaring its name, its size and a
                // MIME type taken from the extension.
                HttpRequestMessage create = new HttpRequestMessage(HttpMethod.Post, ServiceUrl("FrameApiUrl", "https://api.frame.io") + "/v2/assets/" + ArrayList[1] + "/children");
                create.Headers.Authorization = new AuthenticationHeaderValue("Bearer", ArrayList[0].ToString());
                create.Content = new StringContent(new JObject { ["name"] = Path.GetFileName(localFilePath), ["type"] = "file", ["filetype"] = System.Web.MimeMapping.GetMimeMapping(localFilePath), ["filesize"] = content.Length }.ToString(), Encoding.UTF8, "application/json");
                HttpResponseMessage created = await publishClient.SendAsync(create);
                created.EnsureSuccessStatusCode();
                // One part of the file for each upload URL, each ceil(size / URLs) bytes, the last one shorter.
                JArray uploadUrls = (JArray)JObject.Parse(await created.Content.ReadAsStringAsync())["upload_urls"];
                // For example, 10 bytes over 3 URLs gives a partSize of (10 + 2) / 3 = 4, so parts
                // of 4, 4 and 2 bytes at offsets 0, 4 and 8.
                int partSize = (content.Length + uploadUrls.Count - 1) / uploadUrls.Count;
                for (int part = 0; part < uploadUrls.Count; part++)
                {
                    // Math.Min keeps offset and length in range when there are more URLs than
                    // bytes: 2 bytes over 3 URLs give a partSize of 1, offsets 0, 1 and 2, and an
                    // empty last part.
                    int offset = Math.Min(part * partSize, content.Length);
                    HttpRequestMessage put = new HttpRequestMessage(HttpMethod.Put, uploadUrls[part].ToString()) { Content = new ByteArrayContent(content, offset, Math.Min(partSize, content.Length - offset)) };
                    put.Content.Headers.ContentType = new MediaTypeHeaderValue(System.Web.MimeMapping.GetMimeMapping(localFilePath));
                    // Each part is sent with the file's MIME type and a private x-amz-acl header.
                    put.Headers.Add("x-amz-acl", "private");
                    (await publishClient.SendAsync(put)).EnsureSuccessStatusCode();
                }
                log.Info("Upload Completed for Frame.io");
            }
            catch (Exception ex)
            {
                log.Error("Frame.io upload failed: " + ex.Message);
            }
            PublishFinished();
        }

        /// <summary>the maker's upload service: [0] user [1] password [2] file; a plain file post.</summary>
        public async Task DissUploadMedia(ArrayList arrayData)
        {
            try
            {
                AppendPanel(true);
                string localFilePath = arrayData[2].ToString();
                MultipartFormDataContent form = new MultipartFormDataContent();
                // The whole file is sent as the multipart field "file", named after the local
                // file.
                form.Add(new ByteArrayContent(File.ReadAllBytes(localFilePath)), "file", Path.GetFileName(localFilePath));
                // The endpoint is read from the DissUploadUrl app setting.
                HttpRequestMessage post = new HttpRequestMessage(HttpMethod.Post, ServiceUrl("DissUploadUrl", "")) { Content = form };
                // Basic authentication joins the user and password with a colon, encodes them as
                // UTF-8 and then as base64.
                post.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(arrayData[0] + ":" + arrayData[1])));
                (await publishClient.SendAsync(post)).EnsureSuccessStatusCode();
                log.Info("Upload Completed for the upload service");
            }
            catch (Exception ex)
            {
                log.Error("Upload service failed: " + ex.Message);
            }
            PublishFinished();
        }
    }
}
