/*
 * Code-behind for the main media-library window. It loads content records from SQL Server into a
 * grid, turning master-table IDs into names and colouring rows by category. It reads defaults such
 * as the date format, the ID pattern and the copy folders from the DefaultVal table. It steps and
 * tracks playback frame by frame with a timer and a background worker, and writes metadata tags
 * into media files. Several fields link the methods: cmdFillGrid must be set before fillGrid runs,
 * DateFormat drives every date cell, and MaxId passes from CreatePatternId to SaveMaxId. The flags
 * LongRun and LongRun1, with click_Started, control the worker's frame-stepping loops.
 */
using Amazon.S3;
using Amazon.S3.Model;
using Azure;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using PriveVel.Properties;
using JockerSoft.Media;
using log4net;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;
using Newtonsoft.Json;
using NReco.VideoInfo;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using Google.Apis.Upload;
using Google.Apis.Util.Store;
using Google.Apis.YouTube.v3.Data;
using Google.Apis.YouTube.v3;
using Newtonsoft.Json.Linq;

namespace PriveVel
{
    public partial class Main : Form
    {
        #region DataGridView Selection

        // Retrieves the data from the database and presents it in the datagridview
        public void fillGrid()
        {
            // Any failure in the fill is only logged, so the grid can be left with the rows added
            // before the error. The caller must assign cmdFillGrid first, as defaultdgvValue does.
            try
            {
                log.Info("Fill Grid");
                if (dataGridView1.RowCount > 0)
                {
                    // Clearing first keeps a refill from appending a second copy of every record.
                    dataGridView1.Rows.Clear();
                }
                using SqlConnection con = new SqlConnection(CC);
                // Only the connection is attached here; the query text comes from whoever last set
                // cmdFillGrid.
                cmdFillGrid.Connection = con;
                con.Open();
                rdrFillGrid = cmdFillGrid.ExecuteReader();
                while (rdrFillGrid.Read())
                {
                    DataGridViewRow r = new DataGridViewRow();
                    r.CreateCells(dataGridView1);
                    // Cells 2, 4, 7, 8, 9 and 16 hold names found by selName rather than the
                    // stored IDs, and each lookup opens its own connection for every row.
                    r.Cells[0].Value = rdrFillGrid["ContentID"].ToString(); r.Cells[1].Value = rdrFillGrid["Title"].ToString(); r.Cells[2].Value = selName(rdrFillGrid["Category"].ToString(), "CategoryID", "Category", "CategoryMaster");
                    r.Cells[3].Value = rdrFillGrid["Duration"].ToString(); r.Cells[4].Value = selName(rdrFillGrid["Language"].ToString(), "LanguageID", "Language", "LanguageMaster"); r.Cells[5].Value = rdrFillGrid["MarkIn"].ToString(); r.Cells[6].Value = rdrFillGrid["MarkOut"].ToString();
                    r.Cells[7].Value = selName(rdrFillGrid["Country"].ToString(), "CountryID", "Country", "CountryMaster"); r.Cells[8].Value = selName(rdrFillGrid["GroupName"].ToString(), "GroupID", "GroupName", "GroupMaster");
                    r.Cells[9].Value = selName(rdrFillGrid["Company"].ToString(), "ID", "CompanyName", "CompanyMaster"); r.Cells[10].Value = rdrFillGrid["People"].ToString(); r.Cells[11].Value = rdrFillGrid["Artist"].ToString();
                    r.Cells[12].Value = rdrFillGrid["Genre"].ToString(); r.Cells[13].Value = rdrFillGrid["Keywords"].ToString(); r.Cells[14].Value = rdrFillGrid["ReleaseYear"].ToString(); r.Cells[15].Value = rdrFillGrid["FolderPath"].ToString();
                    // DateToStr returns null for an empty value, so a missing date shows as a
                    // blank cell; otherwise the text is reformatted with DateFormat.
                    r.Cells[16].Value = selName(rdrFillGrid["Type"].ToString(), "TypeID", "Type", "TypeMaster"); r.Cells[17].Value = DateToStr(rdrFillGrid["ProductionDate"].ToString(), DateFormat);
                    // A kill date whose text is exactly this value is left blank in cell 18. The
                    // test compares the reader value's ToString output, so it matches only when
                    // the current culture renders the date in that form.
                    if (rdrFillGrid["KillDate"].ToString() != "12/31/9998 12:00:00 AM")

                    { r.Cells[18].Value = DateToStr(rdrFillGrid["KillDate"].ToString(), DateFormat); }
                    r.Cells[19].Value = rdrFillGrid["Description"].ToString(); r.Cells[20].Value = rdrFillGrid["Rating"].ToString();
                    r.Cells[21].Value = rdrFillGrid["PlotOutline"].ToString(); r.Cells[22].Value = rdrFillGrid["TagLines"].ToString(); r.Cells[23].Value = rdrFillGrid["Summary"].ToString();
                    r.Cells[24].Value = rdrFillGrid["Trivia"].ToString();
                    if (rdrFillGrid["KillDate"].ToString() != "")
                    {
                        // A kill date at or before the current time turns cell 18 red and bold.
                        // That colour is what dataGridView1_CellMouseEnter checks to show its
                        // tooltip.
                        if (DateTime.Parse(rdrFillGrid["KillDate"].ToString()) <= DateTime.Now)
                        {
                            r.Cells[18].Style.ForeColor = Color.Red;
                            Font stlr = new Font("Verdana", 9, FontStyle.Bold);
                            r.Cells[18].Style.Font = stlr;
                        }
                    }
                    //select row color
                    string color;
                    // Cell 2 already holds the category name, and RowColor looks up CategoryMaster
                    // by that name, not by ID.
                    color = RowColor(r.Cells[2].Value.ToString());
                    if (color != "")
                    {
                        // A colour starting with "ff" is read as ARGB hex, and the next six
                        // characters become an HTML colour. For example, "ff336699" becomes
                        // "#336699". Any other text is taken as a known colour name such as
                        // "LightBlue".
                        if (color.Substring(0, 2) != "ff")
                            r.DefaultCellStyle.BackColor = Color.FromName(color);
                        else
                        {
                            string HexadecimalNumber = "#" + color.Substring(2, 6);
                            r.DefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(HexadecimalNumber);
                        }
                    }
                    r.Height = 30;
                    dataGridView1.Rows.Add(r);
                }
                // Counts rows whose column 25 holds "M" and shows the total in label3.
                int k = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if ((string)dataGridView1.Rows[i].Cells[25].Value == "M") { k++; }
                }
                label3.Text = k.ToString();

                // The reader is closed by hand; the using declaration above also disposes the
                // connection when the method leaves.
                rdrFillGrid.Close(); con.Close();
            }

            catch (Exception e)
            { log.Error("Not fill Grid" + e.Message.ToString()); }
        }

        //Finds the name for an ID in a master table
        private string selName(string ID, string CID, string Name, string Tname)
        {
            // Builds the query from the column and table names passed in and binds only the ID as
            // a parameter. It returns "" when nothing matches. There is no catch, so errors reach
            // fillGrid's handler and end the fill.
            string sel = ""; SqlConnection sc = new SqlConnection(CC); SqlCommand sm = new SqlCommand("select  " + Name + " from " + Tname + " where " + CID + "=@ID", sc); sm.Parameters.AddWithValue("@ID", ID); sc.Open(); SqlDataReader sr = sm.ExecuteReader();
            while (sr.Read())
            {
                // When several rows match, the loop overwrites sel each time, so the last one read
                // is returned.
                sel = sr[0].ToString();
            }
            sr.Close(); sc.Close();
            return sel;
        }

       //Gets the row color of a category
        private string RowColor(string rowCategory)
        {
            // Returns "" when the category has no row or the query fails. A failure shows a
            // message box, and since fillGrid calls this once per record, several boxes can appear
            // in one fill.
            SqlConnection conRowColor = new SqlConnection(CC);
            string RowColor1 = "";
            try
            {
                DataGridViewRow r = new DataGridViewRow();
                SqlCommand cmmd = new SqlCommand("Select Color From CategoryMaster Where Category =@Category", conRowColor);
                cmmd.Parameters.AddWithValue("@Category", rowCategory);
                conRowColor.Open();
                SqlDataReader rdr = cmmd.ExecuteReader();
                // Only the first matching row is read.
                if (rdr.Read())
                {
                    RowColor1 = rdr[0].ToString();
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            {
                // The finally block closes the connection whether or not the query threw.
                conRowColor.Close();
            }
            return RowColor1;
        }

        #endregion

        #region Button Events

        public void RefreshPage()
        {
            // With no folder chosen yet there is nothing to reload.
            if (LastSelectMediaPath == "")
                return;
            // The last chosen folder is copied into FbPath before FillFolderMedia runs.
            FbPath = LastSelectMediaPath;
            FillFolderMedia();
        }

        public void RefreshOnR8Click()
        {
            // Reselects the node remembered in prevNode and paints the highlight colours directly
            // onto it.
            treeView1.SelectedNode = prevNode;
            prevNode.BackColor = System.Drawing.SystemColors.Highlight;
            prevNode.ForeColor = System.Drawing.Color.White;
        }

        #endregion

        #region Load Event

        public void Main_Load(object sender, EventArgs e)
        {
            // The loop below adds one tree branch for each item in ComboBoxStream at this point,
            // so the MRU manager has to be bound to that combo box first.
            mruManager = new MRUManager_dotNet4_example.MRUManager(ComboBoxStream, "MB");
            System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            txtVersion.Text = version.ToString();
            //TreeView
            loadTreeView();

            for (int i = 0; i < ComboBoxStream.Items.Count; i++)
            {
                PopulateTreeView(ComboBoxStream.Items[i].ToString());
            }

            // Assumes the tree has a root with at least one child after loading; an empty tree
            // throws here and the load stops.
            treeView1.Nodes[0].Nodes[0].BackColor = System.Drawing.SystemColors.Highlight;
            treeView1.Nodes[0].Nodes[0].ForeColor = System.Drawing.Color.White;
            // prevNode keeps the highlighted node so RefreshOnR8Click can restore the selection
            // later.
            prevNode = treeView1.Nodes[0].Nodes[0];

            treeView1.Focus();
            treeView1.ExpandAll();

            treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
            this.toolStrip9.Renderer = new ToolStripOverride();
            // The splash screen is hidden only once the tree and toolbar are ready.
            splash.Hide();
        }
        #endregion

        //Fills the auto complete list of a text box with the file names of a folder
        private void AutoCompleteTextBox(TextBox textBox, string FolderPath)
        {
            try
            {
                // The suggestion mode and source are set before the folder is read. If the listing
                // throws, such as for a missing folder or denied access, the exception is
                // swallowed and the old custom list stays in place.
                textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                AutoCompleteStringCollection suggestions = new AutoCompleteStringCollection();
                DirectoryInfo folder = new DirectoryInfo(FolderPath);
                // Files in every subfolder are included. Names are added without extensions, so
                // files with the same name in different folders each add an entry.
                FileInfo[] folderFiles = folder.GetFiles("*.*", SearchOption.AllDirectories);
                foreach (FileInfo file in folderFiles)
                {
                    suggestions.Add(Path.GetFileNameWithoutExtension(file.FullName.ToString()));
                }
                textBox.AutoCompleteCustomSource = suggestions;
            }
            catch
            { }
        }

        //Checks that the database can be reached
        public bool IsServerConnected()
        {
            using (SqlConnection conCheck = new SqlConnection(CC))
            {
                try
                {
                    // Success only means a connection could be opened; the using block disposes it
                    // right away.
                    conCheck.Open();
                    return true;
                }
                catch (Exception ex)
                {
                    // On failure the error is both logged and shown, and false is returned.
                    log.Info("Sql Connection Failed : " + ex.Message);
                    MessageBox.Show("Unable to connect DataBase...\n\n" + ex.Message);
                    return false;
                }
            }
        }

        private static string DateToStr(string date, string format)
        {
            // An empty string returns null and is not parsed.
            if (date == "")
            {
                return null;
            }
            // Convert.ToDateTime parses with the current culture and throws on unreadable text. In
            // fillGrid that ends the fill at the current record.
            DateTime parsedDate = Convert.ToDateTime(date);
            return parsedDate.ToString(format);
        }

        //Loads all content into the grid and the preview panel
        private void defaultdgvValue()
        {
            try
            {
                // Newest records come first, ordered by ID. The command must be assigned before
                // fillGrid, which runs whatever cmdFillGrid holds.
                cmdFillGrid = new SqlCommand("SELECT * FROM Movie ORDER BY ID DESC");
                fillGrid();
                // ClearData is set before fillPic runs.
                ClearData = true;
                fillPic();
            }
            catch (Exception ex)
            {
                log.Info("Fill Pic : " + ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        private void Main_Resize(object sender, EventArgs e)
        {
            // Keeps the search box filling the preview panel's width minus the advanced-search
            // button.
            txtSearchFile.Width = previewPanel.Width - BtnAdvanceSearchNew.Width;
        }

        #region Refresh

        public void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshPage();
        }

        #endregion Refresh

        #region Content Tree Events

        //Determines which operation should be done on node click
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only left clicks are handled. The event args are stored in treeNodeMouse after
            // nodeMouseClick has run.
            if (e.Button == MouseButtons.Left)
            {
                nodeMouseClick(e);
                treeNodeMouse = e;
            }
        }

        #endregion Content Tree Events
        #region event
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }
        #endregion

        #region Advance Search
        //Advanced search button 
        private void btnAdvanceSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty search box does nothing.
                if (txtSearch.Text == "")
                    return;
                Cursor.Current = Cursors.WaitCursor;

                string SearchDir = Properties.Settings.Default.MediaPath.ToString();

                DirectoryInfo d = new DirectoryInfo(SearchDir);
                // Lists every file under the MediaPath setting, including subfolders.
                FileInfo[] Files = d.GetFiles("**.*", SearchOption.AllDirectories);
                // paths has one slot per file, and i advances for every file, so each slot lines
                // up with Files. Slots for files that are not media, or that do not match, stay
                // null.
                string[] paths = new string[Files.Length];
                int i = 0;
                foreach (FileInfo file in Files)
                {
                    if (IsMediaFile(file.FullName))
                    {
                        if (SearchWordOnMetaData(file.FullName))
                        {
                            paths[i] = file.FullName;
                        }
                    }

                    i++;
                }

                // The panel is cleared on the UI thread before the background task starts filling
                // it.
                flowLayoutPanel1.Controls.Clear(); // clear images 
                // RunProcCompleted runs on the thread pool, so the cursor is reset right after the
                // task starts, not after it finishes.
                Task.Run(() => RunProcCompleted(paths, SearchDir));

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }
        #endregion
        public void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
        }


        #region Search Files
        //Clear Button for Search Files
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Layout is suspended while the search controls are reset and the folder view reloads.
            Invalidate();
            SuspendLayout();
            cmbSearch.SelectedIndex = -1;
            txtSearch.Text = "";
            RefreshPage();
            ClearData = true;
            ResumeLayout(true);
        }
        #endregion


        #region Advance Search
        //ADD Button for Advance Search
        private void ADD_Click(object sender, EventArgs e)
        {
            // All three inputs are required. Each entry is stored as text in the form "field -
            // Begin With - value" or "field - Contains - value".
            if (cmbAdvSearch.SelectedIndex != -1 && cmbAdvSearchType.SelectedIndex != -1 && txtAdvSearch.Text != "")
            {
                // Any search type other than "Begin With" is recorded as "Contains".
                if (cmbAdvSearchType.SelectedItem.ToString() == "Begin With")
                {
                    string adv = cmbAdvSearch.SelectedItem?.ToString() + " - Begin With - " + txtAdvSearch.Text;
                    listBoxAdvSearch.Items.Add(adv);
                }
                else
                {
                    string adv = cmbAdvSearch.SelectedItem?.ToString() + " - Contains - " + txtAdvSearch.Text;
                    listBoxAdvSearch.Items.Add(adv);
                }
            }
            else
            {
                MessageBox.Show("Plese enter valid Search String", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Search
        private void btnSearch_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Advance Search
        //Clear Button for Advance Search
        private void btnAdvClear_Click(object sender, EventArgs e)
        {
            // Clears only the input fields; entries already in listBoxAdvSearch stay.
            cmbAdvSearch.SelectedIndex = -1;
            cmbAdvSearchType.SelectedIndex = -1;
            txtAdvSearch.Text = "";
            // AND is restored as the default way to combine conditions.
            rbAnd.Checked = true;
        }
       //Clear button for close for advance search
        private void btnAdvSearchClose_Click(object sender, EventArgs e)
        {
            // Closing also empties the condition list and disables the clear and add buttons until
            // they are enabled again.
            RefreshPage();
            listBoxAdvSearch.Items.Clear();
            txtAdvSearch.Text = "";
            btnAdvClear.Enabled = false;
            ADD.Enabled = false;
            cmbAdvSearch.SelectedIndex = -1;
            cmbAdvSearchType.SelectedIndex = -1;
        }
        #endregion

        #region Advance Search 
        //Delete Button for Advance Search
      
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                log.Info("Delete itesms");
                // With nothing selected the click does nothing.
                if (listBoxAdvSearch.SelectedIndex != -1)
                {
                    listBoxAdvSearch.Items.RemoveAt(listBoxAdvSearch.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                log.Error("error Not Delete Items" + ex.Message.ToString());
            }
        }
        private void btnAdvSearchClose_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(btnAdvSearchClose, "Close");
        }

        #endregion Advance Search

        private void SelectDefDateFormet()
        {

            // fillGrid formats dates with DateFormat, so this must run before it for the stored
            // format to apply. If the query fails or returns no row, DateFormat keeps its earlier
            // value.
            SqlConnection conDrF = new SqlConnection(CC);
            SqlCommand cmdDrF = new SqlCommand();
            try
            {
                cmdDrF.CommandText = "Select Date from DefaultVal ";
                cmdDrF.CommandType = CommandType.Text;
                cmdDrF.Connection = conDrF;
                conDrF.Open();
                SqlDataReader reader = cmdDrF.ExecuteReader();
                if (reader.Read())
                {
                    // Only the first row of DefaultVal is read.
                    DateFormat = reader[0].ToString();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conDrF.Close();
            }
        }

        #region dataGridViewSelect
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        #endregion
        #region court loading
        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 18 is the kill-date column. The red foreground set in fillGrid marks an
            // expired item.
            if (e.ColumnIndex == 18)
            {
                if (e.RowIndex != -1)
                {
                    if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor == Color.Red)
                    {
                        toolTip1.SetToolTip(dataGridView1, "Ready To Delete");
                    }
                }
            }
        }
        #endregion
        #region Id Generate
        private void CreatePatternId()
        {
            // Builds PatternId as prefix, then MaxId plus one padded with zeros to NoForPadding
            // digits, then suffix. For example, prefix "MOV", empty suffix, padding 5 and a stored
            // MaxId of 41 give "MOV00042".
            SqlConnection conCpi = new SqlConnection(CC);
            SqlCommand cmdCpi = new SqlCommand();
            SqlDataReader reader;
            string prefix = "";
            string suffix = "";
            int pad = 0;
            try
            {
                cmdCpi.CommandText = "Select Prefix,Suffix,NoForPadding,MaxId from DefaultVal ";
                cmdCpi.CommandType = CommandType.Text;
                cmdCpi.Connection = conCpi;
                conCpi.Open();
                reader = cmdCpi.ExecuteReader();
                if (reader.Read())
                {
                    prefix = reader[0].ToString();
                    suffix = reader[1].ToString();
                    // Convert.ToInt32 throws on empty or non-numeric text. The catch shows the
                    // error, and the ID is then built from whatever values were read before it.
                    pad = Convert.ToInt32(reader[2].ToString());
                    MaxId = Convert.ToInt32(reader[3].ToString());
                    // The increment lives only in memory until SaveMaxId writes MaxId back.
                    MaxId++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conCpi.Close();
            }
            // PadLeft adds nothing when the number already has at least pad digits, or when pad is
            // 0.
            PatternId = prefix + MaxId.ToString().PadLeft(pad, '0') + suffix;
        }
        #endregion

        #region  SaveMaxId
        private void SaveMaxId()
        {
            SqlConnection conSMi = new SqlConnection(CC);
            SqlCommand cmdSMi = new SqlCommand();
            try
            {
                log.Info("save Max Id");
                // Writes the in-memory MaxId into the MaxId column of every DefaultVal row,
                // because the statement has no WHERE clause.
                cmdSMi.CommandText = "Update DefaultVal set MaxId =" + MaxId.ToString() + " ";
                cmdSMi.CommandType = CommandType.Text;
                cmdSMi.Connection = conSMi;
                conSMi.Open();
                int i = cmdSMi.ExecuteNonQuery();
                if (i > 0)
                {
                }
            }
            catch (Exception ex)
            {
                log.Error("error Not save Max id" + ex.Message.ToString());
                // The error is logged and then rethrown wrapped, so the caller can tell that the
                // counter was not stored.
                throw new Exception("Some Error occured:-" + ex.Message);
            }
            finally
            {
                conSMi.Close();
            }
        }
        #endregion
        #region Current Time

        //find the playing time to move the player cursor simultaneously
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick blocks the UI thread for 20 ms before it updates anything.
                System.Threading.Thread.Sleep(20);

                // The button tooltip serves as the play state: "Play" means the player is paused,
                // so there is nothing to track.
                if (playPauseToolStripBtn.ToolTipText != "Play")
                {
                    FileInfo fi = new FileInfo(filename);

                    float fps = 0;
                    if (fi.Extension.ToLower() == ".mp3")
                    {
                        // MP3 files use a fixed 38 frames per second for the slider and timecode;
                        // other files use the player's own rate.
                        fps = 38;
                    }
                    else
                    {
                        fps = vlcControl1.VlcMediaPlayer.FramesPerSecond;
                    }
                    // Anything within the last 1000 ms counts as the end. Playback pauses, the
                    // button goes back to Play, the timer stops and the slider moves to its
                    // maximum.
                    if (vlcControl1.VlcMediaPlayer.Time >= vlcControl1.VlcMediaPlayer.Length - 1000)
                    {
                        vlcControl1.VlcMediaPlayer.Pause();
                        playPauseToolStripBtn.ToolTipText = "Play";
                        playPauseToolStripBtn.Image = Resources.play_24;
                        timer1.Enabled = false;
                        lblCurPos.Text = lblDuration.Text;
                        colSldCurrTime.Value = colSldCurrTime.Maximum;
                    }
                    else
                    {
                        try
                        {
                            // The slider counts frames: time divided by whole milliseconds per
                            // frame. At 25 fps that is 40 ms, so 83500 ms gives 2087. At 38 fps,
                            // 1000/38 truncates to 26. Any exception from setting the slider is
                            // ignored, and the label is still updated.
                            colSldCurrTime.Value = (decimal)(vlcControl1.VlcMediaPlayer.Time / (long)(1000 / (fps)));
                        }
                        catch (Exception ex)
                        {
                        }
                        lblCurPos.Text = MilisecondsToTimecode(vlcControl1.VlcMediaPlayer.Time, fps);
                    }
                }
            }

            catch
            { }
        }
        #endregion

        #region Load And Save Folder
        //get source and destination floder for the copy content function in utility tab
        private void getFolder()
        {
            // Reads the copy-content settings from the first DefaultVal row into sFolder, dFolder,
            // tInterval and cForAutoImport, all kept as text. On failure the fields keep their
            // earlier values.
            SqlConnection conGF = new SqlConnection(CC);
            SqlCommand cmdGF = new SqlCommand();
            try
            {
                log.Info("get folder");
                cmdGF.CommandText = "Select SourceFolder,DestinationFolder,TimeInterval,CheckForAutoImport from DefaultVal ";
                cmdGF.CommandType = CommandType.Text;
                cmdGF.Connection = conGF;
                conGF.Open();
                SqlDataReader reader = cmdGF.ExecuteReader();
                if (reader.Read())
                {
                    sFolder = reader[0].ToString();
                    dFolder = reader[1].ToString();
                    tInterval = reader[2].ToString();
                    cForAutoImport = reader[3].ToString();
                }
            }
            catch (Exception ex)
            {
                log.Error("Not get floder" + ex.Message.ToString());
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conGF.Close();
            }
        }
        #endregion
        #region Video Duration
        public string ToMilliDurationString(double duration)
        {
            try
            {
                log.Info("Duration in video");
                // Adding the duration to a blank DateTime and reading TimeOfDay produces HH:MM:SS
                // text. Durations of a day or more wrap around.
                DateTime time = new DateTime();
                time = time.AddMilliseconds(duration);
                // Milliseconds divided by 40 give a frame number at 40 ms per frame, 0 to 24. For
                // example, 83500 ms gives "00:01:23.5000000", which is cut after the dot and
                // followed by "12", giving "00:01:23.12".
                string miliseconds = Convert.ToString(time.Millisecond / 40);
                if (time.TimeOfDay.ToString().IndexOf('.') != -1)
                {
                    string secondsWithMiliseconds = time.TimeOfDay.ToString().Remove(time.TimeOfDay.ToString().IndexOf('.') + 1);
                    secondsWithMiliseconds += miliseconds.PadLeft(2, '0');
                    return secondsWithMiliseconds;
                }
                else
                {
                    // A whole number of seconds has no fraction in TimeSpan text, so ".00" is
                    // appended; 83000 ms gives "00:01:23.00".
                    return time.TimeOfDay.ToString() + ".00";
                }
            }
            catch (Exception ex)
            {
                log.Error("Not show video Duration" + ex.Message.ToString());
                // A negative duration throws in AddMilliseconds and ends up here as null.
                return null;
            }
        }

        #endregion Duration

        private void listBoxAdvSearch_MouseClick(object sender, MouseEventArgs e)
        {
            if (listBoxAdvSearch.SelectedIndex != -1)
            {
                string toolListBox = listBoxAdvSearch.SelectedItem.ToString();
                toolTip1.SetToolTip(listBoxAdvSearch, toolListBox);
                btnDelete.Enabled = true;
            }
        }



        #region Check Missing File for Drag Drop Function
        private int checkMissingFile(string folderPath, string gfileName)
        {
            int i = 0;
            // Takes the folder part of folderPath, everything before the last backslash. A path
            // with no backslash makes Substring throw, and nothing here catches it.
            string ph = folderPath.Substring(0, folderPath.LastIndexOf('\\'));
            if (System.IO.Directory.Exists(ph))
            {
                // Only the top level of that folder is searched.
                string[] files = System.IO.Directory.GetFiles(ph);
                if (files.Length != 0)
                {
                    string fileName = null;
                    for (int j = 0; j < files.Length; j++)
                    {
                        fileName = System.IO.Path.GetFileName(files[j]);
                        // The match is an exact, case-sensitive comparison of the file name with
                        // its extension. A match returns 1; otherwise the result is 0.
                        if (fileName == gfileName)
                        {
                            i = 1; return i;
                        }
                    }
                }
            }
            return i;
        }
        #endregion

        #region Save Search

        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        private void cmbSearchCheck()
        {
        }
        #endregion
        
        private void cmbSavedSearch_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        //Progress Bar
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private string MilisecondsToTimecode(double ms, double fps)
        {
            string durStr = "";
            try
            {
                // Any exception leaves durStr empty, so callers show "" instead of a timecode.
                // Whole days in the span are not added to the hours.
                TimeSpan duration = new TimeSpan();
                string timecode = "";

                duration = TimeSpan.FromMilliseconds(ms);



                // fr is the frame within the second, from the millisecond part and fps.
                fr = (int)(duration.Milliseconds * fps / 1000);


                // The timecode has the form HH:MM:SS:FF, with FF taken from fr. For example, 83500
                // ms at 25 fps gives "00:01:23:12". Hours above 23 are not carried into the
                // string.
                timecode = duration.Hours.ToString().PadLeft(2, '0') + ":" +
                                    duration.Minutes.ToString().PadLeft(2, '0') +
                                    ":" + duration.Seconds.ToString().PadLeft(2, '0') +
                                    ":" + fr.ToString().PadLeft(2, '0');

                durStr = timecode;
            }
            catch (Exception ex)
            {
            }
            return durStr;
        }

        #region Progress Bar

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // With no file loaded the worker ends at once.
                if (filename != "")
                {
                    // Cross-thread checks stay off for the whole application; this worker hands its
                    // writes to the slider, the labels and the play button to the window's thread.
                    System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                    // Milliseconds per frame are fixed from the player's rate when the worker
                    // starts; 25 fps gives 40.
                    long frameTime = (long)(1000 / vlcControl1.VlcMediaPlayer.FramesPerSecond);

                    // Steps backward while LongRun is true. Nothing inside the loop clears it, so
                    // it runs until other code sets it false.
                    while (LongRun)
                    {
                        // During the first second after click_Started the loop spins without
                        // stepping, so a short click does not start a repeated step.
                        if (!((DateTime.Now - click_Started).TotalSeconds > 1))
                        {
                        }
                        else if (vlcControl1.VlcMediaPlayer.Time > frameTime)
                        {
                            // Moves back one frame while more than one frame's time remains before
                            // the start.
                            vlcControl1.VlcMediaPlayer.Time -= frameTime;

                            try
                            {
                                Invoke((Action)(() => colSldCurrTime.Value = (decimal)(vlcControl1.VlcMediaPlayer.Time / (int)(1000 / (vlcControl1.VlcMediaPlayer.FramesPerSecond)))));
                            }
                            catch (Exception ex)
                            {
                            }
                            AppendLabel(MilisecondsToTimecode(vlcControl1.VlcMediaPlayer.Time, vlcControl1.VlcMediaPlayer.FramesPerSecond));
                        }
                        else
                        {
                            // Within one frame of the start, the position goes to 0, the slider to
                            // 0, and playback pauses if it was playing.
                            vlcControl1.VlcMediaPlayer.Time = 0;
                            AppendLabel(MilisecondsToTimecode(vlcControl1.VlcMediaPlayer.Time, vlcControl1.VlcMediaPlayer.FramesPerSecond));
                            Invoke((Action)(() =>
                            {
                                colSldCurrTime.Value = 0;
                                if (playPauseToolStripBtn.ToolTipText == "Pause")
                                {
                                    vlcControl1.Pause();
                                    playPauseToolStripBtn.ToolTipText = "Play";
                                    playPauseToolStripBtn.Image = Resources.play_24;
                                    timer1.Enabled = false;
                                }
                            }));
                        }
                    }


                    // The forward loop starts only after the backward loop has ended.
                    while (LongRun1)
                    {
                        if (!((DateTime.Now - click_Started).TotalSeconds > 1))
                        {
                        }
                        else if (vlcControl1.VlcMediaPlayer.Time >= vlcControl1.VlcMediaPlayer.Length - 1000)
                        {
                            vlcControl1.VlcMediaPlayer.Pause();
                            LongRun1 = false;
                            Invoke((Action)(() =>
                            {
                                playPauseToolStripBtn.ToolTipText = "Play";
                                playPauseToolStripBtn.Image = Resources.play_24;
                                timer1.Enabled = false;
                                lblCurPos.Text = lblDuration.Text;
                            }));
                            return;
                        }
                        else if (vlcControl1.VlcMediaPlayer.Length > vlcControl1.VlcMediaPlayer.Time + frameTime)
                        {
                            // Moves forward one frame when that still stays before the end of the
                            // media.
                            vlcControl1.VlcMediaPlayer.Time += frameTime;
                            try
                            {
                                Invoke((Action)(() => colSldCurrTime.Value = (decimal)(vlcControl1.VlcMediaPlayer.Time / (int)(1000 / (vlcControl1.VlcMediaPlayer.FramesPerSecond)))));
                            }
                            catch (Exception ex)
                            {
                            }
                            AppendLabel(MilisecondsToTimecode(vlcControl1.VlcMediaPlayer.Time, vlcControl1.VlcMediaPlayer.FramesPerSecond));
                        }
                        else if (vlcControl1.VlcMediaPlayer.Time >= vlcControl1.VlcMediaPlayer.Length - 1000)
                        {
                            vlcControl1.VlcMediaPlayer.Pause();
                            LongRun1 = false;
                            Invoke((Action)(() =>
                            {
                                playPauseToolStripBtn.ToolTipText = "Play";
                                playPauseToolStripBtn.Image = Resources.play_24;
                                timer1.Enabled = false;
                                lblCurPos.Text = lblDuration.Text;
                            }));
                            return;
                        }
                        else
                        {

                            Invoke((Action)(() =>
                            {
                                // The position is set from the slider's maximum times the frame
                                // time, and the slider is recomputed from that position.
                                vlcControl1.VlcMediaPlayer.Time = (long)colSldCurrTime.Maximum * frameTime;

                                colSldCurrTime.Value = (decimal)(vlcControl1.VlcMediaPlayer.Time / frameTime);
                                AppendLabel(MilisecondsToTimecode(vlcControl1.VlcMediaPlayer.Time, vlcControl1.VlcMediaPlayer.FramesPerSecond));
                                if (playPauseToolStripBtn.ToolTipText == "Pause")
                                {
                                    vlcControl1.Pause();
                                    playPauseToolStripBtn.ToolTipText = "Play";
                                    playPauseToolStripBtn.Image = Resources.play_24;
                                    timer1.Enabled = false;
                                }
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the worker is shown in a message box and ends the work.
                MessageBox.Show(ex.Message.ToString());
            }

        }

        #endregion

        private void timer2_Tick(object sender, EventArgs e)
        {

        }


        private void showfileinformation(ArrayList filename)
        {
            try
            {
                FileInformationForm frm = new FileInformationForm();
                frm.dgvfileinformation.Rows.Clear();

                // MetaDataKey is a string collection setting; each key becomes a row whose value
                // cell starts blank.
                var metadatakeyarray = Properties.Settings.Default.MetaDataKey.Cast<string>().ToList();

                foreach (var item in metadatakeyarray)
                {
                    frm.dgvfileinformation.Rows.Add(item, "");
                }

                // When one file is selected, its current tags are shown: each key is filled from
                // the first FFProbe format tag whose key starts with it. When several files are
                // selected, the keys are listed once with blank values.
                if (filename.Count == 1)
                {
                    // A path that no longer exists shows a message, and the dialog still opens
                    // with blank values.
                    if (File.Exists(filename[0].ToString()))
                    {
                        try
                        {
                            FFProbe ffProbe = new FFProbe();

                            MediaInfo mediainfo = ffProbe.GetMediaInfo(filename[0].ToString());
                            for (int i = 0; i < frm.dgvfileinformation.Rows.Count; i++)
                            {
                                // Each row's key is trimmed and used as a prefix; the first format
                                // tag whose name starts with it supplies the value.
                                string clowname = frm.dgvfileinformation.Rows[i].Cells[0].Value.ToString();

                                bool isfragmentfind = false;
                                for (int j = 0; mediainfo.FormatTags.Length > j; j++)
                                {
                                    if (mediainfo.FormatTags[j].Key.StartsWith(clowname.Trim()))
                                    {
                                        frm.dgvfileinformation.Rows[i].Cells[1].Value = mediainfo.FormatTags[j].Value;
                                        isfragmentfind = true;
                                        break;
                                    }
                                }
                                if(!isfragmentfind)
                                {
                                    frm.dgvfileinformation.Rows[i].Cells[1].Value = "";
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            log.Error(ex.Message);
                        }

                    }
                    else
                    {
                        MessageBox.Show("File Not Found! : " + filename[0].ToString());
                    }
                }
                else
                {
                    // With several files, the rows are rebuilt from the same keys, leaving blank
                    // values to fill in.
                    frm.dgvfileinformation.Rows.Clear();
                    foreach (var item in metadatakeyarray)
                    {
                        frm.dgvfileinformation.Rows.Add(item, "");
                    }
                }

                // Tags are written only when the dialog closes with OK, and the same values go
                // into every selected file.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    for (int j = 0; j < filename.Count; j++)
                    {
                        if (File.Exists(filename[j].ToString()))
                        {
                            // The player releases the media before TagLib opens the file and is
                            // handed it again after saving, with 100 ms pauses around each step.
                            vlcControl1.VlcMediaPlayer.ResetMedia();
                            System.Threading.Thread.Sleep(100);
                            using TagLib.File f = TagLib.File.Create(filename[j].ToString());
                            TagLib.Tag tag = f.GetTag(TagLib.TagTypes.Apple);
                            // m is used as an MPEG-4 Apple tag. Any exception in this loop reaches
                            // the outer catch, which shows a message and skips the files after it
                            // in the list.
                            TagLib.Mpeg4.AppleTag m = (TagLib.Mpeg4.AppleTag)tag;

                            for (int i = 0; i < frm.dgvfileinformation.Rows.Count; i++)
                            {
                                string client = frm.dgvfileinformation.Rows[i].Cells[0].Value.ToString();
                                // Null and empty values are both skipped, so clearing a cell
                                // leaves the file's existing tag as it was.
                                if (frm.dgvfileinformation.Rows[i].Cells[1].Value == null)
                                { continue; }

                                string metadatavalue = frm.dgvfileinformation.Rows[i].Cells[1].Value.ToString();
                                if (metadatavalue != "")
                                {
                                    // Each key is written as a dash box, its mean "0000" and the
                                    // key, its name the key, the tag name FFProbe reads back.
                                    m.SetDashBox("0000" + client, client, metadatavalue);
                                }
                            }
                            // Save writes the tags, and Dispose releases the file before the
                            // player reopens it.
                            f.Save();
                            f.Dispose();
                            vlcControl1.VlcMediaPlayer.SetMedia(filename[j].ToString());
                            System.Threading.Thread.Sleep(100);
                        }
                        else
                        {
                            MessageBox.Show("File Not Found! : " + filename[j].ToString());
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region ContextStrip 
        private void contextMenuStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by their text. The first item switches between "Collapse All" and
            // "Expand All", so it must stay at index 0.
            string str = e.ClickedItem.Text;

            if (str == "Collapse All")
            {
                treeView1.CollapseAll();
                contextMenuStrip2.Items[0].Text = "Expand All";
            }
            else if (str == "Expand All")
            {
                contextMenuStrip2.Items[0].Text = "Collapse All";
                treeView1.ExpandAll();
            }
            else if (str == "Refresh")
            {
                // Refresh reuses the toolbar refresh handler, which reloads the last chosen
                // folder.
                btnRefresh_Click(sender, e);
            }
        }
        #endregion
    }
}
