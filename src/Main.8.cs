/*
 * Handles the borderless main window's header buttons, several file and menu actions, update-check
 * callbacks, and publishing or listing of media on cloud storage. Header handlers resize, close or
 * drag the window, the last by passing a caption hit to Windows through ReleaseCapture and
 * SendMessage. PublishApi gathers the selected file's labels into a PublishSettings dialog and, on
 * OK, starts one upload routine on the thread pool, chosen by the returned PublishAPI string. The
 * S3-style routines take bucket, keys and endpoint either from the dialog's arrayData by position
 * (0 bucket, 1 access key, 2 secret key, 3 region or service URL, 4 local file) or from a
 * per-cloud XML file through GetConfigCreds. AppendPanel(true) opens each upload routine, and
 * AppendPanel(false) is called both on success and in the catch.
 */
using LogicNP.CryptoLicensing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using log4net;
using ColorSlider;
using NReco.VideoInfo;
using MRUManager_dotNet4_example;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Google.Apis.YouTube.v3;
using System.Reflection;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System.Net;
namespace PriveVel
{
    public partial class Main : Form
    {


        #region "Header Button"

        /// <summary>
        /// Sets the VLC player's volume from the slider by turning its Value into a string and
        /// parsing it back to an int. Any exception from the parse or the player is swallowed, so a
        /// failed set leaves the volume as it was.
        /// </summary>
        private void VLCVolumeBar_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                vlcControl1.Audio.Volume = Int32.Parse(VLCVolumeBar.Value.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Leaving the volume bar with the mouse is handled by running MuteVolumeToolStripBtn_Click
        /// with the same sender and arguments, so it behaves exactly like that button's click.
        /// </summary>
        private void VLCVolumeBar_MouseLeave(object sender, EventArgs e)
        {
            MuteVolumeToolStripBtn_Click(sender, e);
        }

        /// <summary>
        /// Minimizes from both Normal and Maximized. Any other state, meaning already minimized,
        /// restores to Normal rather than to an earlier maximized size.
        /// </summary>
        private void BtnMin_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Normal)
                this.WindowState = FormWindowState.Minimized;
            else
                this.WindowState = FormWindowState.Normal;
        }
        /// <summary>
        /// Toggles only between Normal and Maximized; a minimized window matches neither branch and
        /// is left alone. The header cursor follows the state: a hand while Normal, when the header
        /// can be dragged, and the default arrow while Maximized.
        /// </summary>
        private void BtnMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
                this.PanelHeader.Cursor = Cursors.Default;
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.PanelHeader.Cursor = Cursors.Hand;
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets the user drag the window by its custom header. Only the left button starts a move;
        /// other buttons fall through with no effect.
        /// </summary>
        private void PanelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mouse capture is released first because the header control holds it after
                // MouseDown. Sending WM_NCLBUTTONDOWN with hit-test value 2 (the standard Win32
                // HTCAPTION) then makes Windows run its own move loop as if the title bar had been
                // pressed.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, 2, 0);
            }
        }

        #endregion

        #region "Open File"
        /// <summary>
        /// The menu item reuses the folder button's click handler, so both paths open media the
        /// same way.
        /// </summary>
        private void browseFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BtnFolderMedia_Click(sender, e);
        }
        #endregion
        #region "Remove File"
        /// <summary>
        /// Removes a recently used folder from the tree and from the MRU list. It acts only when
        /// the selected node's parent is named "Folders", so roots and nodes under other parents
        /// are ignored. Any exception, for example from a null Tag or a tree without the fallback
        /// node, is swallowed, and the steps after the failing one are skipped.
        /// </summary>
        private void removeFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode != null)
                {
                    if (treeView1.SelectedNode.Parent != null)
                    {
                        if (treeView1.SelectedNode.Parent.Name.ToString() == "Folders")
                        {
                            // The MRU entry is removed using the selected node's Tag while that
                            // node is still selected. Once the node is removed, SelectedNode can
                            // point elsewhere.
                            mruManager.RemoveRecentFile(treeView1.SelectedNode.Tag.ToString());
                            treeView1.SelectedNode.Parent.Nodes.Remove(treeView1.SelectedNode);
                            // Afterwards, selection moves to a fixed spot: the first child of the
                            // second child of the first root. nodeMouseClick is then replayed with
                            // the stored treeNodeMouse so the view follows that node, and
                            // SelectedMedia is cleared.
                            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[1].Nodes[0];
                            nodeMouseClick(treeNodeMouse);
                            SelectedMedia.Clear();
                        }
                    }
                }
            }
            catch { }
        }
        #endregion
        #region "Delete File"
        /// <summary>
        /// Deletes the file whose full path is shown in lblFolderPath after a Yes/No confirmation.
        /// Only Yes deletes. A delete error goes to the user through ShowMsg. Cancel and a missing
        /// file are only written to the console.
        /// </summary>
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            string fileName = Path.GetFileName(filename);
            string filePath = lblFolderPath.Text;
            // File.Exists is false for a directory path, an empty label and a file that is no
            // longer there, so all three go to the "does not exist" branch without prompting.
            if (File.Exists(filePath))
            {
                // Prompt the user for confirmation
                DialogResult result = MessageBox.Show($"Are you sure you want to delete this file?",
                                                       "Confirm Deletion",
                                                       MessageBoxButtons.YesNo,
                                                       MessageBoxIcon.Warning);

                if (result == DialogResult.Yes)
                {
                    try
                    {
                        // Delete the file
                        File.Delete(filePath);
                        Console.WriteLine("File deleted successfully.");
                    }
                    catch (Exception ex)
                    {
                        ShowMsg("Error deleting file: " + ex.Message);
                    }
                }
                else
                {
                    Console.WriteLine("File deletion canceled.");
                }
            }
            else
            {
                Console.WriteLine("File does not exist.");
            }
        }
        #endregion

        #region "Settings & About"

        /// <summary>
        /// Opens the Settings dialog modally. After it closes, the search box's autocomplete is
        /// rebuilt from Properties.Settings.Default.MediaPath, so any media path left there by the
        /// dialog is used right away.
        /// </summary>
        private void applicationSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings objSetting = new Settings();
            objSetting.ShowDialog();
            AutoCompleteTextBox(txtSearchFile, Properties.Settings.Default.MediaPath.ToString());
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion


        #region "Auto Update"

        /// <summary>
        /// A manual check clears CheckUpdateOnLoad. This lets the callbacks below show message
        /// boxes for errors and for "no new version", which they keep silent while the flag is set
        /// for the check at startup.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckUpdateOnLoad = false;
            checkForUpdate.OnCheckForUpdate();
        }

        public bool OnCheckForUpdateFinished(CheckForUpdateExample.DownloadedVersionInfo versionInfo)
        {
            // latestVersion is tested for null here, before CompareTo uses it below. The ||
            // operator stops at the first true test.
            if (versionInfo.error || versionInfo.installerUrl.Length == 0 || versionInfo.latestVersion == null)
            {
                if (!CheckUpdateOnLoad)
                {
                    MessageBox.Show(this, "Error while looking for the newest version", "PriveVel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

            // The running version is read from the executing assembly's metadata, so it is
            // whatever version number the build stamped into it.
            Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            if (version.CompareTo(versionInfo.latestVersion) >= 0)
            {
                if (!CheckUpdateOnLoad)
                {
                    MessageBox.Show(this, "No new version available", "PriveVel", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return false;
            }
            string text = string.Format("There is a new update available of Norvinia Ingest.\nYour version: {0}.\nNewest version: {1}.", version, versionInfo.latestVersion);
            // The using block disposes the form after the modal dialog returns. WinForms does not
            // dispose a form shown with ShowDialog when it closes.
            using (VersionUpdateForm updateForm = new VersionUpdateForm(versionInfo.VersionInfo, versionInfo.latestVersion.ToString()))
            {
                DialogResult dlgResult = updateForm.ShowDialog();
                if (dlgResult == DialogResult.Yes)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Runs after the installer download. On error, it shows a message only for a manual check
        /// and stops. Otherwise it asks whether to install. No deletes the downloaded file,
        /// ignoring any delete error. Yes starts the installer and closes the main window. If
        /// starting the installer fails, it reports this and deletes the file.
        /// </summary>
        public void OnDownloadInstallerinished(CheckForUpdateExample.DownloadInstallerInfo info)
        {
            if (info.error)
            {
                if (!CheckUpdateOnLoad)
                {
                    MessageBox.Show(this, "Error while downloading the installer", "Norvinia Ingest", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            DialogResult dlgResult = MessageBox.Show(this, "Do you want to install the newest version?", "PriveVel", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgResult != DialogResult.Yes)
            {
                try { System.IO.File.Delete(info.path); }
                catch { }
                return;
            }
            try
            {
                System.Diagnostics.Process.Start(info.path);
                // The flag is set before Close() because Close raises the form's closing events
                // right away. Any handler that reads CloseForUpdate then already sees it as true.
                CloseForUpdate = true;
                Close();
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Error while running the installer.", "PriveVel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                try { System.IO.File.Delete(info.path); }
                catch { }
            }
        }
        #endregion

        #region "Help Page"
        /// <summary>
        /// Opens the help page by handing the address to the shell, which starts the default
        /// browser. Any failure to launch is swallowed, so the menu item simply does nothing.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://help.norvinia.example/article/category/10");
            }
            catch { }
        }
        #endregion


        #region "Upload Media File" 

        /// <summary>
        /// Uploads one local file to Amazon S3 using the dialog's arrayData. Index 3 is an AWS
        /// region system name, and index 4 is the local path. The object key is just the file name,
        /// so a file with the same name already in the bucket is overwritten, and the local folder
        /// structure is not kept.
        /// </summary>
        public async Task AWSS3MediaUpload(ArrayList arrayData)
        {
            try
            {

                AppendPanel(true);
                log.Info("Upload Start for AWS");
                string bucketName = arrayData[0].ToString();
                string AWSAccessKeyId = arrayData[1].ToString();
                string AWSSecretKey = arrayData[2].ToString();
                string localFilePath = arrayData[4].ToString();
                string subDirectoryInBucket = "";
                string fileNameInS3 = Path.GetFileName(localFilePath);

                // GetBySystemName turns a region string such as "eu-west-1" into the SDK's
                // endpoint object. That object, not a URL, is what selects the AWS region here.
                Amazon.RegionEndpoint endpoint = Amazon.RegionEndpoint.GetBySystemName(arrayData[3].ToString());
                IAmazonS3 client = new AmazonS3Client(AWSAccessKeyId, AWSSecretKey, endpoint);
                var utility = new TransferUtility(client);
                var request = new TransferUtilityUploadRequest();

                // A non-empty subdirectory would be joined to the bucket name with a slash. With
                // the empty value set above, the request uses the bare bucket name.
                if (subDirectoryInBucket == "" || subDirectoryInBucket == null)
                {
                    request.BucketName = bucketName;
                }
                else
                {
                    request.BucketName = bucketName + "/" + subDirectoryInBucket;
                }
                request.Key = fileNameInS3;
                request.FilePath = localFilePath;
                // TransferUtility.Upload blocks until the transfer finishes, so the completion log
                // and the refresh below run only after the upload succeeds. A failure throws into
                // the catch instead.
                utility.Upload(request);
                log.Info("Upload Completed for AWS");
                // FbPath is set to LastSelectMediaPath before FillFolderMedia runs, so the refresh
                // starts from the folder the user last selected.
                FbPath = LastSelectMediaPath;
                FillFolderMedia();
                AppendPanel(false);
            }

            catch (Exception ex)
            {
                // On failure, the exception text is shown and AppendPanel(false) is called here
                // too. This undoes the AppendPanel(true) from the start on both paths.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                AppendPanel(false);
            }

        }
        #endregion

        #region "Upload Media File" 

        /// <summary>
        /// Uploads one file to an S3-compatible service. Index 3 of arrayData is a full service
        /// URL, not a region name. Before uploading, it awaits a bucket listing and, if any bucket
        /// exists, a listing of the target bucket's objects, writing both to the console. Each
        /// uploaded object gets the two fixed tags below.
        /// </summary>
        public async Task LYVEMediaUpload(ArrayList arrayData, bool isitLyve = true)
        {
            try
            {

                AppendPanel(true);
                log.Info("Upload Start for LYVE");
                string bucketName = arrayData[0].ToString();
                string AWSAccessKeyId = arrayData[1].ToString();
                string AWSSecretKey = arrayData[2].ToString();
                string localFilePath = arrayData[4].ToString();
                string ServiceURL1 = arrayData[3].ToString();
                string subDirectoryInBucket = "";

                string fileNameInS3 = Path.GetFileName(localFilePath);


                // ForcePathStyle puts the bucket in the URL path (host/bucket/key) instead of a
                // subdomain. Many S3-compatible endpoints need this form.
                AmazonS3Config config = new AmazonS3Config
                {
                    ForcePathStyle = true,
                    ServiceURL = ServiceURL1
                };



                IAmazonS3 client = new AmazonS3Client(AWSAccessKeyId, AWSSecretKey, config);

                // Because the bucket listing is awaited first, wrong keys or a bad service URL
                // fail here and jump to the catch before any upload begins.
                ListBucketsResponse listBucketResponse = await client.ListBucketsAsync();

                foreach (S3Bucket bucket in listBucketResponse.Buckets)
                {
                    Console.Out.WriteLine("bucket '" + bucket.BucketName + "' created at " + bucket.CreationDate);
                }


                // The object listing runs only when the account has at least one bucket. It lists
                // the bucket named in arrayData, which is the upload target.
                if (listBucketResponse.Buckets.Count > 0)
                {
                    string bucketName1 = listBucketResponse.Buckets[0].BucketName;

                    ListObjectsResponse listObjectsResponse = await client.ListObjectsAsync(bucketName);

                    foreach (S3Object obj in listObjectsResponse.S3Objects)
                    {
                        Console.Out.WriteLine(
                            "key = '" + obj.Key + "' "
                            + "| size = " + obj.Size + " "
                            + "| tags = '" + obj.ETag + "' "
                            + "| modified = " + obj.LastModified
                        );
                    }
                }

                var utility = new TransferUtility(client);
                var request = new TransferUtilityUploadRequest();
                if (subDirectoryInBucket == "" || subDirectoryInBucket == null)
                {
                    request.BucketName = bucketName;
                }
                else
                {
                    request.BucketName = bucketName + "/" + subDirectoryInBucket;
                }

                request.Key = fileNameInS3;
                request.FilePath = localFilePath;
                // Every object uploaded through this path carries the same two key/value tags,
                // whichever file is sent.
                List<Tag> TagSetFin = new List<Tag>{
                                           new Tag{ Key = "Key3", Value = "Value3"},
                                           new Tag{ Key = "Key4", Value = "Value4"},
                                          };



                request.TagSet = TagSetFin;
                utility.Upload(request);
                log.Info("Upload Completed for AWS");
                FbPath = LastSelectMediaPath;
                FillFolderMedia();
                AppendPanel(false);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                AppendPanel(false);
            }

        }

        /// <summary>
        /// Uploads every file in the selected file's folder to an S3-compatible service. It
        /// connects through a service URL the same way as LYVEMediaUpload and does the same console
        /// listings first. UploadDirectory is given only the folder and the bucket name, which is
        /// the bare bucket while subDirectoryInBucket stays empty.
        /// </summary>
        public async Task LYVEFolderUpload(ArrayList arrayData)
        {
            try
            {

                AppendPanel(true);
                log.Info("Upload Start for LYVE");
                string bucketName = arrayData[0].ToString();
                string AWSAccessKeyId = arrayData[1].ToString();
                string AWSSecretKey = arrayData[2].ToString();
                string localFilePath = arrayData[4].ToString();
                string subDirectoryInBucket = "";
                string fileNameInS3 = Path.GetFileName(localFilePath);


                var config = new AmazonS3Config
                {
                    ForcePathStyle = true,
                    ServiceURL = arrayData[3].ToString()
                };
                IAmazonS3 client = new AmazonS3Client(AWSAccessKeyId, AWSSecretKey, config);

                ListBucketsResponse listBucketResponse = await client.ListBucketsAsync();

                foreach (S3Bucket bucket in listBucketResponse.Buckets)
                {
                    Console.Out.WriteLine("bucket '" + bucket.BucketName + "' created at " + bucket.CreationDate);
                }


                if (listBucketResponse.Buckets.Count > 0)
                {
                    string bucketName1 = listBucketResponse.Buckets[0].BucketName;

                    ListObjectsResponse listObjectsResponse = await client.ListObjectsAsync(bucketName);

                    foreach (S3Object obj in listObjectsResponse.S3Objects)
                    {
                        Console.Out.WriteLine(
                            "key = '" + obj.Key + "' "
                            + "| size = " + obj.Size + " "
                            + "| tags = '" + obj.ETag + "' "
                            + "| modified = " + obj.LastModified
                        );
                    }
                }

                var utility = new TransferUtility(client);
                var request = new TransferUtilityUploadRequest();
                if (subDirectoryInBucket == "" || subDirectoryInBucket == null)
                {
                    request.BucketName = bucketName;
                }
                else
                {
                    request.BucketName = bucketName + "/" + subDirectoryInBucket;
                }

                request.Key = fileNameInS3;
                request.FilePath = localFilePath;
                // Folder sync sends every file of the selected file's folder, each keyed by its name.
                utility.UploadDirectory(Path.GetDirectoryName(localFilePath), request.BucketName);
                log.Info("Upload Completed for AWS");
                FbPath = LastSelectMediaPath;
                FillFolderMedia();
                AppendPanel(false);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                AppendPanel(false);
            }
        }

        /// <summary>
        /// Loads credentials for a named cloud from an XML file under a relative "config" folder.
        /// The path is resolved against the process's current directory, whether it is built with
        /// Path.Combine or a literal backslash. Each start element named AWSBucketName,
        /// AWSAccessKey, AWSSecretKey or endpoint has its text decrypted with CryptorEngine.Decrypt
        /// and stored. If a name appears twice, the later value wins. Fields whose element is
        /// missing keep the value from default.
        /// </summary>
        private static S3Credentials GetConfigCreds(string CloudName)
        {
            S3Credentials myCreds;
            myCreds = default;
            string cloud_config = "";
            string decryptDataf = "";

            // Only the cases that set cloud_config have a file. "GCP", "X" and any unknown name
            // leave it as the empty string passed to XmlReader.Create.
            switch (CloudName)
            {
                case "S3":
                    cloud_config = Path.Combine("config", "api_s3.xml");
                    break;
                case "S3Comp":
                    cloud_config = "config\\api_S3comp.xml";
                    break;
                case "Lyve":
                    cloud_config = Path.Combine("config", "api_lyve.xml");
                    break;
                case "GCP":
                    break;
                case "Datacore":
                    cloud_config = Path.Combine("config", "api_datacore.xml");
                    break;
                case "Obsidian":
                    cloud_config = Path.Combine("config", "api_obsidian.xml");
                    break;
                case "Wasabi":
                    cloud_config = "config\\api_wasabi.xml";
                    break;
                case "X":
                    break;
            }
            // Element names are matched case-sensitively. ReadString reads the element's text
            // content and moves the reader past it, so the Read loop continues after that element.
            using (XmlReader reader = XmlReader.Create(cloud_config))
            {
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        switch (reader.Name.ToString())
                        {
                            case "AWSBucketName":
                                decryptDataf = EnCryptDecrypt.CryptorEngine.Decrypt(reader.ReadString(), true);
                                myCreds.BucketName = decryptDataf;
                                break;
                            case "AWSAccessKey":
                                decryptDataf = EnCryptDecrypt.CryptorEngine.Decrypt(reader.ReadString(), true);
                                myCreds.AccessKey = decryptDataf;
                                break;
                            case "AWSSecretKey":
                                decryptDataf = EnCryptDecrypt.CryptorEngine.Decrypt(reader.ReadString(), true);
                                myCreds.SecretKey = decryptDataf;
                                break;
                            case "endpoint":
                                decryptDataf = EnCryptDecrypt.CryptorEngine.Decrypt(reader.ReadString(), true);
                                myCreds.Region = decryptDataf;
                                break;
                        }
                    }
                }
            }

            return myCreds;
        }

        /// <summary>
        /// Lists the objects in the configured bucket and starts thumbnail creation for their keys.
        /// Credentials come from GetConfigCreds. An endpoint value starting with "http" is used as
        /// a service URL with path-style addressing; anything else is taken as an AWS region name
        /// such as "us-west-2".
        /// </summary>
        public async Task GETLYVEMediaListing(string CloudName = "Lyve")
        {
            try
            {
                log.Info("Get MediaListing for S3 Compatible Storage");

                // Replaces the process-wide certificate callback for all later HTTPS requests. The
                // new callback accepts a server certificate only when there are no SSL policy
                // errors.
                ServicePointManager.ServerCertificateValidationCallback =
                (s, cert, chain, policyErrors) =>
                {
                    return policyErrors == SslPolicyErrors.None;
                };
                S3Credentials myCreds = GetConfigCreds(CloudName);

                IAmazonS3 client;
                if (myCreds.Region.StartsWith("http"))
                {
                    var config = new AmazonS3Config
                    {
                        ServiceURL = myCreds.Region,
                        ForcePathStyle = true
                    };

                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, config);
                }
                else
                {
                    Amazon.RegionEndpoint endpoint = Amazon.RegionEndpoint.GetBySystemName(myCreds.Region);
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
                }

                ArrayList Paths = new ArrayList();

                string bucketName1 = myCreds.BucketName;

                // A single ListObjects call is made, and S3 returns at most 1000 keys per call. A
                // larger bucket therefore contributes only that first page to Paths.
                ListObjectsResponse listObjectsResponse = await client.ListObjectsAsync(bucketName1);
                foreach (S3Object obj in listObjectsResponse.S3Objects)
                {
                    Paths.Add(obj.Key);
                }
                flowLayoutPanel1.Controls.Clear();
                Cursor.Current = Cursors.WaitCursor;
                // CreateVideoThumbs runs on the thread pool, and its task is not awaited. This
                // method returns before thumbnails exist, and exceptions thrown inside that task
                // do not reach the catch below.
                var task = Task.Run(async () => await CreateVideoThumbs(Paths));

            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to perform requested action: " + Environment.NewLine + "Server Response:" + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Lists the bucket named in the XML config picked by the selected tree node's Tag and
        /// starts thumbnail creation. Unlike GETLYVEMediaListing, it always connects through a
        /// service URL and gives up waiting for the listing after 30 seconds.
        /// </summary>
        public async Task GETLYVEMediaListingold()
        {
            try
            {
                log.Info("Get MediaListing for S3 Compatible Storage");


                string DecryptData = "";

                string lyveBucketName = "";
                string lyveAccessKey = "";
                string lyveSecretKey = "";
                string lyveEndPoint = "";


                string cloud_config = "";
                // Tag is an object, so each case matches only when Tag is a string equal to that
                // text. "S3", "X", any other value or a non-string Tag leaves cloud_config empty.
                // A null SelectedNode throws into the catch.
                switch (treeView1.SelectedNode.Tag)
                {
                    case "S3":
                    case "X":
                        break;
                    case "Lyve":
                        cloud_config = "config\\api_lyve.xml";
                        break;
                    case "Datacore":
                        cloud_config = "config\\api_datacore.xml";
                        break;
                    case "Obsidian":
                        cloud_config = "config\\api_obsidian.xml";
                        break;
                }
                using (XmlReader reader = XmlReader.Create(cloud_config))
                {
                    while (reader.Read())
                    {
                        if (reader.IsStartElement())
                        {
                            switch (reader.Name.ToString())
                            {
                                case "AWSBucketName":
                                    DecryptData = EnCryptDecrypt.CryptorEngine.Decrypt(reader.ReadString(), true);
                                    lyveBucketName = DecryptData;
                                    break;
                                case "AWSAccessKey":
                                    DecryptData = EnCryptDecrypt.CryptorEngine.Decrypt(reader.ReadString(), true);
                                    lyveAccessKey = DecryptData;
                                    break;
                                case "AWSSecretKey":
                                    DecryptData = EnCryptDecrypt.CryptorEngine.Decrypt(reader.ReadString(), true);
                                    lyveSecretKey = DecryptData;
                                    break;
                                case "endpoint":
                                    DecryptData = EnCryptDecrypt.CryptorEngine.Decrypt(reader.ReadString(), true);
                                    lyveEndPoint = DecryptData;
                                    break;
                            }
                        }
                    }
                }
                // The endpoint from the file is always used as a service URL here.
                // DisableHostPrefixInjection keeps the SDK from adding host prefixes to it.
                var config = new AmazonS3Config
                {
                    ForcePathStyle = true,
                    DisableHostPrefixInjection = true,
                    ServiceURL = lyveEndPoint,
                };


                IAmazonS3 client = new AmazonS3Client(lyveAccessKey, lyveSecretKey, config);
                ArrayList Paths = new ArrayList();
                int m = 0;
                string bucketName1 = lyveBucketName;

                // Add a timeout to the request.
                Task<ListObjectsResponse> listObjectsTask = client.ListObjectsAsync(bucketName1);
                // The listing call and a 30-second delay race each other. WhenAny returns
                // whichever task finishes first; for example, a listing that answers in 5 seconds
                // wins, and the delay is left to expire unused.
                Task timeoutTask = Task.Delay(TimeSpan.FromSeconds(30)); // Adjust the timeout as needed.

                Task completedTask = await Task.WhenAny(listObjectsTask, timeoutTask);

                // On a timeout, only a console line is written. The listing task is not cancelled,
                // its later result is ignored, and the thumbnail panel is left untouched.
                if (completedTask == timeoutTask)
                {
                    // Handle timeout.
                    Console.WriteLine("Timeout occurred while listing objects.");
                }
                else
                {
                    // Awaiting the already finished task again returns its response at once, or
                    // rethrows its exception into the catch below.
                    ListObjectsResponse listObjectsResponse = await listObjectsTask;
                    foreach (S3Object obj in listObjectsResponse.S3Objects)
                    {
                        Paths.Add(obj.Key);
                    }
                    flowLayoutPanel1.Controls.Clear();
                    Cursor.Current = Cursors.WaitCursor;
                    var task = Task.Run(async () => await CreateVideoThumbs(Paths));
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to perform requested action: " + Environment.NewLine + "Server Response:" + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Downloads one object into a local folder. It connects the same way as
        /// GETLYVEMediaListing, using the "http" prefix test on the endpoint value. xfilename is
        /// both the object key and the local file name under download_location.
        /// TransferUtility.Download blocks until the file is written, so the completion message
        /// follows a finished download.
        /// </summary>
        public async Task download_lyve(string xfilename, string download_location, string CloudName = "Lyve")
        {
            try
            {
                ShowMsg("Downloading ...." + xfilename);
                S3Credentials myCreds = GetConfigCreds(CloudName);
                IAmazonS3 client;
                if (myCreds.Region.StartsWith("http"))
                {
                    var config = new AmazonS3Config
                    {
                        ServiceURL = myCreds.Region,
                        ForcePathStyle = true
                    };

                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, config);
                }
                else
                {
                    Amazon.RegionEndpoint endpoint = Amazon.RegionEndpoint.GetBySystemName(myCreds.Region);
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
                }
                string bucketName = myCreds.BucketName;

                var utility = new TransferUtility(client);
                utility.Download(Path.Combine(download_location, xfilename), bucketName, xfilename);
                ShowMsg("The file download is completed");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                AppendPanel(false);
            }

        }

        #endregion

        #region "API Youtube"
        /// <summary>
        /// The menu item and any other caller share PublishApi, so the in-progress check and the
        /// dispatch are the same everywhere.
        /// </summary>
        private void publishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PublishApi();
        }


        /// <summary>
        /// Shows the publish dialog for the selected media and starts the chosen upload. While
        /// UploadProgress is true, it refuses with a warning and opens nothing. Every upload starts
        /// with Task.Run, and the task is discarded, so the try/catch blocks here only see failures
        /// to start a task. Errors inside an upload are handled by that upload method, and anything
        /// else thrown here is swallowed by the outer catch.
        /// </summary>
        private void PublishApi()
        {
            try
            {
                if (UploadProgress == true)
                {
                    MessageBox.Show("Upload in progress, please wait for finish..!!!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // PublishSettings reads this list by position: title, an empty entry, the file
                    // path, then the duration label twice.
                    ArrayList PublishParam = new ArrayList();
                    PublishParam.Add(lblTile.Text);
                    PublishParam.Add("");
                    PublishParam.Add(lblFolderPath.Text);
                    PublishParam.Add(lblMetaDuration.Text);
                    PublishParam.Add(lblMetaDuration.Text);

                    PublishSettings ApiSettings = new PublishSettings(PublishParam);
                    DialogResult result = ApiSettings.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The chosen service name is stored in APIname before the dispatch, so it
                        // is set even when no branch below matches.
                        APIname = ApiSettings.PublishAPI;
                        if (ApiSettings.PublishAPI == "aws")
                        {
                            log.Info("Call AWS uploading method");
                            try
                            {
                                _ = Task.Run(async () => await AWSS3MediaUpload(ApiSettings.arrayData));
                            }
                            catch (Exception ex)
                            {
                                log.Info("Error in call AWS uploading method : " + ex.Message.ToString());
                            }
                        }
                        else if (ApiSettings.PublishAPI == "lyve" || ApiSettings.PublishAPI == "datacore" || ApiSettings.PublishAPI == "obsidian")
                        {

                            // lyveflag is true only for "lyve". "datacore" and "obsidian" use the
                            // same upload code but pass false.
                            bool lyveflag = true;
                            lyveflag = (ApiSettings.PublishAPI == "lyve" ? true : false);

                            log.Info("Call LYVE/Datacore uploading method");
                            try
                            {
                                // FolderSync chooses between sending only the selected file and
                                // sending its whole folder through LYVEFolderUpload.
                                if (ApiSettings.FolderSync == false)
                                {
                                    _ = Task.Run(async () => await LYVEMediaUpload(ApiSettings.arrayData, lyveflag));

                                }
                                else
                                {
                                    _ = Task.Run(async () => await LYVEFolderUpload(ApiSettings.arrayData));

                                }
                            }
                            catch (Exception ex)
                            {
                                log.Info("Error in call AWS uploading method : " + ex.Message.ToString());
                            }
                        }
                        else if (ApiSettings.PublishAPI == "youtube")
                        {
                            log.Info("Call YouTube uploading method");
                            try
                            {
                                _ = Task.Run(async () => await YoutubeUploadMedia(ApiSettings.arrayData));
                            }
                            catch (Exception ex)
                            {
                                log.Info("Error in call youtube uploading method : " + ex.Message.ToString());
                            }
                        }


                        else if (ApiSettings.PublishAPI == "ftp")
                        {
                            try
                            {
                                try
                                {
                                    // The dialog's data is stored in the shared ArrayList field
                                    // before the background worker starts, and 25 reaches the
                                    // worker as its DoWork argument. RunWorkerAsync throws
                                    // InvalidOperationException while the worker is still busy,
                                    // and the inner catch logs that.
                                    ArrayList = ApiSettings.arrayData;
                                    BackgroundWorkerForFtp.RunWorkerAsync(25);
                                }
                                catch (Exception ex)
                                {
                                    log.Info("Error in call youtube uploading method : " + ex.Message.ToString());
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }

                        else if (ApiSettings.PublishAPI == "norvinia")
                        {
                            try
                            {
                                try
                                {
                                    // The data is stored in the shared field and also passed
                                    // directly to DissUploadMedia.
                                    ArrayList = ApiSettings.arrayData;
                                    _ = Task.Run(async () => await DissUploadMedia(ApiSettings.arrayData));
                                }
                                catch (Exception ex)
                                {
                                    log.Info((ex.Message.ToString() + ""));
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }

                        else if (ApiSettings.PublishAPI == "azure")
                        {
                            try
                            {
                                try
                                {
                                    // UploadSelectedFileToAzure takes no arguments. The shared
                                    // field is set before Task.Run starts, so the new task cannot
                                    // see an earlier publish's data.
                                    ArrayList = ApiSettings.arrayData;
                                    log.Info("UploadSelectedFileToAzure  Start");
                                    _ = Task.Run(async () => await UploadSelectedFileToAzure());
                                }
                                catch (Exception ex)
                                {
                                    log.Info((ex.Message.ToString() + ""));
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (ApiSettings.PublishAPI == "backblaze")
                        {
                            try
                            {
                                try
                                {
                                    // The "backblaze" choice goes to UploadSelectedFileToAWS3,
                                    // after the dialog's data is stored in the shared field.
                                    ArrayList = ApiSettings.arrayData;
                                    log.Info("UploadSelectedFileToBackblaze  Start");
                                    _ = Task.Run(async () => await UploadSelectedFileToAWS3());
                                }
                                catch (Exception ex)
                                {
                                    log.Info((ex.Message.ToString() + ""));
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (ApiSettings.PublishAPI == "frame")
                        {
                            try
                            {
                                // As with the other parameterless uploads, the field is filled
                                // before UploadSelectedFileToFrame is queued.
                                ArrayList = ApiSettings.arrayData;
                                log.Info("UploadSelectedFileToVimeo  Start");

                                _ = Task.Run(async () => await UploadSelectedFileToFrame());
                            }
                            catch (Exception ex)
                            {
                                log.Info((ex.Message.ToString() + ""));
                            }

                        }
                        else if (ApiSettings.PublishAPI == "vimeo")
                        {
                            try
                            {
                                // The field is filled before UploadSelectedFileToVimeo is queued,
                                // so the task starts with this dialog's settings.
                                ArrayList = ApiSettings.arrayData;
                                log.Info("UploadSelectedFileToVimeo  Start");
                                _ = Task.Run(async () => await UploadSelectedFileToVimeo());
                            }
                            catch (Exception ex)
                            {
                                log.Info((ex.Message.ToString() + ""));
                            }



                        }
                    }
                }
            }
            catch
            {

            }
        }

        #endregion
    }
}
