/*
 * Exercises the preview side of the main window. Each test writes its own media into a fresh
 * folder, opens a Main window whose tile listing is filled from that folder, and selects a tile
 * through pics_MouseClick. It then drives the player, seek slider, volume bar, marker tab and
 * metadata grids through the form's named handlers. Results are read back from the VLC player's
 * time and state, the form's labels and its grids. Timecodes are hh:mm:ss:ff at 25 frames per
 * second, so the seek slider counts 40 ms frames. Every test closes the window in a finally block,
 * disposing the player before the form.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Vlc.DotNet.Forms;
using Xunit;

namespace PriveVel.Tests
{
    /// <summary>The preview jobs: a tile click's details, playback, frame steps, volume, markers and metadata.</summary>
    public class PreviewTests
    {
        // Thumbnails are cached by file name beside the test host, so each run's names are its own.
        private readonly string id = Guid.NewGuid().ToString("N").Substring(0, 6);
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string dir = TestMedia.NewFolder();

        /// <summary>
        /// Every clip name carries the run's id, and its length defaults to five seconds.
        /// </summary>
        private string Clip(int seconds = 5) => TestMedia.Clip(Path.Combine(dir, "clip" + id + ".mp4"), seconds);

        // Opens the main window listing dir as tiles.
        private Main Open() => Ui.Run(() =>
        {
            Main m = new Main();
            m.Show();
            // Setting FbPath and calling FillFolderMedia lists dir directly, with no tree click.
            Ui.Set(m, "FbPath", dir);
            Ui.Call(m, "FillFolderMedia");
            return m;
        });

        // The tile of a file: its panel holds the picture's holder, whose child is the picture box.
        private static Panel Tile(Main main, string file) =>
            (Panel)Ui.Get<FlowLayoutPanel>(main, "flowLayoutPanel1").Controls["Pic-" + Path.GetFileNameWithoutExtension(file)];

        /// <summary>
        /// One click goes to the click handler and any other count to the double-click handler,
        /// each with the picture box as sender.
        /// </summary>
        private static void Click(Main main, string file, int clicks = 1) => Ui.Run(() =>
            Ui.Call(main, clicks == 1 ? "pics_MouseClick" : "pics_MouseDoubleClick", Tile(main, file).Controls[0].Controls[0], new MouseEventArgs(MouseButtons.Left, clicks, 10, 10, 0)));

        // The preview pane is a dock window that Main's Dispose leaves, so its player goes first.
        private static void Close(Main main) => Ui.Run(() => { Vlc(main).Dispose(); main.Dispose(); });

        /// <summary>
        /// Calls a named handler with a null sender and empty arguments.
        /// </summary>
        private static void Press(Main main, string handler) => Ui.Run(() => Ui.Call(main, handler, null, EventArgs.Empty));

        private static string Text(Main main, string control) => Ui.Run(() => Ui.Get<Control>(main, control).Text);

        private static VlcControl Vlc(Main main) => Ui.Run(() => Ui.Get<VlcControl>(main, "vlcControl1"));

        /// <summary>
        /// The player's current position in milliseconds.
        /// </summary>
        private static long Time(Main main) => Ui.Run(() => Vlc(main).VlcMediaPlayer.Time);

        /// <summary>
        /// The seek slider's value, counted in frames.
        /// </summary>
        private static decimal Slider(Main main) => Ui.Run(() => Ui.Get<ColorSlider.ColorSlider>(main, "colSldCurrTime").Value);

        /// <summary>
        /// The tooltip names the action the button performs next, so "Pause" means playing and
        /// "Play" means paused or stopped.
        /// </summary>
        private static string PlayState(Main main) => Ui.Run(() => Ui.Get<ToolStripButton>(main, "playPauseToolStripBtn").ToolTipText);

        private static string[][] Rows(Main main, string grid) => Ui.Run(() => Ui.Get<DataGridView>(main, grid).Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray()).ToArray());

        // Mono reads Control.ModifierKeys from its X11 keyboard state table.
        private static void HoldCtrl(bool down)
        {
            // The static Keyboard object and its key_state_table are reached by reflection. The
            // table is indexed by key code.
            object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("Keyboard", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            byte[] keys = (byte[])keyboard.GetType().GetField("key_state_table", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(keyboard);
            // Down writes a non-zero state for the Control key, and up writes zero. Callers must
            // release it, or later clicks would still count as Ctrl clicks.
            keys[(int)Keys.ControlKey] = (byte)(down ? 0x80 : 0);
        }

        /// <summary>
        /// The frame part is ms % 1000 * 25 / 1000 in whole frames. For 1540 ms: 540 * 25 = 13500,
        /// divided by 1000 gives 13, so the result is "00:00:01:13".
        /// </summary>
        private static string Timecode(long ms) => TimeSpan.FromMilliseconds(ms).ToString(@"hh\:mm\:ss") + ":" + (ms % 1000 * 25 / 1000).ToString("00");

        [Fact]
        public void Tile_click_shows_the_details_and_loads_the_clip_audio_hides_frame_buttons_image_disables_the_bar()
        {
            // The song is an mp3 of two seconds, and the image is a blank 64x48 PNG.
            string clip = Clip(2), song = TestMedia.Clip(Path.Combine(dir, "song" + id + ".mp3"), 2, true), image = Path.Combine(dir, "still" + id + ".png");
            using (Bitmap bmp = new Bitmap(64, 48))
                bmp.Save(image, ImageFormat.Png);
            // A clip whose first stream is its audio.
            string mixed = Path.Combine(dir, "mixed" + id + ".mp4");
            // The sine audio is mapped first and the 320x240, 25 fps test pattern second, so the
            // video is not stream 0.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ffmpeg", $"-loglevel error -f lavfi -i sine=d=2 -f lavfi -i testsrc=d=2:r=25:s=320x240 -map 0:a -map 1:v -pix_fmt yuv420p \"{mixed}\"") { UseShellExecute = false }).WaitForExit();
            Main main = Open();
            try
            {
                Click(main, clip);

                // The clicked tile turns SteelBlue to mark it selected.
                Assert.Equal(Color.SteelBlue, Ui.Run(() => Tile(main, clip).BackColor));
                // The creation date is formatted the same way as the label, so the comparison
                // works under any culture.
                string created = new FileInfo(clip).CreationTime.ToLongDateString();
                // In order, the expected label values are: the name without extension, the full
                // path, the resolution, the duration, the creation date, position zero and the
                // duration again.
                Assert.Equal(new[] { "clip" + id, clip, "320x240", "00:00:02:00", created, "00:00:00:00", "00:00:02:00" },
                    new[] { "lblTile", "lblFolderPath", "lblDescription", "lblMetaDuration", "lblCreationDate", "lblCurPos", "lblDuration" }.Select(c => Text(main, c)));
                // The size is shown in KB, with an optional decimal part.
                Assert.Matches(@"^\d+(\.\d+)? KB$", Text(main, "lblFileSize"));
                // The details grid repeats the same values as key and value pairs, flattened row
                // by row.
                Assert.Equal(new[] { "Title", "clip" + id, "Duration", "00:00:02:00", "Size", Text(main, "lblFileSize"), "Path", clip, "Description", "320x240", "Created", created },
                    Rows(main, "DGVmediaDetails").SelectMany(r => r));
                // The player's background picture has the clip's own frame size.
                Assert.Equal(new Size(320, 240), Ui.Run(() => Vlc(main).BackgroundImage.Size));
                // The clip is loaded into the player but not started.
                Assert.EndsWith("clip" + id + ".mp4", Ui.Run(() => Vlc(main).VlcMediaPlayer.Player.Media.Mrl));
                Assert.False(Ui.Run(() => Vlc(main).VlcMediaPlayer.Player.IsPlaying));
                Assert.Equal(50m, Ui.Run(() => Ui.Get<ColorSlider.ColorSlider>(main, "colSldCurrTime").Maximum)); // 2000 ms in 40 ms frames

                // Ctrl+click adds the song to the selection; an audio file hides the frame buttons.
                HoldCtrl(true);
                // The finally block releases Ctrl even if the click throws.
                try { Click(main, song); }
                finally { HoldCtrl(false); }
                // The selection keeps the clicks in order, with the clip first.
                Assert.Equal(new[] { clip, song }, Ui.Run(() => Ui.Get<System.Collections.ArrayList>(main, "SelectedMedia").Cast<string>().ToArray()));
                Assert.Equal(new[] { Color.SteelBlue, Color.SteelBlue }, Ui.Run(() => new[] { Tile(main, clip).BackColor, Tile(main, song).BackColor }));
                Assert.Equal("Audio", Text(main, "lblDescription"));
                // An audio file hides the frame-step and full-screen buttons.
                Assert.All(new[] { "firstFrameTSBtn", "prevFrameTSBtn", "nextFrameTSBtn", "lastFrameTSBtn", "fullScreenTSBtn" },
                    b => Assert.False(Ui.Run(() => Ui.Get<ToolStripButton>(main, b).Available)));
                // The play toolbar stays enabled for audio.
                Assert.True(Ui.Run(() => Ui.Get<ToolStrip>(main, "toolStrip2").Enabled));

                // A plain click, with Ctrl released, replaces the selection with the image.
                Click(main, image);
                Assert.Equal("Image", Text(main, "lblDescription"));
                Assert.Equal(new[] { image }, Ui.Run(() => Ui.Get<System.Collections.ArrayList>(main, "SelectedMedia").Cast<string>().ToArray()));
                // An image disables both the play toolbar and the seek slider.
                Assert.False(Ui.Run(() => Ui.Get<ToolStrip>(main, "toolStrip2").Enabled || Ui.Get<Control>(main, "colSldCurrTime").Enabled));

                // The frame rate comes from the video stream, even when the audio stream is first.
                Click(main, mixed);
                // 50 frames is 2000 ms at 40 ms a frame, read from the video stream even though it
                // is not the first stream.
                Assert.Equal(50m, Ui.Run(() => Ui.Get<ColorSlider.ColorSlider>(main, "colSldCurrTime").Maximum));
                // A click on a tile's caption fills the details as a click on its picture does.
                Ui.Run(() => Ui.Call(main, "lblAssociated1_MouseClick", Tile(main, clip).Controls[1].Controls[0], new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                // The first row's value cell holds the title, which shows that the caption click
                // loaded this clip.
                Assert.Equal("clip" + id, Rows(main, "DGVmediaDetails")[0][1]);
            }
            finally { Close(main); }
        }

        [Fact]
        public void Play_moves_the_slider_pause_holds_stop_returns_to_zero_and_double_click_restarts()
        {
            string clip = Clip();
            Main main = Open();
            try
            {
                Click(main, clip);
                Press(main, "playPauseToolStripBtn_Click");
                // The test waits until the player time, the slider and the position label have all
                // moved on from zero.
                Ui.WaitUntil(() => Vlc(main).VlcMediaPlayer.Time >= 500 && Slider(main) > 0 && Text(main, "lblCurPos") != "00:00:00:00", 20);
                Assert.Equal("Pause", PlayState(main));

                Press(main, "playPauseToolStripBtn_Click");
                // While paused, the time must not change over 600 ms.
                long held = Time(main);
                Thread.Sleep(600);
                Assert.Equal(held, Time(main));
                Assert.Equal("Play", PlayState(main));

                Press(main, "playPauseToolStripBtn_Click");
                // Play resumes from the held time.
                Ui.WaitUntil(() => Vlc(main).VlcMediaPlayer.Time > held, 20);
                Press(main, "stopToolstripBtn_Click");
                // Stop resets the label, the slider and the button state together.
                Assert.Equal(("00:00:00:00", 0m, "Play"), (Text(main, "lblCurPos"), Slider(main), PlayState(main)));

                Press(main, "playPauseToolStripBtn_Click");
                Ui.WaitUntil(() => Vlc(main).VlcMediaPlayer.Time >= 1500, 20);
                // A double click restarts the clip from the start and plays it. The 0–1000 ms
                // range allows for the time played since the restart.
                Click(main, clip, 2);
                Ui.WaitUntil(() => Vlc(main).VlcMediaPlayer.Time >= 0, 20);
                Assert.InRange(Time(main), 0, 1000);
                Assert.Equal("Pause", PlayState(main));
            }
            finally { Close(main); }
        }

        [Fact]
        public void Frame_buttons_step_one_frame_a_held_button_scrubs_and_the_slider_seeks()
        {
            string clip = Clip();
            Main main = Open();
            try
            {
                Click(main, clip);
                Press(main, "playPauseToolStripBtn_Click");
                Ui.WaitUntil(() => Vlc(main).VlcMediaPlayer.Time >= 1000, 20);
                Press(main, "playPauseToolStripBtn_Click");
                // The frame steps below start from this paused position.
                long start = Time(main);

                Press(main, "nextFrameTSBtn_Click");
                Assert.Equal(start + 40, Time(main)); // one frame at 25 fps
                Assert.Equal(Timecode(start + 40), Text(main, "lblCurPos"));
                // One step back returns to exactly the starting time.
                Press(main, "prevFrameTSBtn_Click");
                Assert.Equal(start, Time(main));
                Assert.Equal(Timecode(start), Text(main, "lblCurPos"));

                // Held over a second, the previous-frame button scrubs back to the start.
                MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // MouseDown starts a scrub that runs until it reaches zero.
                Ui.Run(() => Ui.Call(main, "prevFrameTSBtn_MouseDown", null, left));
                Ui.WaitUntil(() => Vlc(main).VlcMediaPlayer.Time == 0 && Slider(main) == 0, 10);
                Ui.Run(() => Ui.Call(main, "prevFrameTSBtn_MouseUp", null, left));
                // The label is checked only after backgroundWorker1 has finished, so no late
                // update can change it.
                Ui.WaitUntil(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(main, "backgroundWorker1").IsBusy, 10);
                Assert.Equal("00:00:00:00", Text(main, "lblCurPos"));

                // The slider counts frames: 75 is 3000 ms.
                Ui.Run(() =>
                {
                    // The value is set and the scroll handler is called in turn, as a drag would
                    // do.
                    Ui.Get<ColorSlider.ColorSlider>(main, "colSldCurrTime").Value = 75;
                    Ui.Call(main, "colSldCurrTime_Scroll_1", null, new ScrollEventArgs(ScrollEventType.ThumbTrack, 75));
                });
                // The upper bound allows the player to land slightly past 3000 ms.
                Assert.InRange(Time(main), 3000, 3100);
                Assert.Equal("00:00:03:00", Text(main, "lblCurPos"));

                // Held, the next-frame button scrubs to the end and pauses there, writing the
                // window's controls on the window's thread.
                int window = Ui.Run(() => Thread.CurrentThread.ManagedThreadId);
                var writers = new System.Collections.Concurrent.ConcurrentBag<int>();
                // Records the thread of every write to lblCurPos during the scrub.
                Ui.Run(() => Ui.Get<Control>(main, "lblCurPos").TextChanged += (s, e) => writers.Add(Thread.CurrentThread.ManagedThreadId));
                Ui.Run(() => Ui.Call(main, "nextFrameTSBtn_MouseDown", null, left));
                Ui.WaitUntil(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(main, "backgroundWorker1").IsBusy, 10);
                Ui.Run(() => Ui.Call(main, "nextFrameTSBtn_MouseUp", null, left));
                // Ending paused shows "Play", and the position label then equals the duration
                // label.
                Assert.Equal(("Play", Text(main, "lblDuration")), (PlayState(main), Text(main, "lblCurPos")));
                // Every recorded write came from the window's thread.
                Assert.All(writers, t => Assert.Equal(window, t));
            }
            finally { Close(main); }
        }

        [Fact]
        public void Volume_button_shows_the_volume_bar_which_sets_the_player_volume()
        {
            string clip = Clip();
            Main main = Open();
            try
            {
                Click(main, clip);
                // The volume button reveals PanelVolume, which holds the volume bar.
                Press(main, "MuteVolumeToolStripBtn_Click");
                Assert.True(Ui.Run(() => Ui.Get<Panel>(main, "PanelVolume").Visible));
                Ui.Run(() =>
                {
                    Ui.Get<ColorSlider.ColorSlider>(main, "VLCVolumeBar").Value = 40;
                    Ui.Call(main, "VLCVolumeBar_Scroll", null, new ScrollEventArgs(ScrollEventType.ThumbTrack, 40));
                });
                // The player's volume matches the bar's value of 40.
                Assert.Equal(40, Vlc(main).Audio.Volume);
            }
            finally { Close(main); }
        }

        [Fact]
        public void Markers_tab_lists_the_rows_of_the_clips_xml_and_none_without_one()
        {
            string clip = Clip(2), other = TestMedia.Clip(Path.Combine(dir, "other" + id + ".mp4"), 2);
            // The markers file sits beside the clip with the same name and an .xml extension, and
            // holds two rows.
            File.WriteAllText(Path.ChangeExtension(clip, ".xml"), "<markers_info>"
                + "<markers><type>Regular</type><timecode>00:00:00:10</timecode><description>Start</description></markers>"
                + "<markers><type>Chapter</type><timecode>00:00:01:05</timecode><description>Middle</description></markers></markers_info>");
            Main main = Open();
            try
            {
                Action markers = () => Ui.Run(() =>
                {
                    ToolStrip strip = Ui.Get<ToolStrip>(main, "toolStrip1");
                    // The tab strip's ItemClicked handler is called with its Markers item to open
                    // that tab.
                    Ui.Call(main, "toolStrip1_ItemClicked", strip, new ToolStripItemClickedEventArgs(strip.Items.Cast<ToolStripItem>().First(i => i.Text == "Markers")));
                });
                Click(main, clip);
                markers();
                Assert.True(Ui.Run(() => Ui.Get<Panel>(main, "pnlMarkers").Visible));
                // Each row holds the type, timecode and description, in file order.
                Assert.Equal(new[] { new[] { "Regular", "00:00:00:10", "Start" }, new[] { "Chapter", "00:00:01:05", "Middle" } }, Rows(main, "dgvMarkers"));

                // other has no markers file, so the grid must be empty and not keep the first
                // clip's rows.
                Click(main, other);
                markers();
                Assert.Empty(Rows(main, "dgvMarkers"));
            }
            finally { Close(main); }
        }

        [Fact]
        public void Metadata_grid_shows_the_files_tags_a_key_added_is_kept_and_saved_values_read_back()
        {
            string clip = Clip(2);
            // TagLib writes the title before the window opens.
            using (TagLib.File f = TagLib.File.Create(clip))
            {
                f.Tag.Title = "Original";
                f.Save();
            }
            Main main = Open();
            try
            {
                Click(main, clip);
                // The four default keys come in this order, and only title has a value.
                Assert.Equal(new[] { new[] { "title", "Original" }, new[] { "artist", "" }, new[] { "album", "" }, new[] { "comment", "" } }, Rows(main, "DGVmetadata"));

                // The first call runs with txtMetaText as it is; the second adds "genre". The five
                // values read back at the end show that the first call added no row.
                Ui.Run(() => Ui.Call(main, "BtnAddMetaDataKey_Click", null, EventArgs.Empty));
                Ui.Run(() => { Ui.Get<TextBox>(main, "txtMetaText").Text = "genre"; Ui.Call(main, "BtnAddMetaDataKey_Click", null, EventArgs.Empty); });
                // Reload reads the stored settings, which proves the new key was saved there.
                Properties.Settings.Default.Reload();
                Assert.Contains("genre", Properties.Settings.Default.MetaDataKey.Cast<string>());
                Assert.Equal("genre", Rows(main, "DGVmetadata").Last()[0]);

                // A fresh click reloads the grid, so the rows edited below are the file's own.
                Click(main, clip);
                Ui.Run(() =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(main, "DGVmetadata");
                    grid.Rows[0].Cells[1].Value = "New title";
                    grid.Rows[1].Cells[1].Value = "Someone";
                    // Row 4 is the added genre key, after title, artist, album and comment.
                    grid.Rows[4].Cells[1].Value = "Drama";
                    Ui.Call(main, "BtnSaveMetaData_Click", null, EventArgs.Empty);
                });
                Click(main, clip);
                // The values are read after a new click, so they come from the file and not from
                // the edited grid.
                Assert.Equal(new[] { "New title", "Someone", "", "", "Drama" }, Rows(main, "DGVmetadata").Select(r => r[1]));
            }
            finally
            {
                // Removing genre and saving keeps later runs on the four default keys.
                Properties.Settings.Default.MetaDataKey.Remove("genre");
                Properties.Settings.Default.Save();
                Close(main);
            }
        }

        [Fact]
        public void File_properties_shows_the_files_keys_and_values_and_ok_writes_the_edits()
        {
            string clip = Clip(2);
            using (TagLib.File f = TagLib.File.Create(clip))
            {
                // The album is set so that the form has a known value to show.
                f.Tag.Album = "First album";
                f.Save();
            }
            Main main = Open();
            try
            {
                Click(main, clip);
                Ui.Post(() =>
                {
                    ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(main, "contextMenuStrip3");
                    // The File Properties item opens FileInformationForm, which the next line
                    // waits for by name.
                    Ui.Call(main, "contextMenuStrip3_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().First(i => i.Text == "File Properties")));
                });
                Form form = Ui.WaitForForm("FileInformationForm");
                // The grid is read straight from the form's field.
                DataGridView grid = Ui.Run(() => ((FileInformationForm)form).dgvfileinformation);
                Assert.Equal(new[] { new[] { "title", "" }, new[] { "artist", "" }, new[] { "album", "First album" }, new[] { "comment", "" } },
                    Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells[0].Value.ToString(), r.Cells[1].Value.ToString() }).ToArray()));

                Ui.Run(() =>
                {
                    // The artist row is edited, and OK writes the edits to the file and closes the
                    // form.
                    grid.Rows[1].Cells[1].Value = "Edited artist";
                    ((Button)form.Controls["btnOK"]).PerformClick();
                });
                Ui.WaitUntil(() => !form.Visible);

                Click(main, clip);
                // After a fresh click the main grid shows the edited artist and keeps the album.
                Assert.Equal(new[] { "", "Edited artist", "First album", "" }, Rows(main, "DGVmetadata").Select(r => r[1]));
            }
            finally { Close(main); }
        }

        [Fact]
        public void Slider_dragged_into_the_last_second_pauses_there_playing_or_paused()
        {
            string clip = Clip();
            Main main = Open();
            try
            {
                // The slider is moved while playing first, then again while paused.
                Click(main, clip);
                Press(main, "playPauseToolStripBtn_Click");
                Ui.WaitUntil(() => Vlc(main).VlcMediaPlayer.Time >= 500, 20);
                foreach (int frame in new[] { 120, 115 }) // 4800 and 4600 ms of 5000: first while playing, then while paused
                {
                    Ui.Run(() =>
                    {
                        // The value is set and the scroll handler is called in turn, as a drag
                        // would do.
                        Ui.Get<ColorSlider.ColorSlider>(main, "colSldCurrTime").Value = frame;
                        Ui.Call(main, "colSldCurrTime_Scroll_1", null, new ScrollEventArgs(ScrollEventType.ThumbTrack, frame));
                    });
                    // The sleep lets the seek settle; afterwards the time must stay fixed and the
                    // button must offer "Play", meaning paused.
                    Thread.Sleep(300);
                    long held = Time(main);
                    Thread.Sleep(600);
                    Assert.Equal(("Play", held), (PlayState(main), Time(main)));
                }
            }
            finally { Close(main); }
        }
    }
}
