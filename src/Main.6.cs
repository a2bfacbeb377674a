/*
 * Fills flowLayoutPanel1 with one tile for each subfolder of a source directory, then one tile for
 * each given file path. Each tile is a panel that stacks an image holder over a strip of two
 * labels. GetMediaFromSelectedPath clears the panel first and gives folder tiles a stock folder
 * image. File tiles get their image from ShowFolderMedia.GetThumbnailImage, and their second label
 * shows the upper-cased extension for files IsMediaFile rejects, or a duration read with FFProbe
 * for files it accepts. GridViewStatus chooses between a thumbnail grid and a top-down list with
 * the image hidden, and decides which mouse handlers are attached. The form fields pics,
 * lblAssociated, lblAssociated1, picContain, picLblPanel and dockTopPanel are reassigned for every
 * tile, so after a run they refer to the last tile built.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.DirectX.AudioVideoPlayback;
using Microsoft.Win32;
using System.Threading.Tasks;
using log4net;
using System.Net.Http;
using Amazon.S3;
using Google.Apis.YouTube.v3;
using NReco.VideoConverter;
using VideoInfo = NReco.VideoInfo;
using Google.Apis.Services;
using Google.Apis.Auth.OAuth2;
using Google.Apis.YouTube.v3.Data;

namespace PriveVel
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes the file paths to show and the directory whose subfolders are listed first; paths
        /// is walked as given and is not checked against sourceDir. The body contains no await, so
        /// all the work, including thumbnail extraction and probing, runs synchronously on the
        /// calling thread before the returned task completes.
        /// </summary>
        private async Task GetMediaFromSelectedPath(string[] paths, string sourceDir)
        {
            Cursor.Current = Cursors.WaitCursor;
            // This static property is process-wide. Turning it off stops WinForms from throwing
            // when a control is used from a thread other than the one that created it, for every
            // control in the application and not only this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            // Left-to-right grid flow is set first; the list-mode branch further down switches the
            // direction to TopDown each time it builds a tile.
            flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;

                // Existing tiles are removed before anything is added, so each call replaces the
                // panel's contents rather than appending to them.
                ClearTiles(flowLayoutPanel1);
            // Only immediate subfolders are listed. This call sits outside the per-entry try
            // blocks, so a missing or unreadable sourceDir ends the method with an exception
            // before any tile is built.
            string[] subdirectoryEntries = Directory.GetDirectories(sourceDir);
            foreach (string subdirectory in subdirectoryEntries)
            {
                try
                {
                        // Each folder tile is built inside its own try, so one failing folder is
                        // logged and the remaining folders still appear.
                        DirectoryInfo di = new DirectoryInfo(subdirectory);
                        pics = new PictureBox
                        {
                            Dock = System.Windows.Forms.DockStyle.None,
                            BackColor = Color.Black,
                            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                            SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage
                        };
                        // The picture and the name label carry the folder's full path, while
                        // lblAssociated1 and dockTopPanel carry only di.Name, so a Tag read by a
                        // handler differs depending on which control raised the event.
                        pics.Tag = di.FullName;
                        // Every folder tile shows the same stock resource image, with a new Bitmap
                        // copy made for each tile.
                        Bitmap bmp = new Bitmap(Properties.Resources.folders_copy);
                        pics.Image = bmp;
                        lblAssociated = new Label();
                        lblAssociated.ForeColor = ColorTranslator.FromHtml("#55c1e9");
                        // The whole folder name: a folder named "v1.2" shows as "v1.2".
                        lblAssociated.Text = di.Name;
                        lblAssociated.Font = new System.Drawing.Font("Verdana", 10.5F);

                        lblAssociated.BringToFront();
                        lblAssociated.Dock = DockStyle.Top;
                        lblAssociated.AutoEllipsis = true;
                        lblAssociated.TextAlign = ContentAlignment.TopLeft;
                        lblAssociated.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                        lblAssociated.Tag = di.FullName;


                        lblAssociated1 = new Label();

                        // Folder tiles have no detail line, so the second label gets empty text
                        // but is still sized and added, which keeps folder and file tiles the same
                        // height.
                        string result = "";
                        lblAssociated1.Text = result.ToString();
                        int ss = lblAssociated.Text.Length;
                        lblAssociated1.Dock = DockStyle.Bottom;
                        lblAssociated1.TextAlign = ContentAlignment.TopLeft;
                        lblAssociated1.AutoEllipsis = true;
                        lblAssociated1.Font = new System.Drawing.Font("Verdana", 8.5F);
                        lblAssociated1.ForeColor = Color.White;
                        lblAssociated1.AutoSize = false;
                        lblAssociated1.Tag = di.Name;


                        dockTopPanel = new Panel();
                        // pics.Name is never set for folder tiles, so this container does not get
                        // a "Pic-" name the way file tiles do.
                        dockTopPanel.Name = pics.Name;
                        dockTopPanel.Tag = di.Name;
                        dockTopPanel.BorderStyle = BorderStyle.None;

                        // Grid sizing: the 136x80 holder leaves a 2-pixel border around the 132x76
                        // picture placed at (2,2).
                        picContain = new Panel { Dock = DockStyle.Top };
                        picContain.Width = 136;
                        picContain.Height = 80;
                        pics.Width = 132;
                        pics.Height = 76;
                        pics.Location = new Point(2, 2);

                        lblAssociated.AutoSize = false;
                        // Label sizes are fixed here from the 136-pixel grid width, before the
                        // list branch can widen picContain to 205.
                        lblAssociated.Size = new Size(picContain.Width, 25);

                        lblAssociated1.AutoSize = false;
                        lblAssociated1.Size = new Size(picContain.Width, 20);

                        lblAssociated.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);

                        pics.Margin = new Padding(2, 10, 2, 0);
                        pics.Parent = picContain;
                        picContain.Controls.Add(pics);
                        // List mode keeps the holder in the tile but hides it and collapses the
                        // picture to zero size, leaving a 10-pixel spacer above the labels and a
                        // row 205 pixels wide.
                        if (!GridViewStatus)
                        {
                            flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                            picContain.Visible = false;
                            pics.Width = 0;
                            pics.Height = 0;
                            picContain.Width = 205;
                            picContain.Height = 10;
                            pics.Margin = new Padding(2, 2, 2, 0);
                        }
                        picLblPanel = new Panel { Dock = DockStyle.Bottom, BackColor = Color.Transparent };
                        // Both label heights were fixed above, so the strip is 25 + 20 = 45 pixels
                        // high.
                        picLblPanel.Height = lblAssociated.Height + lblAssociated1.Height;
                        picLblPanel.Width = picContain.Width;


                        Control[] lbl = new Control[] { lblAssociated, lblAssociated1 };
                        // Worked sizes: a grid tile is 136 wide and 80 + 45 = 125 high, and with
                        // the 7,5,7,7 margin it takes 150 by 137 in the flow. A list row is 205
                        // wide and 10 + 45 = 55 high.
                        dockTopPanel.Height = picContain.Height + picLblPanel.Height;
                        dockTopPanel.Width = picContain.Width;
                        picContain.Parent = dockTopPanel;
                        picLblPanel.Parent = dockTopPanel;
                        picLblPanel.Controls.AddRange(lbl);
                        picContain.Dock = DockStyle.Top;
                        picLblPanel.Dock = DockStyle.Bottom;
                        dockTopPanel.Margin = new System.Windows.Forms.Padding(7, 5, 7, 7);

                        Control[] labels = new Control[] { picContain, picLblPanel };
                        dockTopPanel.Controls.AddRange(labels);
                        // The tile is added to the flow panel only here, once it is fully
                        // assembled, so an exception thrown earlier in the try leaves no partial
                        // tile behind.
                        AppendFlowLayoutPanel(dockTopPanel);

                        // List rows react to a click on either label through one shared handler.
                        // Grid tiles instead react to hover, enter, leave and double-click on the
                        // picture.
                        if (!GridViewStatus)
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
                            // Folders use their own double-click handler, whereas file tiles below
                            // use pics_MouseDoubleClick.
                            pics.MouseDoubleClick += folder_thumbnail_MouseDoubleClick;
                            pics.ContextMenuStrip = contextMenuStrip3;
                        }
                }
                catch (System.Exception ar)
                {
                    System.Exception ex = ar;
                    // Only the message is logged, with no stack trace, and the loop moves on to
                    // the next subfolder.
                    log.Error(ex.Message);
                }
            }

            // File tiles always follow all folder tiles and keep the order of the paths array.
            foreach (String filepath in paths)
            {
              
                try
                {
                    // Both branches try to load a thumbnail and attach the same handlers;
                    // IsMediaFile only decides whether the second label shows the extension or a
                    // probed duration.
                    bool f = IsMediaFile(filepath);

                    if (!f)
                    {
                        pics = new PictureBox
                        {
                            Dock = System.Windows.Forms.DockStyle.None,
                            BackColor = Color.Black,
                            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                            SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage
                        };

                        pics.Tag = filepath;
                        // The "Pic-" prefix plus the file name without extension also names the
                        // tile container below, so two files that differ only in extension or
                        // folder produce tiles with the same Name.
                        pics.Name = "Pic-" + Path.GetFileNameWithoutExtension(filepath);

                        // GetThumbnailImage receives the temp folder under the application's
                        // startup directory and the bare file name; an empty return means no
                        // thumbnail and selects the stock AudioLogo image. The 50 ms sleep blocks
                        // the calling thread once per file, so 40 files add two seconds.
                        string imgs = ShowFolderMedia.GetThumbnailImage(filepath, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filepath)); Thread.Sleep(50);
                        Image img;
                            if (imgs == "")
                            {
                                Bitmap bmp = new Bitmap(Properties.Resources.AudioLogo);
                                img = bmp;
                            } else
                            {
                                // Image.FromFile keeps the thumbnail file open for as long as the
                                // image is alive, so that file in temp cannot be replaced or
                                // deleted while the tile shows it.
                                img = Image.FromFile(imgs);
                            }

                        pics.Image = img;

                        lblAssociated = new Label();
                        lblAssociated.ForeColor = ColorTranslator.FromHtml("#55c1e9");
                        lblAssociated.Text = Path.GetFileNameWithoutExtension(filepath);
                        lblAssociated.Font = new System.Drawing.Font("Verdana", 10.5F);
                        lblAssociated.BringToFront();
                        lblAssociated.Dock = DockStyle.Top;
                        lblAssociated.AutoEllipsis = true;
                        lblAssociated.TextAlign = ContentAlignment.TopLeft;
                        lblAssociated.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                        lblAssociated.Tag = filepath;


                        lblAssociated1 = new Label();
                        // FileInfo is used here only to read the extension from the path text.
                        FileInfo eggssss = new FileInfo(filepath);
                        // The extension without its dot, upper-cased. For example, "photo.jpg"
                        // gives "JPG"; a file with no extension gives "".
                        lblAssociated1.Text = eggssss.Extension.TrimStart('.').ToUpper();
                        int ss = lblAssociated.Text.Length;
                        lblAssociated1.Dock = DockStyle.Bottom;
                        lblAssociated1.TextAlign = ContentAlignment.TopLeft;
                        lblAssociated1.AutoEllipsis = true;
                        lblAssociated1.Font = new System.Drawing.Font("Verdana", 8.5F);
                        lblAssociated1.ForeColor = Color.White;
                        lblAssociated1.AutoSize = false;


                        dockTopPanel = new Panel();
                        dockTopPanel.Name = pics.Name;
                        dockTopPanel.Tag = filepath;
                        dockTopPanel.BorderStyle = BorderStyle.None;

                        picContain = new Panel { Dock = DockStyle.Top };
                        picContain.Width = 136;
                        picContain.Height = 80;
                        pics.Width = 132;
                        pics.Height = 76;
                        pics.Location = new Point(2, 2);

                        lblAssociated.AutoSize = false;
                        lblAssociated.Size = new Size(picContain.Width, 25);

                        lblAssociated1.AutoSize = false;
                        lblAssociated1.Size = new Size(picContain.Width, 20);

                        lblAssociated.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);

                        // Unlike folder tiles, every control of a file tile carries the full path
                        // in Tag.
                        lblAssociated1.Tag = filepath;

                        pics.Margin = new Padding(2, 10, 2, 0);
                        pics.Parent = picContain;
                        picContain.Controls.Add(pics);
                        if (!GridViewStatus)
                        {
                            flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                            picContain.Visible = false;
                            pics.Width = 0;
                            pics.Height = 0;
                            picContain.Width = 205;
                            picContain.Height = 10;
                            pics.Margin = new Padding(2, 2, 2, 0);
                        }
                        picLblPanel = new Panel { Dock = DockStyle.Bottom, BackColor = Color.Transparent };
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
                        dockTopPanel.Margin = new System.Windows.Forms.Padding(7, 5, 7, 7);

                        Control[] labels = new Control[] { picContain, picLblPanel };
                        dockTopPanel.Controls.AddRange(labels);
                        AppendFlowLayoutPanel(dockTopPanel);

                        if (!GridViewStatus)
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
                            // File tiles get a single-click handler in addition to the hover,
                            // enter, leave and double-click handlers that grid folder tiles
                            // receive.
                            pics.MouseClick += pics_MouseClick;
                            pics.MouseDoubleClick += pics_MouseDoubleClick;
                            pics.ContextMenuStrip = contextMenuStrip3;

                        }

                        // Assigned again after both branches, with the same menu each branch
                        // already set.
                        pics.ContextMenuStrip = contextMenuStrip3;

                    }
                    else
                    {
                        pics = new PictureBox
                        {
                            Dock = System.Windows.Forms.DockStyle.None,
                            BackColor = Color.Black,
                            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
                            SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage
                        };
                        pics.Tag = filepath;
                        pics.Name = "Pic-" + Path.GetFileNameWithoutExtension(filepath);


                        log.Info("Set Pic Name");

                        string imgs = ShowFolderMedia.GetThumbnailImage(filepath, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filepath)); Thread.Sleep(50);
                        Image img;
                        if (imgs == "")
                        {
                            Bitmap bmp = new Bitmap(Properties.Resources.AudioLogo);
                            img = bmp;
                        }
                        else
                        {
                            img = Image.FromFile(imgs);
                        }

                        pics.Image = img;

                        lblAssociated = new Label();
                        lblAssociated.ForeColor = ColorTranslator.FromHtml("#55c1e9");
                        lblAssociated.Text = Path.GetFileNameWithoutExtension(filepath);
                        lblAssociated.BringToFront();
                        lblAssociated.Dock = DockStyle.Top;
                        lblAssociated.AutoEllipsis = true;
                        lblAssociated.Font = new System.Drawing.Font("Verdana", 10.5F);
                        lblAssociated.TextAlign = ContentAlignment.TopLeft;
                        lblAssociated.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
                        lblAssociated.Tag = filepath;


                        lblAssociated1 = new Label();

                        // The duration label stays empty if probing fails or yields an empty
                        // string.
                        string result = "";

                        try
                    {
                        // FFProbe reads the file's media information. Any failure, including a
                        // file it cannot parse, falls into the empty catch below and leaves result
                        // as it was.
                        NReco.VideoInfo.FFProbe ffProbe = new NReco.VideoInfo.FFProbe();
                        NReco.VideoInfo.MediaInfo videoInfo = ffProbe.GetMediaInfo(filepath);
                            // A fixed 30 is passed as the frame rate, whatever the file's own rate
                            // is.
                            int frameRate = 30;
                            var fileduration = videoInfo.Duration;
                            string str = MilisecondsToTimecodeFrame(fileduration.TotalMilliseconds, frameRate);
                            if (str != "")
                            {
                                result = str;
                                log.Info("getduration Fill Pic");
                                // Everything from the first '.' onward is dropped, so a string
                                // such as "00:01:05.12" becomes "00:01:05". If there is no '.',
                                // IndexOf returns -1 and Substring throws; the empty catch
                                // swallows that, and result keeps the full string assigned just
                                // above.
                                int index = str.IndexOf('.');
                                result = str.Substring(0, index);
                            }
                    }
                    catch
                    {
                    }

                        lblAssociated1.Text = result.ToString();
                        int ss = lblAssociated.Text.Length;
                        lblAssociated1.Dock = DockStyle.Bottom;
                        lblAssociated1.TextAlign = ContentAlignment.TopLeft;
                        lblAssociated1.AutoEllipsis = true;
                        lblAssociated1.Font = new System.Drawing.Font("Verdana", 8.5F);
                        lblAssociated1.ForeColor = Color.White;
                        lblAssociated1.AutoSize = false;
                        lblAssociated1.Tag = filepath;


                        dockTopPanel = new Panel();
                        dockTopPanel.Name = pics.Name;
                        dockTopPanel.Tag = filepath;
                        dockTopPanel.BorderStyle = BorderStyle.None;

                        picContain = new Panel { Dock = DockStyle.Top };
                        picContain.Width = 136;
                        picContain.Height = 80;
                        pics.Width = 132;
                        pics.Height = 76;
                        pics.Location = new Point(2, 2);

                        lblAssociated.AutoSize = false;
                        lblAssociated.Size = new Size(picContain.Width, 25);

                        lblAssociated1.AutoSize = false;
                        lblAssociated1.Size = new Size(picContain.Width, 20);

                        lblAssociated.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);

                        pics.Margin = new Padding(2, 10, 2, 0);
                        pics.Parent = picContain;
                        picContain.Controls.Add(pics);
                        if (!GridViewStatus)
                        {
                            flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
                            picContain.Visible = false;
                            pics.Width = 0;
                            pics.Height = 0;
                            picContain.Width = 205;
                            picContain.Height = 10;
                            pics.Margin = new Padding(2, 2, 2, 0);
                        }
                        picLblPanel = new Panel { Dock = DockStyle.Bottom, BackColor = Color.Transparent };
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
                        dockTopPanel.Margin = new System.Windows.Forms.Padding(7, 5, 7, 7);

                        Control[] labels = new Control[] { picContain, picLblPanel };
                        dockTopPanel.Controls.AddRange(labels);
                        // As in the other branches, the tile joins the panel before its handlers
                        // are attached.
                        AppendFlowLayoutPanel(dockTopPanel);
                        if (!GridViewStatus)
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
                catch (System.Exception ar)
                {
                    // A failure anywhere in a file's tile, including opening its thumbnail image,
                    // is logged by message only and the next path is processed.
                    System.Exception ex = ar;
                    log.Error(ex.Message);
                }
            }
            // Runs once after both loops finish: it re-enables the whole form and restores the
            // default cursor.
            this.Enabled = true;
            Cursor.Current = Cursors.Default;
        }
    }
}
