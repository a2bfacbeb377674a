/*
 * Pushes local files and folders to an S3-compatible bucket, creates and deletes objects there,
 * moves selected media into an Archive folder, finds duplicate files by content hash, and toggles
 * full screen for the video player. Uploads look up credentials by cloud name, then build a client
 * from either a service URL or a region name. Folder sync first writes key markers for the
 * folders, then uploads each file under its folder's key. It updates the progress bar through
 * Invoke because it runs on a pool thread. Menu handlers start the long storage calls with
 * Task.Run and do not wait for them.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Net.Http;
using Microsoft.DirectX.AudioVideoPlayback;
using Microsoft.VisualBasic;
using NReco.VideoInfo;
using NReco.VideoConverter;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Upload;
using Task = System.Threading.Tasks.Task;
using System.Security.Cryptography;
using System.Text;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using Amazon.Runtime;
using Amazon;
using System.Threading.Tasks;
using System.Net;
using System.Security;
using Azure.Storage.Blobs.Specialized;
using Azure.Storage.Blobs;
using Newtonsoft.Json;
// VLCPlayer
using Vlc.DotNet.Core;
using Vlc.DotNet.Forms;
using LogicNP.CryptoLicensing;
using System.Timers;

using System.IO.Ports;

using System.Xml.Serialization;
using JockerSoft;
using Microsoft.VisualBasic.Logging;
using JockerSoft.Media;
using System.Security.Authentication.ExtendedProtection;
using static Google.Apis.Requests.BatchRequest;
using log4net;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing.Drawing2D;
using Newtonsoft.Json.Linq;

namespace PriveVel
{
    public partial class Main : Form
    {
        /// <summary>
        /// Handles the Click event of the uploadFilessToolStripMenuItem control.
        /// Opens a file dialog for selecting files, and uploads the selected files to AWS S3 bucket.
        /// </summary>
        private void uploadFilessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArrayList paths = new ArrayList();

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // Multiselect lets several paths come back in FileNames; the first filter entry,
                // All Files, is the one shown when the dialog opens.
                ofd.Multiselect = true;
                ofd.Filter = "All Files (*.*)|*.*|Text Files (*.txt)|*.txt|Image Files (*.jpg;*.jpeg;*.png)|*.jpg;*.jpeg;*.png";
                ofd.Title = "Select Files";

                // Cancelling the dialog uploads nothing.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string[] selectedFiles = ofd.FileNames;
                    foreach (string selectedFile in selectedFiles)
                    {
                        paths.Add(selectedFile);
                    }

                    // The handler does not await this task, so it returns at once, and an
                    // exception escaping FileSyncLyve stays inside the task instead of reaching
                    // this handler.
                    Task.Run(async () =>
                    {
                        await FileSyncLyve(paths);
                    });
                }
            }
        }

        private void uploadFolderssToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            folderBrowser.Description = "Select save location:";
            folderBrowser.RootFolder = Environment.SpecialFolder.MyComputer;
            folderBrowser.ShowNewFolderButton = true;

            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                string selectedPath = folderBrowser.SelectedPath;
                Console.WriteLine("Save location selected: " + selectedPath);

                // Only a drive root equals its own root: "C:\\" gives root "C:\\" and is refused,
                // while "C:\\Media" gives root "C:\\" and is synced.
                bool isRoot = Path.GetPathRoot(selectedPath) == selectedPath;

                if (!isRoot)
                {
                    Task.Run(async () =>
                    {
                        await FolderSyncLyve(selectedPath);
                    });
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

        private void AddSyncLog(String playernumber, String ErrorText, Boolean AddToXML = false)
        {
            try
            {
                System.Windows.Forms.ListViewItem item = new ListViewItem();
                item.Text = DateTime.Now.ToString();
            }
            catch (Exception z)
            {
            }
        }

        /// <summary>
        /// Errors in setup, listing or folder creation end the whole sync through the outer catch
        /// with a logged and shown message. A failing single file upload is counted and the loop
        /// goes on. The method contains no await, so it runs start to finish on the thread that
        /// calls it.
        /// </summary>
        public async Task FolderSyncLyve(string sourceDir, string CloudName = "Lyve")
        {
            try
            {
                S3Credentials myCreds = GetConfigCreds(CloudName);

                IAmazonS3 client;
                // The Region setting doubles as the endpoint. A value starting with "http" is used
                // as a service URL with path-style addressing, which puts the bucket name in the
                // URL path instead of the host name. Any other value is read as a region system
                // name such as "us-east-1".
                if (myCreds.Region.StartsWith("http"))
                {
                    AmazonS3Config config = new AmazonS3Config
                    {
                        ServiceURL = myCreds.Region,
                        ForcePathStyle = true
                    };

                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, config);
                }
                else
                {
                    RegionEndpoint endpoint = RegionEndpoint.GetBySystemName(myCreds.Region);
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
                }

                // One upload request serves every file: BucketName is set once here, and only Key
                // and FilePath are replaced on each pass.
                TransferUtility utility = new TransferUtility(client);
                TransferUtilityUploadRequest request = new TransferUtilityUploadRequest();

                request.BucketName = myCreds.BucketName;


                AddSyncLog("Folder Sync ", "Folder-" + sourceDir + " ~ CloudStorage " + CloudName + " / BucketName: " + request.BucketName,true);

                int ii = 0;
                int totalElements = 0;
                // The whole tree is listed before anything is uploaded, so an unreadable subfolder
                // throws here and the sync ends before any object is written.
                string[] allFiles = Directory.GetFiles(sourceDir, "*.*", SearchOption.AllDirectories);

                totalElements = allFiles.Length;
                // The progress bar counts files, not bytes, so a single large file moves it by the
                // same step as a small one. The sync may run on a pool thread, so the bar is set on
                // the UI thread.
                Invoke((Action)(() => { progressBar1.Maximum = allFiles.Length; progressBar1.Value = 0; }));
                ShowMsg("Total Files to upload : " + allFiles.Length);
                int failed = 0;
                Stopwatch sw = new Stopwatch();
                long totalBytes = 0;
                sw.Start();


                // Lyve Cloud Platform

                // Get the list of folders inside the root folder
                string[] allFolders = Directory.GetDirectories(sourceDir, "*.*", SearchOption.AllDirectories);

                // The marker for the selected folder uses only its last name: "D:\\Media\\Clips"
                // gives the key "Clips/".
                string baseFolder = Path.GetFileName(sourceDir);

                    PutObjectRequest putRequest1 = new PutObjectRequest
                    {
                        BucketName = myCreds.BucketName,
                        Key = baseFolder + "/", // The folder key must end with a '/'
                    };

                    PutObjectResponse respons1e = client.PutObject(putRequest1);

                foreach (string eachFolder in allFolders)
                {

                    // Each subfolder key is the path returned by GetPathWithoutDrive with
                    // backslashes turned into '/', because object keys use forward slashes.
                    string eachFolderPath = GetPathWithoutDrive(eachFolder);
                    eachFolderPath = eachFolderPath.Replace("\\", "/"); ///this will be used as the Folder Name in Lyve Cloud.

                    PutObjectRequest putRequest = new PutObjectRequest
                    {
                        BucketName = myCreds.BucketName,
                        Key = eachFolderPath + "/", // The folder key must end with a '/'
                    };

                    PutObjectResponse response = client.PutObject(putRequest);
                }


                // Now parse each files return the file path without drive from the root like the new folder path to be created

                //Loop through direcotory and get files
                foreach (string newPath in allFiles)
                {

                    //Load each file
                    if (File.Exists(newPath))
                    {

                        // A file removed after the listing is skipped, but it still advances the
                        // progress bar and ii, so it counts toward the synced total reported at
                        // the end.
                        string filePath = newPath;

                        string MyPath = newPath;

                        //Get the last Folder Name and this will be my SubFolder
                        string lyvesubfolder = Path.GetFileName(Path.GetDirectoryName(filePath));

                        string fileNameInS3 = System.IO.Path.GetFileName(filePath);
                        // The file goes under its folder's marker: the base marker for a file of the
                        // selected folder itself, else its subfolder's marker.
                        string folderKey = Path.GetDirectoryName(filePath) == sourceDir ? baseFolder : GetPathWithoutDrive(Path.GetDirectoryName(filePath)).Replace("\\", "/");
                        // For sourceDir "D:\\Media\\Clips", the file "D:\\Media\\Clips\\a.mp4"
                        // gets the key "Clips/a.mp4". A file in a subfolder gets the converted
                        // subfolder path followed by "/a.mp4". The directory test is exact string
                        // equality with sourceDir.
                        request.Key = folderKey + "/" + fileNameInS3;
                        ShowMsg("Uploading File " + (ii + 1).ToString() + " of " + totalElements.ToString());

                        request.FilePath = filePath;
                        try
                        {
                            // Upload blocks until this file has been sent; TransferUtility may
                            // split a large file into parts, but the call still returns only when
                            // the transfer is done.
                            utility.Upload(request);
                            // Only uploaded files count towards the reported bytes.
                            totalBytes = totalBytes + new System.IO.FileInfo(newPath).Length;
                            AddSyncLog("Synced ", newPath + " ~ " + fileNameInS3, true);
                        }
                        catch (Exception ex)
                        {
                            // A failed file is not added to totalBytes and is subtracted from the
                            // synced count in the final message.
                            failed++;
                            log.Error("Folder sync could not upload " + newPath + ": " + ex.Message);
                        }
                    }

                    // Invoke runs the block on the UI thread and waits for it, so each file's
                    // progress step finishes before the next upload starts.
                    Invoke((Action)(() =>
                    {
                        // Maximum equals the number of listed files and Value rises once per
                        // listed file, so Value never passes Maximum and the increment cannot
                        // throw.
                        progressBar1.Value++;
                        // Example: Value 3 of Maximum 8 gives 3 / 8 * 100 = 37.5, which is
                        // truncated to 37. The text is drawn with CreateGraphics straight onto the
                        // bar, so it lasts only until the bar repaints itself.
                        int percent = (int)(((double)progressBar1.Value / (double)progressBar1.Maximum) * 100);
                        using (Graphics g = progressBar1.CreateGraphics())
                        using (Font font = new Font("Arial", (float)8.25, FontStyle.Regular))
                            g.DrawString(percent.ToString() + "%", font, Brushes.Black,
                            new PointF(progressBar1.Width / 2 - 10, progressBar1.Height / 2 - 7));

                        Application.DoEvents();
                    }));

                    ii++;
                }

                sw.Stop();
                string uploadedBytes = "";
                // Integer division truncates: 5,000,000 bytes is over 1,048,576 and shows as "4
                // MB", while 500,000 bytes shows as "488 KB".
                if (totalBytes > 1048576)
                    uploadedBytes = (totalBytes / 1048576).ToString() + " MB";
                else
                    uploadedBytes = (totalBytes / 1024).ToString() + " KB";

                Console.WriteLine("Elapsed Time: {0} seconds", sw.Elapsed.TotalSeconds);
                // ii counts every listed file, so the synced figure is the files listed minus the
                // failed uploads.
                ShowMsg("Synced " + (ii - failed).ToString() + " Files with the " + CloudName + " Cloud Bucket .... Total Upload Bytes " + uploadedBytes + " Completed in " + sw.Elapsed.TotalSeconds.ToString() + " seconds" + (failed > 0 ? " .... " + failed.ToString() + " Files failed" : ""));
            }
            catch (Exception ex)
            {
                log.Error("Folder sync failed: " + ex.Message);
                ShowMsg("Folder sync failed: " + ex.Message);
            }

        }


        /// <summary>
        /// Builds the same kind of client as FolderSyncLyve and writes one object with no content
        /// whose key is NewFolder followed by '/'. It has no await and runs on the caller's thread.
        /// Errors are logged and shown instead of thrown.
        /// </summary>
        public async Task CreateFolderS3(string NewFolder, string CloudName="Lyve")
        {
            try
            {
            
            S3Credentials myCreds = GetConfigCreds(CloudName);
 
            IAmazonS3 client;
            if (myCreds.Region.StartsWith("http"))
            {
                AmazonS3Config config = new AmazonS3Config
                {
                    ServiceURL = myCreds.Region,
                    ForcePathStyle = true
                };

                client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, config);
            }
            else
            {
                RegionEndpoint endpoint = RegionEndpoint.GetBySystemName(myCreds.Region);
                client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
            }

                string baseFolder = NewFolder;

                PutObjectRequest putRequest1 = new PutObjectRequest
                {
                    BucketName = myCreds.BucketName,
                    Key = baseFolder + "/", // The folder key must end with a '/'
                };

                PutObjectResponse respons1e = client.PutObject(putRequest1);
            }
            catch (Exception ex)
            {
                log.Error("Folder not created: " + ex.Message);
                ShowMsg("Folder not created: " + ex.Message);
            }


        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void deleteToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The key is the clicked tile's own, so an object inside a folder is found too.
            string objectKey = control.Tag.ToString();
            DialogResult result = MessageBox.Show("Are you sure you want to delete the object?", "Confirm Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // The delete starts only after a Yes, and it runs on a pool thread; answering No
                // leaves the object untouched.
                Task.Run(async () =>
                {
                    await DeleteObject(objectKey);
                });

            }
        }

        private void createNewFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The name is fixed, and a put to an existing key replaces that object, so repeated
            // clicks keep writing the same "NewFolderS3/" marker instead of making new folders.
            string  newfolder = "NewFolderS3";
            Task.Run(async () =>
            {
                await CreateFolderS3(newfolder);
             });
        }

        private void s3ExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The explorer opens as a separate, non-modal window for the "Lyve" cloud, so this
            // window stays usable beside it.
            S3Explorer lyve = new S3Explorer();
            lyve.CloudName = "Lyve";
            lyve.Show();
        }

        /// <summary>
        /// Returns an empty string when the input is not valid Base64, because the exception is
        /// swallowed. Decoded bytes are read as ASCII, so any byte above 127 comes back as '?'.
        /// </summary>
        private static string base64Decoded(string rawData)
        {
            string originalData = rawData;
            string originalString = "";
            try {
                byte[] stringBytes = Convert.FromBase64String(originalData);
                originalString = Encoding.ASCII.GetString(stringBytes);
            } catch { }
            return originalString.ToString();
        }
        
        /// <summary>
        /// Returns the input unchanged if encoding fails. Example: "ab" becomes the bytes 0x61 0x62
        /// and then "YWI=".
        /// </summary>
        private static string base64Encoded(string rawData)
        {
            string originalData = rawData;
            try
            {
                byte[] stringBytes = Encoding.UTF8.GetBytes(originalData);
                originalData = Convert.ToBase64String(stringBytes);
            }
            catch { }
            return originalData.ToString();
        }

        /// <summary>
        /// Base64-decodes the stored constant twice to get the signing secret. It then signs the
        /// query with a SHA-256 hash of the secret followed by the parameter text, adds the result
        /// as the sign parameter, and downloads the response. Any error is shown in a message box.
        /// </summary>
        private void GetResourcesType()
        {
            try
            {
                string originalData = "<BASE64_API_SECRET>";
                string encodePasw = base64Decoded(originalData);
                originalData = base64Decoded(encodePasw);

                string par = "user=apiuser&function=get_resource_types";
                // The signature covers the exact parameter text, so par must stay identical to the
                // string placed in the URL, or the signature will not match the request.
                string signature = ComputeSha256Hash(originalData + par);
                string url = "http://caster.example/plugins/caster_api/?" + par + "&sign=" + signature;

                using (WebClient wc = new WebClient())
                {
                    string json = wc.DownloadString(url);
                }
                                 
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message ?? "");
            }
        }
        /// <summary>
        /// Handles the Click event of the tbFindDuplicate control.
        /// Scans the current folder for duplicate files by computing hash values for each file,
        /// and passes the paths of files with duplicate content on to be moved.
        /// </summary>
        private void tbFindDuplicate_Click(object sender, EventArgs e)
        {
            Console.WriteLine("Enter the folder path to scan for duplicates:");
            // The folder comes from FbPath, the current browse path, not from console input.
            string folderPath = FbPath;
            if (Directory.Exists(folderPath))
            {
                // Only files directly in the folder are compared; FindDuplicateFiles does not look
                // into subfolders.
                List<string> duplicateFiles = FindDuplicateFiles(folderPath);

                if (duplicateFiles.Count > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // MoveFilesToFolder runs on a pool thread; the lambda contains no await, so
                    // the move itself is synchronous inside that task.
                    Task.Run(async () =>
                    {
                        MoveFilesToFolder(duplicateFiles, folderPath);
                    });
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    MessageBox.Show("No duplicate files found.");
                }
            }
            else
            {
                Console.WriteLine("Folder not found.");
            }

        }

        /// <summary>
        /// Handles the Click event of the arkiveToolStripMenuItem control.
        /// Calls the FileMove method.
        /// </summary>
        private void arkiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileMove();
        }

        public void FileMove()
        {
            try
            {
                // Example: "D:\\Media\\a.mp4" is moved to "D:\\Media\\Archive\\a.mp4".
                // CreateDirectory does nothing when Archive already exists. If a file of the same
                // name is already in Archive, File.Move throws and the catch skips the remaining
                // files, the clearing of the selection and the refresh.
                foreach (string file in SelectedMedia)
                {
                    // Selected folder tiles (their bare names) stay where they are.
                    if (!File.Exists(file))
                        continue;
                    string archive = Path.Combine(Path.GetDirectoryName(file), "Archive");
                    Directory.CreateDirectory(archive);
                    File.Move(file, Path.Combine(archive, Path.GetFileName(file)));
                }
                SelectedMedia.Clear();
                RefreshPage();
            }
            catch (Exception e)
            {
                log.Error("Not Get File Path" + e.Message.ToString());
            }
        }


        private void restoredArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception r)
            {
                log.Error("Not Restore File " + r.Message.ToString());
            }
        }

        private void panelVideo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void panelVideo_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                log.Info("Full Screen");
                // Each mouse press flips full screen. The flag records the state this handler last
                // set, not the player's own state, so a full-screen change made elsewhere puts the
                // two out of step.
                if (!mousedown)
                {
                    Vplayer.Fullscreen = true;
                    mousedown = true;
                }
                else
                {
                    Vplayer.Fullscreen = false;
                    mousedown = false;
                }
            }
            catch (Exception t)
            {
                log.Error("Not show video FullScreen" + t.Message.ToString());
            }
        }



        /// <summary>
        /// Finds duplicate files in the specified folder.
        /// </summary>
        /// <param name="folderPath">The path of the folder to search for duplicate files.</param>
        /// <returns>A list of paths to duplicate files.</returns>
        public static List<string> FindDuplicateFiles(string folderPath)
        {
            // Groups files by MD5 hash and returns every file that belongs to a group of two or
            // more. Example: for files a, b and c where a and c match, a is stored first. When c
            // arrives, the group reaches two, so a is added and then c, giving [a, c]. A third
            // match would add only itself. Files that cannot be hashed return null and are left
            // out.
            Dictionary<string, List<string>> fileHashes = new Dictionary<string, List<string>>();
            List<string> duplicateFiles = new List<string>();

            foreach (string filePath in Directory.GetFiles(folderPath))
            {
                string hash = GetFileHash(filePath);

                if (hash != null)
                {
                    if (fileHashes.ContainsKey(hash))
                    {
                        fileHashes[hash].Add(filePath);
                        if (fileHashes[hash].Count == 2)
                        {
                            duplicateFiles.Add(fileHashes[hash][0]);
                        }
                        duplicateFiles.Add(filePath);
                    }
                    else
                    {
                        fileHashes[hash] = new List<string> { filePath };
                    }
                }
            }
            return duplicateFiles;
        }
        /// <summary>
        /// Computes the hash value of a file using MD5 algorithm.
        /// </summary>
        /// <param name="filePath">The path of the file to compute the hash value for.</param>
        /// <returns>The hash value of the file as a string.</returns>
        private static string GetFileHash(string filePath)
        {
            try
            {
                using (MD5 md5 = MD5.Create())
                {
                    using (FileStream stream = File.OpenRead(filePath))
                    {
                        byte[] hashBytes = md5.ComputeHash(stream);
                        // The 16-byte MD5 digest becomes 32 lowercase hex characters, so equal
                        // content always yields the same dictionary key.
                        return BitConverter.ToString(hashBytes).Replace("-", "").ToLowerInvariant();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error hashing file " + filePath + ": " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Displays a list of duplicate files.
        /// </summary>
        /// <param name="fileHashes">A dictionary containing file hashes and their corresponding paths.</param>
        private static void DisplayDuplicates(Dictionary<string, List<string>> fileHashes)
        {
            // Prints each group holding more than one path under its own heading, and prints a
            // single notice if no group has more than one path.
            bool duplicatesFound = false;

            foreach (var kvp in fileHashes)
            {
                if (kvp.Value.Count > 1)
                {
                    duplicatesFound = true;
                    Console.WriteLine("\nDuplicate files:");
                    foreach (string filePath in kvp.Value)
                    {
                        Console.WriteLine(filePath);
                    }
                }
            }
            if (!duplicatesFound)
            {
                Console.WriteLine("No duplicate files found.");
            }
        }

        /// <summary>
        /// When disposing is true the components container is released as well; the base Form
        /// cleanup runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
