/*
 * Builds the main window and holds the state and helpers that Main's other partial parts share. A
 * splash form is shown while the designer controls and docking panes are created. A chosen folder
 * goes into the recent list and the tree, and reaches the tile view through FbPath. Short
 * forwarding members lead to the async loaders and uploaders, and cross-thread helpers marshal
 * tile, label and message updates to the UI thread. Other helpers move duplicate files aside by
 * content hash, fill metadata rows from FFProbe format tags, and rename tree folders on disk while
 * keeping their child paths in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Amazon.S3;
using log4net;
using Microsoft.DirectX.AudioVideoPlayback;
using MRUManager_dotNet4_example;
using NReco.VideoInfo;
using WeifenLuo.WinFormsUI.Docking;

namespace PriveVel
{
    public partial class Main : Form
    {
        /// <summary>
        /// One log4net logger serves every part of Main, and its output follows the configuration
        /// that the constructor loads.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(Main));
        /// <summary>
        /// Read once per form from App.config; it is null when the key is absent.
        /// </summary>
        private string CC = ConfigurationManager.AppSettings["CC"];

        private DockContent m_DockableMediaTab = new DockContent();
        private DockContent m_DockableLibraryTab = new DockContent();
        private DockContent m_DockablePreviewTab = new DockContent();

        private TreeNode prevNode;
        private TreeNodeMouseClickEventArgs treeNodeMouse;
        private string currNodeName, currNodeText, parentNodeName, parentNodeText, retr, contentID, editPicName, editContentID;
        private string DateFormat, PatternId, sFolder, dFolder, tInterval, cForAutoImport, APIname, keyBase, xFileName, selectedPath_s3;
        private string FbPath;
        private string filename = "";
        private string LastSelectMediaPath = "";
        private bool formOpen, ClearData, picClked, playfile, stopvid, inTimeOn, mousedown, UploadProgress, CheckUpdateOnLoad, CloseForUpdate;
        private bool GridViewStatus = true;
        /// <summary>
        /// Marked volatile so that a write on one thread is seen by reads on any other.
        /// </summary>
        private volatile bool LongRun, LongRun1;
        private int PicCount, MaxId, fr;
        private double fps, prevCurPos;
        private DateTime click_Started;
        private SqlCommand cmdFillGrid;
        private SqlDataReader rdrFillGrid;
        private PictureBox pics;
        private Label lblAssociated, lblAssociated1, AssetName, LastSelect;
        private Panel dockTopPanel, picContain, picLblPanel, P1;
        private Control control, control1, control2, controlDockTop, ctrPicLbl, ctrPicLbl1, ctrPicLbl2;
        private ArrayList SelectedMedia = new ArrayList();
        private ArrayList SelectedControl = new ArrayList();
        private ArrayList SelectedControl2 = new ArrayList();
        private ArrayList SelectedControlDockTop = new ArrayList();
        private ArrayList SelectedPicLbl1 = new ArrayList();
        private ArrayList SelectedPicLbl2 = new ArrayList();
        private ArrayList ArrayList = new ArrayList();
        private Video Vplayer;
        private VideoState videoState;
        private MRUManager mruManager;
        private CheckForUpdateExample checkForUpdate;
        private Thread uploadVideoThread, uploadFileThread;
        /// <summary>
        /// The Win32 value of WM_NCLBUTTONDOWN.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private Form splash;

        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        public Main()
        {
            // Logging is configured first so that anything logged while the form is built gets
            // written.
            log4net.Config.XmlConfigurator.Configure();
            // A borderless splash with no taskbar entry is shown before the slow designer set-up,
            // and the constructor does not close it.
            splash = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, Size = new Size(360, 120), BackColor = Color.FromArgb(35, 35, 35), ForeColor = Color.White, ShowInTaskbar = false };
            splash.Controls.Add(new Label { Text = "PriveVel - loading ...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            splash.Show();
            InitializeComponent();
            // The theme is set before dockPanel() runs, because DockPanelSuite accepts a theme
            // change only while the panel holds no content.
            dockPanel1.Theme = new PlainDockTheme();
            dockPanel();
            checkForUpdate = new CheckForUpdateExample(OnCheckForUpdateFinished, OnDownloadInstallerinished);
        }

        /// <summary>
        /// Runs the tile builders off the UI thread (the name's typo is kept from its callers).
        /// </summary>
        private static class FormMuliThread
        {
            public static Task Run(Func<Task> work) => Task.Run(work);
        }

        /// <summary>
        /// The S3 client Main.13.cs works through: the "Lyve" cloud of the config files.
        /// </summary>
        private static class AmazonObj
        {
            public static IAmazonS3 client
            {
                get
                {
                    // Each get builds a new client from the Lyve credentials. A Region that begins
                    // with "http" is treated as a service URL with path-style addressing; any
                    // other value, such as "us-east-1", is looked up as an AWS region name.
                    S3Credentials creds = GetConfigCreds("Lyve");
                    if (creds.Region.StartsWith("http"))
                        return new AmazonS3Client(creds.AccessKey, creds.SecretKey, new AmazonS3Config { ServiceURL = creds.Region, ForcePathStyle = true });
                    return new AmazonS3Client(creds.AccessKey, creds.SecretKey, Amazon.RegionEndpoint.GetBySystemName(creds.Region));
                }
            }
        }

        /// <summary>
        /// These one-line members keep older call names and forward to the async loaders and
        /// uploaders, returning the callee's task without awaiting it.
        /// </summary>
        private Task Open(string[] paths, TreeNode current, TreeNode parent) => LoadMediaFromMediaPathAsync(paths);

        /// <summary>
        /// Null entries are dropped before the paths reach the loader.
        /// </summary>
        private Task RunProcCompleted(string[] paths, string searchDir) => LoadMediaFromSearchDirAsync(paths.Where(p => p != null).ToArray(), searchDir);

        private Task fillMediaFile(string[] paths)
        {
            // The search folder is the selected tree node's Tag path, or the MediaPath setting
            // when no node is selected.
            string searchDir = treeView1.SelectedNode != null ? treeView1.SelectedNode.Tag.ToString() : Properties.Settings.Default.MediaPath;
            return GetMediaListFromSelectedPath(paths.ToList(), searchDir);
        }

        private Task GetCloudMediaPath() => GetLyveListingForNodeAsync(treeView1.SelectedNode);

        private Task CreateVideoThumbs(ArrayList paths) => GetMediaFromCloud(paths);

        private Task startPlayback(string picName) => GetMediaFromFilenameAsync();

        private Task gm() => SelectAllMediaAsync();

        private Task FileSyncLyve(ArrayList paths) => SelectedSyncLyve(paths, "Lyve");

        private Task DeleteObject(string objectKey) => delete_s3_object(objectKey);

        private Task UploadFileAmazon(List<string> paths, string cloudName) => SelectedSyncLyve(new ArrayList(paths), cloudName);

        private Task UploadSelectedFileToAzure() => UploadToAzureAsync();

        private Task UploadSelectedFileToAWS3() => UploadToBackblazeAsync();

        private Task UploadSelectedFileToVimeo() => UploadToVimeoAsync();

        /// <summary>
        /// Lists the folder FbPath as tiles: its subfolders, then its files.
        /// </summary>
        public void FillFolderMedia()
        {
            // The folder is recorded so that PublishFinished can list it again after an upload.
            // Directory.GetFiles returns only the folder's top-level files, and Wait blocks the
            // caller until the tiles are built.
            LastSelectMediaPath = FbPath;
            LoadFbPathMediaAsync(Directory.GetFiles(FbPath)).Wait();
        }

        public void AppendFlowLayoutPanel(Control value)
        {
            // Invoke waits until the control has been added; AppendLabel and ShowMsg use
            // BeginInvoke, which returns at once.
            if (InvokeRequired)
                Invoke(new Action<Control>(AppendFlowLayoutPanel), value);
            else
                flowLayoutPanel1.Controls.Add(value);
        }

        public void AppendLabel(string value)
        {
            if (InvokeRequired)
                BeginInvoke(new Action<string>(AppendLabel), value);
            else
                lblCurPos.Text = value;
        }

        public void ShowMsg(string msgtext)
        {
            if (InvokeRequired)
                BeginInvoke(new Action<string>(ShowMsg), msgtext);
            else
                lblDownloadMsg.Text = msgtext;
        }

        /// <summary>
        /// true marks an upload as in progress, false clears the flag. Both set the status text.
        /// </summary>
        public void AppendPanel(bool value)
        {
            UploadProgress = value;
            // Both messages include APIname, so it must name the target before this is called.
            ShowMsg(value ? "Uploading to " + APIname + " Please wait..... " : "Your file is successfully uploaded on " + APIname + ".. ");
        }

        private static readonly string[] MediaExtensions = { ".mp4", ".mov", ".avi", ".mkv", ".wmv", ".m4v", ".mpg", ".mpeg", ".mxf", ".webm", ".flv", ".mp3", ".wav", ".m4a", ".aac" };
        private static readonly string[] DocExtensions = { ".txt", ".pdf", ".doc", ".docx", ".xls", ".xlsx", ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

        /// <summary>
        /// The extension is lower-cased, so "clip.MP4" matches; a path with no extension matches
        /// neither list.
        /// </summary>
        private bool IsMediaFile(string path) => MediaExtensions.Contains(Path.GetExtension(path).ToLower());

        private bool IsDocFile(string path) => DocExtensions.Contains(Path.GetExtension(path).ToLower());

        /// <summary>
        /// Adds a recent folder under "Folders": Text the folder name, Tag its path.
        /// </summary>
        private void PopulateTreeView(string folder)
        {
            // Nodes["Folders"] looks up the child by its Name under the first root; for
            // "C:\Videos\Trip" the new node shows "Trip".
            TreeNode node = treeView1.Nodes[0].Nodes["Folders"].Nodes.Add(new DirectoryInfo(folder).Name);
            node.Tag = folder;
        }

        private void BtnFolderMedia_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                // The chosen folder is added to the recent list and the tree before it is listed.
                mruManager.AddRecentFile(dialog.SelectedPath);
                PopulateTreeView(dialog.SelectedPath);
                // FbPath must be set before FillFolderMedia, which reads it.
                FbPath = dialog.SelectedPath;
                FillFolderMedia();
            }
        }

        private void btnModifyMetadata_Click(object sender, EventArgs e)
        {
            GetAndShowMetaData().Wait();
        }

        /// <summary>
        /// One DGVmetadata row per MetaDataKey, each filled from the first FFProbe format tag
        /// whose key starts with it, as showfileinformation reads them.
        /// </summary>
        private async Task GetAndShowMetaData()
        {
            // The rows are rebuilt from the settings first, so a missing file leaves every value
            // blank.
            Global.LoadMetaDataBlank(DGVmetadata);
            if (!File.Exists(filename))
                return;
            MediaInfo mediainfo = new FFProbe().GetMediaInfo(filename);
            foreach (DataGridViewRow row in DGVmetadata.Rows)
            {
                // When no tag matches, FirstOrDefault on a KeyValuePair yields a pair with a null
                // Value, which the next line turns into a blank. StartsWith is case-sensitive: a
                // "title" row takes a "title" or "title-eng" tag but not "Title".
                KeyValuePair<string, string> tag = mediainfo.FormatTags.FirstOrDefault(t => t.Key.StartsWith(row.Cells[0].Value.ToString().Trim()));
                row.Cells[1].Value = tag.Value ?? "";
            }
        }

        /// <summary>
        /// Moves the duplicates (all but the first file of each set of equal content) into the
        /// "Duplicates" subfolder of folder, then re-lists the view.
        /// </summary>
        private void MoveFilesToFolder(List<string> files, string folder)
        {
            // CreateDirectory does nothing when the folder already exists.
            string target = Path.Combine(folder, "Duplicates");
            Directory.CreateDirectory(target);
            HashSet<string> kept = new HashSet<string>();
            foreach (string file in files)
            {
                // HashSet.Add returns false for a hash already seen. For files a, b and c where a
                // and c match, a and b stay and c is moved. File.Move throws if Duplicates already
                // holds a file of that name.
                if (kept.Add(GetFileHash(file)))
                    continue;
                File.Move(file, Path.Combine(target, Path.GetFileName(file)));
                log.Info("Duplicate moved: " + file);
            }
            // Invoke runs RefreshPage on the UI thread, so this method may be called from a worker
            // thread.
            Invoke(new Action(RefreshPage));
        }

        private static string ComputeSha256Hash(string rawData)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(rawData));
                // Each byte becomes two lower-case hex digits, so the result is always 64
                // characters.
                return string.Concat(bytes.Select(b => b.ToString("x2")));
            }
        }

        private void SetItemContext(bool enabled)
        {
            contextMenuStrip3.Enabled = enabled;
            contextMenuCloud1.Enabled = enabled;
        }

        private void CreateRootS3(string bucketName)
        {
            // The bucket is created through a fresh Lyve client from AmazonObj.
            AmazonObj.client.PutBucket(bucketName);
        }

        /// <summary>
        /// F2 on a tree folder: renames the folder on disk and in the tree.
        /// </summary>
        private void RenameFile()
        {
            TreeNode node = treeView1.SelectedNode;
            // Only a node whose Tag is an existing folder is renamed; any other node is left
            // unchanged.
            if (node.Tag == null || !Directory.Exists(node.Tag.ToString()))
                return;
            string newName = Microsoft.VisualBasic.Interaction.InputBox("New name:", "Rename", node.Text);
            // An empty entry, which is what InputBox returns on Cancel, or an unchanged name ends
            // the rename.
            if (newName == "" || newName == node.Text)
                return;
            string oldPath = node.Tag.ToString();
            string newPath = Path.Combine(Path.GetDirectoryName(oldPath), newName);
            // The folder is moved on disk first, so if the move throws, the tree keeps its old
            // text and paths.
            Directory.Move(oldPath, newPath);
            node.Text = newName;
            node.Tag = newPath;
            // The child folders' paths follow the rename.
            void Follow(TreeNodeCollection children)
            {
                foreach (TreeNode child in children)
                {
                    // Each child's path keeps the part after the old prefix. With C:\a\b renamed
                    // to C:\a\c, C:\a\b\d becomes C:\a\c\d, and Follow then walks that child's own
                    // children.
                    child.Tag = newPath + child.Tag.ToString().Substring(oldPath.Length);
                    Follow(child.Nodes);
                }
            }
            Follow(node.Nodes);
        }
    }
}
