/*
 * Browses and edits an S3-compatible bucket whose credentials come from an XML config file picked
 * by CloudName, showing its objects in a list view with a context menu for download, upload,
 * rename, delete and new folder markers. Load builds one shared client and bucket name (S3Client,
 * S3BucketName) and starts a root listing. Listing, download and both uploads build their own
 * client from GetConfigCreds on each call, while delete, rename and folder creation use the shared
 * client, so they depend on Load having run. Downloads, uploads and deletes run on pool threads
 * through Task.Run and report through ShowMsg, which posts to the UI thread; the upload loops
 * update the progress bar through Invoke. A listing counter makes an older listing stop once a
 * newer one starts.
 */
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using Azure;
using Azure.Core;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using EnCryptDecrypt;
using Microsoft.VisualBasic.Devices;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace PriveVel
{
    public partial class S3Explorer : Form
    {
        /// <summary>
        /// Chooses the config file GetConfigCreds reads. It must be set before the form loads,
        /// because Load builds the shared client from it.
        /// </summary>
        public string CloudName = "";
        /// <summary>
        /// Built once by InitS3Client during Load. Only delete_s3_object, rename and CreateFolderS3
        /// use it; the other operations create their own client.
        /// </summary>
        private IAmazonS3 S3Client;
        /// <summary>
        /// The bucket from the config file, paired with S3Client. The same three methods read it.
        /// </summary>
        private string S3BucketName;
        bool UploadProgress = false;
        // Counts the listings started; a listing that a newer one has overtaken adds no rows.
        int listings = 0;
        public S3Explorer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the bucket root: the prefix label is cleared and an empty prefix goes to
        /// ListLyveObjects.
        /// </summary>
        private void cmdListLyve_Click(object sender, EventArgs e)
        {
            lblPrefix.Text = "";
            // A static Control property, so this turns off, for every control in the process, the
            // check that raises when a control is used from a thread other than the one that
            // created it.
            CheckForIllegalCrossThreadCalls = false;
            var SubFolder = "";
            // The listing runs on the window's thread; its awaits keep the window free while the
            // server answers. The discard means nothing awaits the task. Any exception not caught
            // inside ListLyveObjects is lost with it.
            _ = ListLyveObjects(lstview_lyve, CloudName, SubFolder);

        }
        /// <summary>
        /// Does the same as the hidden list button. Load, Refresh and Rename call it, and each of
        /// them goes back to the root listing.
        /// </summary>
        private void PerformClick()
        {
            lblPrefix.Text = "";
            CheckForIllegalCrossThreadCalls = false;
            var SubFolder = "";
            _ = ListLyveObjects(lstview_lyve, CloudName, SubFolder);
        }

        /// <summary>
        /// Maps CloudName to a config file path relative to the current working directory, then
        /// scans that file for four element names. For "GCP", "X" or any name not in the switch,
        /// the path stays empty and XmlReader.Create is handed that empty string. Elements with
        /// other names are skipped. If a name appears more than once, the last value wins. A
        /// missing element leaves its property null, and every caller calls Region.StartsWith, so
        /// the endpoint element must be present.
        /// </summary>
        private static S3Credentials GetConfigCreds(string CloudName)
        {
            S3Credentials myCreds = new S3Credentials();
            string filepath = "";
            string decrypted = "";
            switch (CloudName)
            {
                case "S3":
                    filepath = @"config\api_s3.xml";
                    break;
                case "S3Comp":
                    filepath = @"config\api_S3comp.xml";
                    break;
                case "Lyve":
                    filepath = Path.Combine("config", "api_lyve.xml");
                    break;
                case "GCP":
                    break;
                case "Datacore":
                    filepath = @"config\api_datacore.xml";
                    break;
                case "Obsidian":
                    filepath = @"config\api_obsidian.xml";
                    break;
                case "Wasabi":
                    filepath = @"config\api_wasabi.xml";
                    break;
                case "X":
                    break;
            }
            using (XmlReader XmlReader = XmlReader.Create(filepath))
            {
                while (XmlReader.Read())
                {
                    // IsStartElement moves past whitespace and comments and checks for an opening
                    // tag. Only opening tags can fill a field.
                    if (XmlReader.IsStartElement())
                    {
                        switch (XmlReader.Name.ToString())
                        {

                            case "AWSBucketName":
                                // ReadString takes the element's text content. Each value goes
                                // through CryptorEngine.Decrypt with the second argument true
                                // before it is stored.
                                decrypted = CryptorEngine.Decrypt(XmlReader.ReadString(), true);
                                myCreds.BucketName = decrypted;
                                break;
                            case "AWSAccessKey":
                                decrypted = CryptorEngine.Decrypt(XmlReader.ReadString(), true);
                                myCreds.AccessKey = decrypted;
                                break;
                            case "AWSSecretKey":
                                decrypted = CryptorEngine.Decrypt(XmlReader.ReadString(), true);
                                myCreds.SecretKey = decrypted;
                                break;
                            case "endpoint":
                                decrypted = CryptorEngine.Decrypt(XmlReader.ReadString(), true);
                                // The endpoint value is stored as Region. Callers read it either
                                // as a full service URL or as an AWS region system name.
                                myCreds.Region = decrypted;
                                break;
                        }
                    }
                }
            }
            return myCreds;
        }

        /// <summary>
        /// A value type holding the four config values. Any value the file lacks stays null.
        /// </summary>
        public struct S3Credentials
        {
            public string BucketName { get; set; }
            public string AccessKey { get; set; }
            public string SecretKey { get; set; }
            public string Region { get; set; }
        }

        private void InitS3Client(string CloudName)
        {
            S3Credentials myCreds = GetConfigCreds(CloudName);
            S3BucketName = myCreds.BucketName;
            if (myCreds.Region.StartsWith("http"))
            {
                var config = new AmazonS3Config
                {
                    ServiceURL = myCreds.Region,  // The MinIO server address
                    ForcePathStyle = true                 // Required for MinIO
                };
                S3Client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, config);
            }
            else
            {
                var endpoint = Amazon.RegionEndpoint.GetBySystemName(myCreds.Region);
                S3Client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
            }
        }
        /// <summary>
        /// Turns a key's extension into a label for the Type column. Matching ignores case:
        /// "report.PDF" gives ".PDF", then ".pdf", then "PDF Document". An extension not in the
        /// list is upper-cased without its dot, so "clip.mp4" gives "MP4 File". A key ending in "/"
        /// or "." has an empty extension and gets "Unknown". That is why the Substring(1) below
        /// always has at least one character left to keep.
        /// </summary>
        private string GetFileType(string fileName)
        {
            // Get the extension of the file
            string extension = Path.GetExtension(fileName);

            // Handle cases where the file has no extension
            if (string.IsNullOrEmpty(extension))
            {
                return "Unknown"; // or "No extension"
            }

            // Map common extensions to their types
            switch (extension.ToLower())
            {
                case ".txt":
                    return "Text File";
                case ".jpg":
                case ".jpeg":
                    return "JPEG Image";
                case ".png":
                    return "PNG Image";
                case ".gif":
                    return "GIF Image";
                case ".pdf":
                    return "PDF Document";
                case ".doc":
                case ".docx":
                    return "Word Document";
                case ".xls":
                case ".xlsx":
                    return "Excel Spreadsheet";
                default:
                    return extension.ToUpper().Substring(1) + " File"; // Remove the dot and capitalize
            }
        }


        /// <summary>
        /// Pages through ListObjectsV2 for the given prefix and adds one row per object. The
        /// request sets no delimiter, so every key under the prefix comes back, at any depth. Keys
        /// without "/" become file rows with size, type and date. Keys containing "/" become
        /// folder-icon rows with the name only. Example: prefix "photos/" returns "photos/a.jpg",
        /// which contains "/", so it is shown as a folder-icon row named by its full key.
        /// </summary>
        public async Task ListLyveObjects(ListView cloudListView, string CloudName = "Lyve", string subfolder = "")
        {
            try
            {

                S3Credentials myCreds = GetConfigCreds(CloudName);

                IAmazonS3 client;
                if (myCreds.Region.StartsWith("http"))
                {
                    var config = new AmazonS3Config
                    {
                        ServiceURL = myCreds.Region,  // The MinIO server address
                        ForcePathStyle = true                 // Required for MinIO
                    };
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, config);
                }
                else
                {
                    var endpoint = Amazon.RegionEndpoint.GetBySystemName(myCreds.Region);
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
                }


                var ii = 0;
                // Takes this call's number. Any later call raises listings, and this listing then
                // stops at its next page.
                int listing = ++listings;

                var request = new ListObjectsV2Request
                {
                    BucketName = myCreds.BucketName,
                    Prefix = subfolder

                };
                // Cleared before the first await, so the view empties at once. A newer listing
                // clears it again, which drops any pages this one already added.
                cloudListView.Items.Clear();
                ListObjectsV2Response response;
                do
                {
                    // The callers run on the UI thread, so the code after this await resumes
                    // there. That is why the list view can be filled directly.
                    response = await client.ListObjectsV2Async(request);
                    // Another listing started while this page was loading, so adding rows here
                    // would mix two prefixes.
                    if (listing != listings)
                        return;
                    int i = 0;
                    foreach (var obj in response.S3Objects)
                    {
                        if (!obj.Key.Contains("/"))
                        {
                            ListViewItem item = new ListViewItem();
                            item.Text = obj.Key;
                            item.ImageIndex = 1;
                            // Sizes use integer division, so values round down. 5,000,000 bytes is
                            // over 1,048,576, so it shows 5,000,000 / 1,048,576 = 4 MB. Exactly
                            // 1,048,576 bytes is not over the limit and shows 1024 KB. 500 bytes
                            // shows 0 KB.
                            if (obj.Size > (1024 * 1024))
                            {
                                item.SubItems.Add((obj.Size / (1024 * 1024)).ToString() + " MB");
                            }
                            else
                            {
                                item.SubItems.Add((obj.Size / (1024)).ToString() + " KB");
                            }
                            string fileName = obj.Key;
                            string fileType = GetFileType(fileName);

                            item.SubItems.Add(fileType);
                            // The Created and Last Modified columns both show LastModified,
                            // because a listing entry carries only that timestamp.
                            item.SubItems.Add(obj.LastModified.ToString());
                            item.SubItems.Add(obj.LastModified.ToString());
                            cloudListView.Items.Add(item);

                        }
                        else
                        {
                            // Folder-icon rows get no subitems, so their Size, Type and date
                            // columns stay blank.
                            ListViewItem item = new ListViewItem();
                            item.Text = obj.Key;
                            item.ImageIndex = 0;
                            cloudListView.Items.Add(item);
                        }
                    }
                    // Carries the continuation token into the next request. The loop ends when the
                    // service reports that the page was not truncated.
                    request.ContinuationToken = response.NextContinuationToken;
                } while (response.IsTruncated);


            }
            catch (Exception ex)
            {
                // Also catches config and client errors raised before the first request, such as a
                // missing config file.
                MessageBox.Show("Unable to perform requested action: " + Environment.NewLine + "Server Response:" + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Lists the keys that begin with the double-clicked row's text, and shows that text as the
        /// prefix. Double-clicking "photos/" lists every key under "photos/". Double-clicking a
        /// file row lists keys that start with its full name, usually just that object.
        /// </summary>
        private void lstview_lyve_DoubleClick(object sender, EventArgs e)
        {
            var subfolder = "";
            ListViewItem selectedItem = lstview_lyve.SelectedItems[0];
            lblPrefix.Text = selectedItem.Text;
            _ = ListLyveObjects(lstview_lyve, CloudName, lblPrefix.Text);
        }

        /// <summary>
        /// Order matters here. The context menu is attached, then the shared client is built, then
        /// the root listing starts. The menu's delete, rename and new-folder actions need S3Client
        /// and S3BucketName, which InitS3Client sets.
        /// </summary>
        private void S3Explorer_Load(object sender, EventArgs e)
        {
            lstview_lyve.ContextMenuStrip = contextMenuCloud1;
            InitS3Client(CloudName);
            PerformClick();
        }
        /// <summary>
        /// Runs on a pool thread from the Download menu. It builds a client, then resolves the
        /// local target and refuses any target outside the chosen folder. Example: folder
        /// "D:\Exports" and key "photos/a.jpg" resolve to "D:\Exports\photos\a.jpg", which begins
        /// with "D:\Exports\" and is allowed. The key "../x.txt" resolves to "D:\x.txt" and throws.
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
                        ServiceURL = myCreds.Region,  // The MinIO server address
                        ForcePathStyle = true                 // Required for MinIO
                    };
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, config);
                }
                else
                {
                    var endpoint = Amazon.RegionEndpoint.GetBySystemName(myCreds.Region);
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
                }

                string bucketName = myCreds.BucketName;
                // The trailing separator stops a sibling folder from passing the prefix test.
                // Without it, "D:\ExportsOld\f" would match the prefix "D:\Exports".
                string baseFolder = Path.GetFullPath(download_location).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string targetPath = Path.GetFullPath(Path.Combine(download_location, xfilename));
                if (!targetPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException("The object name '" + xfilename + "' does not resolve to a location inside the selected folder.");
                }
                var transferUtility = new TransferUtility(client);
                // Download the file
                transferUtility.Download(targetPath, bucketName, xfilename);

                ShowMsg("The file download is completed");
            }
            catch (Exception ex)
            {
                // The message box is shown from the pool thread. AppendPanel writes the status
                // text directly, and then the failure text from ShowMsg is posted, so the failure
                // text ends up shown.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                AppendPanel(false);
                ShowMsg("Download failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the status label and the UploadProgress flag directly from whatever thread calls
        /// it; it does not marshal to the UI thread the way ShowMsg does.
        /// </summary>
        public void AppendPanel(bool value)
        {
            CheckForIllegalCrossThreadCalls = false;
            if (value)
            {
                status9.Text = "Uploading video to " + CloudName + " Please wait..... ";
                UploadProgress = true;

            }
            else
            {
                UploadProgress = false;
                status9.Text = "Your video is successfully uploaded on " + CloudName + ".. ";
            }

        }
        /// <summary>
        /// Off the UI thread, BeginInvoke posts the text and returns without waiting. Messages
        /// therefore appear later, in the order they were posted. On the UI thread the label is set
        /// at once.
        /// </summary>
        public void ShowMsg(string msgtext)
        {
            if (InvokeRequired)
                BeginInvoke(new Action<string>(ShowMsg), msgtext);
            else
                status9.Text = msgtext;
        }

        /// <summary>
        /// Downloads the first selected row's key into a folder the user picks. A drive root is
        /// refused: for "C:\", GetPathRoot returns "C:\", which equals the path. For "C:\Data", the
        /// root "C:\" differs, so the download goes ahead.
        /// </summary>
        private void downloadToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (lstview_lyve.SelectedItems.Count == 0) return;
            ListViewItem selectedItem = lstview_lyve.SelectedItems[0];
            string xfilename = selectedItem.Text;

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "Select save location:";
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            folderBrowserDialog.ShowNewFolderButton = true;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string selectedPath = folderBrowserDialog.SelectedPath;
                Console.WriteLine("Save location selected: " + selectedPath);
                bool IsRoot = (Path.GetPathRoot(selectedPath) == selectedPath);
                if (!IsRoot)
                {
                    // Run on a pool thread so the blocking download does not freeze the window.
                    // Nothing awaits the task; download_lyve handles its own errors.
                    _ = Task.Run(async () => await download_lyve(xfilename, selectedPath, CloudName));
                }
                else
                {
                    MessageBox.Show("You cannot select the root folder for export.", "Media Browser", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                Console.WriteLine("Operation canceled by the user.");
            }
        }
        /// <summary>
        /// Strips the path root. "C:\Users\me\Docs" has the root "C:\" and returns "Users\me\Docs".
        /// A UNC path "\\server\share\dir" has the root "\\server\share" and returns "\dir", with
        /// the separator kept. A relative path has an empty root and comes back unchanged.
        /// </summary>
        public static string GetPathWithoutDrive(string completePath)
        {
            // Get the root directory (e.g., "C:\")
            string root = Path.GetPathRoot(completePath);

            // Remove the root directory from the complete path
            string pathWithoutDrive = completePath.Substring(root.Length);

            return pathWithoutDrive;
        }
        /// <summary>
        /// Uploads each selected file under its folder path without the drive, so files with the
        /// same name from different folders stay apart. Files that fail or no longer exist are
        /// not counted as uploaded.
        /// </summary>
        public async Task SelectedSyncLyve(ArrayList paths, string CloudName = "Lyve")
        {

            // A single upload request is reused for every file; each pass sets its Key and
            // FilePath before uploading.
            try
            {

                S3Credentials myCreds = GetConfigCreds(CloudName);

                IAmazonS3 client;
                if (myCreds.Region.StartsWith("http"))
                {
                    var config = new AmazonS3Config
                    {
                        ServiceURL = myCreds.Region,  // The MinIO server address
                        ForcePathStyle = true                 // Required for MinIO
                    };
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, config);
                }
                else
                {
                    var endpoint = Amazon.RegionEndpoint.GetBySystemName(myCreds.Region);
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
                }


                TransferUtility utility = new TransferUtility(client);
                TransferUtilityUploadRequest request = new TransferUtilityUploadRequest();
                request.BucketName = myCreds.BucketName;

                var ii = 0;
                var totalElements = 0;
                totalElements = paths.Count;

                // The upload runs on a pool thread, so the bar is set on the UI thread.
                Invoke((Action)(() => { progressBar1.Maximum = totalElements; progressBar1.Value = 0; }));
                ShowMsg("Total Files to upload : " + totalElements.ToString());
                var failed = 0;

                // Times the whole loop, including failed files, for the closing status message.
                Stopwatch sw = new Stopwatch();
                long totalBytes = 0;

                sw.Start();
                string newPath = "";
                // Example: "C:\Media\clips\a.mp4" has the directory "C:\Media\clips". Removing the
                // drive gives "Media\clips", so the key is "Media/clips/a.mp4". A file straight in
                // a drive root, such as "C:\a.txt", has an empty folder part and gets the key
                // "/a.txt".
                foreach (string filepath in paths)
                {
                    if (File.Exists(filepath))
                    {
                        var filePath = filepath;
                        var MyPath = @filepath;
                        string fileNameInS3 = Path.GetFileName(filePath);
                        var lyvesubfolder = GetPathWithoutDrive(Path.GetDirectoryName(filePath));

                        var keywords = lyvesubfolder.Replace("\\", ",");

                        request.Key = lyvesubfolder.Replace("\\", "/") + "/" + fileNameInS3;
                        ShowMsg("Uploading File " + (ii + 1).ToString() + " of " + totalElements.ToString());
                        request.FilePath = filepath;
                        try
                        {
                            // Upload blocks until the file is sent. An exception counts one
                            // failure, and the loop moves on to the next path.
                            utility.Upload(request);
                            // Bytes are added only after a successful upload, so failed files add
                            // nothing to the total.
                            totalBytes += new FileInfo(filepath).Length;
                        }
                        catch (Exception ex)
                        {
                            failed++;
                        }
                    }
                    else
                    {
                        failed++;
                    }
                    // Invoke blocks this pool thread until the UI thread has updated the bar.
                    // Every path moves the bar by one, failed or not, so it ends at Maximum.
                    // Example: 3 of 8 gives 0.375 × 100, shown as 37% because the value is
                    // truncated. The text is drawn straight onto the bar and is not kept, so the
                    // next repaint of the bar removes it.
                    Invoke((Action)(() =>
                    {
                        progressBar1.Value += 1;
                        // Calculate the percentage completed
                        int percent = (int)(((double)progressBar1.Value / (double)progressBar1.Maximum) * 100);

                        // Draw the percentage text on the progress bar
                        using (Graphics g = progressBar1.CreateGraphics())
                        using (Font font = new Font("Arial", (float)8.25, FontStyle.Regular))
                            g.DrawString(percent.ToString() + "%", font, Brushes.Black, new PointF(progressBar1.Width / 2 - 10, progressBar1.Height / 2 - 7));
                        // Runs on the UI thread inside the Invoke. It handles pending paints and
                        // the status texts posted by ShowMsg before the upload loop continues.
                        Application.DoEvents();
                    }));
                    ii++;
                }
                sw.Stop();
                string uploadedBytes = "";

                // Uses the same integer rounding as the list view. 3,500,000 bytes gives 3 MB, and
                // 900 bytes gives 0 KB.
                if (totalBytes > (1024 * 1024)) uploadedBytes = (totalBytes / (1024 * 1024)).ToString() + " MB";
                else uploadedBytes = (totalBytes / (1024)).ToString() + " KB";
                Console.WriteLine("Elapsed Time: {0} seconds", sw.Elapsed.TotalSeconds);


                // ii counts every path attempted; the ones that failed or were skipped are taken off.
                ShowMsg("Uploaded " + (ii - failed).ToString() + " Files with the " + CloudName + " Cloud Bucket .... Total Upload Bytes " + uploadedBytes + " Completed in " + sw.Elapsed.TotalSeconds.ToString() + " seconds" + (failed > 0 ? " .... " + failed.ToString() + " Files failed" : ""));


            }
            catch (Exception ex)
            {
                // Reached only for errors outside the per-file try, such as config or client
                // setup. Per-file counts are not reported in that case.
                ShowMsg("Upload failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Collects the chosen file paths and uploads them on a pool thread. If the dialog is
        /// cancelled, nothing runs.
        /// </summary>
        private void uploadFilessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArrayList paths = new ArrayList();
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Multiselect = true; // Allow multiple file selection
                openFileDialog.Filter = "All Files (*.*)|*.*|Text Files (*.txt)|*.txt|Image Files (*.jpg;*.jpeg;*.png)|*.jpg;*.jpeg;*.png";
                openFileDialog.Title = "Select Files";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string[] selectedFiles = openFileDialog.FileNames;
                    foreach (var item in selectedFiles)
                    {
                        paths.Add(item);
                    }
                    _ = Task.Run(async () => await SelectedSyncLyve(paths, CloudName));
                }
            }
        }

        /// <summary>
        /// Goes back to the root listing; the current prefix is not kept.
        /// </summary>
        private void refreshToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            PerformClick();
        }

        /// <summary>
        /// Deletes one key using the shared client and bucket that Load set up. The inner handlers
        /// catch every exception, the S3 ones with their own text, and report them in the status
        /// bar.
        /// </summary>
        public async Task delete_s3_object(string objectKey, string CloudName = "Lyve")
        {

            try
            {
                ShowMsg("Deleting ...." + objectKey);
                try
                {
                    var deleteObjectRequest = new DeleteObjectRequest
                    {
                        BucketName = S3BucketName,
                        Key = objectKey
                    };

                    // Perform the delete operation
                    DeleteObjectResponse response = await S3Client.DeleteObjectAsync(deleteObjectRequest);

                    ShowMsg("Deleted object '" + objectKey + "' from bucket '" + S3BucketName + "' ..");

                }
                catch (AmazonS3Exception e)
                {
                    ShowMsg("Error encountered when deleting object: " + e.Message);
                }
                catch (Exception ex)
                {

                    ShowMsg("Unknown error encountered when deleting object: " + ex.Message);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                AppendPanel(false);
                ShowMsg("Delete failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the first selected row's key after a Yes/No confirmation, on a pool thread so
        /// the request does not block the window.
        /// </summary>
        private void deleteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (lstview_lyve.SelectedItems.Count == 0) return;
            ListViewItem selectedItem = lstview_lyve.SelectedItems[0];
            string objectKey = selectedItem.Text;
            DialogResult confirmationResult = MessageBox.Show("Are you sure you want to delete the object?", "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (confirmationResult == DialogResult.Yes)
            {
                _ = Task.Run(async () => await delete_s3_object(objectKey, CloudName));
            }
        }

        /// <summary>
        /// Uploads a folder tree. First it writes empty marker objects whose keys end in "/", then
        /// it uploads each file under its folder's marker. Example: the source "C:\Media\Shoot"
        /// holds "a.mp4" and "raw\b.mov". The markers are "Shoot/" and "Media/Shoot/raw/", and the
        /// keys are "Shoot/a.mp4" and "Media/Shoot/raw/b.mov". Only the top folder uses its bare
        /// name; subfolders keep their full path without the drive.
        /// </summary>
        public async Task FolderSyncLyve(string sourceDir, string CloudName = "Lyve")
        {

            try
            {

                S3Credentials myCreds = GetConfigCreds(CloudName);

                IAmazonS3 client;
                if (myCreds.Region.StartsWith("http"))
                {
                    var config = new AmazonS3Config
                    {
                        ServiceURL = myCreds.Region,  // The MinIO server address
                        ForcePathStyle = true                 // Required for MinIO
                    };
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, config);
                }
                else
                {
                    var endpoint = Amazon.RegionEndpoint.GetBySystemName(myCreds.Region);
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
                }


                TransferUtility utility = new TransferUtility(client);
                TransferUtilityUploadRequest request = new TransferUtilityUploadRequest();
                request.BucketName = myCreds.BucketName;

                var ii = 0;
                var totalElements = 0;
                // "*.*" with AllDirectories matches every file at any depth. An unreadable
                // subfolder makes this throw, and the outer catch reports it before anything is
                // uploaded.
                var allFiles = Directory.GetFiles(sourceDir, "*.*", SearchOption.AllDirectories);
                totalElements = allFiles.Length;

                // The sync runs on a pool thread, so the bar is set on the UI thread.
                Invoke((Action)(() => { progressBar1.Maximum = allFiles.Length; progressBar1.Value = 0; }));
                ShowMsg("Total Files to upload : " + allFiles.Length);
                var failed = 0;

                Stopwatch sw = new Stopwatch();
                long totalBytes = 0;

                sw.Start();

                var allFolders = Directory.GetDirectories(sourceDir, "*.*", SearchOption.AllDirectories);
                // The last part of the source path, so "C:\Media\Shoot" gives "Shoot". Used for
                // the top marker and for keys of files that sit directly in the source folder.
                var baseFolder = Path.GetFileName(sourceDir);
                var putRequest1 = new PutObjectRequest
                {
                    BucketName = myCreds.BucketName,
                    Key = baseFolder+"/"
                };
                // PutObject with no content writes a zero-length object. Its key contains "/", so
                // ListLyveObjects shows it as a folder-icon row.
                var response1 = client.PutObject(putRequest1);
               
                foreach (var eachFolder in allFolders)
                {
                    var eachFolderPath = GetPathWithoutDrive(eachFolder);
                    eachFolderPath = eachFolderPath.Replace("\\", "/");
                    var putRequest = new PutObjectRequest
                    {
                        BucketName = myCreds.BucketName,
                        Key = eachFolderPath + "/"
                    };
                    // One marker per subfolder, keyed by the full path without the drive and with
                    // backslashes turned into slashes.
                    var response = client.PutObject(putRequest);
                }
                foreach (string newPath in allFiles)
                {
                    if (File.Exists(newPath))
                    {
                        var filePath = newPath;
                        var MyPath = @newPath;
                        var lyvesubfolder = Path.GetFileName(Path.GetDirectoryName(filePath));


                        string fileNameInS3 = Path.GetFileName(filePath);
                        // Each file goes under its folder's marker: the top marker for a file of the
                        // source folder itself, else its subfolder's marker.
                        var folderKey = Path.GetDirectoryName(filePath) == sourceDir ? baseFolder : GetPathWithoutDrive(Path.GetDirectoryName(filePath)).Replace("\\", "/");
                        request.Key = folderKey + "/" + fileNameInS3;
                        ShowMsg("Uploading File " + (ii + 1).ToString() + " of " + totalElements.ToString());
                        request.FilePath = filePath;
                        try
                        {
                            // Blocks per file as in SelectedSyncLyve; a failed upload is counted
                            // and the loop continues.
                            utility.Upload(request);
                            totalBytes += new FileInfo(newPath).Length;
                        }
                        catch (Exception ex)
                        {
                            failed++;
                        }
                    }
                    // Moves the bar by one for every enumerated path, so it reaches the Maximum
                    // set from allFiles.Length.
                    Invoke((Action)(() =>
                    {
                        progressBar1.Value += 1;
                        // Calculate the percentage completed
                        int percent = (int)(((double)progressBar1.Value / (double)progressBar1.Maximum) * 100);

                        // Draw the percentage text on the progress bar
                        using (Graphics g = progressBar1.CreateGraphics())
                        using (Font font = new Font("Arial", (float)8.25, FontStyle.Regular))
                            g.DrawString(percent.ToString() + "%", font, Brushes.Black, new PointF(progressBar1.Width / 2 - 10, progressBar1.Height / 2 - 7));
                        Application.DoEvents();
                    }));
                    ii++;
                }
                sw.Stop();
                string uploadedBytes = "";

                if (totalBytes > (1024 * 1024)) uploadedBytes = (totalBytes / (1024 * 1024)).ToString() + " MB";
                else uploadedBytes = (totalBytes / (1024)).ToString() + " KB";
                Console.WriteLine("Elapsed Time: {0} seconds", sw.Elapsed.TotalSeconds);


                ShowMsg("Synced " + (ii - failed).ToString() + " Files with the " + CloudName + " Cloud Bucket .... Total Upload Bytes " + uploadedBytes + " Completed in " + sw.Elapsed.TotalSeconds.ToString() + " seconds" + (failed > 0 ? " .... " + failed.ToString() + " Files failed" : ""));



            }
            catch (Exception ex)
            {
                // Covers enumeration, config, client and marker errors; any of these ends the sync
                // at the point where it happened.
                ShowMsg("Folder sync failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Picks a source folder and syncs it on a pool thread. A drive root is refused by the same
        /// root check used for downloads.
        /// </summary>
        private void uploadFolderssToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "Select save location:";
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            folderBrowserDialog.ShowNewFolderButton = true;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string selectedPath = folderBrowserDialog.SelectedPath;
                Console.WriteLine("Save location selected: " + selectedPath);
                bool IsRoot = (Path.GetPathRoot(selectedPath) == selectedPath);
                if (!IsRoot)
                {
                    _ = Task.Run(async () => await FolderSyncLyve(selectedPath, CloudName));
                }
                else
                {
                    MessageBox.Show("You cannot select the root folder for export.", "Media Browser", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                Console.WriteLine("Operation canceled by the user.");
            }
        }
        /// <summary>
        /// Gives the object a new key: S3 has no rename, so it is copied to the new key and the old
        /// one is deleted.
        /// </summary>
        public void rename(string fileKey, string newFileKey)
        {
            try
            {
                // Runs synchronously on the UI thread. If the copy throws, the delete is skipped
                // and the old key stays. If the delete throws after a successful copy, both keys
                // exist.
                S3Client.CopyObject(S3BucketName, fileKey, S3BucketName, newFileKey);
                S3Client.DeleteObject(S3BucketName, fileKey);
                ShowMsg("Renamed object '" + fileKey + "' to '" + newFileKey + "' ..");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Asks for a new key, prefilled with the current one. An empty or unchanged answer stops
        /// here; otherwise the object is renamed and the root listing is shown again.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lstview_lyve.SelectedItems.Count == 0) return;
            string fileKey = lstview_lyve.SelectedItems[0].Text;
            // InputBox gives "" when cancelled.
            string newFileKey = Microsoft.VisualBasic.Interaction.InputBox("New name:", "Rename", fileKey);
            if (newFileKey == "" || newFileKey == fileKey) return;
            rename(fileKey, newFileKey);
            PerformClick();
        }

        /// <summary>
        /// Writes a zero-length object whose key is the name plus "/", using the shared client and
        /// bucket from Load.
        /// </summary>
        private void CreateFolderS3(string NewFolder)
        {
            try
            {
                var putRequest1 = new PutObjectRequest
                {
                    BucketName = S3BucketName,
                    Key = NewFolder + "/"
                };
                var response1 = S3Client.PutObject(putRequest1);

            }
            catch (Exception ex) { MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error); }

        }

        /// <summary>
        /// Always uses the same fixed name. A second click writes the same key again rather than
        /// adding another folder.
        /// </summary>
        private void createNewFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {

            var NewFolder = "NewFolderS3";
            CreateFolderS3(NewFolder);
        }
    }
}
