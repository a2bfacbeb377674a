/*
 * Form-side handlers for the tree view that hand uploads, downloads, folder syncs, deletes and
 * folder creation to storage helpers running on an Amazon S3 client. The selected tree node drives
 * most calls: its Tag becomes the bucket, prefix or sync id, and its Text or Name the visible file
 * or folder name. Several paths check whether the client's region is APSouth1 or USEast1 to choose
 * between two ways of running the same work. Most public entry points are async void and push the
 * work onto the thread pool with Task.Run, so callers get no task to await and only
 * downloadSelectedFile catches and logs errors itself.
 */
using System;
using System.Windows.Forms;
using System.Net.Http;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.DirectX.AudioVideoPlayback;
using System.Text.RegularExpressions;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
using LogicNP.CryptoLicensing;
using System.IO;
using System.Security.Cryptography;
using System.Collections;
using System.Xml.Serialization;
using log4net;
using Timer = System.Windows.Forms.Timer;
using Amazon.Runtime;
using ThumbnailWorker =  System.Tuple<System.Windows.Forms.TreeNode, string, System.Drawing.ContentAlignment>;
using System.Collections.Generic;
using Screen = System.Windows.Forms.Screen;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Linq;
using static System.Resources.ResXFileRef;
using Vlc.DotNet.Forms;
using Vlc.DotNet.Core;
using System.Runtime.InteropServices.ComTypes;

namespace PriveVel
{
    public partial class Main : Form
    {
        #region UPLOAD LYVE
        private async void uploadToLYVE(PublishSettings apiSettings, bool lyveflag = false)
        {
            // The tree and item context are turned off here, and nothing in this method turns them
            // back on.
            treeView1.Enabled = false;
            this.SetItemContext(false);
            // Both threads are built on every call but started only in the else branch. In that
            // branch LYVEMediaUpload runs without lyveflag, so the flag reaches only the
            // APSouth1/USEast1 path.
            uploadVideoThread = new Thread(async () => await LYVEMediaUpload(apiSettings.arrayData));
            uploadFileThread = new Thread(async () => await UploadToLyveAsync(apiSettings));
            if (AmazonObj.client.Config.RegionEndpoint == RegionEndpoint.APSouth1 || AmazonObj.client.Config.RegionEndpoint == RegionEndpoint.USEast1)
            {
                await Task.Run(async () => await LYVEMediaUpload(apiSettings.arrayData, lyveflag));
            }
            else
            {
                uploadVideoThread.Start();
                uploadFileThread.Start();
            }
        }
        #endregion

        #region FOLDER SYNC
        public void FolderSyncAmazon(ArrayList paths)
        {
            // Non-string entries are dropped by OfType. A Tag with no directory part, such as
            // "photos", gives "" and the node Text is used; a Tag like "a\b" gives "a", so the
            // full Tag is used.
            UploadFileAmazon(paths.OfType<string>().ToList(), Path.GetDirectoryName(treeView1.SelectedNode.Tag.ToString()) == "" ? treeView1.SelectedNode.Text : treeView1.SelectedNode.Tag.ToString());
        }

        public async void GetMediaList(ArrayList paths)
        {
            await Task.Run(async () => await GetMediaFromCloud(paths));
        }
        string SearchDir;

        public async void GetMediaListSelected(List<string> paths, string filepath)
        {
            await Task.Run(async () => await GetMediaFromCloud(paths, filepath));
        }
        private async Task GetMediaFromCloud(List<string> newpaths, string SearchDir)
        {
            await Task.Run(async () => await GetMediaListFromSelectedPath(newpaths, SearchDir));
        }
        #endregion

        #region SELECTED FOLDER TO S3
        void keyDown(object sender, KeyEventArgs e)
        {
            // 113 is the key value of Keys.F2, which starts a rename only when a node is selected.
            if (e.KeyValue == 113 && treeView1.SelectedNode != null)
            {
                RenameFile();
            }
        }
        private async void downloadSelectedFile(string selectedPath)
        {
            try
            {
                // Only the last path segment is swapped for the node Text.
                string last = selectedPath.Split('\\').Last();
                // For "C:\x\old.mp4" with node Text "new.mp4", this gives "C:\x\new.mp4".
                selectedPath = selectedPath.Substring(0, selectedPath.Length - last.Length) + treeView1.SelectedNode.Text.ToString();

                string objectKey = last;
                // Each run of characters other than letters, digits, hyphen and parentheses
                // becomes one underscore, so "my clip.mp4" becomes "my_clip_mp4".
                string xfilename = Regex.Replace(objectKey, @"[^0-9a-zA-Z\-()]+", "_");
                // Both branches call download_lyve with the same arguments; only the
                // APSouth1/USEast1 branch moves it onto the thread pool.
                if (AmazonObj.client.Config.RegionEndpoint == RegionEndpoint.APSouth1 || AmazonObj.client.Config.RegionEndpoint == RegionEndpoint.USEast1)
                {
                    await Task.Run(async () => await download_lyve(xfilename, selectedPath, treeView1.SelectedNode.Tag.ToString()));
                }
                else
                {
                    var bucketName = treeView1.SelectedNode.Tag.ToString();
                    await download_lyve(xfilename, selectedPath, bucketName);
                }
            }
            catch (Exception ex)
            {
                log.Error($"ERROR: " + ex.Message);
            }
        }

        public async void DownloadSelectedFile(string selectedPath)
        {
            await Task.Run(async () => await SelectedSyncLyve(selectedPath, treeView1.SelectedNode.Tag.ToString()));
        }

        public async void DownloadSelectedPath(string selectedPath)
        {
            await Task.Run(async () => await FolderSyncLyve(selectedPath, treeView1.SelectedNode.Tag.ToString()));
        }
        #endregion

        #region DELETE S3 OBJECT
        private async void deleteS3Object(string objectKey, bool Close = false)
        {
            // With Close set, the delete is awaited on the caller's context rather than through
            // Task.Run.
            if (Close == true)
            {
                await delete_s3_object(objectKey, treeView1.SelectedNode.Tag.ToString());
                return;
            }
            await Task.Run(async () => await delete_s3_object(objectKey, treeView1.SelectedNode.Tag.ToString()));
        }
        #endregion

        #region CREATE FOLDER S3
        bool createFolder(bool createRoot, string newBucketName, TreeNode treeNode = null)
        {
            // When createRoot is false, treeNode must be non-null, because its Name and Tag are
            // read at once. The method returns true on every path.
            if (createRoot == false)
            {
                xFileName = treeNode.Name;
                if (treeNode.Tag.ToString().Contains("s3"))
                {
                    // Nodes whose Tag contains "s3" take their prefix from the parent's Tag. With
                    // a parent Tag of "a\b" and a Name of "new", the key is "a/b/new"; an empty
                    // parent Tag gives just "new".
                    selectedPath_s3 = treeNode.Parent.Tag.ToString().Replace("\\", "/") != "" ? treeNode.Parent.Tag.ToString().Replace("\\", "/") + "/" : "";
                    CreateFolderS3(selectedPath_s3 + xFileName, treeView1.SelectedNode.Tag.ToString());
                    return true;
                }
                selectedPath_s3 = treeNode.Tag.ToString().Replace("\\", "/") != "" ? treeNode.Tag.ToString().Replace("\\", "/") + "/" : "";
                CreateFolderS3(selectedPath_s3 + xFileName, treeView1.SelectedNode.Tag.ToString());
                return true;
            }
            xFileName = newBucketName;
            CreateRootS3(xFileName);
            return true;
        }
        #endregion

        #region SYNC LYVE
        public async void syncLYVE(bool flag = false)
        {
            await Task.Run(async () => await LYVEMediaUpload(ArrayList, flag));
        }
        public async Task SelectedSyncLyve(dynamic input, string customId)
        {
            if (Directory.Exists(input))
            {
                await FolderSyncLyve(input, customId);
                return;
            }
            string[] path;
            // Reached only when input is not an existing directory, so input is the one file to
            // sync; input is dynamic, which defers the overload choice to run time.
            path = new string[] { input };
            foreach (string name in path)
            {
                // objectName is computed here but not passed on; the call below gets the full path
                // and customId.
                string objectName = customId == "/" ? name.Split('\\').Last() : customId + name.Split('\\').Last();
                await SelectedSyncLyve(new ArrayList { name }, customId);
            }
        }

        private async Task dupBackupSync(string path)
        {
            // The single path is wrapped in a one-element ArrayList and passed with no customId.
            await SelectedSyncLyve(new ArrayList { path });
        }

        #endregion
    }
}
