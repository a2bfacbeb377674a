/*
 * Handles the main form's close, right-clicks on the asset grid, and import of one media file
 * whose path is read from a text file named by the FilePath setting, which inserts a Movie row and
 * shows a tray balloon. Preview uses two players: a DirectX Video in Vplayer, rebuilt by reset on
 * each Play call and torn down by resetPrev, and vlcControl1, driven by the play, stop and
 * frame-step buttons. Times move between strings and milliseconds through ToMilliDurationString
 * and ToMilliSeconds, and frame steps are shown as HH:MM:SS:FF by MilisecondsToTimecodeFrame.
 * Markers for the current filename load into dgvMarkers from an XML file beside the media. Many of
 * the remaining event handlers have empty bodies.
 */
using log4net;
using Microsoft.DirectX.AudioVideoPlayback;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using System.Threading;
using Vlc.DotNet.Core;
using Vlc.DotNet.Forms;
using JockerSoft.Media;
using Azure.Storage.Blobs;
using System.Security.Authentication;
using LogicNP.CryptoLicensing;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using Amazon.Runtime;
using System.Web;
using Amazon.S3.Util;
using Newtonsoft.Json;
using System.Net.Http;
using System.Xml.Linq;
using System.Configuration;
using WeifenLuo.WinFormsUI.Docking;
using NReco.VideoInfo;

namespace PriveVel
{
    public partial class Main : Form
    {
        #region AssetManagementFormClosing
        /// <summary>
        /// Closing with CloseForUpdate true skips the prompt. Otherwise answering No cancels the
        /// close. Either way the close ends by killing every process named "PriveVel", this one
        /// included, so no other copy of the application outlives the window.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The outer catch takes any exception thrown by the prompt or either branch, so none
            // leaves this handler.
            try 
            {
                if (CloseForUpdate == false)
                {

                    DialogResult result = MessageBox.Show("Do you want to close " + Application.ProductName + " application?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            // GetProcessesByName takes the name without ".exe" and returns every
                            // running match, the current process included. The catch wraps the
                            // whole loop, so if one Kill throws, for example on a process that has
                            // already exited, the loop ends and later entries in the array are
                            // left running.
                            Process[] P = System.Diagnostics.Process.GetProcessesByName("PriveVel");
                            foreach (Process PK in P)
                            {
                                PK.Kill();
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else
                    {
                        // Setting Cancel keeps the window open, and no process is killed.
                        e.Cancel = true;

                    }
                }
                else
                {
                    try
                    {
                        // The update path runs the same loop without asking, and one failing Kill
                        // stops the rest here too.
                        Process[] P = System.Diagnostics.Process.GetProcessesByName("PriveVel");
                        foreach (Process PK in P)
                        {
                            PK.Kill();
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch
            {


            }
        }
        #endregion

        #region Data Monitoring

        /// <summary>
        /// to show menue strips
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // The guard avoids indexing SelectedRows while nothing is selected, as happens in
            // dataGridView1_CellMouseClick between clearing the rows and selecting the clicked
            // one.
            if (dataGridView1.SelectedRows.Count > 0)
            {
                // Only the first selected row is checked: if its cell at index 15 has a red
                // ForeColor in its own Style, the fourth menu item (index 3) is disabled; any
                // other color, including the default empty color, enables it.
                if (dataGridView1.SelectedRows[0].Cells[15].Style.ForeColor == Color.Red)
                {
                    contextMenuStrip1.Items[3].Enabled = false;

                }
                else
                {
                    contextMenuStrip1.Items[3].Enabled = true;
                }

            }
        }

        /// <summary>
        /// to show menu strips
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report index -1, so right-clicks on row or column headers are ignored,
            // and so are left and middle clicks.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
            {
                // Every row is deselected and only the clicked one selected, so the menu acts on
                // the row under the pointer; the selection change also runs
                // dataGridView1_SelectionChanged, which sets the fourth menu item before the menu
                // opens.
                foreach (DataGridViewRow r in this.dataGridView1.Rows)
                {
                    r.Selected = false;
                }
                dataGridView1.Rows[e.RowIndex].Selected = true;
                // The cell rectangle is in grid coordinates and e.X, e.Y are relative to the cell,
                // so their sum is the click point: a cell at Left 200, Top 50 clicked at (10, 5)
                // opens the menu at (210, 55) on the grid passed as sender.
                Rectangle r1 = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex,
                                                                             e.RowIndex, true);
                contextMenuStrip1.Show((Control)sender, (r1.Left + e.X), (r1.Top + e.Y));
            }
        }
        #endregion

        #region Notification from source folder
        /// <summary>
        /// Imports one media file. The FilePath setting names a pointer file whose first line is
        /// the full media path, for example D:\Drop\Action\clip.mp4; that path gives the title, the
        /// category from the parent folder name and the duration read through DirectX, and one
        /// Movie row is inserted. On an exception a message box shows the error, and RefreshPage
        /// runs either way.
        /// </summary>
        private void ImportFileFromSourceFolder()
        {


            // A missing FilePath key yields null, and calling ToString on it throws before the try
            // below, so that exception reaches the caller.
            string folderPath = System.Configuration.ConfigurationManager.AppSettings["FilePath"].ToString();

            if (File.Exists(folderPath))
            {
                // Only the first line is read, and the reader is closed at once so the pointer
                // file is not held open when File.Delete removes it later.
                TextReader tr = new StreamReader(folderPath);

                string FolderFile = tr.ReadLine();
                tr.Close();
                // An empty pointer file makes ReadLine return null, which is not equal to "", so
                // it goes on to File.Exists, gets false and shows the 'not in physical location'
                // message; a first line that is present but blank is skipped without a message.
                if (FolderFile != "")
                {
                    string importFile = "";
                    if (File.Exists(FolderFile))
                    {
                        // Everything up to and including the last backslash is removed, so
                        // D:\Drop\Action\clip.mp4 becomes clip.mp4 here.
                        importFile = FolderFile.Remove(0, FolderFile.LastIndexOf('\\') + 1);

                        // The text after the last '.' is dropped, so "my.clip.mp4" gives the title
                        // "my.clip"; a name without a '.' is kept whole.
                        importFile = Path.GetFileNameWithoutExtension(importFile);

                        // folderName is the path before the last backslash, D:\Drop\Action, and
                        // category is its last segment, Action; only the immediate parent folder's
                        // name is looked up in CategoryMaster.
                        string folderName = FolderFile.Substring(0, FolderFile.LastIndexOf('\\'));

                        string category = folderName.Remove(0, (folderName.LastIndexOf('\\') + 1));

                        try
                        {
                            // The file is opened as a DirectX Video only to read Duration, which
                            // is in seconds and is multiplied by 1000 before formatting; the video
                            // is disposed further down in this try block.
                            Microsoft.DirectX.AudioVideoPlayback.Video video = new
                            Microsoft.DirectX.AudioVideoPlayback.Video(FolderFile);

                            string Duration = ToMilliDurationString(video.Duration * 1000);

                            // CreatePatternId is called before PatternId is read for @ContentId,
                            // and SaveMaxId only after a row is inserted.
                            CreatePatternId();

                            using SqlConnection con = new SqlConnection(CC);
                            SqlCommand cmd = new SqlCommand();

                            // Each imported row gets AddFileType 'ByFolder', MarkIn at zero and
                            // MarkOut equal to the full Duration, so the marked range covers the
                            // whole file.
                            cmd = new SqlCommand("insert into Movie ( ContentId,Title,Category,ReleaseYear,FolderPath,FolderLocation,FileName,AddFileType,Duration,MarkIn,MarkOut)"
                                + "values(@ContentId,@Title,@Category,@ReleaseYear,@FolderPath,@FolderLocation,@FileName,'ByFolder',@Duration,'00:00:00.00',@MarkOut) ", con);
                            cmd.Parameters.AddWithValue("@ContentId", Convert.ToString(PatternId) ?? string.Empty);
                            cmd.Parameters.AddWithValue("@Title", importFile);
                            // CategoryID returns an empty string when no CategoryMaster row
                            // matches the folder name, and that empty string is stored as
                            // Category.
                            cmd.Parameters.AddWithValue("@Category", CategoryID(category));
                            // ReleaseYear is the four-digit year of the import from the local
                            // clock, not a value read from the file.
                            cmd.Parameters.AddWithValue("@ReleaseYear", DateTime.Now.ToString("yyyy"));
                            // With the sample path above, FolderPath is stored as
                            // "D:\Drop\Action\clip.mp4", the file fillPic opens, and FolderLocation
                            // as "D:\Drop\Action\".
                            cmd.Parameters.AddWithValue("@FolderPath", FolderFile);
                            cmd.Parameters.AddWithValue("@FolderLocation", folderName + "\\");
                            cmd.Parameters.AddWithValue("@FileName", importFile);
                            cmd.Parameters.AddWithValue("@Duration", Duration ?? string.Empty);
                            cmd.Parameters.AddWithValue("@MarkOut", Duration ?? string.Empty);
                            con.Open();

                            int R = 0;

                            // ExecuteNonQuery returns the number of affected rows; only a positive
                            // count records the id and shows the balloon.
                            R = cmd.ExecuteNonQuery();

                            if (R > 0)
                            {
                                SaveMaxId();
                                // The tray icon is made visible just for the balloon;
                                // notifyIcon1_Click and notifyIcon1_BalloonTipClosed hide it
                                // again.
                                notifyIcon1.Visible = true;
                                notifyIcon1.ShowBalloonTip(10, "File added in Asset Management", importFile, ToolTipIcon.Info);

                            }
                            con.Close();

                            video.Dispose();
                            video = null;

                            // The pointer file is removed even when the insert affects no rows; it
                            // stays only when an earlier step throws, so the next call tries the
                            // same path again.
                            File.Delete(folderPath);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            // RefreshPage runs after success and after failure, once the error
                            // message box is closed.
                            RefreshPage();
                        }

                    }
                    else
                    {
                        MessageBox.Show("Folder is not in physical location", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }

        }
        /// <summary>
        /// Returns the CategoryID of the first CategoryMaster row whose Category equals the given
        /// name, as text, or an empty string when none matches; a null name is sent as an empty
        /// string. The connection is opened and closed within the call.
        /// </summary>
        public string CategoryID(string Catagory)
        {
            string ID = "";

            SqlConnection con = new SqlConnection(CC);
            SqlCommand cmd = new SqlCommand("Select CategoryID from CategoryMaster where Category = @Category", con);
            cmd.Parameters.AddWithValue("@Category", Catagory ?? string.Empty);

            con.Open();

            SqlDataReader sdr = cmd.ExecuteReader();

            if (sdr.Read())
            {
                // sdr[0] is the first selected column; ToString gives a numeric id as text and a
                // DBNull value as an empty string.
                ID = sdr[0].ToString();
            }
            con.Close();

            return ID;
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            notifyIcon1.Visible = false;

        }

        private void notifyIcon1_BalloonTipClosed(object sender, EventArgs e)
        {
            notifyIcon1.Visible = false;

        }
        #endregion

        #region AllEvents
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void cmbSearch2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any key press, Backspace included, enables ADD and btnAdvClear; advSearchClearOnClose
        /// disables them again.
        /// </summary>
        private void txtAdvSearch_KeyPress(object sender, KeyPressEventArgs e)
        {

            ADD.Enabled = true;
            btnAdvClear.Enabled = true;
        }

        #endregion

        #region CreateThumbNail
        /// <summary>
        /// Returns a frame grabbed by FrameGrabber at position 0.01, or null when the grab throws
        /// for any reason, so callers must handle a null image.
        /// </summary>
        public System.Drawing.Image ThumbnailGrabbing(string videoPath)
        {
            try
            {
                System.Drawing.Image tImg = JockerSoft.Media.FrameGrabber.GetFrameFromVideo(videoPath, 0.01d);
                return tImg;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region Run Trim File with FFMPEG Command
        /// <summary>
        /// Sets the maximum of the slider and the progress bar to the duration of the video already
        /// loaded in Vplayer, in milliseconds, so Vplayer must have been created by reset first.
        /// </summary>
        public void Trim1(string fileName, string inTime, string outTime)
        {
            colSldCurrTime.Maximum = Convert.ToInt32(ToMilliSeconds(ToMilliDurationString(Vplayer.Duration * 1000)));
            progressBar1.Maximum = Convert.ToInt32(ToMilliSeconds(ToMilliDurationString(Vplayer.Duration * 1000)));
        }
        #endregion

        #region TOOTLS: Convert duration into seconds/mili seconds
        /// <summary>
        /// The string is parsed as a time of day, so it must stay below 24 hours: "01:02:03" gives
        /// 3723 seconds, while "24:00:00" throws FormatException.
        /// </summary>
        public double ToSeconds(string duration)
        {
            return DateTime.Parse(duration).TimeOfDay.TotalSeconds;
        }

        /// <summary>
        /// Digits after the first dot are read as one whole number and each unit adds 40 ms, so
        /// "00:01:05.10" gives 65000 + 400 = 65400, and ".5" and ".05" both add 200. The part
        /// before the dot is parsed as a time of day below 24 hours.
        /// </summary>
        public double ToMilliSeconds(string duration)
        {
            double ss = 0;

            if (!(duration.IndexOf(".") == -1))
            {
                ss = Convert.ToDouble(duration.Substring(duration.IndexOf(".") + 1)) * 40;
                duration = duration.Remove(duration.IndexOf("."));
            }

            DateTime Time = DateTime.Parse(duration);
            // Adding the extra milliseconds can pass midnight, and TimeOfDay then wraps: 23:59:59
            // plus 2000 ms gives 1000, not 86401000.
            Time = Time.AddMilliseconds(ss);
            return Time.TimeOfDay.TotalMilliseconds;
        }

        #endregion


        #region Preview

        /// <summary>
        /// Plays the DirectX preview of filename. reset runs first on every call, so when the
        /// branches below are checked Vplayer is a new Video, videoState is Stopped, the slider is
        /// at zero and prevCurPos is zero; stopvid is checked before videoState. The empty catch
        /// swallows any exception, including the one reset logs and rethrows, so a file that fails
        /// to load leaves only a log entry.
        /// </summary>
        private void Play()
        {
            try
            {
                if (File.Exists(filename))
                {
                    reset(filename);
                    panelVideo.Visible = true;

                    if (stopvid)
                    {
                        // When inTimeOn is false the player seeks to the slider value, taken as
                        // milliseconds and divided by 1000 because CurrentPosition is in seconds;
                        // stopvid is then cleared so the next call uses the videoState branches.
                        if (!inTimeOn) Vplayer.CurrentPosition = ToMilliSeconds(ToMilliDurationString((double)colSldCurrTime.Value)) / 1000d;
                        Vplayer.Pause();
                        videoState = VideoState.Paused;
                        playPauseToolStripBtn.Image = Properties.Resources.play_18;
                        playPauseToolStripBtn.ToolTipText = "Play";
                        stopvid = false;
                    }
                    else if (videoState == VideoState.Stopped)
                    {
                        // Playback resumes at prevCurPos, a millisecond value, converted back to
                        // seconds for CurrentPosition.
                        Vplayer.CurrentPosition = ToMilliSeconds(ToMilliDurationString(prevCurPos)) / 1000d;
                        Vplayer.Play();
                        videoState = VideoState.Playng;
                        playPauseToolStripBtn.Image = Properties.Resources.pause_18;
                        playPauseToolStripBtn.ToolTipText = "Pause";
                        playfile = true;

                    }
                    else if (videoState == VideoState.Playng)
                    {
                        // The position is saved in milliseconds before pausing, through the same
                        // string round trip as the other conversions.
                        prevCurPos = ToMilliSeconds(ToMilliDurationString(Vplayer.CurrentPosition * 1000));
                        Vplayer.Pause();
                        videoState = VideoState.Paused;
                        playPauseToolStripBtn.Image = Properties.Resources.play_18;
                        playPauseToolStripBtn.ToolTipText = "Play";
                    }
                }
                else
                {
                    MessageBox.Show("This File Path Not Exists" + filename, "Media Asset Management");
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops and rewinds the DirectX preview: the bars are zeroed first, so the seek below goes
        /// to 0 seconds, prevCurPos becomes 0 and the button shows Play again.
        /// </summary>
        private void Stop()
        {
            Vplayer.Stop();
            videoState = VideoState.Stopped;
            playPauseToolStripBtn.Image = Properties.Resources.play_18;
            playPauseToolStripBtn.ToolTipText = "Play";

            progressBar1.Value = 0;
            colSldCurrTime.Value = 0;

            Vplayer.CurrentPosition = ToMilliSeconds(ToMilliDurationString((double)colSldCurrTime.Value)) / 1000d;
            prevCurPos = ToMilliSeconds(ToMilliDurationString(Vplayer.CurrentPosition * 1000));
        }

        /// <summary>
        /// timer3 is enabled by reset and stopped by resetPrev, but its Tick does no work beyond an
        /// empty try.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                log.Error("Timer3 Not start" + ex.Message.ToString());
            }
        }

        //----------- To convert a frame count into a time code
        private string FToHMSF(int frame)
        {
            // The frame count divided by fps gives seconds. Hours come from TotalHours, not Hours,
            // so they do not wrap at 24: 4500 frames at 25 fps is 180 seconds, giving "00:03:00".
            TimeSpan t = TimeSpan.FromSeconds(frame / fps);

            int f = Convert.ToInt32(Math.Truncate(t.TotalHours));

            // The format string passed to string.Format is the number's own text, which has no
            // placeholder, so the call returns that text as is; the checks below add the zero
            // padding, and since h and m include their colon, a length of 2 means a single digit.
            string h = string.Format(f.ToString(), "0#") + ":";
            string m = string.Format(t.Minutes.ToString(), "0#") + ":";
            string s = string.Format(t.Seconds.ToString(), "0#");

            if (h.Length == 2) { h = "0" + h; }
            if (m.Length == 2) { m = "0" + m; }
            if (s.Length == 1) { s = "0" + s; }

            return (h + m + s);
        }

        //------------ To convert Time code with Frame into frame given fps
        public int HMSFtoF(string HMSF)
        {
            // Strings.Mid is 1-based, so the fields are read two characters each at positions 1,
            // 4, 7 and 10 of "HH:MM:SS:FF": "00:01:02:05" at 25 fps gives 1500 + 50 + 5 = 1555.
            // Conversion.Val yields 0 for an empty or non-numeric field, so a short string counts
            // its missing parts as zero.
            int f = Convert.ToInt32((Conversion.Val(Strings.Mid(HMSF, 1, 2)) * fps * 60 * 60)
                                    + (Conversion.Val(Strings.Mid(HMSF, 4, 2)) * fps * 60)
                                    + (Conversion.Val(Strings.Mid(HMSF, 7, 2)) * fps)
                                    + (Conversion.Val(Strings.Mid(HMSF, 10, 2))));
            return f;
        }

        //------ Load the file into the preview player
        private void reset(string fileName)
        {
            //--- Initalize Video Container from Microsoft.DirectX.AudioVideoPlayback.dll 
            try
            {
                // A new Video is built from the file on every call; its Duration sets the maxima
                // of the progress bar and the slider in milliseconds.
                Vplayer = new Microsoft.DirectX.AudioVideoPlayback.Video(fileName);

                progressBar1.Maximum = Convert.ToInt32(ToMilliSeconds(ToMilliDurationString(Vplayer.Duration * 1000)));
                colSldCurrTime.Maximum = Convert.ToInt32(ToMilliSeconds(ToMilliDurationString(Vplayer.Duration * 1000)));
                //--- Give panelVideo object
                Vplayer.Owner = panelVideo;

                // The bars are zeroed first so the seek below moves the player to 0 seconds and
                // prevCurPos starts at 0.
                progressBar1.Value = 0;
                colSldCurrTime.Value = 0;

                Vplayer.CurrentPosition = ToMilliSeconds(ToMilliDurationString((double)colSldCurrTime.Value)) / 1000d;
                prevCurPos = ToMilliSeconds(ToMilliDurationString(Vplayer.CurrentPosition * 1000));
                // The player is left stopped with videoState matching, so callers start from
                // Stopped; the video is then sized to its Owner, panelVideo.
                Vplayer.Stop();
                videoState = VideoState.Stopped;

                Vplayer.Size = Vplayer.Owner.Size;

                playPauseToolStripBtn.Image = Properties.Resources.play_18;

                playPauseToolStripBtn.ToolTipText = "Play";

                // timer3 starts here and is stopped in resetPrev.
                timer3.Enabled = true;

            }
            catch (Exception ex)
            {
                // A load failure is logged and handed to the caller, so Play goes no further
                // with the old player.
                string exp = ex.Message.ToString();
                log.Error("Video not loaded " + exp);
                throw;

            }
        }

        /// <summary>
        /// Hides and disables the preview controls, zeroes the bars and prevCurPos, stops timer3
        /// and disposes Vplayer. An exception, for example from a null Vplayer, is logged and the
        /// steps after it are skipped, so a failing Dispose leaves panelVideo visible.
        /// </summary>
        private void resetPrev()
        {
            try
            {
                log.Info("reset Prev");
                panel10.Visible = false;
                toolStrip2.Enabled = false;
                colSldCurrTime.Enabled = false;
                progressBar1.Value = 0;
                colSldCurrTime.Value = 0;
                prevCurPos = 0;
                playPauseToolStripBtn.Image = Properties.Resources.play_18;
                playPauseToolStripBtn.ToolTipText = "Play";
                timer3.Stop();
                timer3.Enabled = false;
                Vplayer.Dispose();

                panelVideo.BackColor = Color.Black;
                panelVideo.Visible = false;
                this.Refresh();
            }
            catch (Exception ex)
            {
                log.Error("Not reset Prev" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// The slider's MouseDown, MouseUp and MouseMove handlers have empty try blocks, so these
        /// events change nothing.
        /// </summary>
        private void colSldCurrTime_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
            }
            catch
            {
            }

        }


        private void colSldCurrTime_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
            }
            catch
            {
            }

        }

        private void colSldCurrTime_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
            }
            catch
            {
            }

        }

        #region Preview Event Functionality

        private void flowLayoutPanel1_MouseEnter(object sender, EventArgs e)
        {
            // Focusing the panel when the pointer enters lets it take mouse-wheel scrolling, which
            // WinForms sends to the focused control.
            flowLayoutPanel1.Focus();
        }

        private void flowLayoutPanel1_Scroll(object sender, ScrollEventArgs e)
        {
            // DoubleBuffered and Invalidate act on the whole form, not the panel, and
            // base.OnScroll raises the form's own Scroll event with the panel's arguments.
            this.DoubleBuffered = true;
            this.Invalidate();
            base.OnScroll(e);
        }

        #endregion

        #endregion

        private void label11_Click(object sender, EventArgs e)
        {
        }



        #region Player commandStrips


        //--------- Play The File

        private void playPauseToolStripBtn_Click(object sender, EventArgs e)
        {
            // Nothing happens while filename is empty. The tooltip text is the state: "Play" means
            // VLC is not playing and the click starts it, "Pause" means it is playing and the
            // click pauses it, and the image follows that text.
            if (filename != "")
            {
                if (playPauseToolStripBtn.ToolTipText == "Play")
                {
                    vlcControl1.VlcMediaPlayer.Play();
                    playPauseToolStripBtn.ToolTipText = "Pause";
                    playPauseToolStripBtn.Image = Properties.Resources.pause_24;
                    // timer1 runs only while VLC plays and is disabled on pause and stop; the 200
                    // ms sleep blocks the UI thread before the handler returns.
                    timer1.Enabled = true;
                    Thread.Sleep(200);
                }
                else if (playPauseToolStripBtn.ToolTipText == "Pause")
                {
                    vlcControl1.VlcMediaPlayer.Pause();
                    playPauseToolStripBtn.ToolTipText = "Play";
                    playPauseToolStripBtn.Image = Properties.Resources.play_24;
                    timer1.Enabled = false;
                }
            }
        }

        private void stopToolstripBtn_Click(object sender, EventArgs e)
        {
            // Only a playing player is stopped: while the tooltip reads "Play", a paused player
            // keeps its time. The time is set to 0 and the slider zeroed before Stop, and the
            // label shows zero.
            if (playPauseToolStripBtn.ToolTipText == "Pause")
            {
                vlcControl1.VlcMediaPlayer.Time = 0;
                colSldCurrTime.Value = 0;
                vlcControl1.VlcMediaPlayer.Stop();
                playPauseToolStripBtn.ToolTipText = "Play";
                playPauseToolStripBtn.Image = Properties.Resources.play_24;
                timer1.Enabled = false;
                lblCurPos.Text = "00:00:00:00";
            }
        }


        /// <summary>
        /// The player time is moved back by one frame, 1000 / fRate milliseconds. Files ending in
        /// ".mp3" use 38, and others use the stream's frames per second. The step happens only when
        /// the time is greater than one frame, so the time never goes below zero.
        /// </summary>
        private void prevFrameTSBtn_Click(object sender, EventArgs e)
        {
            // An empty filename makes the FileInfo constructor throw, and that exception leaves
            // this handler.
            FileInfo fn = new FileInfo(filename);
            float fRate = 0;

            if (fn.Extension.ToLower() == ".mp3")
            {
                fRate = 38;
            }
            else
            {
                // If VLC reports 0 frames per second, 1000 / fRate is infinite, the time check
                // below fails and no step is made.
                fRate = vlcControl1.VlcMediaPlayer.FramesPerSecond;
            }

            if (vlcControl1.VlcMediaPlayer.Time > 1000 / fRate)
            {
                // The cast to long truncates: at 29.97 fps one frame is about 33.37 ms, so a time
                // of 1000 becomes 966.
                vlcControl1.VlcMediaPlayer.Time = (long)(vlcControl1.VlcMediaPlayer.Time - 1000 / fRate);

                try
                {
                    // Here the slider value is a frame index, the time divided by the
                    // whole-millisecond frame length: 966 / 33 gives 29. An exception from setting
                    // it is ignored, so the player and the label still move.
                    colSldCurrTime.Value = (decimal)(vlcControl1.VlcMediaPlayer.Time / (int)((1000 / fRate)));
                }
                catch (Exception) { }

                lblCurPos.Text = MilisecondsToTimecodeFrame(vlcControl1.VlcMediaPlayer.Time, fRate);

            }
        }

        /// <summary>
        /// Hours, minutes and seconds come from the TimeSpan parts, so hours wrap at 24 because
        /// Hours excludes days. The frame is the millisecond part times fps over 1000, cut at the
        /// first dot of its text and padded to two digits: 65400 ms at 25 fps gives 00:01:05 and
        /// 400 × 25 / 1000 = 10, so "00:01:05:10". Any exception returns an empty string.
        /// </summary>
        private string MilisecondsToTimecodeFrame(double ms, double fps)
        {
            string time = "";
            try
            {
                TimeSpan ms1 = new TimeSpan();
                string framewithduration = "";
                ms1 = TimeSpan.FromMilliseconds(ms);
                double getFrm = ((ms1.Milliseconds * fps) / 1000);
                string[] framearr = getFrm.ToString().Split('.');

                string frame = framearr[0].ToString().PadLeft(2, '0');
                framewithduration = ms1.Hours.ToString().PadLeft(2, '0') + ":" + ms1.Minutes.ToString().PadLeft(2, '0') + ":" + ms1.Seconds.ToString().PadLeft(2, '0') + ":" + frame;
                time = framewithduration;
            }
            catch (Exception) { }
            return time;
        }

        private void nextFrameTSBtn_Click(object sender, EventArgs e)
        {
            FileInfo fn = new FileInfo(filename);
            float fRate = 0;
            if (fn.Extension.ToLower() == ".mp3")
            {
                fRate = 38;
            }
            else
            {
                fRate = vlcControl1.VlcMediaPlayer.FramesPerSecond;
            }
            // The forward step happens only when time plus one frame stays below Length, so it
            // never goes past the end of the media.
            if (vlcControl1.VlcMediaPlayer.Length > vlcControl1.VlcMediaPlayer.Time + 1000 / fRate)
            {
                // The same truncation applies forward: a time of 1000 at 29.97 fps becomes 1033.
                vlcControl1.VlcMediaPlayer.Time = (long)(vlcControl1.VlcMediaPlayer.Time + 1000 / fRate);
                try
                {
                    // As in the backward step, the slider takes the frame index, and a failure to
                    // set it is ignored.
                    colSldCurrTime.Value = (decimal)(vlcControl1.VlcMediaPlayer.Time / (int)((1000 / fRate)));
                }
                catch (Exception) { }

                lblCurPos.Text = MilisecondsToTimecodeFrame(vlcControl1.VlcMediaPlayer.Time, fRate);
            }
        }


        #endregion

        /// <summary>
        /// The slider's key, location, wheel, value and enter handlers below have empty bodies.
        /// </summary>
        private void colSldCurrTime_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void colSldCurrTime_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void colSldCurrTime_LocationChanged(object sender, EventArgs e)
        {
        }

        private void colSldCurrTime_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void colSldCurrTime_ValueChanged(object sender, EventArgs e)
        {

        }

        private void colSldCurrTime_MouseEnter(object sender, EventArgs e)
        {
        }

        private void doSearchPanel_Enter(object sender, EventArgs e)
        {
            cmbSearchCheck();
        }


        /// <summary>
        /// Returns the advanced-search controls to their starting state: list and text cleared,
        /// ADD, btnAdvClear and btnDelete disabled, btnSave hidden. Setting SelectedIndex to 0
        /// throws if either combo box has no items.
        /// </summary>
        public void advSearchClearOnClose()
        {
            listBoxAdvSearch.Items.Clear();
            txtAdvSearch.Text = "";
            btnAdvClear.Enabled = false;
            ADD.Enabled = false;
            cmbAdvSearch.SelectedIndex = 0;
            cmbAdvSearchType.SelectedIndex = 0;
            btnSave.Visible = false;
            btnDelete.Enabled = false;
        }
        #region Toolstrip actions

        /// <summary>
        /// Every item in toolStrip1 must be a ToolStripButton, since the clicked item and all
        /// others are cast to it; another item type throws InvalidCastException. The clicked button
        /// turns bold Verdana 9 and each other one regular with a transparent background, with a
        /// new Font made per item on each click.
        /// </summary>
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ((ToolStripButton)e.ClickedItem).Font = new Font("Verdana", 9, FontStyle.Bold);

            foreach (ToolStripItem item in toolStrip1.Items)
            {
                if (item != e.ClickedItem)
                {
                    item.BackColor = Color.Transparent;
                    ((ToolStripButton)item).Font = new Font("Verdana", 9, FontStyle.Regular);
                }
            }
            // "Metadata" hides the markers panel and "Markers" shows it and reloads markers for
            // the current filename; other captions change only fonts and colors.
            if (e.ClickedItem.Text == "Metadata")
            {
                pnlMarkers.Hide();
            }

            if (e.ClickedItem.Text == "Markers")
            {
                pnlMarkers.Show();
                showMarkers(filename);
            }
            else if (e.ClickedItem.Text == "Add Metadata")
            {

            }
        }



        /// <summary>
        /// Finds the first panel in flowLayoutPanel1 whose Name equals editPicName and passes that
        /// name to editPicClkMethod; with no match nothing is called. The foreach casts each child
        /// control to Panel, so a child of another type throws InvalidCastException.
        /// </summary>
        public void P()
        {

            Control activePanel = null;

            foreach (Panel p in flowLayoutPanel1.Controls)
            {
                if (p.Name == editPicName)
                {
                    activePanel = p;
                    editPicClkMethod(p.Name);
                    break;
                }
            }

        }

       

        #endregion

      

        private void contextMenuStrip3_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Only "File Properties" leads to a call, showfileinformation with SelectedMedia;
                // any exception is shown in a message box.
                string clickedItm = e.ClickedItem.Text;

                switch (clickedItm)
                {
                    case "Edit":
                        break;
                    case "Delete":
                        break;
                    case "File Properties":
                        showfileinformation(SelectedMedia);
                        break;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void showMarkers(string filename)
        {
            try
            {
                if (filename != null || filename != string.Empty)
                {

                    // The XML file has the media file's path with its extension replaced by .xml,
                    // so D:\Drop\Action\clip.mp4 reads D:\Drop\Action\clip.xml.
                    string xmlPath = Path.ChangeExtension(filename, ".xml");

                    if (File.Exists(xmlPath))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // With XmlResolver null, external resources the file refers to, such as a
                        // DTD or external entities, are not fetched during Load.
                        xmlDoc.XmlResolver = null;

                        xmlDoc.Load(xmlPath);

                        // Each markers element directly under the markers_info root becomes one
                        // grid row.
                        XmlNodeList mNodeList = xmlDoc.SelectNodes("markers_info/markers");//Root of Xml File
                        int nNodeCount = mNodeList.Count;

                        // The grid is cleared first, so a file with no markers shows none. A
                        // missing XML file clears the grid too.
                        dgvMarkers.Rows.Clear();
                        if (nNodeCount > 0)
                        {

                            for (int j = 0; j < nNodeCount; j++)
                            {
                                XmlNode MarkersNode = mNodeList[j];

                                // Columns are type, timecode and description in that order. A
                                // markers element without one of these children yields null and
                                // throws; rows already added stay and the error is shown in a
                                // message box.
                                dgvMarkers.Rows.Add(new[] { MarkersNode["type"].InnerText, MarkersNode["timecode"].InnerText, MarkersNode["description"].InnerText });

                            }
                        }
                    }
                    else
                    {
                        dgvMarkers.Rows.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Only changes the Metadata button's background to MediumBlue.
            tsbMetadata.BackColor = Color.MediumBlue;
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {


        }



        /// <summary>
        /// Changes the icon of the selected node, which need not be the collapsed node in e.Node:
        /// "All" keeps its icon, "Media" gets image 0 and any other node image 5; with no selection
        /// nothing changes.
        /// </summary>
        private void treeView1_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                return;
            }
            if (treeView1.SelectedNode.Text == "All")
            {
            }
            else if (treeView1.SelectedNode.Text == "Media")
            {
                treeView1.SelectedNode.ImageIndex = 0;
                treeView1.SelectedNode.SelectedImageIndex = 0;
            }
            else
            {
                treeView1.SelectedNode.ImageIndex = 5;
                treeView1.SelectedNode.SelectedImageIndex = 5;
            }
        }

        /// <summary>
        /// Mirrors treeView1_AfterCollapse, using image 6 for nodes other than All and Media, after
        /// the form is refreshed.
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            this.Refresh();
            if (treeView1.SelectedNode != null)
            {

                if (treeView1.SelectedNode.Text == "All")
                {
                }
                else if (treeView1.SelectedNode.Text == "Media")
                {
                    treeView1.SelectedNode.ImageIndex = 0;
                    treeView1.SelectedNode.SelectedImageIndex = 0;
                }
                else
                {
                    treeView1.SelectedNode.ImageIndex = 6;
                    treeView1.SelectedNode.SelectedImageIndex = 6;
                }
            }
        }

        /// <summary>
        /// This handler and all below it except lblProductioDate_Click have empty bodies, so their
        /// events do nothing; removing one also means removing any subscription that names it.
        /// </summary>
        private void dockPanel1_ActiveContentChanged(object sender, EventArgs e)
        {

        }



        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {



        }



        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {

        }

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void refreshToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripSeparator3_Click(object sender, EventArgs e)
        {

        }

        private void toolStripSeparator1_Click(object sender, EventArgs e)
        {

        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void previewToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripSeparator2_Click(object sender, EventArgs e)
        {

        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void pToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void thumbnailPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void treeViewPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void treeViewPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel13_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelWhole_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblPreviewClip_Click(object sender, EventArgs e)
        {

        }

        private void panel9_Paint(object sender, PaintEventArgs e)
        {

        }

        private void infoPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {

        }



        private void label16_Click(object sender, EventArgs e)
        {

        }

        private void lblCast_Click(object sender, EventArgs e)
        {



        }

        private void lblDesc_Click(object sender, EventArgs e)
        {

        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        private void lblTile_Click(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void lblCategory_Click(object sender, EventArgs e)
        {

        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void lblSubCategory_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Opens Windows Explorer with the file from lblFolderPath.Text selected, using the /select
        /// switch with the quoted full path; GetFullPath resolves relative text against the current
        /// directory. Nothing happens if the file does not exist.
        /// </summary>
        private void lblProductioDate_Click(object sender, EventArgs e)
        {
            if (File.Exists(lblFolderPath.Text))
            {
                string argument = "/select, \"" + Path.GetFullPath(lblFolderPath.Text) + "\"";
                Process.Start("explorer.exe", argument);
            }
        }

        private void lbl4_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void lblReleaseYear_Click(object sender, EventArgs e)
        {

        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        private void lblFilePath_Click(object sender, EventArgs e)
        {

        }

        private void lbl3_Click(object sender, EventArgs e)
        {

        }

        private void lblFileSize_Click(object sender, EventArgs e)
        {

        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }


        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void colSldCurrTime_Scroll(object sender, ScrollEventArgs e)
        {

        }

        private void toolStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void toolStripLabel3_Click(object sender, EventArgs e)
        {

        }

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {

        }





        private void toolStripLabel2_Click(object sender, EventArgs e)
        {

        }

        private void playClipTSBtn_Click(object sender, EventArgs e)
        {

        }


        private void setNextClipToolstripBtn_Click(object sender, EventArgs e)
        {

        }



        private void TSdurLbl_Click(object sender, EventArgs e)
        {

        }

        private void toolStripLabel4_Click(object sender, EventArgs e)
        {

        }

        private void TScurPosLbl_Click(object sender, EventArgs e)
        {

        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelVideo_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelSldButtons_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void fileSystemWatcher2_Changed(object sender, FileSystemEventArgs e)
        {

        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        private void previewPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel11_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel10_Paint(object sender, PaintEventArgs e)
        {

        }



        private void toolStripButton2_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }





        private void toolStripButton4_Click(object sender, EventArgs e)
        {

        }

        private void panelOther_Paint(object sender, PaintEventArgs e)
        {

        }




        private void tableLayoutPanel6_Paint(object sender, PaintEventArgs e)
        {

        }





        private void label14_Click(object sender, EventArgs e)
        {

        }

        private void lblTrivia_Click(object sender, EventArgs e)
        {

        }

        private void label25_Click(object sender, EventArgs e)
        {

        }




        private void lblKillDate_Click(object sender, EventArgs e)
        {

        }

        private void label27_Click(object sender, EventArgs e)
        {

        }

        private void lblRating_Click(object sender, EventArgs e)
        {

        }

        private void lblSummary_Click(object sender, EventArgs e)
        {

        }

        private void label19_Click(object sender, EventArgs e)
        {

        }

        private void label30_Click(object sender, EventArgs e)
        {

        }

        private void lblPlotOutline_Click(object sender, EventArgs e)
        {

        }

        private void label31_Click(object sender, EventArgs e)
        {

        }

        private void lblTagLines_Click(object sender, EventArgs e)
        {

        }

        private void panelPath_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel7_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panelAddtional_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel4_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
