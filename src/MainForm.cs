/*
 * Event handlers of the main window, covering several jobs. They list a folder's files as name
 * labels and, on a click, load the selected file's preview, metadata and player state. They also
 * switch between list and grid views, open, copy or export the selected file, attach cloud nodes
 * to the tree, tick a status-bar clock and scan a folder for duplicate images. Selection lives in
 * shared fields such as filename, control, LastSelect and the Selected* lists, which
 * AssetName_MouseClick fills and the menu handlers read back, so a file must be clicked first.
 * Each name label carries its file's full path in Tag. ClearTiles disposes tiles that are
 * replaced.
 */
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using PriveVel.Properties;
using JockerSoft.Media;
using log4net;
using LogicNP.CryptoLicensing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NReco.VideoInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml.XPath;
using Vlc.DotNet.Core;
using WeifenLuo.WinFormsUI.Docking;
using File = System.IO.File;
using ScrollEventArgs = System.Windows.Forms.ScrollEventArgs;


namespace PriveVel
{
    public partial class Main : Form
    {


        /// <summary>
        /// Empties panel and disposes what it held, each tile with its picture's image, so no
        /// thumbnail file stays open once its tile is gone.
        /// </summary>
        private static void ClearTiles(Control panel)
        {
            // The tiles are copied to an array before Clear, because Clear only detaches them; the
            // array keeps hold of each one so it can be disposed below.
            Control[] tiles = panel.Controls.Cast<Control>().ToArray();
            panel.Controls.Clear();
            foreach (Control tile in tiles)
            {
                // Only PictureBoxes that are children of the tile's direct children are reached
                // here, two levels below the tile.
                foreach (PictureBox pic in tile.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<PictureBox>()))
                    pic.Image?.Dispose();
                tile.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the panel as a top-down list of name labels, one per current tile, from each
        /// tile's Tag path. The old tiles move to a temporary panel and are disposed once the
        /// labels exist. Any exception is swallowed, and the panel is left with whatever labels
        /// were added before it.
        /// </summary>
        private void BtnList_Click(object sender, EventArgs e)
        {
            try
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                Control.CheckForIllegalCrossThreadCalls = false;
                Control.CheckForIllegalCrossThreadCalls = false;
                Control.CheckForIllegalCrossThreadCalls = false;

                var clone = new FlowLayoutPanel();
                // A control has only one parent, so AddRange moves the tiles out of
                // flowLayoutPanel1 into clone.
                clone.Controls.AddRange(flowLayoutPanel1.Controls.Cast<Control>().ToArray());
                flowLayoutPanel1.Controls.Clear();
                flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
                flowLayoutPanel1.Focus();

                foreach (Control ct in clone.Controls)
                {
                    int count = clone.Controls.Count;
                    int i = count;

                    // Each pass overwrites the shared selection fields control, control1,
                    // editPicName and filename, so after the loop they refer to the last tile.
                    control1 = ct;
                    control = control1;
                    string chkname = ct.Name;
                    editPicName = ct.Name;
                    // A tile whose Tag is null throws here. The catch then ends the rebuild, and
                    // ClearTiles below is skipped.
                    filename = ct.Tag.ToString();
                    string fname = filename;
                    string title = (Path.GetFileNameWithoutExtension(filename));
                    // AssetName is a shared field, so after the loop it holds only the last label
                    // created.
                    AssetName = new Label();

                    AssetName.BackColor = Color.Transparent;
                    AssetName.ForeColor = ColorTranslator.FromHtml("White");
                    AssetName.Text = title;
                    // Name is the title without extension, so "clip.mp4" and "clip.mov" get the
                    // same Name. Tag keeps the full path, which AssetName_MouseClick reads.
                    AssetName.Name = title;
                    AssetName.Font = new System.Drawing.Font("Tohoma", 10.5f);
                    AssetName.Size = new System.Drawing.Size(200, 20);
                    AssetName.BringToFront();
                    AssetName.Dock = DockStyle.Top;
                    AssetName.AutoEllipsis = true;
                    AssetName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    AssetName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    AssetName.Margin = new Padding(0, 5, 0, 0);
                    AssetName.AutoSize = false;
                    AssetName.Tag = filename;
                    AssetName.MouseClick += AssetName_MouseClick;
                    flowLayoutPanel1.Controls.Add(AssetName);
                    flowLayoutPanel1.Visible = true;

                }
                ClearTiles(clone);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the panel contents with one name label per path, in the order of the array.
        /// This is the same label layout as BtnList_Click, but it is built from paths instead of
        /// existing tiles. Old tiles are disposed first through ClearTiles.
        /// </summary>
        private void BindListView(string[] paths)
        {
            try
            {
                Control.CheckForIllegalCrossThreadCalls = false;
                Control.CheckForIllegalCrossThreadCalls = false;
                Control.CheckForIllegalCrossThreadCalls = false;
                Control.CheckForIllegalCrossThreadCalls = false;
                ClearTiles(flowLayoutPanel1);
                flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
                flowLayoutPanel1.Focus();


                foreach (string filename in paths)
                {
                    flowLayoutPanel1.Visible = false;
                    string fname = filename;
                    string title = (Path.GetFileNameWithoutExtension(filename));
                    AssetName = new Label();

                    AssetName.BackColor = Color.Transparent;
                    AssetName.ForeColor = ColorTranslator.FromHtml("White");
                    AssetName.Text = title;
                    AssetName.Name = title;
                    AssetName.Font = new System.Drawing.Font("Tohoma", 10.5f);
                    AssetName.Size = new System.Drawing.Size(200, 20);
                    AssetName.BringToFront();
                    AssetName.Dock = DockStyle.Top;
                    AssetName.AutoEllipsis = true;
                    AssetName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    AssetName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    AssetName.Margin = new Padding(0, 5, 0, 0);
                    AssetName.AutoSize = false;
                    AssetName.Tag = filename;
                    AssetName.MouseClick += AssetName_MouseClick;
                    flowLayoutPanel1.Controls.Add(AssetName);
                    flowLayoutPanel1.Visible = true;

                }
            }
            catch { }
        }

        /// <summary>
        /// Handles only left clicks and makes the clicked label the current selection. It
        /// highlights the label, pauses playback and fills the details pane. Media files, as
        /// decided by IsMediaFile, are loaded into the player with frame timing and a position
        /// slider. Other files get a thumbnail and file details only, and the playback controls are
        /// disabled and hidden.
        /// </summary>
        private void AssetName_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {


                // Setting WS_EX_COMPOSITED makes Windows paint panel10 and its children
                // double-buffered, which reduces flicker while many labels and fields change.
                int style = Main.NativeWinAPI.GetWindowLong(panel10.Handle, Main.NativeWinAPI.GWL_EXSTYLE);
                style |= Main.NativeWinAPI.WS_EX_COMPOSITED;
                Main.NativeWinAPI.SetWindowLong(panel10.Handle, Main.NativeWinAPI.GWL_EXSTYLE, style);


                // The previously selected label goes back to white before the new one turns
                // LimeGreen, so only one label is highlighted.
                if (LastSelect != null)
                {
                    LastSelect.ForeColor = ColorTranslator.FromHtml("White");
                }
                LastSelect = (Label)sender;

                // control1 is the panel holding the label, and control is that panel's own parent.
                control1 = ((Label)sender).Parent;
                control = control1.Parent;
                string chkname = ((Label)sender).Name;
                editPicName = chkname;
                filename = ((Label)sender).Tag.ToString();
                ((Label)sender).ForeColor = Color.LimeGreen;

                try
                {
                    // A "Pause" tooltip means media is playing, so it is paused and the button is
                    // flipped to Play with the timer stopped.
                    if (playPauseToolStripBtn.ToolTipText == "Pause")
                    {
                        vlcControl1.VlcMediaPlayer.Pause();
                        playPauseToolStripBtn.ToolTipText = "Play";
                        playPauseToolStripBtn.Image = Resources.play_24;
                        timer1.Enabled = false;

                    }


                    Thread.Sleep(200);
                    playfile = false;
                }
                catch (Exception)
                {
                }

                panel10.Visible = true;
                bool isMediaFile = IsMediaFile(filename);
                if (isMediaFile)
                {
                    toolStrip2.Enabled = true;

                    picClked = true;
                    colSldCurrTime.Enabled = true;
                    // Without Ctrl, each selection list is reset to this single item. With Ctrl
                    // held the lists are left exactly as they were, and this file is not added.
                    if (!ModifierKeys.HasFlag(Keys.Control))
                    {
                        SelectedMedia.Clear();
                        SelectedMedia.Add(filename);
                        
                        SelectedControl.Clear();
                        SelectedControl.Add(control);

                        // control2, controlDockTop, ctrPicLbl1 and ctrPicLbl2 are not assigned in
                        // this handler, so whatever they currently hold is stored.
                        SelectedControl2.Clear();
                        SelectedControl2.Add(control2);

                        SelectedControlDockTop.Clear();
                        SelectedControlDockTop.Add(controlDockTop);

                        SelectedPicLbl1.Clear();
                        SelectedPicLbl1.Add(ctrPicLbl1);

                        SelectedPicLbl2.Clear();
                        SelectedPicLbl2.Add(ctrPicLbl2);

                    }

                    try
                    {
                    }
                    catch
                    { }


                    try
                    {
                        // If the path no longer exists, nothing below runs and the details pane
                        // keeps the previous file's values.
                        if (File.Exists(((Label)sender).Tag.ToString()))
                        {


                            filename = ((Label)sender).Tag.ToString();
                            editContentID = "Pic-" + Path.GetFileNameWithoutExtension(filename);
                            lblTile.Text = (Path.GetFileNameWithoutExtension(filename));
                            lblFolderPath.Text = filename;

                            FFProbe ff = new FFProbe();
                            MediaInfo info = ff.GetMediaInfo(filename);
                            Thread.Sleep(100);
                            TimeSpan durationTs = info.Duration;
                            // Width and height come from the first stream only. For audio files
                            // this text is replaced with "Audio" further down.
                            lblDescription.Text = info.Streams[0].Width.ToString() + "x" + info.Streams[0].Height.ToString();
                            // TimeSpan.ToString gives "hh:mm:ss" plus any fraction, so the first
                            // eight characters keep hh:mm:ss and ":00" adds a frame field, e.g.
                            // "00:01:23.4560000" becomes "00:01:23:00".
                            lblMetaDuration.Text = info.Duration.ToString().Substring(0, 8) + ":00";

                            string imgPathNew = ShowFolderMedia.GetThumbnailImage(filename, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filename));
                            Thread.Sleep(50);
                            Image imgNew;
                            // An empty path from GetThumbnailImage means no thumbnail was
                            // produced, and the AudioLogo resource is shown instead.
                            if (imgPathNew == "")
                            {
                                Bitmap impgNew = new Bitmap(Resources.AudioLogo);
                                imgNew = impgNew;
                            }
                            else
                            {
                                imgNew = Image.FromFile(imgPathNew);
                            }

                            lblCurPos.Visible = true;
                            lblDuration.Visible = true;
                            colSldCurrTime.Visible = true;
                            vlcControl1.VlcMediaPlayer.Stop();
                            vlcControl1.VlcMediaPlayer.ResetMedia();
                            vlcControl1.BackgroundImage = imgNew;
                            FileInfo _info = new FileInfo(filename);

                            lblCreationDate.Text = _info.CreationTime.ToLongDateString();

                            int framerate = 0;
                            // Audio gets a fixed rate of 38 steps per second for the slider and
                            // timer, and its frame-stepping and full-screen buttons are hidden.
                            if (_info.Extension.ToLower() == ".mp3" || _info.Extension.ToLower() == ".wav")
                            {
                                framerate = 38;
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
                                // The frame rate is truncated, so 29.97 fps becomes 29.
                                framerate = (int)info.Streams[0].FrameRate;
                                label12.Text = "Resolution : ";
                            }

                            vlcControl1.VlcMediaPlayer.SetMedia(new Uri(filename));
                            Thread.Sleep(200);

                            timer1.Enabled = false;
                            colSldCurrTime.Value = 0;
                            lblCurPos.Text = "00:00:00:00";
                            lblDuration.Text = lblMetaDuration.Text;
                            double newAfterTotalMilliSeconds = durationTs.TotalMilliseconds;
                            // The slider counts frame intervals of 1000 / framerate milliseconds,
                            // using integer division. At 25 fps each step is 40 ms, so a 60,000 ms
                            // clip gives Maximum 1500 and the timer ticks every 40 ms. At 30 fps a
                            // step is 33 ms, giving about 1818 steps.
                            colSldCurrTime.Maximum = (decimal)(newAfterTotalMilliSeconds / (1000 / framerate));
                            timer1.Interval = 1000 / framerate;
                            lblContentID.Text = editContentID;
                            showMarkers(filename);


                            float fileSize = 0;
                            FileInfo info1 = new FileInfo(filename);
                            fileSize = (float)(info1.Length);
                            FileSizeUnit wm = FileSizeUnit.B;
                            // Divides by 1024 until the value drops below 1024 or the largest unit
                            // is reached. For example, 1,572,864 bytes becomes 1536 KB, then 1.5
                            // MB, and shows "1.5 MB".
                            while (fileSize >= 1024.0f && wm < FileSizeUnit.YB)
                            {
                                fileSize /= 1024.0f;
                                wm++;
                            }
                            lblFileSize.Text = string.Format("{0:0.##} {1}", fileSize, wm);



                        }

                    }
                    catch
                    {
                    }
                    finally
                    {
                    }
                }
                else
                {
                    // Non-media branch: the selection lists are updated like the media branch,
                    // then details are filled only if the file still exists. The player is stopped
                    // and its timing controls are switched off at the end either way.
                    try
                    {
                        string imgPathNew = ShowFolderMedia.GetThumbnailImage(filename, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filename));
                        Thread.Sleep(50);
                        Image imgNew;
                        if (imgPathNew == "")
                        {
                            Bitmap impgNew = new Bitmap(Resources.AudioLogo);
                            imgNew = impgNew;
                        }
                        else
                        {
                            imgNew = Image.FromFile(imgPathNew);
                        }

                        vlcControl1.BackgroundImage = imgNew;

                        if (!ModifierKeys.HasFlag(Keys.Control))
                        {
                            SelectedMedia.Clear();
                            SelectedMedia.Add(filename);

                            SelectedControl.Clear();
                            SelectedControl.Add(control);

                            SelectedControl2.Clear();
                            SelectedControl2.Add(control2);

                            SelectedControlDockTop.Clear();
                            SelectedControlDockTop.Add(controlDockTop);

                            SelectedPicLbl1.Clear();
                            SelectedPicLbl1.Add(ctrPicLbl1);

                            SelectedPicLbl2.Clear();
                            SelectedPicLbl2.Add(ctrPicLbl2);

                        }

                        try
                        {
                        }
                        catch
                        { }

                        if (File.Exists(((Label)sender).Tag.ToString()))
                        {
                            filename = ((Label)sender).Tag.ToString();
                            editContentID = "Pic-" + Path.GetFileNameWithoutExtension(filename);
                            lblTile.Text = (Path.GetFileNameWithoutExtension(filename));
                            // The duration field takes ctrPicLbl2's current text instead of a
                            // probed value.
                            lblMetaDuration.Text = ctrPicLbl2.Text;
                            lblFolderPath.Text = filename;

                            FFProbe ff = new FFProbe();
                            MediaInfo info = ff.GetMediaInfo(filename);
                            Thread.Sleep(200);
                            TimeSpan durationTs = info.Duration;
                            // These dimensions are replaced with "Image" a few lines below.
                            lblDescription.Text = info.Streams[0].Width.ToString() + "x" + info.Streams[0].Height.ToString();
                            FileInfo _info = new FileInfo(filename);

                            lblCreationDate.Text = _info.CreationTime.ToLongDateString();

                            label12.Text = "Media Type :";
                            lblDescription.Text = "Image";
                            vlcControl1.VlcMediaPlayer.Stop();
                            vlcControl1.VlcMediaPlayer.ResetMedia();

                            lblContentID.Text = editContentID;
                            showMarkers(filename);


                            float fileSize = 0;
                            FileInfo info1 = new FileInfo(filename);
                            fileSize = (float)(info1.Length);
                            FileSizeUnit wm = FileSizeUnit.B;
                            while (fileSize >= 1024.0f && wm < FileSizeUnit.YB)
                            {
                                fileSize /= 1024.0f;
                                wm++;
                            }
                            lblFileSize.Text = string.Format("{0:0.##} {1}", fileSize, wm);
                        }
                    }
                    catch
                    {

                    }

                    // These run after the try block, so the playback controls are disabled and
                    // hidden even if loading the details failed.
                    picClked = false;
                    colSldCurrTime.Enabled = false;
                    toolStrip2.Enabled = false;

                    lblCurPos.Visible = false;
                    lblDuration.Visible = false;
                    colSldCurrTime.Visible = false;
                }

            }
        }

        private void toolStripSelectAll_Click(object sender, EventArgs e)
        {
            // Starts gm on a pool thread without waiting for it, so the click returns at once.
            Task.Run(() => gm());
        }

        private void toolStripUnselectAll_Click(object sender, EventArgs e)
        {
            UnselectAll();
        }

        /// <summary>
        /// Switches to list mode. If a tree node was clicked before, its click handling is replayed
        /// with GridViewStatus false so that node's view is rebuilt. Otherwise the top-level files
        /// of LastSelectMediaPath are listed directly. Nothing happens while no folder has been
        /// chosen.
        /// </summary>
        private void toolStripListView_Click(object sender, EventArgs e)
        {
            if (LastSelectMediaPath != "")
            {
                GridViewStatus = false;
                if (treeNodeMouse != null)
                {
                    nodeMouseClick(treeNodeMouse);
                }
                else
                {
                    string[] paths = Directory.GetFiles(LastSelectMediaPath, "*.*");
                    BindListView(paths);
                }

            }
        }

        private void toolStripGridView_Click(object sender, EventArgs e)
        {
            if (LastSelectMediaPath != "")
            {
                GridViewStatus = true;
                if (treeNodeMouse != null)
                {
                    nodeMouseClick(treeNodeMouse);
                }
                else
                {
                    string[] paths = Directory.GetFiles(LastSelectMediaPath, "*.*");
                    // Wait blocks this UI handler until the grid has been built.
                    GetMediaFromSelectedPath(paths, LastSelectMediaPath).Wait();
                }

            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Explorer's "/select," switch opens the containing folder with this file highlighted.
            string fileToSelect = lblFolderPath.Text;
            if (File.Exists(fileToSelect))
            {
                Process.Start("explorer.exe", "/select, " + fileToSelect);
            }
            else
            {
                MessageBox.Show("File not exists...", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void vlcControl1_Click(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void toolStrip9_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void flatTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }





        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every tick writes the local time into the status label as abbreviated day name, day,
        /// abbreviated month, four-digit year and 24-hour time. Any error is ignored, and the next
        /// tick tries again.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            try
            {
                Thread.Sleep(20);
                DateTime st = DateTime.Now;
                string myDateAndTime = "";
                myDateAndTime = st.ToLongDateString() + " " + st.ToLongTimeString();
                toolStripStatusLabel1.Text = "Local Time : " + DateTime.Now.ToString("ddd dd MMM yyyy HH:mm:ss");
            }
            catch
            {

            }
        }

        private void ToolStripPublishButton_Click(object sender, EventArgs e)
        {
            PublishApi();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After the options dialog closes, MountAPI decides which cloud node is added under
        /// treeView1.Nodes[0].Nodes[4]. Every case uses key "lyve_cloud" and image index 8, and the
        /// Tag records which cloud it is. "X" or any unmatched value adds nothing. If the expected
        /// tree nodes do not exist, the error is swallowed.
        /// </summary>
        private void attachCloudStorageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionForm op = new OptionForm();
            op.ShowDialog();

            try
            {
                int k = 0;
                TreeNode ssss;
                switch (op.MountAPI)
                {
                    case "AWS":
                        ssss = treeView1.Nodes[0].Nodes[4].Nodes.Add("lyve_cloud", "AWS S3", 8, 8);
                        ssss.Tag = "S3";
                        break;
                    case "LYVE":
                        ssss = treeView1.Nodes[0].Nodes[4].Nodes.Add("lyve_cloud", "Lyve", 8, 8);
                        ssss.Tag = "Lyve";
                        break;
                    case "GCP":
                        ssss = treeView1.Nodes[0].Nodes[4].Nodes.Add("lyve_cloud", "Google Cloud Storage", 8, 8);
                        ssss.Tag = "GCP";
                        break;
                    case "DATACORE":
                        ssss = treeView1.Nodes[0].Nodes[4].Nodes.Add("lyve_cloud", "Datacore", 8, 8);
                        ssss.Tag = "Datacore";
                        break;
                    case "OBS":
                        ssss = treeView1.Nodes[0].Nodes[4].Nodes.Add("lyve_cloud", "Obsidian", 8, 8);
                        ssss.Tag = "Obsidian";
                        break;
                    case "X":
                        break;
                }
                treeView1.Nodes[0].Nodes[4].ExpandAll();
            }
            catch (Exception)
            {

            }

        }

        private void syncFolderWithCloudToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PublishApi();
        }

        private void toolStripFolderSync_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Storing FbPath here makes later list and grid toggles reload this same folder.
            LastSelectMediaPath = FbPath;
            string[] paths = Directory.GetFiles(FbPath);

            DirectoryInfo dinfo = new DirectoryInfo(FbPath);
            FileSystemInfo[] files = dinfo.GetFileSystemInfos();
            var orderedFiles = files.OrderBy(f => f.CreationTime);
            // The folder's files are listed as labels. The ordered file list is never applied.
            BindListView(paths);
        }

        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty filename means nothing has been clicked yet. The copy itself uses the path
            // shown in lblFolderPath.
            if (string.IsNullOrWhiteSpace(filename))
            {
                // no media has been selected
                return;
            }
            string _sourceFileName = Path.GetFileName(filename);
            string filePathMain = lblFolderPath.Text;
            string selectPathMain = @"c:\";
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.ShowNewFolderButton = true;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            // A cancelled dialog copies nothing.
            if (result != DialogResult.OK)
            {
                return;
            }
            selectPathMain = folderBrowserDialog1.SelectedPath;
            // The copy keeps the source's file name, placed in the chosen folder.
            string savefile = Path.Combine(selectPathMain, Path.GetFileName(filePathMain));
            // File.Copy without overwrite throws if the destination exists; the user is told and
            // the file there is kept.
            try
            {
                File.Copy(filePathMain, savefile);
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The size is shown in KB with two decimals, e.g. 1536 bytes shows "Size: 1.50 KB".
            MessageBox.Show("Your file has been successfully downloaded and copied to:\n" + savefile +
                "\n\nFile name: " + Path.GetFileName(filePathMain) +
                "\n" + string.Format("Size: {0:F2} KB", new FileInfo(savefile).Length / 1024.0),
                "Download Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void publishSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PublishApi();
        }

        private void contactToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a contact web page with the default handler, and any failure to launch is
            // ignored.
            try
            {
                Process.Start("https://norvinia.com/contact");
            }
            catch { }
        }

        private void viewLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the ApplicationLog folder next to the executable through the shell.
            Process.Start(Path.Combine(Application.StartupPath, "ApplicationLog"));
        }

        private void vLCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // VLC is started only from this fixed install path, with the selected file's path as
            // its argument.
            string vlcPath = "C://Program Files (x86)//VideoLAN//VLC//vlc.exe";
            string fileToSelect = lblFolderPath.Text;
            if (File.Exists(vlcPath))
            {
                Process.Start(vlcPath, fileToSelect);
            }
            else
            {
                MessageBox.Show("File not exists...", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void cloudStorageSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PublishApi();
        }

        private void fileSyncToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void adobePremierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as the VLC item: a fixed install path for an editor, given the selected
            // path as argument.
            string vlcPath = "C:\\Program Files\\Adobe\\Adobe Premiere Pro 2022\\Adobe Premiere Pro.exe";
            string fileToSelect = lblFolderPath.Text;
            if (File.Exists(vlcPath))
            {
                Process.Start(vlcPath, fileToSelect);
            }
            else
            {
                MessageBox.Show("File not exists...", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void fileSync2ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Scans the top-level .jpg files of a fixed folder for byte-identical copies by MD5 of the
        /// file contents. The first file with each hash is recorded. Each later file with the same
        /// hash is reported on the console and appended as a group to duplicate_images.txt in that
        /// folder. A composite bitmap is drawn with the copy on the left and the earlier matches to
        /// its right.
        /// </summary>
        private void label9_Click_1(object sender, EventArgs e)
        {
            string folderPath = @"D:\ComparePics";

            // Get a list of all image files in the folder
            string[] imageFiles = Directory.GetFiles(folderPath, "*.jpg");

            // Create a dictionary to store the image hashes, and one for the file of each hash
            Dictionary<int, string> imageHashes = new Dictionary<int, string>();
            Dictionary<int, string> hashedFiles = new Dictionary<int, string>();

            int count = 0;

            // Loop through each image file
            foreach (string imageFile in imageFiles)
            {
                // count numbers the files from 1, giving each recorded hash a unique key that
                // links imageHashes and hashedFiles.
                count++;
                // Load the image
                Image image = Image.FromFile(imageFile);

                // Calculate the MD5 hash of the image
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                // The hash covers the file bytes, not the pixels, so the same picture saved with
                // different encoding counts as distinct. The result is 32 lowercase hex
                // characters.
                string imageHash = BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(imageFile))).Replace("-", "").ToLower();

                // If the hash is already in the dictionary, it's a duplicate image
                if (imageHashes.ContainsValue(imageHash))
                {
                    // The earlier files with the same hash are listed by path, for the report lines
                    // and the Bitmap(dupFile) calls.
                    List<string> dupFiles = new List<string>();
                    foreach (KeyValuePair<int, string> entry in imageHashes)
                    {
                        Console.WriteLine("{0} and {1}", entry.Key, entry.Value);
                        if (entry.Value == imageHash)
                            dupFiles.Add(hashedFiles[entry.Key]);
                    }
                    Console.WriteLine("Found duplicate images:");
                    Console.WriteLine(imageFile);

                    foreach (string item in dupFiles)
                    {
                        Console.WriteLine(item);
                    }


                    Bitmap originalImage = new Bitmap(imageFile);
                    // Each image gets its original's width plus a 50-pixel gap. With one earlier
                    // match and width 800, the canvas is 850 + 850 = 1700 pixels wide, at the
                    // original's height.
                    int width = originalImage.Width + 50 + (dupFiles.Count * (originalImage.Width + 50));
                    int height = originalImage.Height;
                    Bitmap compositeImage = new Bitmap(width, height);

                    using (Graphics gfx = Graphics.FromImage(compositeImage))
                    {
                        gfx.DrawImage(originalImage, new Point(0, 0));
                        int x = originalImage.Width + 50;
                        foreach (string dupFile in dupFiles)
                        {
                            Bitmap dupImage = new Bitmap(dupFile);
                            gfx.DrawImage(dupImage, new Point(x, 0));
                            x += originalImage.Width + 50;
                        }
                    }

                    // Append the duplicates to the report file
                    string text = Path.Combine(folderPath, "duplicate_images.txt");
                    using (StreamWriter sw = File.AppendText(text))
                    {
                        sw.WriteLine("Original image:");
                        sw.WriteLine(imageFile);
                        sw.WriteLine("Duplicate images:");
                        foreach (string dupFile in dupFiles)
                        {
                            sw.WriteLine(dupFile);
                        }
                        sw.WriteLine("----------------------------------------");
                    }

                }
                else
                {
                    // Otherwise, add the image hash to the dictionary
                    imageHashes.Add(count, imageHash);
                    hashedFiles.Add(count, imageFile);
                }
            }
            Console.WriteLine("Done.");
        }

        /// <summary>
        /// Asks for a save folder and rejects a bare drive root. The download then runs on a pool
        /// thread so the window stays responsive. Errors go only to the console, so the user sees
        /// no message when it fails.
        /// </summary>
        private void downloadToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string xfilename = Path.GetFileName(filename);
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.Description = "Select save location:";
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            folderBrowserDialog1.ShowNewFolderButton = true;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string selectedPath = folderBrowserDialog1.SelectedPath;
                Console.WriteLine("Save location selected: " + selectedPath);

                // Check if the selected folder is the root folder
                if (Path.GetPathRoot(selectedPath) == selectedPath)
                {
                    MessageBox.Show("You cannot select the root folder for export.", "Media Browser", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Execute the file download on a separate thread
                Task.Run(() =>
                {
                    try
                    {
                        // Fixed three-second delay before the download. The download overwrites
                        // an existing file of the same name.
                        Thread.Sleep(3000);
                        Console.WriteLine("File downloaded to " + selectedPath + "\\" + xfilename);
                        // Wait keeps this pool thread blocked until download_lyve finishes, so the
                        // status message below follows the download.
                        download_lyve(xfilename, selectedPath).Wait();
                        // ShowMsg sets the status on the window's thread.
                        ShowMsg("Downloaded file at " + Path.Combine(selectedPath, xfilename));
                    }
                    catch (Exception ex)
                    {
                        // Handle any errors that occurred during the file download
                        Console.WriteLine("Error downloading file: " + ex.Message);
                    }
                });
            }
            else
            {
                Console.WriteLine("Operation canceled by the user.");
            }
        }
    }
    /// <summary>
    /// Delegate types for a result callback, which takes an ErrorType and message and returns a
    /// bool, and for progress reports given as a float.
    /// </summary>
    public class WebHelper
    {
        public delegate bool CallbackHandlerDelegate(ErrorType errorType, string message);
        public delegate void ProgressChangedHandlerDelegate(float progress);
    }
    /// <summary>
    /// Holds a progress callback. The field is null until someone assigns a handler.
    /// </summary>
    public class MyProgress
    {
        public WebHelper.ProgressChangedHandlerDelegate ReportProgress;
    }
}
