/*
 * Handles a click on a media tile in the browsing grid, either on its picture or on its label, and
 * runs the same sequence for both. It highlights the tile and updates a set of parallel selection
 * lists, adding to them while Ctrl is held and resetting them to one entry otherwise. It then
 * pauses any playback, probes the file with FFProbe and loads the result into the VLC control, or,
 * for non-media files, shows only a thumbnail and the file details. The handlers share form
 * fields: `control`, `control2`, `controlDockTop`, `ctrPicLbl1`/`ctrPicLbl2`, `filename`,
 * `editPicName` and `picClked`. Order matters: the highlight fields are reassigned before the
 * selection lists are rebuilt from them, and the player is stopped and reset before new media is
 * set. `editPicClkMethod` repeats only the highlight step, for a tile chosen by name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NReco.VideoInfo;


namespace PriveVel
{

    public partial class Main : Form
    {
        /// <summary>
        /// Left-click handler for a tile's PictureBox. The tile panel is the picture's grandparent,
        /// and the picture's Tag holds the file path. Right and middle clicks do nothing.
        /// </summary>
        private void pics_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Adds the Win32 WS_EX_COMPOSITED extended style to panel10, so the panel and its
                // children paint together with double buffering. This keeps the many colour
                // changes below from flickering. OR-ing keeps the panel's existing extended
                // styles.
                int currentExStyle = NativeWinAPI.GetWindowLong(panel10.Handle, NativeWinAPI.GWL_EXSTYLE);
                currentExStyle |= NativeWinAPI.WS_EX_COMPOSITED;
                NativeWinAPI.SetWindowLong(panel10.Handle, NativeWinAPI.GWL_EXSTYLE, currentExStyle);

                // control1 is the PictureBox's direct parent and control is the tile panel one
                // level up. Every later highlight step works on control, so the casts assume this
                // two-level nesting.
                control1 = (Control)((PictureBox)sender).Parent;
                control = (Control)control1.Parent;
                string s = ((PictureBox)sender).Name;
                // The tile panel's Name becomes editPicName, the key editPicClkMethod later uses
                // to find the tile in flowLayoutPanel1. Tag must be set, or ToString throws before
                // any state changes.
                editPicName = ((PictureBox)sender).Parent.Parent.Name;
                filename = ((PictureBox)sender).Tag.ToString();



                // Runs only when a tile is already highlighted, meaning control2 and
                // controlDockTop still carry SteelBlue from an earlier click. Skipped when
                // control2 is null.
                if (control2 != null && control2.BackColor == Color.SteelBlue && controlDockTop.BackColor == Color.SteelBlue)
                {
                    //unselect only if CTRL key is not pressed
                    if (ModifierKeys.HasFlag(Keys.Control))
                    {
                        //select the item and save in the arraylist
                        SelectedMedia.Add(filename);
                        // Appends to all six lists together, keeping them the same length so the
                        // reset loop below can index them in step. The previous highlight is left
                        // painted, so both tiles show as selected.
                        SelectedControl.Add(control);
                        SelectedControl2.Add(control2);
                        SelectedControlDockTop.Add(controlDockTop);
                        SelectedPicLbl1.Add(ctrPicLbl1);
                        SelectedPicLbl2.Add(ctrPicLbl2);
                    }
                    else
                    {
                        // Without Ctrl, every recorded selection goes back to the unselected look:
                        // no border, transparent backgrounds, first label in #55c1e9 and second
                        // label in white.
                        for (int i = 0; i < SelectedControl.Count; i++)
                        {
                            P1 = (Panel)SelectedControl[i];
                            P1.BorderStyle = BorderStyle.None;
                            ((Control)SelectedControl2[i]).BackColor = Color.Transparent;
                            ((Control)SelectedControlDockTop[i]).BackColor = Color.Transparent;
                            ((Control)SelectedPicLbl1[i]).ForeColor = ColorTranslator.FromHtml("#55c1e9");
                            ((Control)SelectedPicLbl2[i]).ForeColor = Color.White;
                        }

                        // Also clears the border on the clicked tile and the highlight on the most
                        // recently recorded strip, dock panel and labels, in case they were not in
                        // the lists.
                        P1 = (Panel)control;
                        P1.BorderStyle = BorderStyle.None;
                        control2.BackColor = Color.Transparent;
                        controlDockTop.BackColor = Color.Transparent;
                        ctrPicLbl1.ForeColor = ColorTranslator.FromHtml("#55c1e9");
                        ctrPicLbl2.ForeColor = Color.White;
                    }
                }
                // Only the tile's second child (index 1) is highlighted. A tile with a single
                // child leaves control2, controlDockTop and ctrPicLbl unchanged.
                int i1 = 0;
                foreach (Control x in control.Controls)
                {
                    if (i1 == 1)
                    {
                        var type = x.GetType();
                        P1 = (Panel)control;
                        P1.BorderStyle = BorderStyle.None;
                        P1.BackColor = Color.SteelBlue;
                        // controlDockTop is the tile panel itself, so the SteelBlue check at the
                        // top of the next click tests both the tile and its second child.
                        controlDockTop = P1;
                        x.BackColor = Color.SteelBlue;
                        control2 = x;
                        ctrPicLbl = x;
                    }
                    i1++;
                }

                int i2 = 0;
                // The first two children of the highlighted child become ctrPicLbl1 and ctrPicLbl2
                // and turn white. These are the labels that the reset code later recolours to
                // #55c1e9 and white.
                foreach (Control x in ctrPicLbl.Controls)
                {
                    if (i2 == 0)
                    {
                        x.ForeColor = Color.White;
                        ctrPicLbl1 = x;
                    }
                    if (i2 == 1)
                    {
                        x.ForeColor = Color.White;
                        ctrPicLbl2 = x;
                    }


                    i2++;
                }
                // panel10 is shown for both media and non-media files. Only the playback controls
                // differ between the two branches.
                panel10.Visible = true;

                // Media files get full playback setup. Any other file falls to the else branch,
                // which shows a thumbnail and details but disables the seek controls.
                bool isfiletype = IsMediaFile(filename);
                if (isfiletype)
                {
                    this.toolStrip2.Enabled = true;
                    picClked = true;
                    colSldCurrTime.Enabled = true;
                    //Stop any currentlyy playing media file
                    try
                    {
                        // The play button's tooltip doubles as the playback state. "Pause" means
                        // media is playing, so it is paused here and the button, icon and tick
                        // timer are switched back to their idle state.
                        if (playPauseToolStripBtn.ToolTipText == "Pause")
                        {
                            vlcControl1.VlcMediaPlayer.Pause();


                            playPauseToolStripBtn.ToolTipText = "Play";
                            playPauseToolStripBtn.Image = PriveVel.Properties.Resources.play_24;
                            timer1.Enabled = false;
                        }
                        // Blocks the UI thread for 200 ms after the pause request, before playfile
                        // is cleared. Any exception from the player is ignored, so loading
                        // continues.
                        Thread.Sleep(200);
                        playfile = false;
                    }
                    catch (Exception)
                    {

                    }

                    // A plain click replaces the whole selection with the single tile just
                    // highlighted. A Ctrl-click keeps whatever the lists gathered above.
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
                        // Runs after the lists are rebuilt, so it sees the current selection. Any
                        // exception it raises is discarded.
                        btnModifyMetadata_Click(sender, e);
                    }
                    catch
                    {

                    }

                    try
                    {
                        try
                        {
                            // Under the "Cloud Storage" tree node, the Tag is a name relative to
                            // the local temp folder. The path is rebuilt as
                            // StartupPath\temp\<tag>, and that local copy is what is probed and
                            // played.
                            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Parent != null && treeView1.SelectedNode.Parent.Text == "Cloud Storage")
                            {
                                filename = Path.Combine(Application.StartupPath, "temp", ((PictureBox)sender).Tag.ToString());
                            }

                            // If the file is missing, nothing below runs. The detail labels keep
                            // the values from the previous selection.
                            if (File.Exists(filename))
                            {
                                // The content ID is "Pic-" plus the bare file name:
                                // C:\media\clip.mp4 gives "Pic-clip".
                                editContentID = "Pic-" + Path.GetFileNameWithoutExtension(filename);

                                lblTile.Text = Path.GetFileNameWithoutExtension(filename);
                                lblFolderPath.Text = filename;
                                var ffProbe = new FFProbe();
                                // FFProbe reads the container's stream list and duration. A probe
                                // failure throws into the catch below, which logs it and leaves
                                // the player untouched.
                                var mediaInfo = ffProbe.GetMediaInfo(filename);
                                Thread.Sleep(100);

                                var duration = mediaInfo.Duration;


                                // Width x height comes from the first stream. For audio files this
                                // text is replaced with "Audio" further down.
                                lblDescription.Text = mediaInfo.Streams[0].Width.ToString()+"x"+ mediaInfo.Streams[0].Height.ToString();
                                // Takes the hh:mm:ss part of the TimeSpan and adds a zero frame
                                // field. For example, 00:03:25.4500000 becomes "00:03:25:00".
                                lblMetaDuration.Text = mediaInfo.Duration.ToString().Substring(0, 8) + ":00"; // 00:00:00:00

                                // An empty result from the thumbnail helper means no thumbnail was
                                // produced, so the bundled AudioLogo bitmap is shown instead.
                                string imageSource = ShowFolderMedia.GetThumbnailImage(filename, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filename));
                                Thread.Sleep(50);
                                Image finalImgSrc;
                                if (imageSource == "")
                                {
                                    Bitmap heart = new Bitmap(PriveVel.Properties.Resources.AudioLogo);

                                    finalImgSrc = heart;
                                }
                                else
                                {
                                    // Image.FromFile keeps the thumbnail file open until the image
                                    // is disposed. The old background is disposed before each
                                    // replacement.
                                    finalImgSrc = Image.FromFile(imageSource);
                                }

                                lblCurPos.Visible = true;
                                lblDuration.Visible = true;
                                colSldCurrTime.Visible = true;

                                // The player is stopped and its media released before the
                                // background image is swapped and the new media set, so the
                                // previous file is not still playing.
                                vlcControl1.VlcMediaPlayer.Stop();
                                vlcControl1.VlcMediaPlayer.ResetMedia();
                                // Disposing the old background frees its GDI handle and releases
                                // the file lock taken by Image.FromFile. The null-conditional
                                // covers the case where no image was set yet.
                                vlcControl1.BackgroundImage?.Dispose();
                                vlcControl1.BackgroundImage = finalImgSrc;

                                FileInfo fi1 = new FileInfo(filename);
                                lblCreationDate.Text = fi1.CreationTime.ToLongDateString();

                                int frmRt = 0;
                                // The extension test is case-insensitive through ToLower. Only
                                // .mp3 and .wav count as audio, which hides the frame-step and
                                // full-screen buttons.
                                if (fi1.Extension.ToLower() == ".mp3" || fi1.Extension.ToLower() == ".wav")
                                {
                                    frmRt = 38;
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



                                    // The rate is truncated to an int, so 29.97 fps becomes 29.
                                    // The first stream with a frame rate is the video stream;
                                    // with none, the audio rate above stands in.
                                    frmRt = (int)(Array.Find(mediaInfo.Streams, st => st.FrameRate > 0)?.FrameRate ?? 38);


                                    label12.Text = "Resolution : ";
                                }

                                // new Uri needs an absolute path. A relative Tag makes it throw
                                // here, and the catch below logs the failure.
                                vlcControl1.VlcMediaPlayer.SetMedia(new Uri(filename));

                                Thread.Sleep(200);
                                // The tick timer stays off until playback is started elsewhere, so
                                // the slider and the position label stay at zero.
                                timer1.Enabled = false;

                                colSldCurrTime.Value = 0;
                                lblCurPos.Text = "00:00:00:00";
                                lblDuration.Text = lblMetaDuration.Text;

                                double ms = duration.TotalMilliseconds;

                                // Each slider step is one timer tick of 1000/frmRt ms, using
                                // integer division. At 25 fps a step is 40 ms, so a 10,000 ms clip
                                // gives a maximum of 250. At 29 fps a step is 34 ms.
                                colSldCurrTime.Maximum = (decimal)(ms / (1000 / frmRt));
                                // The timer fires once per step, so each tick can advance the
                                // slider by one. For audio at 38, 1000/38 gives 26 ms.
                                timer1.Interval = 1000 / frmRt;

                                lblContentID.Text = editContentID;
                                // Markers for the newly loaded file are shown once the slider
                                // range is set.
                                showMarkers(filename);

                                float len = 0;
                                FileInfo fil = new FileInfo(filename);
                                len = fil.Length;
                                // get file length

                                // create counter and flag to track
                                // file size conversions
                                FileSizeUnit unit = FileSizeUnit.B;

                                // loop as necessary to convert size to
                                // largest unit possible
                                while (len >= 1024f && unit < FileSizeUnit.YB)
                                {
                                    // Divides by 1024 and moves to the next unit while the value
                                    // is still at least 1024. For example, 3,145,728 bytes becomes
                                    // 3072 KB and then 3 MB, shown as "3 MB". 1,536 bytes gives
                                    // "1.5 KB".
                                    len /= 1024f;
                                    unit++;
                                }

                                // display result rounded to 2 digits
                                lblFileSize.Text = String.Format("{0:0.##} {1}", len, unit);

                                // The details grid is filled from the label texts just set, so it
                                // shows the same title, duration, size, path, description and
                                // date.
                                Global.LoadMediaDetailsBlank(DGVmediaDetails, lblTile.Text, lblDuration.Text, lblFileSize.Text, filename, lblDescription.Text, lblCreationDate.Text);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure after the Cloud Storage check lands here: a probe error,
                            // a bad stream index, a Uri error or a player error. Only the message
                            // is logged, and later steps are skipped.
                            log.Error("Media details not loaded " + ex.Message.ToString());
                        }



                    }
                    finally
                    {

                    }



                }
                else
                {

                    // Non-media branch: shows a thumbnail and file details only. Every exception
                    // in this block is discarded.
                    try
                    {
                        // Same thumbnail fallback as the media branch. An empty result shows
                        // AudioLogo.
                        string imageSource = ShowFolderMedia.GetThumbnailImage(filename, Path.Combine(Application.StartupPath, "temp"), Path.GetFileNameWithoutExtension(filename));
                        Thread.Sleep(50);
                        
                        Image finalImgSrc;
                        if (imageSource == "")
                        {
                            Bitmap heart = new Bitmap(PriveVel.Properties.Resources.AudioLogo);

                            finalImgSrc = heart;
                        }
                        else
                        {
                            finalImgSrc = Image.FromFile(imageSource);
                        }

                        // The old background is disposed before the new image is assigned.
                        vlcControl1.BackgroundImage?.Dispose();
                        vlcControl1.BackgroundImage = finalImgSrc;


                        // Without Ctrl, the selection is reset to this tile, as in the media
                        // branch.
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
                            // Errors from the metadata handler are ignored here too.
                            btnModifyMetadata_Click(sender, e);
                        }
                        catch
                        {

                        }


                        // Uses the Tag path as is, without the Cloud Storage temp-folder rewrite
                        // applied to media files.
                        if (File.Exists(((PictureBox)sender).Tag.ToString()))
                        {
                            filename = ((PictureBox)sender).Tag.ToString();
                            editContentID = "Pic-" + Path.GetFileNameWithoutExtension(filename);
                            lblTile.Text = Path.GetFileNameWithoutExtension(filename);
                            // The duration text is copied from the tile's second label rather than
                            // computed from the probe.
                            lblMetaDuration.Text = ctrPicLbl2.Text;
                            lblFolderPath.Text = filename;

                            var ffProbe = new FFProbe();
                            // The file is still probed, and the 200 ms pause that follows blocks
                            // the UI thread.
                            var mediaInfo = ffProbe.GetMediaInfo(filename);
                            Thread.Sleep(200);

                            var duration = mediaInfo.Duration;


                            // The resolution is written and then replaced by "Image" two lines
                            // later, so the label ends up reading "Image".
                            lblDescription.Text = mediaInfo.Streams[0].Width.ToString() + "x" + mediaInfo.Streams[0].Height.ToString();
                            FileInfo fi1 = new FileInfo(filename);
                            lblCreationDate.Text = fi1.CreationTime.ToLongDateString();
                            label12.Text = "Media Type :";


                            lblDescription.Text = "Image";

                            // The player is stopped and reset but given no new media, so nothing
                            // from the previous file stays loaded.
                            vlcControl1.VlcMediaPlayer.Stop();
                            vlcControl1.VlcMediaPlayer.ResetMedia();

                            lblContentID.Text = editContentID;
                            showMarkers(filename);

                            float len = 0;
                            FileInfo fil = new FileInfo(filename);
                            len = fil.Length;
                            // get file length

                            // create counter and flag to track
                            // file size conversions
                            FileSizeUnit unit = FileSizeUnit.B;

                            // loop as necessary to convert size to
                            // largest unit possible
                            while (len >= 1024f && unit < FileSizeUnit.YB)
                            {
                                // Same byte-to-unit reduction as the media branch. For example,
                                // 2,048 bytes gives "2 KB".
                                len /= 1024f;
                                unit++;
                            }

                            // display result rounded to 2 digits
                            lblFileSize.Text = String.Format("{0:0.##} {1}", len, unit);

                        }
                    }
                    catch
                    {

                    }


                    // Runs even after an exception, since the try above discards errors. It leaves
                    // the seek slider, timecode labels and toolbar disabled and hidden for
                    // non-media files.
                    picClked = false;
                    colSldCurrTime.Enabled = false;
                    toolStrip2.Enabled = false;

                    lblCurPos.Visible = false;
                    lblDuration.Visible = false;
                    colSldCurrTime.Visible = false;

                }
            }
        }
        /// <summary>
        /// Appends one marker row with the fixed type "Regular". Any grid error, such as a
        /// column-count mismatch, is discarded.
        /// </summary>
        void AddMarkerToDgv(string TimeCode, string description)
        {
            try
            {
                int id = dgvMarkers.Rows.Count + 1;
                // The cell order must match the grid's column order: type, timecode, then
                // description.
                String[] row = { "Regular", TimeCode, description };
                dgvMarkers.Rows.Add(row);
            }
            catch { }
        }



        /// <summary>
        /// Left-click handler for a tile's label. It repeats pics_MouseClick step for step, with
        /// the Label as sender and its Tag as the file path.
        /// </summary>
        private void lblAssociated1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Composited painting for panel10, as in the picture handler, to avoid flicker
                // while tiles are recoloured.
                int currentExStyle = NativeWinAPI.GetWindowLong(panel10.Handle, NativeWinAPI.GWL_EXSTYLE);
                currentExStyle |= NativeWinAPI.WS_EX_COMPOSITED;
                NativeWinAPI.SetWindowLong(panel10.Handle, NativeWinAPI.GWL_EXSTYLE, currentExStyle);

                // The Label's grandparent is taken as the tile panel, so the label must sit at the
                // same depth as the picture.
                control1 = (Control)((Label)sender).Parent;
                control = (Control)control1.Parent;

                editPicName = ((Label)sender).Parent.Parent.Name;
                string s = editPicName;
                // Tag must hold the path. A null Tag throws before any selection state changes.
                filename = ((Label)sender).Tag.ToString();
                // Unhighlight or Ctrl-extend logic identical to the picture handler. It is skipped
                // when control2 is null.
                if (control2 != null && control2.BackColor == Color.SteelBlue && controlDockTop.BackColor == Color.SteelBlue)
                {
                    //unselect only if CTRL key is not pressed
                    if (ModifierKeys.HasFlag(Keys.Control))
                    {
                        //select the item and save in the arraylist
                        SelectedMedia.Add(filename);
                        SelectedControl.Add(control);
                        SelectedControl2.Add(control2);
                        SelectedControlDockTop.Add(controlDockTop);
                        SelectedPicLbl1.Add(ctrPicLbl1);
                        SelectedPicLbl2.Add(ctrPicLbl2);
                    }
                    else
                    {
                        // Restores the unselected colours on every recorded entry, indexing the
                        // six lists together.
                        for (int i = 0; i < SelectedControl.Count; i++)
                        {
                            P1 = (Panel)SelectedControl[i];
                            P1.BorderStyle = BorderStyle.None;
                            ((Control)SelectedControl2[i]).BackColor = Color.Transparent;
                            ((Control)SelectedControlDockTop[i]).BackColor = Color.Transparent;
                            ((Control)SelectedPicLbl1[i]).ForeColor = ColorTranslator.FromHtml("#55c1e9");
                            ((Control)SelectedPicLbl2[i]).ForeColor = Color.White;
                        }

                        P1 = (Panel)control;
                        P1.BorderStyle = BorderStyle.None;
                        control2.BackColor = Color.Transparent;
                        controlDockTop.BackColor = Color.Transparent;
                        ctrPicLbl1.ForeColor = ColorTranslator.FromHtml("#55c1e9");
                        ctrPicLbl2.ForeColor = Color.White;
                    }
                }
                // The tile's second child becomes the highlighted strip, and the tile panel is
                // recorded as controlDockTop.
                int i1 = 0;
                foreach (Control x in control.Controls)
                {
                    if (i1 == 1)
                    {
                        var type = x.GetType();
                        P1 = (Panel)control;
                        P1.BorderStyle = BorderStyle.None;
                        P1.BackColor = Color.SteelBlue;
                        controlDockTop = P1;
                        x.BackColor = Color.SteelBlue;
                        control2 = x;
                        ctrPicLbl = x;
                    }
                    i1++;
                }

                // The first two children of that strip become the title and detail labels, painted
                // white.
                int i2 = 0;
                foreach (Control x in ctrPicLbl.Controls)
                {
                    if (i2 == 0)
                    {
                        x.ForeColor = Color.White;
                        ctrPicLbl1 = x;
                    }
                    if (i2 == 1)
                    {
                        x.ForeColor = Color.White;
                        ctrPicLbl2 = x;
                    }


                    i2++;
                }
                panel10.Visible = true;

                // Media files get full player setup. Other files get only a thumbnail and details.
                bool isfiletype = IsMediaFile(filename);
                if (isfiletype)
                {
                    this.toolStrip2.Enabled = true;
                    picClked = true;
                    colSldCurrTime.Enabled = true;
                    //Stop any currentlyy playing media file
                    try
                    {
                        // The tooltip text "Pause" marks active playback. The player is paused and
                        // the button reset before new media is loaded.
                        if (playPauseToolStripBtn.ToolTipText == "Pause")
                        {
                            vlcControl1.VlcMediaPlayer.Pause();


                            playPauseToolStripBtn.ToolTipText = "Play";
                            playPauseToolStripBtn.Image = PriveVel.Properties.Resources.play_24;
                            timer1.Enabled = false;
                        }
                        Thread.Sleep(200);
                        playfile = false;
                    }
                    catch (Exception)
                    {

                    }

                    // A plain click resets all six selection lists to the current tile only.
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
                        // The metadata handler runs with the updated selection. Its exceptions are
                        // discarded.
                        btnModifyMetadata_Click(sender, e);
                    }
                    catch
                    {

                    }

                    try
                    {
                        try
                        {
                            // filename is re-read from the Tag before the Cloud Storage check, so
                            // the temp-folder rewrite always starts from the raw Tag value.
                            filename = ((Label)sender).Tag.ToString();
                            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Parent != null && treeView1.SelectedNode.Parent.Text == "Cloud Storage")
                            {
                                // Cloud items are read from local copies under the temp folder,
                                // as in the picture handler.
                                filename = Path.Combine(Application.StartupPath, "temp", filename);
                            }

                            // Missing files are skipped silently, leaving the previous details on
                            // screen.
                            if (File.Exists(filename))
                            {

                                editContentID = "Pic-" + Path.GetFileNameWithoutExtension(filename);

                                lblTile.Text = Path.GetFileNameWithoutExtension(filename);
                                lblFolderPath.Text = filename;
                                var ffProbe = new FFProbe();
                                var mediaInfo = ffProbe.GetMediaInfo(filename);
                                Thread.Sleep(100);
                                var duration = mediaInfo.Duration;


                                lblDescription.Text = mediaInfo.Streams[0].Width.ToString() + "x" + mediaInfo.Streams[0].Height.ToString();
                                // Keeps only hh:mm:ss from the duration and adds a zero frame
                                // field. For example, 00:01:05.2 gives "00:01:05:00".
                                lblMetaDuration.Text = mediaInfo.Duration.ToString().Substring(0, 8) + ":00"; // 00:00:00:00

                                // The temp folder is built by string concatenation here. On
                                // Windows it names the same folder as the Path.Combine form in the
                                // picture handler.
                                string imageSource = ShowFolderMedia.GetThumbnailImage(filename, Application.StartupPath + @"\temp", Path.GetFileNameWithoutExtension(filename));
                                Thread.Sleep(50);
                                Image finalImgSrc;
                                if (imageSource == "")
                                {
                                    Bitmap heart = new Bitmap(PriveVel.Properties.Resources.AudioLogo);

                                    finalImgSrc = heart;
                                }
                                else
                                {
                                    finalImgSrc = Image.FromFile(imageSource);
                                }

                                lblCurPos.Visible = true;
                                lblDuration.Visible = true;
                                colSldCurrTime.Visible = true;

                                // The player is stopped and reset before the background and the
                                // media are replaced.
                                vlcControl1.VlcMediaPlayer.Stop();
                                vlcControl1.VlcMediaPlayer.ResetMedia();
                                vlcControl1.BackgroundImage?.Dispose();
                                vlcControl1.BackgroundImage = finalImgSrc;

                                FileInfo fi1 = new FileInfo(filename);
                                lblCreationDate.Text = fi1.CreationTime.ToLongDateString();

                                int frmRt = 0;
                                if (fi1.Extension.ToLower() == ".mp3" || fi1.Extension.ToLower() == ".wav")
                                {
                                    frmRt = 38;
                                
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



                                    // Uses the first stream with a positive frame rate, truncated
                                    // to int, and falls back to 38 when no stream has one.
                                    frmRt = (int)(Array.Find(mediaInfo.Streams, st => st.FrameRate > 0)?.FrameRate ?? 38);


                                    label12.Text = "Resolution : ";
                                }

                                vlcControl1.VlcMediaPlayer.SetMedia(new Uri(filename));

                                Thread.Sleep(200);
                                timer1.Enabled = false;

                                colSldCurrTime.Value = 0;
                                lblCurPos.Text = "00:00:00:00";
                                lblDuration.Text = lblMetaDuration.Text;

                                double ms = duration.TotalMilliseconds;

                                // At 30 fps a step is 1000/30 = 33 ms, so a 60,000 ms clip gives a
                                // maximum of about 1818.18. The value is converted to decimal for
                                // the slider.
                                colSldCurrTime.Maximum = (decimal)(ms / (1000 / frmRt));
                                timer1.Interval = 1000 / frmRt;

                                lblContentID.Text = editContentID;
                                // Markers for the file are loaded after the slider range is fixed.
                                showMarkers(filename);

                                float len = 0;
                                FileInfo fil = new FileInfo(filename);
                                len = fil.Length;
                                // get file length

                                // create counter and flag to track
                                // file size conversions
                                FileSizeUnit unit = FileSizeUnit.B;

                                // loop as necessary to convert size to
                                // largest unit possible
                                while (len >= 1024f && unit < FileSizeUnit.YB)
                                {
                                    // Each pass divides by 1024 and advances the unit. For
                                    // example, 5,368,709,120 bytes becomes 5 GB.
                                    len /= 1024f;
                                    unit++;
                                }

                                // display result rounded to 2 digits
                                lblFileSize.Text = String.Format("{0:0.##} {1}", len, unit);

                                // Pushes the label texts into the details grid, so it matches what
                                // the labels show.
                                Global.LoadMediaDetailsBlank(DGVmediaDetails, lblTile.Text, lblDuration.Text, lblFileSize.Text, filename, lblDescription.Text, lblCreationDate.Text);
                            }

                        }
                        catch (Exception ex)
                        {
                            // Logs only the exception message. Every step after the failing one is
                            // skipped.
                            log.Error("Media details not loaded " + ex.Message.ToString());
                        }



                    }
                    finally
                    {

                    }



                }
                else
                {

                    // Non-media branch for labels. All errors in this block are swallowed.
                    try
                    {
                        string imageSource = ShowFolderMedia.GetThumbnailImage(filename, Application.StartupPath + @"\temp", Path.GetFileNameWithoutExtension(filename));
                        Thread.Sleep(50);
                        
                        Image finalImgSrc;
                        if (imageSource == "")
                        {
                            Bitmap heart = new Bitmap(PriveVel.Properties.Resources.AudioLogo);

                            finalImgSrc = heart;
                        }
                        else
                        {
                            finalImgSrc = Image.FromFile(imageSource);
                        }

                        vlcControl1.BackgroundImage?.Dispose();
                        vlcControl1.BackgroundImage = finalImgSrc;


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
                            btnModifyMetadata_Click(sender, e);
                        }
                        catch
                        {

                        }


                        // Re-checks the raw Tag path, with no Cloud Storage rewrite, before
                        // reading details.
                        if (File.Exists(((Label)sender).Tag.ToString()))
                        {
                            filename = ((Label)sender).Tag.ToString();
                            editContentID = "Pic-" + Path.GetFileNameWithoutExtension(filename);
                            lblTile.Text = Path.GetFileNameWithoutExtension(filename);
                            // The duration shown comes from the tile's own second label.
                            lblMetaDuration.Text = ctrPicLbl2.Text;
                            lblFolderPath.Text = filename;

                            var ffProbe = new FFProbe();
                            var mediaInfo = ffProbe.GetMediaInfo(filename);
                            Thread.Sleep(200);

                            var duration = mediaInfo.Duration;


                            lblDescription.Text = mediaInfo.Streams[0].Width.ToString() + "x" + mediaInfo.Streams[0].Height.ToString();
                            FileInfo fi1 = new FileInfo(filename);
                            lblCreationDate.Text = fi1.CreationTime.ToLongDateString();
                            label12.Text = "Media Type :";


                            // The final description is always "Image", overriding the width x
                            // height written just above.
                            lblDescription.Text = "Image";

                            // Releases any loaded media without setting new media.
                            vlcControl1.VlcMediaPlayer.Stop();
                            vlcControl1.VlcMediaPlayer.ResetMedia();

                            lblContentID.Text = editContentID;
                            showMarkers(filename);

                            float len = 0;
                            FileInfo fil = new FileInfo(filename);
                            len = fil.Length;
                            // get file length

                            // create counter and flag to track
                            // file size conversions
                            FileSizeUnit unit = FileSizeUnit.B;

                            // loop as necessary to convert size to
                            // largest unit possible
                            while (len >= 1024f && unit < FileSizeUnit.YB)
                            {
                                // Same 1024-step unit reduction as elsewhere in this file.
                                len /= 1024f;
                                unit++;
                            }

                            // display result rounded to 2 digits
                            lblFileSize.Text = String.Format("{0:0.##} {1}", len, unit);
                        }
                    }
                    catch
                    {

                    }


                    // The playback controls are disabled and hidden at the end of the non-media
                    // path, whether or not the block above threw.
                    picClked = false;
                    colSldCurrTime.Enabled = false;
                    toolStrip2.Enabled = false;

                    lblCurPos.Visible = false;
                    lblDuration.Visible = false;
                    colSldCurrTime.Visible = false;

                }
            }
        }



        /// <summary>
        /// Highlights a tile chosen by its Name instead of by a click. It also enables the seek
        /// slider and toolbar and sets picClked. It does not change the selection lists or load any
        /// media.
        /// </summary>
        public void editPicClkMethod(string editName)
        {
            picClked = true;
            colSldCurrTime.Enabled = true;
            toolStrip2.Enabled = true;

            int currentExStyle = NativeWinAPI.GetWindowLong(panel10.Handle, NativeWinAPI.GWL_EXSTYLE);
            currentExStyle |= NativeWinAPI.WS_EX_COMPOSITED;
            NativeWinAPI.SetWindowLong(panel10.Handle, NativeWinAPI.GWL_EXSTYLE, currentExStyle);
            panel10.Visible = true;
            // Only control2's colour is checked here. If it is SteelBlue, the old tile, strip,
            // dock panel and labels are restored to the unselected look.
            if (control2 != null && control2.BackColor == Color.SteelBlue)
            {
                P1 = (Panel)control;
                P1.BorderStyle = BorderStyle.None;
                control2.BackColor = Color.Transparent;
                controlDockTop.BackColor = Color.Transparent;
                ctrPicLbl1.ForeColor = ColorTranslator.FromHtml("#55c1e9");
                ctrPicLbl2.ForeColor = Color.White;
            }




            // editName must be the Name of a direct child of flowLayoutPanel1. Otherwise the
            // indexer returns null and the loop below throws.
            control = (Control)flowLayoutPanel1.Controls[editName];
            int i = 0;
            // As in the click handlers, the tile's second child is highlighted and recorded in
            // control2, controlDockTop and ctrPicLbl.
            foreach (Control x in control.Controls)
            {
                if (i == 1)
                {
                    var type = x.GetType();
                    P1 = (Panel)control;
                    P1.BorderStyle = BorderStyle.None;
                    P1.BackColor = Color.SteelBlue;
                    controlDockTop = P1;
                    x.BackColor = Color.SteelBlue;
                    control2 = x;
                    ctrPicLbl = x;
                }
                i++;
            }

            int i2 = 0;
            // The strip's first two children become ctrPicLbl1 and ctrPicLbl2, so later unselect
            // code can recolour them.
            foreach (Control x in ctrPicLbl.Controls)
            {
                if (i2 == 0)
                {
                    x.ForeColor = Color.White;
                    ctrPicLbl1 = x;
                }
                if (i2 == 1)
                {
                    x.ForeColor = Color.White;
                    ctrPicLbl2 = x;
                }


                i2++;
            }


            string s = editName;
            // Records the tile name, the same value the click handlers take from the tile panel's
            // Name.
            editPicName = editName;
        }

        private void pics_MouseEnter(object sender, EventArgs e)
        {
        }

    }
}
