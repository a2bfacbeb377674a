/*
 * Fills flowLayoutPanel1 with one tile per item for a local folder (its subfolders, then its media
 * and document files) or for a list of cloud paths. It also handles the folder tree click, the
 * frame-step buttons, the position slider and the volume panel toggle. Each tile is an outer
 * dockTopPanel holding picContain (with the PictureBox) docked top and picLblPanel (a name label
 * and a detail label) docked bottom, added through AppendFlowLayoutPanel. GridViewStatus picks
 * between thumbnail grid and text list layout, and decides which mouse handlers are attached. The
 * form fields pics, lblAssociated, lblAssociated1, picContain, picLblPanel and dockTopPanel are
 * overwritten for each tile, so after a load they refer to the last tile built. The two frame-step
 * buttons share backgroundWorker1 and mark themselves busy through LongRun and LongRun1, which
 * make the slider handler ignore scrolls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.DirectX.AudioVideoPlayback;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Net.Http;
using System.Net.Http.Headers;
using Google.Apis.Auth.OAuth2;
using System.Threading.Tasks;
using System.Dynamic;
using Google.Apis.Auth.OAuth2.Responses;
using LogicNP.CryptoLicensing;
using Google.Apis.Util.Store;
using Google.Apis.Download;
using System.Security.Policy;
using NReco.VideoInfo;
using ColorSlider;
using Google.Apis.Upload;
using Google.Apis.Services;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Google.Apis.YouTube.v3.Data;
using Google.Apis.YouTube.v3;
using Google.Apis.Requests;
using Amazon.S3;
using log4net;
using Google.Apis.Util;
using JockerSoft.Media;
using Vlc.DotNet.Core;

namespace PriveVel
{
    public partial class Main : Form
    {
        #region Drop Equipment
        /// <summary>
        /// Builds one tile per subfolder of sourceDir, then one per media or document file directly
        /// in sourceDir, into flowLayoutPanel1. Subfolders and files are listed from the top level
        /// only. The method has no await, so it runs synchronously on the calling thread.
        /// </summary>
        private async Task GetMediaFromFolder(string sourceDir)
        {
            // The wait cursor set here is reset only at the end. Directory.GetDirectories and
            // Directory.GetFiles sit outside the per-item try blocks, so a missing or unreadable
            // sourceDir throws out of the method before the cursor is reset and the form
            // re-enabled.
            Cursor.Current = Cursors.WaitCursor;
            // CheckForIllegalCrossThreadCalls is static, so setting it to false turns off, for
            // every control in the process, the check that throws when a control is touched from a
            // thread other than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;

            // Grid layout flows left to right. In list mode every tile built below switches the
            // panel back to TopDown, so the final direction follows GridViewStatus whenever at
            // least one tile is made.
            flowLayoutPanel1.FlowDirection = FlowDirection.LeftToRight;
            // The old tiles are removed from the panel and disposed with their images.
            ClearTiles(flowLayoutPanel1);

            // Only direct subfolders are listed, and folder tiles always come before file tiles
            // because this loop runs first.
            string[] subdirectoryEntries = Directory.GetDirectories(sourceDir);
            foreach (string subdirectory in subdirectoryEntries)
            {
                // A failure while building one folder tile is logged and the loop goes on with the
                // next subfolder. Anything already appended for the failing tile stays in the
                // panel.
                try
                {
                    DirectoryInfo di = new DirectoryInfo(subdirectory);

                    // The PictureBox is stored in a form field, not a local, so each iteration
                    // replaces the reference left by the previous tile.
                    pics = new PictureBox
                    {
                        Dock = DockStyle.None,
                        BackColor = System.Drawing.Color.Black,
                        BorderStyle = BorderStyle.FixedSingle,
                        SizeMode = PictureBoxSizeMode.StretchImage
                    };
                    // Folder tiles keep the full path in the picture's and the name label's Tag,
                    // but only the bare folder name in the detail label's and the outer panel's
                    // Tag. File tiles below keep the full path in all four.
                    pics.Tag = di.FullName;

                    // A new Bitmap copy of the resource is made per tile, so each tile owns its
                    // own image.
                    System.Drawing.Bitmap bmp = new Bitmap(Properties.Resources.folders_copy);
                    pics.Image = bmp;

                    lblAssociated = new Label();
                    lblAssociated.ForeColor = System.Drawing.ColorTranslator.FromHtml("#55c1e9");
                    lblAssociated.Text = di.Name;
                    lblAssociated.Font = new Font("Verdana", 10.5f);
                    lblAssociated.BringToFront();
                    lblAssociated.Dock = DockStyle.Top;
                    lblAssociated.AutoEllipsis = true;
                    lblAssociated.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    lblAssociated.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
                    lblAssociated.Tag = di.FullName;

                    // Folder tiles always get an empty detail label. File tiles put the extension
                    // or the media duration there.
                    lblAssociated1 = new Label();
                    var result = "";
                    lblAssociated1.Text = result.ToString();

                    int ss = lblAssociated.Text.Length;

                    lblAssociated1.Dock = DockStyle.Bottom;
                    lblAssociated1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    lblAssociated1.AutoEllipsis = true;
                    lblAssociated1.Font = new Font("Verdana", 8.5f);
                    lblAssociated1.ForeColor = System.Drawing.Color.White;
                    lblAssociated1.AutoSize = false;
                    lblAssociated1.Tag = di.Name;

                    // pics.Name is never set for folder tiles, so the outer panel takes the
                    // PictureBox's default name. File tiles name both as "Pic-" plus the file name
                    // without extension.
                    dockTopPanel = new Panel();
                    dockTopPanel.Name = pics.Name;
                    dockTopPanel.Tag = di.Name;
                    dockTopPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;

                    picContain = new Panel
                    {
                        Dock = DockStyle.Top,
                    };

                    // Grid sizes: a 136x80 container holding a 132x76 picture at (2,2), which
                    // leaves a 2-pixel frame. The labels are fixed at 25 and 20 pixels high, so a
                    // grid tile is 136 wide and 80 + 45 = 125 tall.
                    picContain.Width = 136;
                    picContain.Height = 80;
                    pics.Width = 132;
                    pics.Height = 76;
                    pics.Location = new Point(2, 2);
                    lblAssociated.AutoSize = false;
                    lblAssociated.Size = new Size(picContain.Width, 25);
                    lblAssociated1.AutoSize = false;
                    lblAssociated1.Size = new Size(picContain.Width, 20);
                    lblAssociated.Padding = new Padding(0, 5, 0, 0);

                    pics.Margin = new Padding(2, 10, 2, 0);
                    pics.Parent = picContain;
                    picContain.Controls.Add(pics);

                    // List mode hides the picture and shrinks the container to 205x10. Because the
                    // label panel and outer panel are sized after this block, a list tile comes
                    // out 205 wide and 10 + 45 = 55 tall.
                    if (GridViewStatus == false)
                    {
                        flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
                        picContain.Visible = false;
                        pics.Width = 0;
                        pics.Height = 0;
                        picContain.Width = 205;
                        picContain.Height = 10;
                        pics.Margin = new Padding(2, 2, 2, 0);
                    }

                    picLblPanel = new Panel
                    {
                        Dock = DockStyle.Bottom,
                        BackColor = Color.Transparent,
                    };

                    // The sum works because AutoSize was turned off and fixed sizes were given
                    // above: 25 + 20 = 45.
                    picLblPanel.Height = lblAssociated.Height + lblAssociated1.Height;
                    picLblPanel.Width = picContain.Width;

                    Control[] lbl = new Control[] { lblAssociated, lblAssociated1 };

                    // The outer panel height must be computed after picLblPanel's height, since it
                    // adds the two.
                    dockTopPanel.Height = picContain.Height + picLblPanel.Height;
                    dockTopPanel.Width = picContain.Width;

                    picContain.Parent = dockTopPanel;
                    picLblPanel.Parent = dockTopPanel;

                    picLblPanel.Controls.AddRange(lbl);

                    // Dock is set again after reparenting so the picture container stays on top
                    // and the two labels at the bottom inside the outer panel.
                    picContain.Dock = DockStyle.Top;
                    picLblPanel.Dock = DockStyle.Bottom;

                    // FlowLayoutPanel does not merge margins, so neighbouring tiles end up 14
                    // pixels apart side by side and 12 pixels apart top to bottom.
                    dockTopPanel.Margin = new Padding(7, 5, 7, 7);

                    Control[] labels = new Control[] { picContain, picLblPanel };
                    dockTopPanel.Controls.AddRange(labels);

                    AppendFlowLayoutPanel(dockTopPanel);

                    // In list mode clicks on either label go to lblAssociated1_MouseClick. In grid
                    // mode the picture gets hover, enter and leave handlers and opens the folder
                    // on double-click. Folder tiles have no single-click handler on the picture,
                    // unlike file tiles.
                    if (GridViewStatus == false)
                    {
                        lblAssociated1.MouseClick += lblAssociated1_MouseClick;
                        lblAssociated.MouseClick += lblAssociated1_MouseClick;
                        pics.ContextMenuStrip = contextMenuStrip3;
                    }
                    else
                    {
                        pics.MouseHover += pics_MouseHover;
                        pics.MouseEnter += pics_MouseEnter;
                        pics.MouseLeave += pics_MouseLeave;
                        pics.MouseDoubleClick += folder_thumbnail_MouseDoubleClick;
                        pics.ContextMenuStrip = contextMenuStrip3;
                    }

                }
                catch (Exception ar)
                {
                    Exception ex = ar;
                    log.Error(ex.Message);

                }
            }

            // "*.*" returns every file directly in sourceDir. IsMediaFile is tried first, then
            // IsDocFile, and a file matching neither is skipped by continue without building a
            // tile.
            string[] paths = Directory.GetFiles(sourceDir, "*.*");
            foreach (string filepath in paths)
            {
                try
                {
                    // Non-media files that pass IsDocFile get the extension as their detail text.
                    // Media files take the else branch, which adds a duration label.
                    bool f = IsMediaFile(filepath);
                    if (f == false)
                    {
                        bool docvalue = IsDocFile(filepath);
                        if(docvalue == false) { continue; }
                        pics = new PictureBox
                        {
                            Dock = DockStyle.None,
                            BackColor = System.Drawing.Color.Black,
                            BorderStyle = BorderStyle.FixedSingle,
                            SizeMode = PictureBoxSizeMode.StretchImage
                        };
                        pics.Tag = filepath;
                        pics.Name = "Pic-" + Path.GetFileNameWithoutExtension(filepath);

                        // GetThumbnailImage is given a "temp" folder under the startup path and
                        // the file's base name. An empty return means no thumbnail was produced
                        // and selects the built-in AudioLogo image.
                        string imgs = ShowFolderMedia.GetThumbnailImage(filepath, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filepath));
                        // The 50 ms pause runs on the calling thread for every document or media
                        // file, so a folder with 40 such files spends 2 seconds just sleeping.
                        Thread.Sleep(50);
                        Image img;
                        if (imgs == "") {
                            Bitmap bmp = new Bitmap(Properties.Resources.AudioLogo); 
                           
                            img = bmp;
                        }
                        else {
                            // Image.FromFile keeps the thumbnail file open until the Image is
                            // disposed, so the temp file stays locked while the tile exists.
                            img = Image.FromFile(imgs); 
                            }
                        
                        pics.Image = img;

                        lblAssociated = new Label();
                        lblAssociated.ForeColor = System.Drawing.ColorTranslator.FromHtml("#55c1e9");
                        lblAssociated.Text = Path.GetFileNameWithoutExtension(filepath);
                        lblAssociated.Font = new Font("Verdana", 10.5f);
                        lblAssociated.BringToFront();
                        lblAssociated.Dock = DockStyle.Top;
                        lblAssociated.AutoEllipsis = true;
                        lblAssociated.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        lblAssociated.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
                        lblAssociated.Tag = filepath;

                        lblAssociated1 = new Label();
                        FileInfo fp = new FileInfo(filepath);
                        // The leading dot is dropped and the rest is upper-cased, so "report.pdf"
                        // shows "PDF". A file with no extension makes Substring throw, and the
                        // surrounding catch logs it and skips that tile.
                        lblAssociated1.Text = fp.Extension.Substring(1,fp.Extension.Length-1).ToUpper();

                        int ss = lblAssociated.Text.Length;

                        lblAssociated1.Dock = DockStyle.Bottom;
                        lblAssociated1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        lblAssociated1.AutoEllipsis = true;
                        lblAssociated1.Font = new Font("Verdana", 8.5f);
                        lblAssociated1.ForeColor = System.Drawing.Color.White;
                        lblAssociated1.AutoSize = false;

                        dockTopPanel = new Panel();
                        dockTopPanel.Name = pics.Name;
                        dockTopPanel.Tag = filepath;
                        dockTopPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;

                        picContain = new Panel
                        {
                            Dock = DockStyle.Top,
                        };

                        picContain.Width = 136;
                        picContain.Height = 80;
                        pics.Width = 132;
                        pics.Height = 76;
                        pics.Location = new Point(2, 2);
                        lblAssociated.AutoSize = false;
                        lblAssociated.Size = new Size(picContain.Width, 25);
                        lblAssociated1.AutoSize = false;
                        lblAssociated1.Size = new Size(picContain.Width, 20);
                        lblAssociated.Padding = new Padding(0, 5, 0, 0);
                        // Unlike folder tiles, the detail label of a file tile carries the full
                        // path.
                        lblAssociated1.Tag = filepath;

                        pics.Margin = new Padding(2, 10, 2, 0);
                        pics.Parent = picContain;
                        picContain.Controls.Add(pics);

                        if (GridViewStatus == false)
                        {
                            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
                            picContain.Visible = false;
                            pics.Width = 0;
                            pics.Height = 0;
                            picContain.Width = 205;
                            picContain.Height = 10;
                            pics.Margin = new Padding(2, 2, 2, 0);
                        }

                        picLblPanel = new Panel
                        {
                            Dock = DockStyle.Bottom,
                            BackColor = Color.Transparent,
                        };

                        picLblPanel.Height = lblAssociated.Height + lblAssociated1.Height;
                        picLblPanel.Width = picContain.Width;

                        Control[] lbl = new Control[] { lblAssociated, lblAssociated1 };

                        dockTopPanel.Height = picContain.Height + picLblPanel.Height;
                        dockTopPanel.Width = picContain.Width;

                        picContain.Parent = dockTopPanel;
                        picLblPanel.Parent = dockTopPanel;

                        picLblPanel.Controls.AddRange(lbl);

                        picContain.Dock = DockStyle.Top;
                        picLblPanel.Dock = DockStyle.Bottom;

                        dockTopPanel.Margin = new Padding(7, 5, 7, 7);

                        Control[] labels = new Control[] { picContain, picLblPanel };
                        dockTopPanel.Controls.AddRange(labels);

                        AppendFlowLayoutPanel(dockTopPanel);

                        // Document tiles get the same list-mode label handlers as folders. In grid
                        // mode they add single-click and double-click handlers on the picture, the
                        // same ones used for media tiles.
                        if (GridViewStatus == false)
                        {
                            lblAssociated1.MouseClick += lblAssociated1_MouseClick;
                            lblAssociated.MouseClick += lblAssociated1_MouseClick;
                            pics.ContextMenuStrip = contextMenuStrip3;
                        }
                        else
                        {
                            pics.MouseHover += pics_MouseHover;
                            pics.MouseEnter += pics_MouseEnter;
                            pics.MouseLeave += pics_MouseLeave;
                            pics.MouseClick += pics_MouseClick;
                            pics.MouseDoubleClick += pics_MouseDoubleClick;
                            pics.ContextMenuStrip = contextMenuStrip3;
                        }

                        pics.ContextMenuStrip = contextMenuStrip3;
                    }
                    else
                    {
                        // Media tiles are built the same way as document tiles. The difference is
                        // that the detail label shows the playing time found by FFProbe.
                        pics = new PictureBox
                        {
                            Dock = DockStyle.None,
                            BackColor = System.Drawing.Color.Black,
                            BorderStyle = BorderStyle.FixedSingle,
                            SizeMode = PictureBoxSizeMode.StretchImage
                        };
                        pics.Tag = filepath;
                        pics.Name = "Pic-" + Path.GetFileNameWithoutExtension(filepath);
                        log.Info("Set Pic Name");
                        // Same thumbnail step as for documents, including the AudioLogo fallback
                        // and the 50 ms pause per file.
                        string imgs = ShowFolderMedia.GetThumbnailImage(filepath, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filepath));
                        Thread.Sleep(50);
                        Image img;
                        if (imgs == "") {
                            Bitmap bmp = new Bitmap(Properties.Resources.AudioLogo); 
                            
                            img = bmp;
                        }
                        else
                        {
                            img = Image.FromFile(imgs);
                        }
                        pics.Image = img;

                        lblAssociated = new Label();
                        lblAssociated.ForeColor = System.Drawing.ColorTranslator.FromHtml("#55c1e9");
                        lblAssociated.Text = Path.GetFileNameWithoutExtension(filepath);
                        lblAssociated.Font = new Font("Verdana", 10.5f);
                        lblAssociated.BringToFront();
                        lblAssociated.Dock = DockStyle.Top;
                        lblAssociated.AutoEllipsis = true;
                        lblAssociated.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        lblAssociated.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
                        lblAssociated.Tag = filepath;

                        lblAssociated1 = new Label();
                        // The empty default remains the label text when FFProbe or the time
                        // conversion fails, because the inner catch swallows any exception.
                        var result = "";
                        try
                        {
                            // NReco's FFProbe reads the file's duration. The frame rate passed to
                            // MilisecondsToTimecodeFrame comes from whatever media vlcControl1
                            // currently holds, not from the probed file.
                            FFProbe ffProbe = new FFProbe();
                            MediaInfo videoInfo = ffProbe.GetMediaInfo(filepath);
                            TimeSpan ts = videoInfo.Duration;
                            string str = (MilisecondsToTimecodeFrame(ts.TotalMilliseconds, vlcControl1.VlcMediaPlayer.FramesPerSecond));
                            if (str != "")
                            {
                                result = str;
                                log.Info("getduration Fill Pic");
                                // Everything from the first '.' on is cut off, so a string such as
                                // "00:01:05.12" becomes "00:01:05". If there is no '.', IndexOf
                                // gives -1 and Substring throws. Because result was already set to
                                // str, the catch leaves the whole string as the label text.
                                int index = str.IndexOf('.');
                                result = str.Substring(0, index);
                            }
                        }
                        catch {
                           
                        }
                        lblAssociated1.Text = result.ToString();
                        int ss = lblAssociated.Text.Length;

                        lblAssociated1.Dock = DockStyle.Bottom;
                        lblAssociated1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        lblAssociated1.AutoEllipsis = true;
                        lblAssociated1.Font = new Font("Verdana", 8.5f);
                        lblAssociated1.ForeColor = System.Drawing.Color.White;
                        lblAssociated1.AutoSize = false;
                        // Media tiles carry the full path in every Tag, as document tiles do.
                        lblAssociated1.Tag = filepath;

                        dockTopPanel = new Panel();
                        dockTopPanel.Name = pics.Name;
                        dockTopPanel.Tag = filepath;
                        dockTopPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;

                        picContain = new Panel
                        {
                            Dock = DockStyle.Top,
                        };

                        picContain.Width = 136;
                        picContain.Height = 80;
                        pics.Width = 132;
                        pics.Height = 76;
                        pics.Location = new Point(2, 2);
                        lblAssociated.AutoSize = false;
                        lblAssociated.Size = new Size(picContain.Width, 25);
                        lblAssociated1.AutoSize = false;
                        lblAssociated1.Size = new Size(picContain.Width, 20);
                        lblAssociated.Padding = new Padding(0, 5, 0, 0);

                        pics.Margin = new Padding(2, 10, 2, 0);
                        pics.Parent = picContain;
                        picContain.Controls.Add(pics);

                        if (GridViewStatus == false)
                        {
                            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
                            picContain.Visible = false;
                            pics.Width = 0;
                            pics.Height = 0;
                            picContain.Width = 205;
                            picContain.Height = 10;
                            pics.Margin = new Padding(2, 2, 2, 0);
                        }

                        picLblPanel = new Panel
                        {
                            Dock = DockStyle.Bottom,
                            BackColor = Color.Transparent,
                        };

                        picLblPanel.Height = lblAssociated.Height + lblAssociated1.Height;
                        picLblPanel.Width = picContain.Width;

                        Control[] lbl = new Control[] { lblAssociated, lblAssociated1 };

                        dockTopPanel.Height = picContain.Height + picLblPanel.Height;
                        dockTopPanel.Width = picContain.Width;

                        picContain.Parent = dockTopPanel;
                        picLblPanel.Parent = dockTopPanel;

                        picLblPanel.Controls.AddRange(lbl);

                        picContain.Dock = DockStyle.Top;
                        picLblPanel.Dock = DockStyle.Bottom;

                        dockTopPanel.Margin = new Padding(7, 5, 7, 7);

                        Control[] labels = new Control[] { picContain, picLblPanel };
                        dockTopPanel.Controls.AddRange(labels);

                        AppendFlowLayoutPanel(dockTopPanel);

                        // Handler wiring matches document tiles: label clicks in list mode, hover
                        // and click handlers on the picture in grid mode, and contextMenuStrip3 in
                        // both.
                        if (GridViewStatus == false)
                        {
                            lblAssociated1.MouseClick += lblAssociated1_MouseClick;
                            lblAssociated.MouseClick += lblAssociated1_MouseClick;
                            pics.ContextMenuStrip = contextMenuStrip3;
                        }
                        else
                        {
                            pics.MouseHover += pics_MouseHover;
                            pics.MouseEnter += pics_MouseEnter;
                            pics.MouseLeave += pics_MouseLeave;
                            pics.MouseClick += pics_MouseClick;
                            pics.MouseDoubleClick += pics_MouseDoubleClick;
                            pics.ContextMenuStrip = contextMenuStrip3;
                        }
                    }

                }
                catch (Exception bbq)
                {
                    Exception ex = bbq;
                    log.Error(ex.Message);

                }
            }
            // Runs once both loops finish. Per-item failures are caught inside the loops, so only
            // a failure to list sourceDir skips these two lines.
            this.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region GETMEDIAFROMCLOUD
        /// <summary>
        /// Builds one tile per entry in paths, in list order, using the same tile layout as the
        /// folder loader. The label shows the whole path, the fallback image is the cloud icon, and
        /// the context menu is contextMenuCloud1. The foreach casts each element to string, so
        /// paths must contain only strings. There is no await, so it runs synchronously on the
        /// caller's thread.
        /// </summary>
        private async Task GetMediaFromCloud(ArrayList paths)
        {
            Cursor.Current = Cursors.WaitCursor;
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;

            flowLayoutPanel1.FlowDirection = FlowDirection.LeftToRight;
            // The previous tiles are cleared before the new list is laid out, as in the folder
            // loader.
            ClearTiles(flowLayoutPanel1);

            foreach (string filepath in paths)
            {
                try
                {
                    pics = new PictureBox
                    {
                        Dock = DockStyle.None,
                        BackColor = System.Drawing.Color.Black,
                        BorderStyle = BorderStyle.FixedSingle,
                        SizeMode = PictureBoxSizeMode.StretchImage
                    };
                    pics.Tag = filepath;
                    pics.Name = "Pic-" + Path.GetFileNameWithoutExtension(filepath);
                    log.Info("Set Pic Name");
                    // The cloud path is handed to the same thumbnail helper and temp folder as
                    // local files. An empty return selects the cloud_computing image.
                    string imgs = ShowFolderMedia.GetThumbnailImage(filepath, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filepath));
                    Thread.Sleep(50);
                    Image img;
                    if (imgs == "")
                    {
                        System.Drawing.Bitmap bmp = new Bitmap(Properties.Resources.cloud_computing); 
                        img = bmp;
                    }
                    else
                    {
                        img = Image.FromFile(imgs);
                    }
                    pics.Image = img;

                    lblAssociated = new Label();
                    lblAssociated.ForeColor = System.Drawing.ColorTranslator.FromHtml("#55c1e9");
                    // The full path, not just the file name, is the visible label text.
                    // AutoEllipsis cuts it to fit the 136- or 205-pixel label width.
                    lblAssociated.Text = filepath;
                    lblAssociated.Font = new Font("Verdana", 10.5f);
                    lblAssociated.BringToFront();
                    lblAssociated.Dock = DockStyle.Top;
                    lblAssociated.AutoEllipsis = true;
                    lblAssociated.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    lblAssociated.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
                    lblAssociated.Tag = filepath;

                    lblAssociated1 = new Label();
                    // Cloud tiles always have an empty detail label; no duration is probed.
                    var result = "";
                    lblAssociated1.Text = result.ToString();
                    int ss = lblAssociated.Text.Length;

                    lblAssociated1.Dock = DockStyle.Bottom;
                    lblAssociated1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    lblAssociated1.AutoEllipsis = true;
                    lblAssociated1.Font = new Font("Verdana", 8.5f);
                    lblAssociated1.ForeColor = System.Drawing.Color.White;
                    lblAssociated1.AutoSize = false;
                    lblAssociated1.Tag = filepath;

                    dockTopPanel = new Panel();
                    dockTopPanel.Name = pics.Name;
                    dockTopPanel.Tag = filepath;
                    dockTopPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;

                    picContain = new Panel
                    {
                        Dock = DockStyle.Top,
                    };

                    picContain.Width = 136;
                    picContain.Height = 80;
                    pics.Width = 132;
                    pics.Height = 76;
                    pics.Location = new Point(2, 2);
                    lblAssociated.AutoSize = false;
                    lblAssociated.Size = new Size(picContain.Width, 25);
                    lblAssociated1.AutoSize = false;
                    lblAssociated1.Size = new Size(picContain.Width, 20);
                    lblAssociated.Padding = new Padding(0, 5, 0, 0);

                    pics.Margin = new Padding(2, 10, 2, 0);
                    pics.Parent = picContain;
                    picContain.Controls.Add(pics);

                    // Same grid and list sizing as local tiles: 136x125 in grid mode and 205x55 in
                    // list mode.
                    if (GridViewStatus == false)
                    {
                        flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
                        picContain.Visible = false;
                        pics.Width = 0;
                        pics.Height = 0;
                        picContain.Width = 205;
                        picContain.Height = 10;
                        pics.Margin = new Padding(2, 2, 2, 0);
                    }

                    picLblPanel = new Panel
                    {
                        Dock = DockStyle.Bottom,
                        BackColor = Color.Transparent,
                    };

                    picLblPanel.Height = lblAssociated.Height + lblAssociated1.Height;
                    picLblPanel.Width = picContain.Width;

                    Control[] lbl = new Control[] { lblAssociated, lblAssociated1 };

                    dockTopPanel.Height = picContain.Height + picLblPanel.Height;
                    dockTopPanel.Width = picContain.Width;

                    picContain.Parent = dockTopPanel;
                    picLblPanel.Parent = dockTopPanel;

                    picLblPanel.Controls.AddRange(lbl);

                    picContain.Dock = DockStyle.Top;
                    picLblPanel.Dock = DockStyle.Bottom;

                    dockTopPanel.Margin = new Padding(7, 5, 7, 7);

                    Control[] labels = new Control[] { picContain, picLblPanel };
                    dockTopPanel.Controls.AddRange(labels);

                    AppendFlowLayoutPanel(dockTopPanel);

                    // Handlers are the same as for local media tiles, but both modes attach
                    // contextMenuCloud1 instead of contextMenuStrip3.
                    if (GridViewStatus == false)
                    {
                        lblAssociated1.MouseClick += lblAssociated1_MouseClick;
                        lblAssociated.MouseClick += lblAssociated1_MouseClick;
                        pics.ContextMenuStrip = contextMenuCloud1;
                    }
                    else
                    {
                        pics.MouseHover += pics_MouseHover;
                        pics.MouseEnter += pics_MouseEnter;
                        pics.MouseLeave += pics_MouseLeave;
                        pics.MouseClick += pics_MouseClick;
                        pics.MouseDoubleClick += pics_MouseDoubleClick;
                        pics.ContextMenuStrip = contextMenuCloud1;
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                    this.Enabled = true;
                }
            }
            // The cursor is restored only if the loop completes. A non-string element in paths
            // throws during the foreach cast, outside the try, and leaves the wait cursor set.
            Cursor.Current = Cursors.Default;
        }
        #endregion
        #region GUI

        private void BtnFlowRefresh_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region TreeView Folder
        private void treeView2_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The DirectoryInfo cast needs the node's Tag to hold a DirectoryInfo; any other Tag
            // throws before the path is read.
            TreeNode newSelected = e.Node;
            DirectoryInfo nodeDirInfo = (DirectoryInfo)newSelected.Tag;
            // FullPath joins the texts of the node and all its ancestors with the tree's
            // PathSeparator. The node texts therefore have to form a real file-system path for
            // FillFolderMedia to load it.
            FbPath = newSelected.FullPath;
            LastSelectMediaPath = FbPath;
            FillFolderMedia();
            // The form is re-enabled after FillFolderMedia returns, whatever that call did to
            // Enabled.
            this.Enabled = true;
        }

        #endregion


        /// <summary>
        /// Holding the previous-frame button sets LongRun, which the slider handler checks to
        /// ignore scrolls. backgroundWorker1 gets the argument 25 and the press time is kept in
        /// click_Started. If the worker is already busy, this press requests cancellation instead
        /// of starting a new run.
        /// </summary>
        private void prevFrameTSBtn_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                LongRun = true;
                // Sound is muted while stepping and restored to the volume bar's level when the
                // button is released.
                vlcControl1.Audio.Volume = 0;
                if (!backgroundWorker1.IsBusy)
                {
                    click_Started = DateTime.Now;
                    backgroundWorker1.RunWorkerAsync(25);
                }
                else
                {
                    backgroundWorker1.CancelAsync();
                }
            }
            catch { }

        }

        /// <summary>
        /// Releasing clears LongRun and restores the volume from VLCVolumeBar, cast to int.
        /// </summary>
        private void prevFrameTSBtn_MouseUp(object sender, MouseEventArgs e)
        {
            LongRun = false;
            vlcControl1.Audio.Volume = (int)VLCVolumeBar.Value;
        }

        /// <summary>
        /// Same as the previous-frame button, but sets LongRun1. Both buttons share
        /// backgroundWorker1, so pressing one while the other's run is active cancels that run
        /// instead of starting a new one.
        /// </summary>
        private void nextFrameTSBtn_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                LongRun1 = true;
                vlcControl1.Audio.Volume = 0;
                if (!backgroundWorker1.IsBusy)
                {
                    click_Started = DateTime.Now;
                    backgroundWorker1.RunWorkerAsync(25);
                }
                else
                {
                    backgroundWorker1.CancelAsync();
                }
            }
            catch { }
        }

        /// <summary>
        /// Releasing clears LongRun1 and restores the volume from VLCVolumeBar.
        /// </summary>
        private void nextFrameTSBtn_MouseUp(object sender, MouseEventArgs e)
        {
            LongRun1 = false;
            vlcControl1.Audio.Volume = (int)VLCVolumeBar.Value;
        }

        #region ColorSlider
        /// <summary>
        /// Converts the slider position, counted in frames, to a player time in milliseconds and
        /// seeks there. It then resumes playback if it was paused and pauses again if the player
        /// reports time 0. Nothing happens when no file is loaded or while a frame-step button is
        /// held. All exceptions are swallowed.
        /// </summary>
        private void colSldCurrTime_Scroll_1(object sender, ScrollEventArgs e)
        {
            try
            {
                if (filename != "")
                {
                    FileInfo fil = new FileInfo(filename);
                    float frameTime = 0;
                    // MP3 files have no video frame rate, so a fixed 38 steps per second is used
                    // for them.
                    if (fil.Extension.ToLower() == ".mp3")
                    {
                        frameTime = 38;
                    }
                    else
                    {
                        frameTime = vlcControl1.VlcMediaPlayer.FramesPerSecond;
                    }

                    if (!LongRun && !LongRun1)
                    {
                        // The step is truncated to whole milliseconds before multiplying. At 25
                        // fps a step is 40 ms, so slider value 250 gives 10000 ms. At 29.97 fps a
                        // step is 33 ms, so value 300 gives 9900 ms. For MP3, 1000/38 truncates to
                        // 26 ms per step.
                        Int64 mediaTime = (Int64)(colSldCurrTime.Value * (int)(1000f / frameTime));
                        // A seek within the last second instead pauses (if playing) and shows the
                        // full duration, and the handler ends there, so the player never reaches
                        // the end through the slider.
                        if (mediaTime < vlcControl1.VlcMediaPlayer.Length - 1000)
                        {
                            vlcControl1.VlcMediaPlayer.Time = mediaTime;
                            // The time is read back from the player, not taken from mediaTime, so
                            // the label shows the position the player reports.
                            lblCurPos.Text = MilisecondsToTimecodeFrame(vlcControl1.VlcMediaPlayer.Time, frameTime);
                        }
                        else
                        {
                            // Pause toggles, so it is called only while playing ("Pause").
                            if (playPauseToolStripBtn.ToolTipText == "Pause")
                                vlcControl1.VlcMediaPlayer.Pause();
                            // The button and timer are set to the paused state whether or not
                            // Pause was called, so the UI always reads "Play" after a seek into
                            // the last second.
                            playPauseToolStripBtn.ToolTipText = "Play";
                            playPauseToolStripBtn.Image = Properties.Resources.play_24;
                            timer1.Enabled = false;
                            // The position label is copied from the duration label, so the display
                            // shows the end even though the player was not moved.
                            lblCurPos.Text = lblDuration.Text;
                            return;
                        }

                        // A seek made while paused starts playback, and the play/pause button and
                        // timer1 are switched to match.
                        if (playPauseToolStripBtn.ToolTipText == "Play")
                        {
                            vlcControl1.VlcMediaPlayer.Play();
                            playPauseToolStripBtn.ToolTipText = "Pause";
                            playPauseToolStripBtn.Image = Properties.Resources.pause_24;
                            timer1.Enabled = true;
                        }

                        // If the player reports time 0 right after the seek, as when the slider is
                        // at its start, playback is paused again and the UI is set back to "Play".
                        if (vlcControl1.VlcMediaPlayer.Time == 0)
                        {
                            vlcControl1.VlcMediaPlayer.Pause();
                            playPauseToolStripBtn.ToolTipText = "Play";
                            playPauseToolStripBtn.Image = Properties.Resources.play_24;
                            timer1.Enabled = false;
                        }
                    }

                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The volume button only shows or hides PanelVolume; it does not change the audio.
        /// BringToFront keeps the panel above overlapping controls each time it opens.
        /// </summary>
        private void MuteVolumeToolStripBtn_Click(object sender, EventArgs e)
        {
            if (PanelVolume.Visible == false)
            {
                PanelVolume.Visible = true;
                PanelVolume.BringToFront();
            }
            else
            {
                PanelVolume.Visible = false;
            }
        }
        #endregion
    }
}
