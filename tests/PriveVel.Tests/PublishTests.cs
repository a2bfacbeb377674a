/*
 * Drives the main window's Publish dialog end to end, one test per upload target, against servers
 * on 127.0.0.1. Each test instance gets a fresh folder holding a generated clip, a six-character
 * id that keeps bucket, container and file names apart, and a Main window in which that clip is
 * already selected. A test prepares the server side and calls Publish to fill and confirm the
 * dialog. Published then waits for the success status, compares the bytes the server holds with
 * the clip and disposes the window. Bytes come back through the S3 SDK, the Azure blob client, the
 * FTP root on disk or files the local services write under StubDir, and Read strips the
 * aws-chunked framing from S3 objects first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Amazon.S3;
using Amazon.S3.Model;
using Azure.Storage.Blobs;
using Xunit;

namespace PriveVel.Tests
{
    /// <summary>Publish: the dialog's targets, each publishing the selected clip to its server on 127.0.0.1.</summary>
    public class PublishTests
    {
        /// <summary>
        /// The S3-compatible server that every S3 target and the S3() client talk to; the
        /// environment variable overrides the local default.
        /// </summary>
        private static readonly string S3Url = Environment.GetEnvironmentVariable("PRIVEVEL_S3_URL") ?? "http://127.0.0.1:4568";
        /// <summary>
        /// Folder where the local HTTP services keep what they receive, one subfolder per service,
        /// read back by Stub and the YouTube test.
        /// </summary>
        private static readonly string StubDir = Environment.GetEnvironmentVariable("PRIVEVEL_STUB_DIR");
        /// <summary>
        /// Directory on disk that the FTP server serves as its root, so remote path /in&lt;id&gt;
        /// is FtpDir/in&lt;id&gt; here.
        /// </summary>
        private static readonly string FtpDir = Environment.GetEnvironmentVariable("PRIVEVEL_FTP_DIR");
        /// <summary>
        /// First 6 of the 32 hex digits of a new GUID; xUnit builds a new instance per test, so
        /// each test's buckets, containers and files get their own names.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// Fresh folder per test; Main lists it, so files added to it show up as tiles.
        /// </summary>
        private readonly string dir = TestMedia.NewFolder();
        private readonly string clip;
        private readonly Main main;

        // The main window lists dir and the clip's tile is clicked, which selects it for Publish.
        public PublishTests()
        {
            // Generated clip pub<id>.mp4, whose bytes every upload is compared against.
            clip = TestMedia.Clip(Path.Combine(dir, "pub" + id + ".mp4"), 1);
            main = Ui.Run(() =>
            {
                Main m = new Main();
                m.Show();
                Ui.Set(m, "FbPath", dir);
                Ui.Call(m, "FillFolderMedia");
                // The click goes to the tile's innermost first child, the control whose MouseClick
                // handler selects the clip for Publish.
                Ui.Call(m, "pics_MouseClick", Tile(m, clip).Controls[0].Controls[0], new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                return m;
            });
        }

        /// <summary>
        /// Tiles are keyed "Pic-" plus the file name without extension, so "extraabc123" and
        /// "extraabc123.mp4" find the same tile; the lookup gives null until the tile exists.
        /// </summary>
        private static Control Tile(Main main, string file) =>
            Ui.Get<FlowLayoutPanel>(main, "flowLayoutPanel1").Controls["Pic-" + Path.GetFileNameWithoutExtension(file)];

        /// <summary>
        /// Path-style addressing keeps the bucket in the URL path, which a server at a bare IP and
        /// port needs; the key pair is the one the tests type into the dialog.
        /// </summary>
        private static AmazonS3Client S3() => new AmazonS3Client("S3RVER", "S3RVER", new AmazonS3Config { ServiceURL = S3Url, ForcePathStyle = true });

        // Opens Publish, chooses the target (its cmbApi text) and fills its fields, then presses Publish or Cancel.
        private void Publish(string target, bool ok, bool folderSync, params string[] fields)
        {
            // The menu handler is posted without waiting, and the test then looks for the
            // PublishSettings form by name.
            Ui.Post(() => Ui.Call(main, "publishToolStripMenuItem_Click", null, EventArgs.Empty));
            Form dialog = Ui.WaitForForm("PublishSettings");
            Ui.Run(() =>
            {
                Ui.Get<ComboBox>(dialog, "cmbApi").SelectedItem = target;
                // Fields fill textBox1, textBox2 and so on in order; for AWS S3 that is bucket,
                // access key, secret key, region.
                for (int i = 0; i < fields.Length; i++)
                    Ui.Get<TextBox>(dialog, "textBox" + (i + 1)).Text = fields[i];
                Ui.Get<CheckBox>(dialog, "chkFolderSync").Checked = folderSync;
                // btnOK starts the upload; btnCancel closes the dialog with nothing sent.
                Ui.Get<Button>(dialog, ok ? "btnOK" : "btnCancel").PerformClick();
            });
            // Returns once the dialog is hidden, before the upload ends; Published or the test
            // itself waits for the result.
            Ui.WaitUntil(() => !dialog.Visible, 10);
        }

        // Waits for the upload's end: the status line, the re-listed view (a file added meanwhile gets its
        // tile) and the bytes at the server.
        private void Published(string target, Func<byte[]> received, bool relists = true)
        {
            // With target "" (the upload service) only the common prefix has to match.
            Ui.WaitUntil(() => Text("lblDownloadMsg").StartsWith("Your file is successfully uploaded on " + target), 60);
            // received runs only after the success status, so the YouTube test's lambda finds its
            // new file by then.
            Assert.Equal(File.ReadAllBytes(clip), received());
            if (relists)
                Ui.WaitUntil(() => Tile(main, Path.Combine(dir, "extra" + id)) != null, 10);
            // The VLC control is disposed before the form; every test ends with this pair of
            // calls.
            Ui.Run(() => { Ui.Get<Vlc.DotNet.Forms.VlcControl>(main, "vlcControl1").Dispose(); main.Dispose(); });
        }

        private string Text(string control) => Ui.Get<Control>(main, control).Text;

        /// <summary>
        /// A second copy of the clip in dir, which the relisting check and the folder-sync test
        /// look for.
        /// </summary>
        private void AddFile() => File.Copy(clip, Path.Combine(dir, "extra" + id + ".mp4"));

        [Fact]
        public void Aws_publishes_the_clip_to_the_bucket_through_the_region_based_client()
        {
            string bucket = "aws" + id;
            S3().PutBucketAsync(bucket).Wait();
            // Sends the region-based client, which gets no endpoint from the dialog, to the local
            // server; cleared at the end so other tests are not redirected.
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", S3Url);
            AddFile();
            Publish("AWS S3", true, false, bucket, "S3RVER", "S3RVER", "us-east-1");
            Published("aws", () => Read(S3().GetObjectAsync(bucket, Path.GetFileName(clip)).Result));
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", null);
        }

        [Fact]
        public void Lyve_publishes_the_clip_to_the_bucket_at_the_endpoint_url()
        {
            string bucket = "lyve" + id;
            S3().PutBucketAsync(bucket).Wait();
            AddFile();
            // Lyve takes the endpoint URL in the field where AWS takes a region.
            Publish("Lyve", true, false, bucket, "S3RVER", "S3RVER", S3Url);
            Published("lyve", () => Read(S3().GetObjectAsync(bucket, Path.GetFileName(clip)).Result));
        }

        [Fact]
        public void Datacore_with_folder_sync_publishes_through_the_folder_upload()
        {
            string bucket = "dc" + id;
            S3().PutBucketAsync(bucket).Wait();
            AddFile();
            // folderSync true makes Datacore upload the whole folder, not just the selected clip.
            Publish("Datacore", true, true, bucket, "S3RVER", "S3RVER", S3Url);
            Published("datacore", () => Read(S3().GetObjectAsync(bucket, Path.GetFileName(clip)).Result));
            // The folder's other file is sent too.
            Assert.Equal(File.ReadAllBytes(clip), Read(S3().GetObjectAsync(bucket, "extra" + id + ".mp4").Result));
        }

        [Fact]
        public void Aws_publish_to_a_missing_bucket_shows_the_error()
        {
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", S3Url);
            // No bucket is created under this name, so the upload fails and a message box appears.
            Publish("AWS S3", true, false, "missing" + id, "S3RVER", "S3RVER", "us-east-1");
            // Answers the box with OK and checks its text.
            Assert.Contains("bucket", Ui.AnswerMessageBox(DialogResult.OK));
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", null);
            Ui.Run(() => { Ui.Get<Vlc.DotNet.Forms.VlcControl>(main, "vlcControl1").Dispose(); main.Dispose(); });
        }

        [Fact]
        public void Ftp_puts_the_clip_into_the_remote_directory()
        {
            // Creates the remote directory /in<id> ahead of time, directly under the FTP root.
            Directory.CreateDirectory(Path.Combine(FtpDir, "in" + id));
            // Fields: remote directory, user, password, host, port.
            Publish("FTP", true, false, "/in" + id, "privevel", "privevel", "127.0.0.1", "2121");
            // relists false: no file was added, so there is no tile to wait for.
            Published("ftp", () => File.ReadAllBytes(Path.Combine(FtpDir, "in" + id, Path.GetFileName(clip))), false);
        }

        [Fact]
        public void Ftp_with_a_wrong_password_reports_the_failure()
        {
            Publish("FTP", true, false, "/", "privevel", "wrong", "127.0.0.1", "2121");
            Ui.WaitUntil(() => Text("lblDownloadMsg").StartsWith("FTP upload failed"), 30);
            Ui.Run(() => { Ui.Get<Vlc.DotNet.Forms.VlcControl>(main, "vlcControl1").Dispose(); main.Dispose(); });
        }

        [Fact]
        public void Azure_publishes_the_clip_as_a_blob_of_the_container()
        {
            AddFile();
            // Fields: the development storage connection string and container c<id>; the test does
            // not create the container.
            Publish("Azure", true, false, "UseDevelopmentStorage=true", "c" + id);
            Published("azure", () => new BlobContainerClient("UseDevelopmentStorage=true", "c" + id).GetBlobClient(Path.GetFileName(clip)).DownloadContent().Value.Content.ToArray());
        }

        [Fact]
        public void Backblaze_publishes_the_clip_through_the_b2_upload_url()
        {
            AddFile();
            // Fields: key id, application key, bucket name; the local service saves the received
            // bytes under its backblaze folder.
            Publish("Backblaze", true, false, "key" + id, "appkey", "bucket" + id);
            Published("backblaze", () => Stub("backblaze"));
        }

        [Fact]
        public void Backblaze_publishes_a_clip_from_a_folder_whose_name_has_a_space()
        {
            // Copies the clip into a subfolder named "my clips" inside dir.
            string copy = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "my clips")).FullName, Path.GetFileName(clip));
            File.Copy(clip, copy);
            // Pointing lblFolderPath at the copy makes it the file Publish sends, so the space in
            // its folder name goes through the upload.
            Ui.Run(() => Ui.Get<Control>(main, "lblFolderPath").Text = copy);
            Publish("Backblaze", true, false, "key" + id, "appkey", "bucket" + id);
            Published("backblaze", () => Stub("backblaze"), false);
        }

        [Fact]
        public void Youtube_publishes_the_clip_with_the_title_and_description_as_a_resumable_upload()
        {
            // Files already in the youtube folder, so the one this test causes can be told apart;
            // empty if the folder does not exist yet.
            string[] before = Directory.Exists(Path.Combine(StubDir, "youtube")) ? Directory.GetFiles(Path.Combine(StubDir, "youtube")) : new string[0];
            AddFile();
            Publish("YouTube", true, false, "token", "Clip " + id, "a clip");
            string video = null;
            // The single new file not ending in .json is the video; its metadata sits at the same
            // path with .json appended, and video is set inside the lambda that Published runs.
            Published("youtube", () => File.ReadAllBytes(video = Directory.GetFiles(Path.Combine(StubDir, "youtube")).Except(before).Single(f => !f.EndsWith(".json"))));
            Newtonsoft.Json.Linq.JObject sent = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(video + ".json"));
            // The sent metadata must carry the typed title and description and privacyStatus
            // private.
            Assert.Equal(("Clip " + id, "a clip", "private"), ((string)sent["snippet"]["title"], (string)sent["snippet"]["description"], (string)sent["status"]["privacyStatus"]));
        }

        [Fact]
        public void Vimeo_publishes_the_clip_by_a_tus_upload()
        {
            AddFile();
            Publish("Vimeo", true, false, "token");
            Published("vimeo", () => Stub("vimeo"));
        }

        [Fact]
        public void Frame_publishes_the_clip_as_a_child_asset_one_part_per_upload_url()
        {
            // Rewrites the selected clip in place with a larger generated one.
            TestMedia.Clip(clip, 90);
            // 1 << 20 is 1,048,576 bytes; at 8 KiB per part that is at least 128 parts, each
            // needing its own upload URL.
            Assert.True(new FileInfo(clip).Length > 1 << 20, "the clip takes well over a hundred of the stand-in's 8 KiB parts");
            AddFile();
            // Fields: token and root asset id root<id>.
            Publish("Frame.io", true, false, "token", "root" + id);
            Published("frame", () => Stub("frame"));
        }

        [Fact]
        public void The_makers_upload_service_receives_the_clip_as_a_post()
        {
            AddFile();
            Publish("Upload service", true, false, "user", "password");
            // Empty target: the success text is checked only up to the common prefix.
            Published("", () => Stub("upload-service"));
        }

        [Fact]
        public void Cancel_publishes_nothing_and_publish_during_an_upload_asks_to_wait()
        {
            string remote = Path.Combine(FtpDir, "in" + id);
            Directory.CreateDirectory(remote);
            // ok false presses Cancel.
            Publish("FTP", false, false, "/in" + id, "privevel", "privevel", "127.0.0.1", "2121");
            // Gives an upload, had one started, two seconds to reach the server before the
            // directory and status are checked.
            System.Threading.Thread.Sleep(2000);
            Assert.Empty(Directory.GetFiles(remote));
            Assert.Equal("", Ui.Run(() => Text("lblDownloadMsg")));

            // An FTP server that never greets holds the upload open.
            System.Net.Sockets.TcpListener silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Port 0 lets the system pick a free port, read back from LocalEndpoint for the
            // dialog's port field.
            silent.Start();
            Publish("FTP", true, false, "/", "privevel", "privevel", "127.0.0.1", ((System.Net.IPEndPoint)silent.LocalEndpoint).Port.ToString());
            // Blocks until the app connects, then holds the connection open without sending
            // anything.
            System.Net.Sockets.TcpClient held = silent.AcceptTcpClient();
            Ui.Post(() => Ui.Call(main, "publishToolStripMenuItem_Click", null, EventArgs.Empty));
            // A second Publish while the upload runs shows this box instead of the dialog.
            Assert.Contains("Upload in progress, please wait for finish..!!!", Ui.AnswerMessageBox(DialogResult.OK));
            // No PublishSettings form may be open once the box is answered.
            Assert.Empty(Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f is PublishSettings).ToList()));
            // Closing the connection lets the held upload end; the window is disposed only after
            // UploadProgress turns false.
            held.Close();
            silent.Stop();
            Ui.WaitUntil(() => !Ui.Get<bool>(main, "UploadProgress"), 120);
            Ui.Run(() => { Ui.Get<Vlc.DotNet.Forms.VlcControl>(main, "vlcControl1").Dispose(); main.Dispose(); });
        }

        private byte[] Stub(string service) => File.ReadAllBytes(Path.Combine(StubDir, service, Path.GetFileName(clip)));

        // s3rver keeps the SDK's signed-chunk (aws-chunked) body as sent: "size-hex;chunk-signature=...\r\n" data "\r\n".
        private static byte[] Read(GetObjectResponse obj)
        {
            using (MemoryStream copy = new MemoryStream(), data = new MemoryStream())
            {
                obj.ResponseStream.CopyTo(copy);
                byte[] body = copy.ToArray();
                // Each chunk header is a hex size up to ';', and size 0 marks the last chunk and
                // stops the loop. E.g. "5;chunk-signature=...\r\nhello\r\n0;...": size 5, at moves
                // past the header's line feed, "hello" is written, at += 7 lands on "0", size 0
                // ends.
                for (int at = 0, size; at < body.Length && (size = Convert.ToInt32(System.Text.Encoding.ASCII.GetString(body, at, Array.IndexOf(body, (byte)';', at) - at), 16)) > 0; at += size + 2)
                {
                    // Skips the signature, to the first byte after the header's line feed.
                    at = Array.IndexOf(body, (byte)'\n', at) + 1;
                    data.Write(body, at, size);
                }
                return data.ToArray();
            }
        }
    }
}
