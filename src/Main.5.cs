/*
 * Fills the form's flow panel with one tile per subfolder of a directory, then one per listed
 * media or document file, replacing the tiles it held before. Each tile is an outer panel holding
 * an image container above a strip of two labels. The tiles are built through the form's shared
 * fields pics, lblAssociated, lblAssociated1, picContain, picLblPanel and dockTopPanel, which are
 * overwritten for each entry and so end up pointing at the last tile built. GridViewStatus chooses
 * between a thumbnail grid and a top-down list with the images hidden, and it also decides which
 * mouse handlers are attached. Each entry has its own try block, so a failing folder or file is
 * logged and the rest still load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PriveVel
{

    public partial class Main : Form
    {
        #region GetMediaList
        /// <summary>
        /// Takes the file paths to show and the directory whose immediate subfolders become folder
        /// tiles. All folder tiles are added first, then file tiles in the order of paths. The body
        /// contains no await, so every tile is built synchronously on the calling thread before the
        /// returned task completes.
        /// </summary>
        private async System.Threading.Tasks.Task GetMediaListFromSelectedPath(List<string> paths, string sourceDir)

        {
            // The wait cursor covers the whole rebuild and is set back to the default after both
            // loops.
            Cursor.Current = Cursors.WaitCursor;

            
            // With this static setting off, WinForms no longer throws when a control is touched
            // from a thread other than the one that created it. The setting stays off for every
            // control in the process afterwards.
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            flowLayoutPanel1.FlowDirection = FlowDirection.LeftToRight;
            // Old tiles are removed and disposed before rebuilding, and the flow direction is reset
            // to the grid layout. List mode switches it to top-down again for each entry.
            ClearTiles(flowLayoutPanel1);
            
            //---------------------------Folder----------------------------------//

            string[] subdirectoryEntries = Directory.GetDirectories(sourceDir);
            // Directory.GetDirectories lists only the immediate subfolders. It sits outside the
            // per-entry try blocks, so if listing sourceDir fails, the exception leaves the method
            // before any tile is built and before the form and cursor are reset.
            foreach (string subdirectory in subdirectoryEntries)
            {
                try
                {
                    // DirectoryInfo gives both the full path, stored in the picture and caption
                    // tags, and the bare folder name shown as the caption.
                    DirectoryInfo di = new DirectoryInfo(subdirectory);
                    // With Dock set to None, the explicit 132x76 size and the (2,2) location set
                    // below take effect. StretchImage scales whatever image is assigned to fill
                    // that box.
                    pics = new PictureBox
                    {
                        Dock = DockStyle.None,
                        BackColor = System.Drawing.Color.Black,
                        BorderStyle = BorderStyle.FixedSingle,
                        SizeMode = PictureBoxSizeMode.StretchImage,



                    };
                    pics.Tag = di.FullName;

                    // Every folder tile gets its own Bitmap copy of the same folder resource
                    // instead of a thumbnail of its contents.
                    Bitmap bmp = new Bitmap(Properties.Resources.folders_copy);
                    pics.Image = bmp;
                    lblAssociated = new Label();
                    lblAssociated.ForeColor = ColorTranslator.FromHtml("#55c1e9");
                    lblAssociated.Text = di.Name;
                    lblAssociated.Font = new Font("Verdana", 10.5f);
                    lblAssociated.BringToFront();
                    lblAssociated.Dock = DockStyle.Top;
                    lblAssociated.AutoEllipsis = true;
                    lblAssociated.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    lblAssociated.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);


                    lblAssociated.Tag = di.FullName;

                    // For folders the second label stays empty and only takes up its 20-pixel row.
                    lblAssociated1 = new Label();
                    //------------Added  To view the Properties long /count
                    string result = "";
                    lblAssociated1.Text = result.ToString();

                    int ss = lblAssociated.Text.Length;
                    lblAssociated1.Dock = DockStyle.Bottom;
                    lblAssociated1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    lblAssociated1.AutoEllipsis = true;
                    lblAssociated1.Font = new Font("Verdana", 8.5f);
                    lblAssociated1.ForeColor = System.Drawing.Color.White;
                    lblAssociated1.AutoSize = false;
                    // The picture and caption of a folder tile carry the full path, but the second
                    // label and the outer panel carry only the folder name. dockTopPanel.Name
                    // copies pics.Name, which is never set for folder tiles.
                    lblAssociated1.Tag = di.Name;


                    dockTopPanel = new Panel();
                    dockTopPanel.Name = pics.Name;
                    dockTopPanel.Tag = di.Name;
                    dockTopPanel.BorderStyle = BorderStyle.None;

                    picContain = new Panel
                    {
                        Dock = DockStyle.Top

                    };
                    // Grid sizes: the 136x80 container holds the 132x76 picture at (2,2), which
                    // leaves 2 pixels around the picture on each side.
                    picContain.Width = 136; picContain.Height = 80;
                    pics.Width = 132; pics.Height = 76;
                    pics.Location = new System.Drawing.Point(2, 2);
                    // The caption rows are 25 and 20 pixels high, and these heights are added
                    // together below to size the label strip.
                    lblAssociated.AutoSize = false; lblAssociated.Size = new Size(picContain.Width, 25);
                    lblAssociated1.AutoSize = false; lblAssociated1.Size = new Size(picContain.Width, 20);
                    lblAssociated.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
                    pics.Margin = new System.Windows.Forms.Padding(2, 10, 2, 0);

                    pics.Parent = picContain;
                    picContain.Controls.Add(pics);
                    //----------For GridView Feature

                    if (GridViewStatus == false)
                    {
                        // In list mode the panel flows top-down, the image container is hidden and
                        // shrunk to 205x10, and the picture to 0x0, so each entry shows only its
                        // labels. Widths below are read from picContain after this point, so the
                        // strip and the outer panel are 205 wide in list mode and 136 wide in grid
                        // mode.
                        flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
                        picContain.Visible = false; pics.Width = 0; pics.Height = 0; picContain.Width = 205; picContain.Height = 10;
                        pics.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
                    }

                    picLblPanel = new Panel
                    {
                        Dock = DockStyle.Bottom,
                        BackColor = Color.Transparent,
                    };
                    // The strip height is 25 + 20 = 45 in both modes.
                    picLblPanel.Height = lblAssociated.Height + lblAssociated1.Height;
                    picLblPanel.Width = picContain.Width;
                    Control[] lbl = { lblAssociated, lblAssociated1 };

                    // The outer panel's height is 80 + 45 = 125 in grid mode and 10 + 45 = 55 in
                    // list mode, because the hidden container's height still counts.
                    dockTopPanel.Height = picContain.Height + picLblPanel.Height;
                    dockTopPanel.Width = picContain.Width;

                    picContain.Parent = dockTopPanel;
                    picLblPanel.Parent = dockTopPanel;
                    picLblPanel.Controls.AddRange(lbl);

                    // Docking the container to the top and the strip to the bottom inside a panel
                    // sized to their summed heights makes them meet with no gap.
                    picContain.Dock = DockStyle.Top;
                    picLblPanel.Dock = DockStyle.Bottom;

                    // These margins space the tiles apart in the flow panel. In grid mode each
                    // tile takes 136 + 7 + 7 = 150 pixels of row width.
                    dockTopPanel.Margin = new System.Windows.Forms.Padding(7, 5, 7, 7);
                    Control[] labels = { picContain, picLblPanel };
                    dockTopPanel.Controls.AddRange(labels);

                    AppendFlowLayoutPanel(dockTopPanel);

                    // In list mode the picture is hidden and 0x0, so clicks come only through the
                    // two labels, which share one handler. In grid mode the picture gets the hover
                    // and enter/leave handlers. Both modes give the picture contextMenuStrip3.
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
                        // Folder tiles use their own double-click handler and get no single-click
                        // handler, unlike file tiles.
                        pics.MouseDoubleClick += folder_thumbnail_MouseDoubleClick;
                        pics.ContextMenuStrip = contextMenuStrip3;
                    }
                }
                catch (Exception x)
                {
                    var ex = x;

                    // Only the message is logged, and the loop continues with the next subfolder.
                    log.Error(ex.Message);
                }

            }
            //--------------------------------File-------------------------------//

            foreach (var filepath in paths)
            {

                try
                {
                    // Files fall into three cases. Media files get a duration caption, non-media
                    // document files get an uppercase extension caption, and anything else is
                    // skipped without a tile.
                    bool f = IsMediaFile(filepath);
                    if (f == false)
                    {
                        bool docvalue = IsDocFile(filepath);
                        if (docvalue == false) { continue; }
                        pics = new PictureBox
                        {
                            Dock = DockStyle.None,
                            BackColor = System.Drawing.Color.Black,
                            BorderStyle = BorderStyle.FixedSingle,
                            SizeMode = PictureBoxSizeMode.StretchImage,
                        };
                        pics.Tag = filepath;
                        // The name is "Pic-" plus the file name without its extension, so
                        // "report.pdf" gives "Pic-report". Two files that differ only by extension
                        // get the same name, and dockTopPanel.Name copies it.
                        pics.Name = "Pic-" + Path.GetFileNameWithoutExtension(filepath);


                        // The thumbnail is requested into a "temp" folder under the application's
                        // startup folder, named from the file's base name. An empty string back
                        // means there is no thumbnail, and the audio logo resource is shown
                        // instead.
                        string imgs = ShowFolderMedia.GetThumbnailImage(filepath, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filepath));
                        // This pauses the calling thread 50 ms for each document or media file, so
                        // 40 such files add two seconds to the rebuild.
                        Thread.Sleep(50);
                        Image img;
                        if (imgs == "")
                        {
                            Bitmap bmp = new Bitmap(Properties.Resources.AudioLogo);
                            img = bmp;
                        }
                        else
                        {
                            // Image.FromFile keeps the thumbnail file locked until the image is
                            // disposed, so the temp file stays in use while the tile shows it.
                            img = Image.FromFile(imgs);
                        }
                        pics.Image = img;
                        lblAssociated = new Label();
                        lblAssociated.ForeColor = ColorTranslator.FromHtml("#55c1e9");
                        lblAssociated.Text = Path.GetFileNameWithoutExtension(filepath);
                        lblAssociated.Font = new Font("Verdana", 10.5f);
                        lblAssociated.BringToFront();
                        lblAssociated.Dock = DockStyle.Top;
                        lblAssociated.AutoEllipsis = true;
                        lblAssociated.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        lblAssociated.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);

                        lblAssociated.Tag = filepath;

                        lblAssociated1 = new Label();

                        //------------Added  To view the Properties long /count
                        FileInfo fp = new FileInfo(filepath);
                        // The caption is the extension without its dot, upper-cased, so ".pdf"
                        // gives "PDF".
                        lblAssociated1.Text = fp.Extension.Substring(1, fp.Extension.Length - 1).ToUpper(); ;
                        int ss = lblAssociated.Text.Length;
                        lblAssociated1.Dock = DockStyle.Bottom;
                        lblAssociated1.TextAlign = System.Drawing.ContentAlignment.TopLeft;

                        lblAssociated1.AutoEllipsis = true;


                        lblAssociated1.Font = new Font("Verdana", 8.5f);
                        lblAssociated1.ForeColor = System.Drawing.Color.White;
                        lblAssociated1.AutoSize = false;

                        dockTopPanel = new Panel();
                        dockTopPanel.Name = pics.Name;
                        // Every tag on a document tile holds the full path, unlike folder tiles,
                        // where the outer panel and second label hold only the name.
                        dockTopPanel.Tag = filepath;
                        dockTopPanel.BorderStyle = BorderStyle.None;

                        picContain = new Panel
                        {
                            Dock = DockStyle.Top

                        };
                        picContain.Width = 136; picContain.Height = 80;
                        pics.Width = 132; pics.Height = 76;
                        pics.Location = new System.Drawing.Point(2, 2);
                        lblAssociated.AutoSize = false; lblAssociated.Size = new Size(picContain.Width, 25);
                        lblAssociated1.AutoSize = false; lblAssociated1.Size = new Size(picContain.Width, 20);
                        lblAssociated.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
                        lblAssociated1.Tag = filepath;
                        pics.Margin = new System.Windows.Forms.Padding(2, 10, 2, 0);

                        pics.Parent = picContain;
                        picContain.Controls.Add(pics);
                        //----------For GridView Feature

                        if (GridViewStatus == false)
                        {
                            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
                            picContain.Visible = false; pics.Width = 0; pics.Height = 0; picContain.Width = 205; picContain.Height = 10;
                            pics.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
                        }

                        picLblPanel = new Panel
                        {
                            Dock = DockStyle.Bottom,
                            BackColor = Color.Transparent,
                        };
                        picLblPanel.Height = lblAssociated.Height + lblAssociated1.Height;
                        picLblPanel.Width = picContain.Width;
                        Control[] lbl = { lblAssociated, lblAssociated1 };

                        dockTopPanel.Height = picContain.Height + picLblPanel.Height;
                        dockTopPanel.Width = picContain.Width;

                        picContain.Parent = dockTopPanel;
                        picLblPanel.Parent = dockTopPanel;
                        picLblPanel.Controls.AddRange(lbl);

                        picContain.Dock = DockStyle.Top;
                        picLblPanel.Dock = DockStyle.Bottom;

                        dockTopPanel.Margin = new System.Windows.Forms.Padding(7, 5, 7, 7);
                        Control[] labels = { picContain, picLblPanel };
                        dockTopPanel.Controls.AddRange(labels);

                        AppendFlowLayoutPanel(dockTopPanel);
                        // Wiring depends on the mode just as for folders, except that grid-mode
                        // file tiles add single-click and double-click handlers meant for files.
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
                        // Media tiles are built the same way as document tiles. The only
                        // difference is the second caption, which shows the duration read through
                        // FFProbe instead of the extension.
                        pics = new PictureBox
                        {
                            Dock = DockStyle.None,
                            BackColor = System.Drawing.Color.Black,
                            BorderStyle = BorderStyle.FixedSingle,
                            SizeMode = PictureBoxSizeMode.StretchImage,
                        };
                        pics.Tag = filepath;

                        pics.Name = "Pic-" + Path.GetFileNameWithoutExtension(filepath);
                        log.Info("Set Pic Name");


                        // A media file with no thumbnail also falls back to the audio logo, the
                        // same as a document.
                        string imgs = ShowFolderMedia.GetThumbnailImage(filepath, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filepath));
                        Thread.Sleep(50);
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
                        lblAssociated.Font = new Font("Verdana", 10.5f);
                        lblAssociated.BringToFront();
                        lblAssociated.Dock = DockStyle.Top;
                        lblAssociated.AutoEllipsis = true;
                        lblAssociated.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                        lblAssociated.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);

                        lblAssociated.Tag = filepath;

                        lblAssociated1 = new Label();

                        //------------Added  To view the Properties long /count
                        string result = "";
                        // Any failure while probing or formatting is swallowed here, so the tile
                        // is still built. In that case the caption stays empty, or holds the whole
                        // durs if the failure came after it was copied into result.
                        try
                        {
                            NReco.VideoInfo.FFProbe ffProbe = new NReco.VideoInfo.FFProbe();
                            var videoInfo = ffProbe.GetMediaInfo(filepath);
                            TimeSpan ts = videoInfo.Duration;
                            // The duration in milliseconds becomes a timecode using the frame rate
                            // reported by vlcControl1's player, not a rate read from this file.
                            string durs = MilisecondsToTimecodeFrame(ts.TotalMilliseconds, vlcControl1.VlcMediaPlayer.FramesPerSecond);
                            if (durs != "")
                            {
                                result = durs;
                                log.Info("getduration Fill Pic");
                                // Everything from the first "." onward is cut, so a value such as
                                // "00:01:05.12" would become "00:01:05". If durs has no ".",
                                // IndexOf returns -1, Substring throws, and the empty catch leaves
                                // result holding the full durs.
                                int index = durs.IndexOf('.');
                                result = durs.Substring(0, index);
                            }
                        }
                        catch { }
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
                        dockTopPanel.BorderStyle = BorderStyle.None;

                        picContain = new Panel
                        {
                            Dock = DockStyle.Top
                        };
                        picContain.Width = 136; picContain.Height = 80;
                        pics.Width = 132; pics.Height = 76;
                        pics.Location = new System.Drawing.Point(2, 2);
                        lblAssociated.AutoSize = false; lblAssociated.Size = new Size(picContain.Width, 25);
                        lblAssociated1.AutoSize = false; lblAssociated1.Size = new Size(picContain.Width, 20);
                        lblAssociated.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
                        pics.Margin = new System.Windows.Forms.Padding(2, 10, 2, 0);

                        pics.Parent = picContain;
                        picContain.Controls.Add(pics);

                        //----------For GridView Feature


                        if (GridViewStatus == false)
                        {
                            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
                            // List mode collapses the image container here just as in the other
                            // two branches, before the strip and outer panel widths are read from
                            // it.
                            picContain.Visible = false; pics.Width = 0; pics.Height = 0; picContain.Width = 205; picContain.Height = 10;
                            pics.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
                        }


                        picLblPanel = new Panel
                        {
                            Dock = DockStyle.Bottom,
                            BackColor = Color.Transparent,
                        };
                        picLblPanel.Height = lblAssociated.Height + lblAssociated1.Height;
                        picLblPanel.Width = picContain.Width;
                        Control[] lbl = { lblAssociated, lblAssociated1 };

                        dockTopPanel.Height = picContain.Height + picLblPanel.Height;
                        dockTopPanel.Width = picContain.Width;

                        picContain.Parent = dockTopPanel;
                        picLblPanel.Parent = dockTopPanel;
                        picLblPanel.Controls.AddRange(lbl);

                        picContain.Dock = DockStyle.Top;
                        picLblPanel.Dock = DockStyle.Bottom;

                        dockTopPanel.Margin = new System.Windows.Forms.Padding(7, 5, 7, 7);
                        Control[] labels = { picContain, picLblPanel };
                        dockTopPanel.Controls.AddRange(labels);

                        // The media tile is appended, and then its handlers are wired exactly as
                        // for document tiles.
                        AppendFlowLayoutPanel(dockTopPanel);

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
                    var ex = bbq;

                    // A file whose tile fails is logged by message and skipped, and later paths
                    // still load.
                    log.Error(ex.Message);
                }
            }

            // This runs after both loops, whatever happened to individual entries, so the form
            // takes input again even if no tile was added.
            this.Enabled = true;
            Cursor.Current = Cursors.Default;


        }
        #endregion
    }
}
