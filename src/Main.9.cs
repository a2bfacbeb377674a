/*
 * Runs uploads, deletes, search and selection work for the main media form. Two S3-compatible
 * paths, one deleting a single object and one uploading a list of files, get their keys from
 * stored configuration. A Backblaze B2 upload and an FTP upload take their settings from an
 * ArrayList whose slots are read by position. File-name and metadata-tag search feed the media
 * tile panel, and the grid's metadata values are written into the tags of selected files.
 * SelectAllMedia and UnselectAll share the current-tile fields (control, control2, controlDockTop,
 * ctrPicLbl1/2) and parallel Selected* lists, whose matching indexes must describe the same tile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using System.IO;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using Amazon.S3.Util;
using System.Security.Cryptography;
using System.Net.Http.Headers;
using Azure.Storage.Blobs;
using Azure.Storage;
using System.Net.Http;
using Google.Apis.YouTube.v3;
using log4net;
using log4net.Config;
using TagLib;
using NReco.VideoInfo;
using System.Data.SqlClient;
using System.Data.OleDb;
using ColorSlider;
using Newtonsoft.Json;
using Vlc.DotNet.Forms;

namespace PriveVel
 {
   public partial class Main : System.Windows.Forms.Form
    {
        #region S3 delete

        /// <summary>
        /// Deletes one object from the bucket named in the credentials that GetConfigCreds returns
        /// for CloudName. Errors from the delete call are only reported through ShowMsg. The outer
        /// catch handles failures while building the credentials or client, shows a message box and
        /// calls AppendPanel(false).
        /// </summary>
        public async System.Threading.Tasks.Task delete_s3_object(string objectKey, string CloudName = "Lyve")
        {
            try
            {
                ShowMsg("Deleting ...." + objectKey);
                S3Credentials myCreds = GetConfigCreds(CloudName);

                AmazonS3Client client;

                // A Region value starting with "http" is used as a full service URL with
                // path-style addressing, so the bucket goes in the URL path. Any other value, such
                // as "us-east-1", is looked up as an AWS region system name.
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
                    var endpoint = Amazon.RegionEndpoint.GetBySystemName(myCreds.Region);
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
                }

                try
                {
                    // Only the key is sent, with no version id.
                    var deleteObjectRequest = new DeleteObjectRequest
                    {
                        BucketName = myCreds.BucketName,
                        Key = objectKey
                    };

                    DeleteObjectResponse response = await client.DeleteObjectAsync(deleteObjectRequest);

                    ShowMsg(string.Format("Deleted object '{0}' from bucket '{1}' ..", objectKey, myCreds.BucketName));
                }
                catch (AmazonS3Exception e)
                {
                    ShowMsg(string.Format("Error encountered when deleting object: {0}", e.Message));

                }
                catch (Exception e)
                {
                    ShowMsg(string.Format("Unknown error encountered when deleting object: {0}", e.Message));
                }


            }

            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                AppendPanel(false);
            }
        }

        #endregion
        #region S3 folder upload


        /// <summary>
        /// Reads four encrypted settings from config\api_lyve.xml, connects, and uploads each path
        /// in order with TransferUtility. The S3 key is the bare file name, so folder structure is
        /// not kept in the bucket. A failed file is logged and skipped. A failure before the loop,
        /// such as a bad config or rejected credentials, goes to the outer catch.
        /// </summary>
        public async System.Threading.Tasks.Task FolderSyncLyve(string[] paths)
        {
            try
            {
                log.Info("Upload Start for LYVE");
                  ShowMsg("Folder Sync started ..... ");



                // Each variable stays "" if its element is missing from the XML. If an element
                // appears twice, the last one wins.
                string DecryptData = "";
                string lyveBucketName = "";
                string lyveAccessKey = "";
                string lyveSecretKey = "";
                string lyveEndPoint = "";
                  // The path is built from the process working directory, not the executable
                  // folder, so it depends on how the program was started.
                  using (XmlReader reader = XmlReader.Create(Environment.CurrentDirectory + "\\config\\api_lyve.xml"))
                {
                    while (reader.Read())
                    {
                        // Only detect start elements.
                        if (reader.IsStartElement())
                        {
                            // ReadString returns the element's text content, which is then
                            // decrypted. Elements with any other name are ignored.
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



                // The same decrypted endpoint string serves both as a region system name and as
                // the ServiceURL.
                var endpoint = Amazon.RegionEndpoint.GetBySystemName(lyveEndPoint);

                var config = new AmazonS3Config
                {
                    RegionEndpoint = endpoint,
                    ForcePathStyle = true,
                    ServiceURL = lyveEndPoint    // e.g. https://s3.us-east-2.lyve.seagate.com


                };
                var client = new AmazonS3Client(lyveAccessKey, lyveSecretKey, config);

                // Listing buckets makes an authenticated request before any upload, so bad
                // credentials throw here and reach the outer catch. The bucket names go only to
                // the console.
                ListBucketsResponse listBucketResponse = await client.ListBucketsAsync();
                foreach (S3Bucket bucket in listBucketResponse.Buckets)
                {
                    Console.Out.WriteLine("bucket '{0}' created at {1}", bucket.BucketName, bucket.CreationDate.ToString());
                }
                // One request object is reused for every file; Key and FilePath are overwritten on
                // each pass.
                TransferUtility utility = new TransferUtility(client);
                TransferUtilityUploadRequest request = new TransferUtilityUploadRequest();
                request.BucketName = lyveBucketName;
                int ii = 1;
                // For an array this is simply paths.Length.
                int totalElements = paths.Count<string>();
                foreach (string filepath in paths)
                {
                    try
                    {
                        // The number shown is successful uploads plus one. With 3 paths where the
                        // second fails, the messages read 1, 2, 2.
                        ShowMsg("Uploading File " + ii.ToString() + " of " + totalElements.ToString());
                        string fileNameInS3 = Path.GetFileName(filepath);
                        request.Key = fileNameInS3;
                        request.FilePath = filepath;
                        // The synchronous Upload blocks until the file is done, so files go one at
                        // a time in array order.
                        utility.Upload(request);
                        ii++;
                    }
                    catch (Exception ex)
                    {
                        log.Error("Could not upload " + filepath + ": " + ex.Message);
                    }
                }
                log.Info("files from the folder is uploaded to the LYVE Cloud");

                // ii starts at 1 and counts only the files uploaded.
                ShowMsg("Folder Upload is Completed " + (ii - 1).ToString() + " of " + totalElements.ToString() + " Files");

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                AppendPanel(false);
            }
        }

        #endregion






       
        /// <summary>
        /// Returns the default (unnamed) value of the LocalMachine key keyBase\fileName. It returns
        /// null when the key is missing or has no default value. The cast throws if that value is
        /// not a string, for example a DWORD.
        /// </summary>
        private string GetPathForExe(string fileName)
        {
            Microsoft.Win32.RegistryKey key;
            key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(string.Format(@"{0}\{1}", keyBase, fileName));
            object result = null;
            if (key != null)
            {
                result = key.GetValue(string.Empty);
                key.Close();
            }
            return (string)result;
        }


        /// <summary>
        /// Uploads one file to B2. The ArrayList slots are: [0] key id, [1] application key, [2]
        /// bucket id, [3] local file path. On success it refreshes the media listing of
        /// LastSelectMediaPath.
        /// </summary>
        private async System.Threading.Tasks.Task BackblazeMediaUpload(System.Collections.ArrayList ArrayList)
        {
            try
            {
                AppendPanel(true);
                log.Info("Upload Start for Backblaze");
                var keyID = ArrayList[0].ToString();
                var ApplicationKey = ArrayList[1].ToString();
                var BucketId = ArrayList[2].ToString();
                // Only the file name's spaces become '_'; the folder stays as it is.
                string filePath = Path.Combine(Path.GetDirectoryName(ArrayList[3].ToString()), Path.GetFileName(ArrayList[3].ToString()).Replace(" ", "_"));
                // The local file is renamed only when no file already has the target name. A name
                // without spaces maps to itself and exists, so nothing moves. If a different file
                // already has the underscored name, that file is the one uploaded.
                if (!System.IO.File.Exists(filePath))
                {
                    System.IO.File.Move(ArrayList[3].ToString(), filePath);
                }
                string fileName = System.IO.Path.GetFileName(filePath);
                // MimeMapping decides by extension alone. Unknown extensions give
                // application/octet-stream, which is replaced by video/mpeg below.
                string contentType = System.Web.MimeMapping.GetMimeMapping(System.IO.Path.GetFileName(filePath));

              
                if (contentType == "application/octet-stream")
                {
                    contentType = "video/mpeg";
                }
                // Overwritten with the hex digest computed below.
                var sha1Str = "SHA_1";

                //Authenticating B2 Client.
                var client = new B2Net.B2Client(keyID, ApplicationKey, 100);
               //Getting Upload URL to upload B2.
                var uploadUrl = await client.Files.GetUploadUrl(BucketId);

              // Getting authorization token
                var uploadAuthorizationToken = uploadUrl.AuthorizationToken;

                // The whole file is held in memory, because the same byte array is used for both
                // the hash and the request body.
                System.IO.FileInfo fileInfo = new FileInfo(filePath);
                //Reading bytes from the file..
                var bytes = System.IO.File.ReadAllBytes(filePath);

                int startindex = 0;
                byte[] hashData;

                using (System.Security.Cryptography.SHA1Managed sha1 = new SHA1Managed())
                {
                    long filesize = 0;
                    filesize = fileInfo.Length;
                    // The hash covers the whole buffer, from offset 0 to the file length. The
                    // length goes through int.Parse, so it must fit in an int.
                    hashData = sha1.ComputeHash(bytes, startindex, int.Parse(filesize.ToString()));
                    StringBuilder sb = new StringBuilder();
                    foreach (byte b in hashData)
                    {
                        // "x2" writes each byte as two lowercase hex digits, so the 20-byte SHA-1
                        // becomes a 40-character string.
                        sb.Append(b.ToString("x2"));
                    }
                    sha1Str = sb.ToString();
                }
                  //Building an HTTP Post call to upload the file ...
                var webRequest = (HttpWebRequest)WebRequest.Create(uploadUrl.UploadUrl);

                webRequest.Method = "POST";
                // This is the token returned with the upload URL, not the account credentials. It
                // is valid only for that URL.
                webRequest.Headers.Add("Authorization", uploadAuthorizationToken);
                // Only the bare file name is sent, so the object lands at the bucket root.
                webRequest.Headers.Add("X-Bz-File-Name", fileName);
                webRequest.Headers.Add("X-Bz-Content-Sha1", sha1Str);
                webRequest.ContentType = contentType;

                //Writing byte data to stream ...
                var stream = webRequest.GetRequestStream();

                // The request stream must be closed before GetResponse. GetResponse then completes
                // the POST and waits for the server.
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();
                //Picking up response from server 
                var response = (HttpWebResponse)webRequest.GetResponse();
                var respstream = response.GetResponseStream();
                var responseString = new StreamReader(respstream).ReadToEnd();
                response.Close();
               log.Info("Upload Completed for Backblaze");
                 // Pointing FbPath back at the last selected folder and refilling it makes the
                 // renamed file appear in the panel.
                 FbPath = LastSelectMediaPath;
                FillFolderMedia();
                AppendPanel(false);
            }
            catch (Exception exc)
            {
                // The panel is hidden before the modal message box, so it does not stay up while
                // the box waits.
                AppendPanel(false);
                MessageBox.Show("Backblaze Error : " + exc.Message);
                
            }
        }



        /// <summary>
        /// Opens the help page with the shell's default handler. If that fails, nothing is shown.
        /// </summary>
        private void fAQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://help.norvinia.example/faqs");
            }
            catch
            {
            }
        }

        /// <summary>
        /// ShowDialog blocks this handler until the activation form closes.
        /// </summary>
        private void activateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivationForm f = new ActivationForm();
            f.ShowDialog();
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread. It reads the shared ArrayList field: [1] user, [2]
        /// password and [3] local file, with the URI built from [4], [5] and [0]. Failures are
        /// logged and shown through ShowMsg rather than thrown.
        /// </summary>
        private void BackgroundWorkerForFtp_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                AppendPanel(true);
                System.Collections.ArrayList Local = ArrayList; 
                string filename = System.IO.Path.GetFileName(Local[3].ToString());
                string srcPath = Local[3].ToString();
                string uriString = Local[4].ToString() + ":" + Local[5].ToString() + Local[0].ToString() + "//" + filename;
                System.Net.FtpWebRequest ftp = (System.Net.FtpWebRequest)System.Net.WebRequest.Create(uriString);
                ftp.Method = System.Net.WebRequestMethods.Ftp.UploadFile;
                ftp.Credentials = new System.Net.NetworkCredential(Local[1].ToString(), Local[2].ToString());
                // The whole file is read into memory and written to the request stream in a single
                // call.
                byte[] fileContents = System.IO.File.ReadAllBytes(srcPath);
                System.IO.Stream requestStream = ftp.GetRequestStream();
                requestStream.Write(fileContents, 0, fileContents.Length);
                requestStream.Close();
                AppendPanel(false);
            }
            catch (Exception ex)
            {
                AppendPanel(false);
                log.Error("FTP upload failed: " + ex.Message);
                ShowMsg("FTP upload failed: " + ex.Message);
            }
        }

        
       
        /// <summary>
        /// Works with txtSearchFile_Leave to keep "File Search" as greyed placeholder text.
        /// Entering the box clears the placeholder only when it is still there, so typed text is
        /// kept.
        /// </summary>
        private void txtSearchFile_Enter(object sender, EventArgs e)
        {
            if (txtSearchFile.Text == "File Search")
            {
                txtSearchFile.Text = "";
                txtSearchFile.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void txtSearchFile_Leave(object sender, EventArgs e)
        {
            // Empty or whitespace-only text brings the placeholder back, so it shows the
            // placeholder again.
            if (string.IsNullOrWhiteSpace(txtSearchFile.Text))
            {
                txtSearchFile.Text = "File Search";
                txtSearchFile.ForeColor = System.Drawing.Color.DarkGray;
            }
        }

        private void txtSearchFile_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On Return, searches the selected tree folder, or the MediaPath setting when no node is
        /// selected. It passes the results to fillMediaFile, which rebuilds the tile panel.
        /// </summary>
        private void txtSearchFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    var SearchDir = "";
                    if (treeView1.SelectedNode != null)
                    {
                        // The node's Tag is expected to hold a folder path; a node whose Tag is
                        // null throws here.
                        SearchDir = treeView1.SelectedNode.Tag.ToString();
                    }
                    else
                    {
                        SearchDir = Properties.Settings.Default.MediaPath.ToString();
                    }
                    System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(SearchDir);

                    // Matches any file under SearchDir, at any depth, whose name contains the
                    // typed text. Empty text matches every file.
                    var files = d.GetFiles("*" + txtSearchFile.Text + "*.*", System.IO.SearchOption.AllDirectories);
                    List<string> newpaths = new List<string>();

                    var filePaths = new string[files.Length];
                    int j = 0;
                    foreach (System.IO.FileInfo item in files)
                    {
                        newpaths.Add(item.FullName);
                        filePaths[j] = item.FullName;
                        j++;
                    }
                    // Only the immediate subfolders of SearchDir are added, and they are not
                    // filtered by the search text.
                    var directoryPath = System.IO.Directory.GetDirectories(SearchDir);
                    foreach (var directory in directoryPath)
                    {
                        System.IO.DirectoryInfo dfiles = new System.IO.DirectoryInfo(directory);
                        newpaths.Add(dfiles.FullName);
                        j++;
                    }
                    // Old tiles are removed before the new list is loaded.
                    flowLayoutPanel1.Controls.Clear();

                    Cursor.Current = Cursors.WaitCursor;


                    // The task is started and not awaited. The cursor is therefore restored as
                    // soon as it starts, not when the tiles are filled.
                    System.Threading.Tasks.Task.Run(async () => await fillMediaFile(newpaths.ToArray()));
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }






        //check search file name in meta data
        private bool SearchWordOnMetaData(string Singlefilename)
        {
            bool blnFound = false;
            try
            {
                FFProbe ffProbe = new FFProbe();
                MediaInfo videoInfo = ffProbe.GetMediaInfo(Singlefilename);
                string strKey = cmbSearch.Text.Trim().ToString();
                blnFound = false;
                for (int j = 0; videoInfo.FormatTags.Length > j; j++)
                {
                    if (videoInfo.FormatTags[j].Key.StartsWith(strKey.Trim()))
                    {
                        if (videoInfo.FormatTags[j].Value.StartsWith(txtSearch.Text.Trim()))
                        {
                            blnFound = true;
                        }
                        break;
                    }
                }
            }
            catch (Exception classException)
            { }
            return blnFound;
        }



        /// <summary>
        /// Reloads the project list through getProjects. Any error is ignored.
        /// </summary>
        private void refreshToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {


                getProjects();
            }
            catch (Exception classException)
            { }
        }



        //save meta data
        private void BtnSaveMetaData_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < SelectedMedia.Count; i++)
                {
                    if (System.IO.File.Exists(SelectedMedia[i].ToString()))
                    {
                        //get datagridview values
                        vlcControl1.VlcMediaPlayer.ResetMedia();
                        System.Threading.Thread.Sleep(100);
                        TagLib.File f = TagLib.File.Create(SelectedMedia[i].ToString());
                        // The cast to AppleTag assumes an MP4-family file. Any exception ends the
                        // whole loop in the outer catch, so later files are not saved.
                        TagLib.Mpeg4.AppleTag apl = (TagLib.Mpeg4.AppleTag)f.GetTag(TagLib.TagTypes.Apple);
                        for (int j = 0; j < DGVmetadata.Rows.Count; j++)
                        {
                            string lables = DGVmetadata.Rows[j].Cells[0].Value.ToString();
                            // Rows with a null or empty value are skipped, so an existing tag with
                            // that name keeps its old value rather than being cleared.
                            if (DGVmetadata.Rows[j].Cells[1].Value == null)
                            {

                            }
                            else
                            {
                                string values = DGVmetadata.Rows[j].Cells[1].Value.ToString();
                                if (values != "")
                                {
                                    // SetDashBox writes a "----" freeform box, with "0000" plus
                                    // the label as its mean string, the label as its name, and the
                                    // cell text as its data.
                                    apl.SetDashBox("0000" + lables, lables, values);
                                }
                            }
                        }
                        f.Save();
                        f.Dispose();
                        vlcControl1.VlcMediaPlayer.SetMedia(SelectedMedia[i].ToString());
                        System.Threading.Thread.Sleep(100);
                    }
                    else
                    {
                        MessageBox.Show("File Not Found! : " + SelectedMedia[i].ToString());
                    }
                }

            }
            catch (Exception classException)
            {
                log.Error(classException.Message);
            }

        }

        private void BtnTesting_Click(object sender, EventArgs e)
        {
        }

        private async System.Threading.Tasks.Task SelectAllMedia()
        {

            try
            {


                // WS_EX_COMPOSITED makes Windows paint panel10 and its children double-buffered.
                // This hides the repaint of each tile while they are recoloured one after another.
                int style = NativeWinAPI.GetWindowLong(panel10.Handle, NativeWinAPI.GWL_EXSTYLE);
                style |= NativeWinAPI.WS_EX_COMPOSITED;
                NativeWinAPI.SetWindowLong(panel10.Handle, NativeWinAPI.GWL_EXSTYLE, style);
                // Marks every tile as selected and loads its details into the preview area.
                // Because this runs for every tile, the preview ends up showing the last tile.
                foreach (System.Windows.Forms.Control item in flowLayoutPanel1.Controls)
                {
                    control1 = item;
                    control = control1;
                    editPicName = item.Name;
                    filename = item.Tag.ToString();
                    // Only the child at index 1 is coloured. If a tile has fewer than two
                    // children, ctrPicLbl and control2 keep the values from the previous tile.
                    for (int count = 0; count < control.Controls.Count; count++)
                    {
                        if (count == 1)
                        {
                            P1 = (System.Windows.Forms.Panel)control;
                            P1.BorderStyle = BorderStyle.None;
                            P1.BackColor = System.Drawing.Color.SteelBlue;
                            controlDockTop = P1;
                            control.Controls[count].BackColor = System.Drawing.Color.SteelBlue;
                            control2 = control.Controls[count];
                            ctrPicLbl = control.Controls[count];
                        }
                    }
                    // The first two labels inside that child turn white to match the selected
                    // background.
                    for (int cnt = 0; cnt < ctrPicLbl.Controls.Count; cnt++)
                    {
                        if (cnt == 0)
                        {
                            ctrPicLbl.Controls[cnt].ForeColor = System.Drawing.Color.White;
                            ctrPicLbl1 = ctrPicLbl.Controls[cnt];
                        }
                        if (cnt == 1)
                        {
                            ctrPicLbl.Controls[cnt].ForeColor = System.Drawing.Color.White;
                            ctrPicLbl2 = ctrPicLbl.Controls[cnt];
                        }
                    }
                    // Both backgrounds were just set to SteelBlue, so every tile with a second
                    // child is appended. The six lists are appended together so that index i means
                    // the same tile in each, which UnselectAll relies on.
                    if (control2 != null)
                        if (control2.BackColor == System.Drawing.Color.SteelBlue)
                            if (controlDockTop.BackColor == System.Drawing.Color.SteelBlue)
                            {
                                SelectedMedia.Add(filename);
                                SelectedControl.Add(control);
                                SelectedControl2.Add(control2);
                                SelectedControlDockTop.Add(controlDockTop);
                                SelectedPicLbl1.Add(ctrPicLbl1);
                                SelectedPicLbl2.Add(ctrPicLbl2);
                            }

                    panel10.Visible = true;

                    // The media branch loads the player and frame controls. The other branch
                    // treats the tile as an image and disables playback.
                    bool functionReturnValue = false;
                    functionReturnValue = IsMediaFile(filename);
                    if (functionReturnValue)
                    {
                        toolStrip2.Enabled = true;
                        picClked = true;
                        colSldCurrTime.Enabled = true;
                        try
                        {

                            // The tooltip reads "Pause" while playing, so this pauses playback and
                            // resets the button to Play.
                            if (playPauseToolStripBtn.ToolTipText == "Pause")
                            {
                                vlcControl1.VlcMediaPlayer.Pause();
                                playPauseToolStripBtn.ToolTipText = "Play";
                                playPauseToolStripBtn.Image = global::PriveVel.Properties.Resources.play_24;
                                timer1.Enabled = false;
                            }

                            System.Threading.Thread.Sleep(200);
                            playfile = false;
                        }
                        catch (Exception ex)
                        { }
                        try
                        {
                            for (int i = 0; i < DGVmetadata.Rows.Count; i++)
                            {
                                DGVmetadata.Rows[i].Cells[1].Value = "";
                            }
                            DGVmetadata.ClearSelection();
                        }
                        catch
                        {
                        }
                        try
                        {
                            if (System.IO.File.Exists(filename))
                            {
                                 filename = item.Tag.ToString();
                                 editContentID = "Pic-" + System.IO.Path.GetFileNameWithoutExtension(filename);
                                 lblTile.Text = System.IO.Path.GetFileNameWithoutExtension(filename);
                                 lblFolderPath.Text = filename;
                                 FFProbe ffProbe = new FFProbe();
                                 MediaInfo videoInfo = ffProbe.GetMediaInfo(filename);
                                 System.Threading.Thread.Sleep(100);
                                 TimeSpan mins;
                                 mins = videoInfo.Duration;
                                 lblDescription.Text = videoInfo.Streams[0].Width.ToString() + "x" + videoInfo.Streams[0].Height.ToString();
                                 // TimeSpan text starts "hh:mm:ss" for spans under a day, and
                                 // ":00" adds a frames field. Example: 00:03:15.5200000 gives
                                 // "00:03:15:00".
                                 lblMetaDuration.Text = videoInfo.Duration.ToString().Substring(0,8) + ":" + "00";
                                //-- get media thumbnail image   
                                string imgs = ShowFolderMedia.GetThumbnailImage(filename, System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "temp"), System.IO.Path.GetFileNameWithoutExtension(filename));
                                System.Threading.Thread.Sleep(50);
                                Image img;
                                // An empty path from GetThumbnailImage means no thumbnail was
                                // made, so the AudioLogo resource is shown instead.
                                if (imgs == "")
                                {
                                    Bitmap bmp = new Bitmap(global::PriveVel.Properties.Resources.AudioLogo);
                                    img = bmp;
                                }
                                else
                                {
                                     img = Image.FromFile(imgs);
                                }

                                lblCurPos.Visible = true;
                                lblDuration.Visible = true;
                                colSldCurrTime.Visible = true;
                                vlcControl1.VlcMediaPlayer.Stop();
                                vlcControl1.VlcMediaPlayer.ResetMedia();
                                vlcControl1.BackgroundImage = img;
                                System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                                lblCreationDate.Text = fi.CreationTime.ToLongDateString();
                                int fps = 0;
                                // MP3 and WAV files use a fixed 38 steps per second and hide the
                                // frame buttons. Other files use the integer part of stream 0's
                                // frame rate, so 29.97 becomes 29.
                                if (fi.Extension.ToLower() == ".mp3" || fi.Extension.ToLower() == ".wav")
                                {
                                    fps = 38;
                                    label12.Text = "Media Type :";
                                    lblDescription.Text = "Audio";
                                    firstFrameTSBtn.Visible = false;
                                    prevFrameTSBtn.Visible = false;
                                    nextFrameTSBtn.Visible = false;
                                    lastFrameTSBtn.Visible = false;
                                    fullScreenTSBtn.Visible = false;
                                }
                                else
                                {
                                    firstFrameTSBtn.Visible = true;
                                    prevFrameTSBtn.Visible = true;
                                    nextFrameTSBtn.Visible = true;
                                    lastFrameTSBtn.Visible = true;
                                    fullScreenTSBtn.Visible = true;
                                    fps = (int)videoInfo.Streams[0].FrameRate;
                                    label12.Text = "Resolution : ";
                                }
                                vlcControl1.VlcMediaPlayer.SetMedia(new Uri(filename));
                                System.Threading.Thread.Sleep(200);
                                timer1.Enabled = false;
                                colSldCurrTime.Value = 0;
                                lblCurPos.Text = "00:00:00:00";
                                lblDuration.Text = lblMetaDuration.Text;
                                double VlcLenght = mins.TotalMilliseconds;
                                // 1000 / fps is integer division. At fps 29 the step is 34 ms, so
                                // a 60000 ms file gives a maximum of about 1764.7 and a timer
                                // interval of 34. An fps of 0 throws DivideByZeroException, which
                                // the empty catch swallows, leaving the later labels unset.
                                colSldCurrTime.Maximum = (decimal)(VlcLenght / (1000 / fps));
                                timer1.Interval = 1000 / fps;
                                lblContentID.Text = editContentID;
                                showMarkers(filename);
                                float len = 0;
                                System.IO.FileInfo FInfo = new System.IO.FileInfo(filename);
                                len = FInfo.Length;
                                FileSizeUnit unit = FileSizeUnit.B;
                                // Divides by 1024 until the value is below 1024 or the unit
                                // reaches YB. For example, 5,242,880 bytes become 5120 KB and then
                                // 5 MB, shown as "5 MB". This relies on FileSizeUnit members being
                                // consecutive byte values from B up to YB.
                                while (len >= 1024 && (byte)unit < (byte)FileSizeUnit.YB)
                                {
                                    len /= 1024;
                                    unit = (FileSizeUnit)((byte)unit + 1);
                                }
                                lblFileSize.Text = string.Format("{0:0.##} {1}", len, unit);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            string imgs = ShowFolderMedia.GetThumbnailImage(filename, System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "temp"), System.IO.Path.GetFileNameWithoutExtension(filename));
                            System.Threading.Thread.Sleep(50);
                            Image img;
                            if (imgs == "")
                            {
                                Bitmap bmp = new Bitmap(global::PriveVel.Properties.Resources.AudioLogo);
                                img = bmp;
                            }
                            else
                            {
                                img = Image.FromFile(imgs);
                            }
                            vlcControl1.BackgroundImage = img;
                            if (System.IO.File.Exists(item.Tag.ToString()))
                            {
                                filename = item.Tag.ToString();
                                editContentID = "Pic-" + System.IO.Path.GetFileNameWithoutExtension(filename);
                                lblTile.Text = System.IO.Path.GetFileNameWithoutExtension(filename);
                                // Image tiles have no duration, so the tile's second label text is
                                // shown as is.
                                lblMetaDuration.Text = ctrPicLbl2.Text;
                                lblFolderPath.Text = filename;
                                FFProbe ffProbe = new FFProbe();
                                MediaInfo videoInfo = ffProbe.GetMediaInfo(filename);
                                System.Threading.Thread.Sleep(200);
                                TimeSpan mins;
                                mins = videoInfo.Duration;
                                lblDescription.Text = videoInfo.Streams[0].Width.ToString() + "x" + videoInfo.Streams[0].Height.ToString();
                                System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                                lblCreationDate.Text = fi.CreationTime.ToLongDateString();
                                label12.Text = "Media Type :";
                                // This overwrites the width x height text set a few lines earlier,
                                // so only "Image" is shown.
                                lblDescription.Text = "Image";
                                vlcControl1.VlcMediaPlayer.Stop();
                                vlcControl1.VlcMediaPlayer.ResetMedia();
                                lblContentID.Text = editContentID;
                                showMarkers(filename);
                                float len = 0;
                                System.IO.FileInfo FInfo = new System.IO.FileInfo(filename);
                                len = FInfo.Length;
                                FileSizeUnit unit = FileSizeUnit.B;
                                while (len >= 1024 && (byte)unit < (byte)FileSizeUnit.YB)
                                {
                                    len /= 1024;
                                    unit = (FileSizeUnit)((byte)unit + 1);
                                }
                                lblFileSize.Text = string.Format("{0:0.##} {1}", len, unit);
                            }
                        }
                        catch
                        {
                        }
                        // Playback controls are disabled and hidden for image tiles, whether or
                        // not the details above loaded.
                        picClked = false;
                        colSldCurrTime.Enabled = false;
                        toolStrip2.Enabled = false;
                        lblCurPos.Visible = false;
                        lblDuration.Visible = false;
                        colSldCurrTime.Visible = false;
                    }
                    
                }
                
            
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        private void filePropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }


        
 
        private void flowLayoutPanel1_MouseClick(object sender, MouseEventArgs e)
        {
        }





        private void flowLayoutPanel1_Click(object sender, EventArgs e)
        {
        }

     
        /// <summary>
        /// Moves the search panel 75 px left of the button and toggles its visibility. Each click
        /// also clears the search text and rebinds the key list.
        /// </summary>
        private void BtnAdvanceSearchNew_Click(object sender, EventArgs e)
        {
            try
            {
                hideSearchPanel.Location = new System.Drawing.Point(BtnAdvanceSearchNew.Location.X - 75, 102);
                txtSearch.Text = "";
                // Setting DataSource to null first forces a real rebind, so keys added since the
                // last binding show in the combo.
                cmbSearch.DataSource = null;
                cmbSearch.DataSource = Properties.Settings.Default.MetaDataKey;
                if (hideSearchPanel.Visible)
                {
                    hideSearchPanel.Visible = false;
                }
                else
                {
                    hideSearchPanel.Visible = true;
                }
            }
            catch (Exception classException)
            {
                log.Error(classException.Message);
            }
        }

        /// <summary>
        /// The button has two states tracked in its Tag. In "Add" it shows the text box. In "Save"
        /// it stores the typed key in the MetaDataKey setting, saves the settings, and reloads the
        /// combo and a blank metadata grid.
        /// </summary>
        private void BtnAddMetaDataKey_Click(object sender, EventArgs e)
        {
            if (BtnAddMetaDataKey.Tag.ToString() == "Add")
            {
                txtMetaText.Visible = true;
                BtnAddMetaDataKey.BackgroundImage = global::PriveVel.Properties.Resources.Valid_Green_icon;
                BtnAddMetaDataKey.Tag = "Save";
                txtMetaText.Focus();
            }
            else
            {
                // The button returns to "Add" before the save is tried, so even when saving fails
                // the button and hidden text box are back in their starting state.
                BtnAddMetaDataKey.BackgroundImage = global::PriveVel.Properties.Resources.Add_icon;
                BtnAddMetaDataKey.Tag = "Add";
                try
                {
                    txtMetaText.Visible = false;
                    // The text is added as typed, including an empty string.
                    Properties.Settings.Default.MetaDataKey.Add(txtMetaText.Text);
                    Properties.Settings.Default.Save();
                    txtSearch.Text = "";
                    cmbSearch.DataSource = null;
                    cmbSearch.DataSource = Properties.Settings.Default.MetaDataKey;
                    // The grid is rebuilt blank so that it lists the newly added key.
                    Global.LoadMetaDataBlank(DGVmetadata);
                }
                catch (Exception ex)
                {
                    log.Error("Metadata key not saved: " + ex.Message);
                    ShowMsg("Metadata key not saved: " + ex.Message);
                }
            }
        }

        private void BtnUnSelectAll_Click(object sender, EventArgs e)
        {
            UnselectAll();
        }

        /// <summary>
        /// Restores the normal colours of every tile recorded in the parallel Selected* lists and
        /// of the tile in the current-tile fields, then blanks the metadata grid values.
        /// SelectedControl2, SelectedControlDockTop, SelectedPicLbl1 and SelectedPicLbl2 must have
        /// at least as many entries as SelectedControl.
        /// </summary>
        private void UnselectAll()
        {
            try
            {
                SelectedMedia.Clear();
                for (int i = 0; i < SelectedControl.Count; i++)
                {
                    P1 = (System.Windows.Forms.Panel)SelectedControl[i];
                    P1.BorderStyle = BorderStyle.None;
                    ((System.Windows.Forms.Control)SelectedControl2[i]).BackColor = Color.Transparent;
                    ((System.Windows.Forms.Control)SelectedControlDockTop[i]).BackColor = Color.Transparent;
                    ((System.Windows.Forms.Control)SelectedPicLbl1[i]).ForeColor = ColorTranslator.FromHtml("#55c1e9");
                    ((System.Windows.Forms.Control)SelectedPicLbl2[i]).ForeColor = System.Drawing.Color.White;
                }
                // The current-tile fields are reset too, so a tile highlighted without being added
                // to the lists is cleared. If no tile was ever touched, control is null. The
                // exception is then logged, and the grid below is not cleared.
                P1 = (System.Windows.Forms.Panel)control;
                P1.BorderStyle = BorderStyle.None;
                (control2).BackColor = Color.Transparent;
                (controlDockTop).BackColor = Color.Transparent;
                (ctrPicLbl1).ForeColor = ColorTranslator.FromHtml("#55c1e9");
                (ctrPicLbl2).ForeColor = System.Drawing.Color.White;
                for (int i = 0; i < DGVmetadata.Rows.Count; i++)
                {
                    DGVmetadata.Rows[i].Cells[1].Value = "";
                }
                DGVmetadata.ClearSelection();
            }
            catch (Exception classException)
            {
                log.Error(classException.Message);
            }
        }

        
        }
    }  
