/*
 * Drives the program's main window and its S3 explorer against an S3-compatible server at S3Url,
 * checking that attaching a cloud writes its settings and that listing, uploading, folder sync,
 * folder creation, renaming, deleting and downloading reach the bucket. Each test builds its own
 * Main through NewMain and a bucket through NewBucket, so no two tests share objects. Attach is
 * called before any node, tile or menu action, and a tile is clicked before a tile menu handler is
 * called, as the tests expect that handler to act on the tile clicked last. Results are checked
 * both in the window's labels and in the bucket's keys through the static S3 client.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Amazon.S3;
using Amazon.S3.Model;
using EnCryptDecrypt;
using Xunit;

namespace PriveVel.Tests
{
    /// <summary>Issue 5: the cloud storage jobs against s3rver (PRIVEVEL_S3_URL), reached through config/api_*.xml.</summary>
    public class CloudTests
    {
        /// <summary>
        /// Falls back to a local server address when the environment variable is not set.
        /// </summary>
        internal static readonly string S3Url = Environment.GetEnvironmentVariable("PRIVEVEL_S3_URL") ?? "http://127.0.0.1:4568";
        /// <summary>
        /// Access key and secret are both "S3RVER", the same values Attach types into OptionForm;
        /// path-style addressing puts the bucket in the URL path, so a bucket needs no host name of
        /// its own.
        /// </summary>
        internal static readonly AmazonS3Client S3 = new AmazonS3Client("S3RVER", "S3RVER", new AmazonS3Config { ServiceURL = S3Url, ForcePathStyle = true });

        internal static string NewBucket(params string[] keys)
        {
            // A "N" Guid is 32 hex digits with no dashes, so the name is "b" plus 12 lowercase hex
            // digits, 13 characters that start with a letter and are new on each call.
            string bucket = "b" + Guid.NewGuid().ToString("N").Substring(0, 12);
            S3.PutBucket(bucket);
            foreach (string key in keys)
                S3.PutObject(new PutObjectRequest { BucketName = bucket, Key = key, ContentBody = "content of " + key, UseChunkEncoding = false });
            return bucket;
        }

        /// <summary>
        /// Sorted so that comparisons with expected arrays do not depend on the order the server
        /// lists in.
        /// </summary>
        internal static string[] Keys(string bucket) => S3.ListObjects(bucket).S3Objects.Select(o => o.Key).OrderBy(k => k).ToArray();

        internal static Main NewMain()
        {
            // A fresh media folder per window, so files from one test are not seen by the next.
            Properties.Settings.Default.MediaPath = TestMedia.NewFolder();
            // A test that failed with the cross-thread check on does not leave it on for the next.
            Control.CheckForIllegalCrossThreadCalls = false;
            return Ui.Run(() => { Main m = new Main(); m.Show(); return m; });
        }

        /// <summary>Attach Cloud Storage, choosing the OptionForm's cloud at index choice; returns the node added.</summary>
        internal static TreeNode Attach(Main main, int choice, string bucket)
        {
            // The test expects attached clouds under the fifth child of the first root; the count
            // taken before the attach locates the new node.
            TreeNode storage = Ui.Run(() => Ui.Get<TreeView>(main, "treeView1").Nodes[0].Nodes[4]);
            int count = Ui.Run(() => storage.Nodes.Count);
            // The handler opens OptionForm and does not return until it closes, so the form is
            // found by name and filled in while the handler waits.
            Ui.Post(() => Ui.Call(main, "attachCloudStorageToolStripMenuItem_Click", null, EventArgs.Empty));
            Form op = Ui.WaitForForm("OptionForm");
            Ui.Run(() =>
            {
                // The cloud list's order matches the texts in the first test: 0 AWS S3, 1 Lyve, 2
                // Google Cloud Storage, 3 Datacore, 4 Obsidian.
                Ui.Get<ComboBox>(op, "cmbCloud").SelectedIndex = choice;
                Ui.Get<TextBox>(op, "txtBucket").Text = bucket;
                Ui.Get<TextBox>(op, "txtAccessKey").Text = "S3RVER";
                Ui.Get<TextBox>(op, "txtSecretKey").Text = "S3RVER";
                Ui.Get<TextBox>(op, "txtEndpoint").Text = S3Url;
                Ui.Get<Button>(op, "btnOK").PerformClick();
            });
            // The new node is expected at the end: with two nodes before the attach, it is
            // Nodes[2].
            Ui.WaitUntil(() => storage.Nodes.Count == count + 1);
            return Ui.Run(() => storage.Nodes[count]);
        }

        internal static void ClickNode(Main main, TreeNode node) => Ui.Run(() =>
        {
            // Scrolling the node into view gives it real bounds; the click point is 2 pixels
            // inside its top-left corner.
            node.EnsureVisible();
            Ui.Call(main, "treeView1_NodeMouseClick", Ui.Get<TreeView>(main, "treeView1"), new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2));
        });

        /// <summary>Attaches Lyve on a new bucket holding keys, clicks its node and waits for one tile a key.</summary>
        private static FlowLayoutPanel ListLyve(Main main, string bucket, int tiles)
        {
            ClickNode(main, Attach(main, 1, bucket));
            FlowLayoutPanel flow = Ui.Get<FlowLayoutPanel>(main, "flowLayoutPanel1");
            Ui.WaitUntil(() => flow.Controls.Count == tiles);
            return flow;
        }

        private static void ClickTile(Main main, FlowLayoutPanel flow, string key) => Ui.Run(() =>
        {
            // A tile's Tag holds its object key; the sender passed is the child control named like
            // the tile, searched for at any depth.
            Control tile = flow.Controls.Cast<Control>().First(c => (string)c.Tag == key);
            Ui.Call(main, "pics_MouseClick", tile.Controls.Find(tile.Name, true)[0], new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        });

        internal static string Status(Main main) => Ui.Run(() => Ui.Get<Label>(main, "lblDownloadMsg").Text);

        [Fact]
        public void Attach_cloud_storage_writes_the_encrypted_config_and_adds_the_cloud_node()
        {
            Main main = NewMain();
            string bucket = NewBucket();
            // Parallel arrays: Google Cloud Storage writes no settings file, so its config entry
            // is null and its file checks are skipped.
            string[] texts = { "AWS S3", "Lyve", "Google Cloud Storage", "Datacore", "Obsidian" };
            string[] configs = { "s3", "lyve", null, "datacore", "obsidian" };
            TreeNode node = null;
            for (int i = 0; i < 5; i++)
            {
                string config = Path.Combine("config", "api_" + configs[i] + ".xml");
                // Deleted first so that the file loaded below can only have been written by this
                // attach.
                File.Delete(config);
                node = Attach(main, i, bucket);
                Assert.Equal(texts[i], Ui.Run(() => node.Text));
                if (configs[i] == null)
                    continue;
                XElement xml = XElement.Load(config);
                // The bucket name must not appear in plain text, while each of the four elements
                // decrypts to the value typed into OptionForm.
                Assert.DoesNotContain(bucket, xml.ToString());
                Assert.Equal(new[] { bucket, "S3RVER", "S3RVER", S3Url }, new[] { "AWSBucketName", "AWSAccessKey", "AWSSecretKey", "endpoint" }.Select(e => CryptorEngine.Decrypt(xml.Element(e).Value, true)));
            }

            // The test expects index 2 to be the Google Cloud Storage node, whose click ends in a
            // message box answered with OK.
            TreeNode gcp = Ui.Run(() => node.Parent.Nodes[2]);
            ClickNode(main, gcp);
            Assert.Contains("Unable to perform requested action", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Clicking_a_cloud_node_shows_one_tile_per_object_with_the_cloud_menu()
        {
            Main main = NewMain();
            string bucket = NewBucket("a.txt", "clip.mp4", "notes/b.pdf");
            // Three objects on Lyve, cloud choice 1, give three tiles.
            FlowLayoutPanel flow = ListLyve(main, bucket, 3);

            Assert.Equal(new[] { "a.txt", "clip.mp4", "notes/b.pdf" }, Ui.Run(() => flow.Controls.Cast<Control>().Select(c => (string)c.Tag).OrderBy(k => k).ToArray()));
            ContextMenuStrip cloudMenu = Ui.Get<ContextMenuStrip>(main, "contextMenuCloud1");
            // The inner control of each tile is expected to carry the cloud context menu.
            Assert.All(Ui.Run(() => flow.Controls.Cast<Control>().Select(t => t.Controls.Find(t.Name, true)[0].ContextMenuStrip).ToList()), m => Assert.Same(cloudMenu, m));

            // A click on a tile's caption loads the object's local copy in the temp folder, as a click on its picture does.
            string copy = TestMedia.Clip(Path.Combine(Directory.CreateDirectory(Path.Combine(Application.StartupPath, "temp")).FullName, "clip.mp4"));
            // The local copy is made first at temp/clip.mp4 under the startup path;
            // Controls[1].Controls[0] is the tile's caption, and the folder path label then shows
            // that copy's path.
            Ui.Run(() => Ui.Call(main, "lblAssociated1_MouseClick", flow.Controls.Cast<Control>().First(c => (string)c.Tag == "clip.mp4").Controls[1].Controls[0], new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
            Assert.Equal(copy, Ui.Run(() => Ui.Get<Label>(main, "lblFolderPath").Text));

            // The tile menu's Delete removes an object inside a folder by its whole key.
            ClickTile(main, flow, "notes/b.pdf");
            // The delete asks Yes/No; the key with a slash must go whole, not just its file name.
            Ui.Post(() => Ui.Call(main, "deleteToolStripMenuItem2_Click", null, EventArgs.Empty));
            Ui.AnswerMessageBox(DialogResult.Yes);
            Ui.WaitUntil(() => !Keys(bucket).Contains("notes/b.pdf"));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Cloud_tile_menu_uploads_files_and_a_folder_creates_a_folder_deletes_and_downloads()
        {
            Main main = NewMain();
            string bucket = NewBucket("a.txt", "clip.mp4");
            FlowLayoutPanel flow = ListLyve(main, bucket, 2);
            ProgressBar bar = Ui.Get<ProgressBar>(main, "progressBar1");
            string media = TestMedia.NewFolder("Sub");
            string one = TestMedia.Clip(Path.Combine(media, "one.mp4"), 1);
            File.WriteAllText(Path.Combine(media, "Sub", "two.txt"), "two");
            // The uploads run on pool threads: with the check on, a control touched from one throws.
            Control.CheckForIllegalCrossThreadCalls = true;

            Ui.Post(() => Ui.Call(main, "uploadFilessToolStripMenuItem_Click", null, EventArgs.Empty));
            Ui.AnswerFileDialog(new[] { one });
            Ui.WaitUntil(() => Status(main).StartsWith("Uploaded 1 Files with the Lyve Cloud Bucket"));
            // A selected file keeps its folder in the key; a synced folder's files land under their folder markers.
            Assert.Contains(one.Substring(1), Keys(bucket));
            // The progress bar's value counts the files uploaded: one here, two after the folder
            // sync.
            Assert.Equal(1, Ui.Run(() => bar.Value));

            Ui.Post(() => Ui.Call(main, "uploadFolderssToolStripMenuItem_Click", null, EventArgs.Empty));
            Ui.AnswerFileDialog(media);
            Ui.WaitUntil(() => Status(main).StartsWith("Synced 2 Files"));
            // The marker key for Sub is its full path without the leading separator, plus "/".
            string sub = Path.Combine(media, "Sub").Substring(1) + "/";
            // The bucket's keys must include every listed key; other keys may be there too.
            Assert.Superset(new[] { Path.GetFileName(media) + "/", sub, Path.GetFileName(media) + "/one.mp4", sub + "two.txt" }.ToHashSet(), Keys(bucket).ToHashSet());
            Assert.Equal(2, Ui.Run(() => bar.Value));

            // The sync of a single file path uploads that file.
            string three = Path.Combine(media, "three.txt");
            File.WriteAllText(three, "three");
            Ui.Run(() => main.SelectedSyncLyve(three, "Lyve"));
            Ui.WaitUntil(() => Keys(bucket).Contains(three.Substring(1)), 20);
            Control.CheckForIllegalCrossThreadCalls = false;

            Ui.Run(() => Ui.Call(main, "createNewFolderToolStripMenuItem_Click", null, EventArgs.Empty));
            // The new folder is a marker object with the fixed key "NewFolderS3/".
            Ui.WaitUntil(() => Keys(bucket).Contains("NewFolderS3/"));

            ClickTile(main, flow, "a.txt");
            Ui.Post(() => Ui.Call(main, "deleteToolStripMenuItem2_Click", null, EventArgs.Empty));
            Assert.Contains("delete the object", Ui.AnswerMessageBox(DialogResult.Yes));
            Ui.WaitUntil(() => !Keys(bucket).Contains("a.txt"));
            // The exact status names both the key and the bucket.
            Ui.WaitUntil(() => Status(main) == "Deleted object 'a.txt' from bucket '" + bucket + "' ..");

            ClickTile(main, flow, "clip.mp4");
            string target = TestMedia.NewFolder();
            Ui.Post(() => Ui.Call(main, "downloadToolStripMenuItem1_Click", null, EventArgs.Empty));
            Ui.AnswerFileDialog(target);
            // The handler's own text and download_lyve's (queued through BeginInvoke) may land in either order.
            Ui.WaitUntil(() => new[] { "Downloaded file at " + Path.Combine(target, "clip.mp4"), "The file download is completed" }.Contains(Status(main)));
            // The downloaded file holds the body NewBucket wrote.
            Assert.Equal("content of clip.mp4", File.ReadAllText(Path.Combine(target, "clip.mp4")));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Uploads_to_a_missing_bucket_report_the_failure()
        {
            Main main = NewMain();
            // Only the shorter name was created, so this bucket does not exist on the server.
            Attach(main, 1, "missing" + NewBucket());
            string media = TestMedia.NewFolder();
            string one = Path.Combine(media, "one.txt");
            File.WriteAllText(one, "one");

            Ui.Post(() => Ui.Call(main, "uploadFilessToolStripMenuItem_Click", null, EventArgs.Empty));
            // gone.txt is never written and one.txt meets the missing bucket, so both count as
            // failed: "2 Files failed".
            Ui.AnswerFileDialog(new[] { one, Path.Combine(media, "gone.txt") });
            Ui.WaitUntil(() => Status(main).StartsWith("Uploaded 0 Files") && Status(main).EndsWith("2 Files failed"));
            Ui.Post(() => Ui.Call(main, "uploadFolderssToolStripMenuItem_Click", null, EventArgs.Empty));
            Ui.AnswerFileDialog(media);
            Ui.WaitUntil(() => Status(main).StartsWith("Folder sync failed"));
            // A cloud whose settings were never written.
            Ui.Run(() => main.SelectedSyncLyve(new System.Collections.ArrayList { one }, "Wasabi"));
            Ui.WaitUntil(() => Status(main).StartsWith("Upload failed"));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void S3_explorer_lists_opens_a_prefix_and_its_menu_works_on_the_bucket()
        {
            Main main = NewMain();
            // "clips/" is a folder marker object, so a listing at the root shows three rows.
            string bucket = NewBucket("a.txt", "clips/", "clips/b.mp4");
            Attach(main, 1, bucket);
            Ui.Run(() => Ui.Call(main, "s3ExplorerToolStripMenuItem_Click", null, EventArgs.Empty));
            Form explorer = Ui.WaitForForm("S3Explorer");
            ListView list = Ui.Get<ListView>(explorer, "lstview_lyve");
            // Small helpers read the explorer's status and rows, select one row by text, and call
            // or post one of the explorer's handlers.
            Func<string> status = () => Ui.Get<ToolStripStatusLabel>(explorer, "status9").Text;
            Func<string[]> rows = () => list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();
            Action<string> select = key => Ui.Run(() => { foreach (ListViewItem i in list.Items) i.Selected = i.Text == key; });
            Action<string> call = name => Ui.Run(() => Ui.Call(explorer, name, null, EventArgs.Empty));
            Action<string> post = name => Ui.Post(() => Ui.Call(explorer, name, null, EventArgs.Empty));

            Ui.WaitUntil(() => rows().Length == 3);
            Assert.Equal(new[] { "a.txt", "clips/", "clips/b.mp4" }, Ui.Run(rows));
            // The list fills the space above the status panel and strip.
            Assert.True(Ui.Run(() => Ui.Get<Panel>(explorer, "pnlLyve").Bottom <= Ui.Get<Panel>(explorer, "pnlStatus").Top));
            // Two listings at once give the rows once.
            Ui.Run(() => { Ui.Call(explorer, "refreshToolStripMenuItem3_Click", null, EventArgs.Empty); Ui.Call(explorer, "refreshToolStripMenuItem3_Click", null, EventArgs.Empty); });
            // Two seconds let both listings finish; three rows then show that the second listing
            // did not append duplicates.
            System.Threading.Thread.Sleep(2000);
            Assert.Equal(3, Ui.Run(rows).Length);
            string[] cells = Ui.Run(() => list.Items.Cast<ListViewItem>().First(i => i.Text == "a.txt").SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
            // "content of a.txt" is 16 bytes, under 1 KB, so the size column reads "0 KB".
            Assert.Equal(new[] { "a.txt", "0 KB", "Text File" }, cells.Take(3));
            // Both date columns must parse as dates and be equal.
            Assert.True(DateTime.TryParse(cells[3], out _) && cells[3] == cells[4]);

            select("clips/");
            // Opening a prefix lists only the keys under it, the marker included, and shows the
            // prefix in its label.
            call("lstview_lyve_DoubleClick");
            Ui.WaitUntil(() => rows().Length == 2);
            Assert.Equal(new[] { "clips/", "clips/b.mp4" }, Ui.Run(rows));
            Assert.Equal("clips/", Ui.Run(() => Ui.Get<Label>(explorer, "lblPrefix").Text));

            // The listing runs on the window's thread: the list is cleared before the handler returns.
            Assert.Empty(Ui.Run(() => { Ui.Call(explorer, "refreshToolStripMenuItem3_Click", null, EventArgs.Empty); return rows(); }));
            Ui.WaitUntil(() => rows().Length == 3);
            select("a.txt");
            post("renameToolStripMenuItem_Click");
            Form input = null;
            // The rename dialog is found among the open forms by its title "Rename" once it is
            // visible.
            Ui.WaitUntil(() => (input = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Rename" && f.Visible)) != null);
            Ui.Run(() =>
            {
                input.Controls.OfType<TextBox>().Single().Text = "renamed.txt";
                input.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
            Ui.WaitUntil(() => rows().Contains("renamed.txt") && !rows().Contains("a.txt"));
            // The old key is gone and the new key exists; the later download checks that the
            // content came with it.
            Assert.Equal(new[] { "clips/", "clips/b.mp4", "renamed.txt" }, Keys(bucket));

            string media = TestMedia.NewFolder("Sub");
            File.WriteAllText(Path.Combine(media, "up.txt"), "up");
            File.WriteAllText(Path.Combine(media, "Sub", "deep.txt"), "deep");
            Control.CheckForIllegalCrossThreadCalls = true;
            post("uploadFilessToolStripMenuItem_Click");
            Ui.AnswerFileDialog(new[] { Path.Combine(media, "up.txt") });
            Ui.WaitUntil(() => status().StartsWith("Uploaded 1 Files with the Lyve Cloud Bucket"));
            post("uploadFolderssToolStripMenuItem_Click");
            Ui.AnswerFileDialog(media);
            Ui.WaitUntil(() => status().StartsWith("Synced 2 Files"));
            call("createNewFolderToolStripMenuItem_Click");
            string up = Path.Combine(media, "up.txt").Substring(1), sub = Path.Combine(media, "Sub").Substring(1) + "/";
            // Same keys as the main window's sync, plus the explorer's new folder marker.
            Assert.Superset(new[] { up, Path.GetFileName(media) + "/up.txt", sub + "deep.txt", Path.GetFileName(media) + "/", sub, "NewFolderS3/" }.ToHashSet(), Keys(bucket).ToHashSet());

            call("refreshToolStripMenuItem3_Click");
            Ui.WaitUntil(() => rows().Contains(up));
            select("renamed.txt");
            string target = TestMedia.NewFolder();
            post("downloadToolStripMenuItem1_Click");
            Ui.AnswerFileDialog(target);
            Ui.WaitUntil(() => status() == "The file download is completed");
            // renamed.txt still holds a.txt's original body, so the rename kept the object's
            // content.
            Assert.Equal("content of a.txt", File.ReadAllText(Path.Combine(target, "renamed.txt")));

            select(up);
            post("deleteToolStripMenuItem2_Click");
            Assert.Contains("delete the object", Ui.AnswerMessageBox(DialogResult.Yes));
            Ui.WaitUntil(() => !Keys(bucket).Contains(up));
            Ui.WaitUntil(() => status() == "Deleted object '" + up + "' from bucket '" + bucket + "' ..");

            // With a bucket that does not exist, uploads and the folder sync report their failure.
            Attach(main, 1, "missing" + bucket);
            post("uploadFilessToolStripMenuItem_Click");
            Ui.AnswerFileDialog(new[] { Path.Combine(media, "up.txt") });
            Ui.WaitUntil(() => status().StartsWith("Uploaded 0 Files") && status().EndsWith("1 Files failed"));
            post("uploadFolderssToolStripMenuItem_Click");
            Ui.AnswerFileDialog(media);
            Ui.WaitUntil(() => status().StartsWith("Folder sync failed"));
            // And with no settings at all.
            File.Delete(Path.Combine("config", "api_lyve.xml"));
            post("uploadFilessToolStripMenuItem_Click");
            Ui.AnswerFileDialog(new[] { Path.Combine(media, "up.txt") });
            Ui.WaitUntil(() => status().StartsWith("Upload failed"));
            // The explorer is disposed before the main window that opened it.
            Ui.Run(explorer.Dispose);
            Ui.Run(main.Dispose);
        }
    }
}
