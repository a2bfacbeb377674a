/*
 * Builds a media library tree and fills a thumbnail grid from what the user picks in it.
 * loadTreeView calls getProjects, which mirrors the folders under the configured media path as
 * nested nodes. getCategories, getLanguages and getTypes add database rows under fixed child
 * indexes of the root. A click runs nodeMouseClick, which highlights the node, stores its own and
 * its parent's name and text in shared fields, and calls performNodeOperations. That method
 * gathers file paths by creation date and hands them to Open on a background task. fillPic turns
 * rows from cmdFillGrid into thumbnail tiles wired to the mouse handlers, and dockPanel arranges
 * the tree, library and preview panels.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using log4net;
using System.Linq;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.VisualBasic;
using JockerSoft.Media;
using System.Reflection;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.Http.Headers;
namespace PriveVel
{
    public partial class Main : Form
    {
        /// <summary>
        /// Handles a click on the tree. The node under the mouse becomes both the selection and
        /// prevNode, so the next click can restore its colours. A node that has a parent is passed
        /// to performNodeOperations with the wait cursor shown, and the library tab title becomes
        /// "Parent &gt;&gt; Node". A node without a parent is only highlighted.
        /// </summary>
        public void nodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            try
            {
                try
                {
                    // If prevNode is null, reading Text throws. The inner catch logs that and lets
                    // the click go on to select the new node.
                    if (prevNode.Text != null)
                    {
                        prevNode.BackColor = Color.White;
                        prevNode.ForeColor = Color.Black;
                    }
                }
                catch (Exception ex)
                {
                    log.Error("Not Load tree View" + ex.Message.ToString());
                }
                // The node is looked up from the click location rather than taken from e.Node, so
                // the selection follows the pointer position.
                treeView1.SelectedNode = this.treeView1.GetNodeAt(e.Location);
                TreeNode newSelected = this.treeView1.SelectedNode;
                currNodeName = newSelected.Name;
                currNodeText = newSelected.Text;
                // Stored so the next click can give this node back its white background and black
                // text.
                prevNode = newSelected;
                newSelected.BackColor = SystemColors.Highlight;
                newSelected.ForeColor = Color.White;
                TreeNode parenttreeValue = this.treeView1.SelectedNode.Parent;
                if (parenttreeValue != null)
                {
                    parentNodeName = parenttreeValue.Name;
                    parentNodeText = parenttreeValue.Text;
                    Cursor.Current = Cursors.WaitCursor;
                    performNodeOperations(newSelected, parenttreeValue);
                    Cursor.Current = Cursors.Default;
                   //It fills library header
                    m_DockableLibraryTab.Text = parenttreeValue.Text + " >> " + newSelected.Text;
                }
                // parentNodeName keeps its value from an earlier click when the clicked node has
                // no parent, so parenttreeValue is tested again here. Nodes directly under a
                // parent named root or Search Bins are skipped. For the others, the Tag holds a
                // full directory path (set by getProjects or LoadSubDirectories); it becomes
                // FbPath before FillFolderMedia runs.
                if (parentNodeName != "root" && parenttreeValue != null && parentNodeName != "Search Bins")
                {
                    TreeNode selectedNode = e.Node;
                    FbPath = selectedNode.Tag.ToString();
                    FillFolderMedia();
                }
            }
            catch (Exception ex)
            {
                log.Error("Not Load tree View" + ex.Message.ToString());
            }
        }
        #region Module for Tree Loading
        /// <summary>
        /// Rebuilds the project folder branch, then gives the root and its children at indexes 1, 2
        /// and 3 a bold 9pt Tahoma font. The tree must already hold a root with at least four
        /// children, because the indexes are fixed. An index out of range is caught and logged.
        /// </summary>
        public void loadTreeView()
        {
            try
            {
                log.Info("Load tree view");
                this.Refresh();
                getProjects();

                Font font1 = new System.Drawing.Font("Tahoma", (float)(9), System.Drawing.FontStyle.Bold);

                //Root
                treeView1.Nodes[0].NodeFont = font1;
                // Reassigning Text after changing NodeFont makes the tree measure the label again,
                // so the wider bold text is not cut off.
                treeView1.Nodes[0].Text = treeView1.Nodes[0].Text;
                //Projects
                treeView1.Nodes[0].Nodes[1].NodeFont = font1;
                treeView1.Nodes[0].Nodes[1].Text = treeView1.Nodes[0].Nodes[1].Text;
                //Category
                treeView1.Nodes[0].Nodes[2].NodeFont = font1;
                treeView1.Nodes[0].Nodes[2].Text = treeView1.Nodes[0].Nodes[2].Text;
                treeView1.Nodes[0].Nodes[3].NodeFont = font1;
                treeView1.Nodes[0].Nodes[3].Text = treeView1.Nodes[0].Nodes[3].Text;
            }
            catch (Exception ex)
            {
                log.Error("Not Load tree View" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Clears the branch under the root's second child and adds a node for the media path
        /// folder itself. It then adds one node per immediate subfolder, and LoadSubDirectories
        /// recurses below each. Every node keeps its full path in Tag, which nodeMouseClick later
        /// reads as FbPath. If the media folder does not exist, the branch is left as it was.
        /// </summary>
        public void getProjects()
        {
            try
            {
                int projCount = 0;
                DirectoryInfo DI = new DirectoryInfo(Properties.Settings.Default.MediaPath.ToString());
                if (DI.Exists)
                {
                    treeView1.Nodes[0].Nodes[1].Nodes.Clear();
                    TreeNode CTdirectory = treeView1.Nodes[0].Nodes[1].Nodes.Add(DI.Name);
                    CTdirectory.ImageIndex = 8;
                    CTdirectory.SelectedImageIndex = 8;
                    CTdirectory.Tag = DI.FullName;
                    foreach (DirectoryInfo subDirectory in DI.GetDirectories())
                    {
                        // Only this first level is filtered: a subfolder whose lower-cased name
                        // starts with watchdir is skipped, for example WatchDir1 or WATCHDIR.
                        // Folders deeper down are not checked.
                        if (subDirectory.Name.ToLower().StartsWith("watchdir"))
                        {
                            continue;
                        }
                        TreeNode subDir = CTdirectory.Nodes.Add(subDirectory.Name);
                        subDir.Tag = subDirectory.FullName;
                        subDir.ImageIndex = 8;
                        subDir.SelectedImageIndex = 8;
                        LoadSubDirectories(subDirectory.FullName, subDir);
                        projCount++;
                    }
                    // Expanding after the whole branch is built shows every level at once.
                    treeView1.Nodes[0].Nodes[1].ExpandAll();
                }

            }
            catch (Exception ex)
            {
                log.Error("Projects not loaded " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Depth-first recursion that mirrors the folders under dir as child nodes of td, with the
        /// same icon index and the full path in Tag. If Directory.GetDirectories fails for dir, td
        /// simply gets no children and nothing is logged. A failure inside a child's own call is
        /// caught there, so this loop goes on with the remaining siblings.
        /// </summary>
        void LoadSubDirectories(string dir, TreeNode td)
        {
            try
            {

                string[] subdirectoryEntries = Directory.GetDirectories(dir);
                foreach (string subdirectory in subdirectoryEntries)
                {
                    DirectoryInfo subDI = new DirectoryInfo(subdirectory);
                    TreeNode sub = td.Nodes.Add(subDI.Name);
                    sub.ImageIndex = 8;
                    sub.SelectedImageIndex = 8;
                    sub.Tag = subDI.FullName;
                    LoadSubDirectories(subdirectory, sub);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Appends one child per non-null Type row under the root's fifth child (index 4). For each
        /// row it also sets the parent's icon to 6 and walks all children to set icon 3, so the
        /// loop repeats per row but ends in the same state. Existing children are not cleared
        /// first, so a second call lists each type again.
        /// </summary>
        public void getTypes()
        {
            try
            {
                log.Info("Rename to subcategory");
                using SqlConnection con = new SqlConnection(CC);
                SqlCommand cmd = new SqlCommand("Select Type from TypeMaster where Type IS NOT NULL", con);
                con.Open();
                // The reader is read to the end before the explicit Close calls. If reading
                // throws, those calls are skipped, and the using declaration disposes the
                // connection when the method ends.
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    treeView1.Nodes[0].Nodes[4].Nodes.Add(rdr["Type"].ToString());
                    treeView1.Nodes[0].Nodes[4].ImageIndex = 6;
                    treeView1.Nodes[0].Nodes[4].SelectedImageIndex = 6;
                    for (int i = 0; i < treeView1.Nodes[0].Nodes[4].Nodes.Count; i++)
                    {
                        treeView1.Nodes[0].Nodes[4].Nodes[i].ImageIndex = 3;
                        treeView1.Nodes[0].Nodes[4].Nodes[i].SelectedImageIndex = 3;
                    }
                }
                rdr.Close();
                con.Close();
            }
            catch (Exception ex)
            {
                log.Error("error not Rename subcategory" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Follows the same pattern as getTypes, but reads CategoryMaster rows into the root's
        /// third child (index 2), with parent icon 6 and child icon 2.
        /// </summary>
        public void getCategories()
        {

            try
            {
                log.Info("Rename category Name");
                using SqlConnection con = new SqlConnection(CC);
                SqlCommand cmd = new SqlCommand("select  Category from CategoryMaster where Category IS NOT NULL", con);
                con.Open();
                SqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    treeView1.Nodes[0].Nodes[2].Nodes.Add(rdr["Category"].ToString());
                    treeView1.Nodes[0].Nodes[2].ImageIndex = 6;
                    treeView1.Nodes[0].Nodes[2].SelectedImageIndex = 6;
                    for (int i = 0; i < treeView1.Nodes[0].Nodes[2].Nodes.Count; i++)
                    {
                        treeView1.Nodes[0].Nodes[2].Nodes[i].ImageIndex = 2;
                        treeView1.Nodes[0].Nodes[2].Nodes[i].SelectedImageIndex = 2;
                    }
                }
                rdr.Close();
                con.Close();
            }
            catch (Exception ex)
            {
                log.Error("Error Not Rename category Name" + ex.Message.ToString());
            }

        }
        /// <summary>
        /// Lists distinct languages under the root's fourth child (index 3), with child icon 4.
        /// Unlike getTypes and getCategories it has no try block, so a connection or query failure
        /// reaches the caller.
        /// </summary>
        public void getLanguages()
        {

            using SqlConnection con = new SqlConnection(CC);
            SqlCommand cmd = new SqlCommand("select distinct Language from LanguageMaster where Language IS NOT NULL", con);
            con.Open();
            SqlDataReader rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                treeView1.Nodes[0].Nodes[3].Nodes.Add(rdr["Language"].ToString());
                treeView1.Nodes[0].Nodes[3].ImageIndex = 6;
                treeView1.Nodes[0].Nodes[3].SelectedImageIndex = 6;
                for (int i = 0; i < treeView1.Nodes[0].Nodes[3].Nodes.Count; i++)
                {
                    treeView1.Nodes[0].Nodes[3].Nodes[i].ImageIndex = 4;
                    treeView1.Nodes[0].Nodes[3].Nodes[i].SelectedImageIndex = 4;
                }
            }
            rdr.Close();
            con.Close();
        }

        public void getCountries()
        {
        }
        public void getGroups()
        {
        }

        public void getGenres()
        {
        }
        public void getKeywords()
        {
        }
        #endregion

        #region Module for Retrieve and Fill Database/Project/Folder/Any
        //*** Module for Retrieve Database or Project
        //*** It performs the operations and display Grid Database or Project

        public void performNodeOperations(TreeNode current, TreeNode parent)
        {
            // Chooses a set of files by the clicked node's text. "All" lists every file under the
            // media path. "Added Today", "Added This Week", "Added This Month" and "Added Last
            // Month" filter files by creation time. A node whose parent is Cloud Storage starts
            // GetCloudMediaPath on the thread pool. The four heading texts do nothing, and any
            // other text only re-enables the form.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // FbPath is reset to the media root on each call, so the date filters always scan
                // the whole library, not the folder opened before.
                FbPath = Properties.Settings.Default.MediaPath.ToString();
                log.Info("Retrieving Data by TreeView Node Click");
                //Check for Headings like Project & Folders
                if (current.Text != "Projects" && current.Text != "Category" && current.Text != "Folders" && current.Text != "Search Bins")
                {
                    string clausedynamic = "";
                    //All Projects
                    if (current.Text == "All")
                    {
                        // GetFiles with AllDirectories scans the whole tree on the calling thread
                        // before the task starts; only Open runs in the background.
                        string[] paths = Directory.GetFiles(FbPath, "*.*", SearchOption.AllDirectories);
                        //The last directory which are Selected
                        Cursor.Current = Cursors.WaitCursor;
                        LastSelectMediaPath = FbPath;
                        // The task is not awaited, so this method returns at once and the cursor
                        // goes back to default before Open finishes. formOpen is read on the pool
                        // thread when the task runs; if it is true then, the gathered paths are
                        // dropped and nothing opens.
                        System.Threading.Tasks.Task.Run(async () =>
                        {
                            //if it is not open then open the new task
                            if (!formOpen)
                            {
                                await FormMuliThread.Run(() =>
                                        Open(paths, current, parent)
                                    );
                            }
                        });

                        Cursor.Current = Cursors.Default;
                    }
                    else if(current.Parent.Text == "Cloud Storage")
                    {
                        log.Error("Function to get the CloudMediaListing");
                        // current.Parent is not null here, because nodeMouseClick only calls this
                        // method for nodes that have a parent. GetCloudMediaPath runs unawaited,
                        // so its exceptions never reach the catch below.
                        Task.Run(() => GetCloudMediaPath());
                    }
                    
                    else if (current.Text == "Added Today")
                    {
                        ArrayList mylist = new ArrayList();
                        DirectoryInfo d = new DirectoryInfo(FbPath);
                        foreach (FileInfo file in d.GetFiles("*.*", SearchOption.AllDirectories))
                        {
                            // Compares calendar dates only, so a file created at any hour today
                            // matches.
                            if (file.CreationTime.Date == DateTime.Today.Date)
                            {
                                mylist.Add(file.FullName);
                            }
                        }
                        // The grid is emptied before the new set is passed on, so tiles from the
                        // previous node are removed.
                        flowLayoutPanel1.Controls.Clear();
                        string[] mypath;
                        // ToArray with typeof(string) returns an array that can be cast to
                        // string[] directly. An empty list gives an empty array, which is still
                        // passed to Open.
                        mypath = (string[])mylist.ToArray(typeof(string));
                        //**The last directory which are Selected
                        Cursor.Current = Cursors.WaitCursor;
                        LastSelectMediaPath = FbPath;
                        System.Threading.Tasks.Task.Run(async () =>
                        {
                            //if it is not open then open the new task
                            if (!formOpen)
                            {
                                await FormMuliThread.Run(() =>
                                        Open(mypath, current, parent)
                                    );
                            }
                        });
                        Cursor.Current = Cursors.Default;
                    }
                    else if (current.Text == "Added This Week")
                    {
                        DateTime dt = DateTime.Now;
                        // Moves back to Monday. DayOfWeek counts Sunday as 0, so (d + 6) % 7 gives
                        // 0 for Monday through 6 for Sunday. On a Wednesday (3) it subtracts 2
                        // days; on a Sunday (0) it subtracts 6 and lands on the Monday before.
                        DateTime startOfWeek = dt.AddDays(-(((int)dt.DayOfWeek + 6) % 7));
                        DateTime endOfWeek = startOfWeek.AddDays(6);
                        ArrayList mylist = new ArrayList();
                        DirectoryInfo d = new DirectoryInfo(FbPath);
                        LastSelectMediaPath = FbPath;
                        foreach (FileInfo file in d.GetFiles("*.*", SearchOption.AllDirectories))
                        {
                            DateTime dt1 = file.CreationTime;
                            // Both ends compare dates only, so the week runs from Monday 00:00 to
                            // the end of Sunday.
                            if (startOfWeek.Date <= dt1.Date && dt1.Date <= endOfWeek.Date)
                            {
                                mylist.Add(file.FullName);
                            }
                        }
                        flowLayoutPanel1.Controls.Clear();
                        string[] mypath;
                        mypath = (string[])mylist.ToArray(typeof(string));

                        //*** The last directory which are Selected
                        Cursor.Current = Cursors.WaitCursor;
                        System.Threading.Tasks.Task.Run(async () =>
                        {
                            //if it is not open then open the new task
                            if (!formOpen)
                            {
                                await FormMuliThread.Run(() =>
                                        Open(mypath, current, parent)
                                    );
                            }
                        });
                        Cursor.Current = Cursors.Default;
                    }
                    else if (current.Text == "Added This Month")
                    {
                        DateTime present = DateTime.Now;
                        // startOfMonth is midnight on the 1st and endOfMonth is midnight on the
                        // 1st of the next month. Full timestamps are compared against both, and
                        // both ends are inclusive.
                        DateTime startOfMonth = new DateTime(present.Year, present.Month, 1);
                        DateTime endOfMonth = startOfMonth.AddMonths(1);
                        ArrayList mylist = new ArrayList();
                        DirectoryInfo d = new DirectoryInfo(FbPath);
                        LastSelectMediaPath = FbPath;
                        foreach (FileInfo file in d.GetFiles("*.*", SearchOption.AllDirectories))
                        {
                            DateTime dt1 = file.CreationTime;
                            if (startOfMonth <= dt1 && dt1 <= endOfMonth)
                            {
                                mylist.Add(file.FullName);
                            }
                        }
                        flowLayoutPanel1.Controls.Clear();
                        string[] mypath;
                        mypath = (string[])mylist.ToArray(typeof(string));
                        //The last directory which are Selected
                        Cursor.Current = Cursors.WaitCursor;
                        System.Threading.Tasks.Task.Run(async () =>
                        {
                            //if it is not open then open the new task
                            if (!formOpen)
                            {
                                await FormMuliThread.Run(() =>
                                        Open(mypath, current, parent)
                                    );
                            }
                        });
                        Cursor.Current = Cursors.Default;
                    }
                    else if (current.Text == "Added Last Month")
                    {
                        DateTime present = DateTime.Now;
                        // Steps back one month from now, then takes that month's 1st and its last
                        // day. In March, present1 falls in February, so the range is 1 February to
                        // 28 or 29 February. AddMonths clamps the day, so 31 March still gives a
                        // valid February date.
                        DateTime present1 = present.AddMonths(-1);
                        DateTime startOfMonth = new DateTime(present1.Year, present1.Month, 1);
                        DateTime endOfMonth = startOfMonth.AddMonths(1).AddDays(-1);
                        ArrayList mylist = new ArrayList();
                        DirectoryInfo d = new DirectoryInfo(FbPath);
                        LastSelectMediaPath = FbPath;
                        foreach (FileInfo file in d.GetFiles("*.*", SearchOption.AllDirectories))
                        {
                            DateTime dt1 = file.CreationTime;
                            // The lower bound compares the full timestamp with midnight on the
                            // 1st. The upper bound compares only the date with the last day, so
                            // files from any hour of that last day are included.
                            if (startOfMonth <= dt1 && dt1.Date <= endOfMonth)
                            {
                                mylist.Add(file.FullName);
                            }
                        }
                        flowLayoutPanel1.Controls.Clear();
                        string[] mypath;
                        mypath = (string[])mylist.ToArray(typeof(string));
                        // The last directory which are Selected
                        Cursor.Current = Cursors.WaitCursor;
                        System.Threading.Tasks.Task.Run(async () =>
                        {
                            //if it is not open then open the new task
                            if (!formOpen)
                            {
                                await FormMuliThread.Run(() =>
                                        Open(mypath, current, parent)
                                    );
                            }
                        });
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        // Texts such as a category or language only re-enable the form here.
                        // Folder nodes are filled by nodeMouseClick through FillFolderMedia
                        // instead.
                        this.Enabled = true;
                    }
                }

            }
            catch (Exception ex)
            {
                log.Error("Not Retrieving Data by TreeView Node Click" + ex.Message.ToString());
            }
        }
        //Function to fill pics
        public void fillPic()
        {
            // Runs the prepared cmdFillGrid on a new connection and builds one tile per row whose
            // FolderPath file exists, stopping after 35 rows have been read. Each tile is a panel
            // with the picture on top and a name label and a duration label beneath. Tiles are
            // added to flowLayoutPanel1 and wired to the shared mouse handlers and
            // contextMenuStrip3. cmdFillGrid must already hold its query and parameters, since
            // only its Connection is set here.
            try
            {
                log.Info("Fill Pic start");
                // PicCount is a shared field reset on each call, so afterwards it shows how many
                // rows this call read.
                PicCount = 0;
                flowLayoutPanel1.Controls.Clear();
                // ClearData is only reset here, so any caller that set it finds it cleared after
                // this call.
                if (ClearData)
                {
                    ClearData = false;
                }
                using SqlConnection con = new SqlConnection(CC);
                cmdFillGrid.Connection = con;
                con.Open();
                rdrFillGrid = cmdFillGrid.ExecuteReader();
                if (rdrFillGrid.HasRows)
                {
                    flowLayoutPanel1.Visible = true;
                    while (rdrFillGrid.Read())
                    {
                        
                        PicCount++;
                        // The count rises before the check, so rows 1 to 35 are handled and
                        // reading the 36th ends the loop. Rows skipped because their file is
                        // missing still count toward the 35.
                        if(PicCount > 35)
                        {
                            break;
                        }
                        // retr and contentID are class fields overwritten on each row, so after
                        // the loop they hold the values of the last row read.
                        retr = rdrFillGrid["FolderPath"].ToString();
                        string clipnameshows = rdrFillGrid["FileName"].ToString();
                        string dur = rdrFillGrid["Duration"].ToString();
                        contentID = rdrFillGrid["ContentID"].ToString();
                        string uploadReport = rdrFillGrid["UploadedOnServer"].ToString();
                        pics = new PictureBox();
                        pics.Dock = DockStyle.None;
                        pics.BackColor = Color.Black;
                        pics.BorderStyle = BorderStyle.FixedSingle;
                        pics.SizeMode = PictureBoxSizeMode.StretchImage;
                        // A row whose file is no longer on disk produces no tile.
                        if (System.IO.File.Exists(retr))
                        {


                            pics.Tag = retr;
                            // The tile is named "Pic-" plus the ContentID. The outer panel copies
                            // this name below, and the same value is written back to the Movie row
                            // as ThumbName.
                            pics.Name = "Pic-" + contentID;
                            // A null clipthumb column shows the bundled placeholder centred
                            // instead of stretched.
                            if (rdrFillGrid["clipthumb"] == DBNull.Value)
                            {

                                pics.Image = null;

                                pics.Image = Properties.Resources.thumbNotCreated;
                                pics.SizeMode = PictureBoxSizeMode.CenterImage;
                            }
                            else
                            {
                                byte[] img = (byte[])rdrFillGrid["clipthumb"];
                                // The stream is left open because Image.FromStream needs its
                                // source stream for as long as the image is used.
                                System.IO.MemoryStream ms = new System.IO.MemoryStream(img, 0, img.Length);
                                Image image = Image.FromStream(ms);
                                pics.Image = image;
                            }
                            //label pic name
                            lblAssociated = new Label();
                            lblAssociated.ForeColor = System.Drawing.ColorTranslator.FromHtml("#55c1e9");
                            lblAssociated.Text = clipnameshows;
                            lblAssociated.Font = new Font("Verdana", 10.5f);
                            lblAssociated.BringToFront();
                            lblAssociated.Dock = DockStyle.Top;
                            lblAssociated.AutoEllipsis = true;
                            lblAssociated.TextAlign = ContentAlignment.TopLeft;
                            lblAssociated.Anchor = (((AnchorStyles.Bottom | AnchorStyles.Left)));
                           

                            lblAssociated1 = new Label();
                            string xx = "";
                            // Keeps the text before the first dot of the duration; for example,
                            // 00:03:25.1200000 becomes 00:03:25. With no dot, IndexOf returns -1
                            // and Substring throws. The empty catch then keeps the full value
                            // already copied into xx.
                            try
                            {
                                string stemp = dur;
                                xx = stemp;
                                Int32 iIndex = stemp.IndexOf('.');
                                xx = stemp.Substring(0, iIndex);

                            }
                            catch
                            {

                            }

                            lblAssociated1.Text = xx.ToString();
                            int showsLength = lblAssociated.Text.Length;
                            
                            lblAssociated1.Dock = DockStyle.Bottom;
                            lblAssociated1.TextAlign = ContentAlignment.TopLeft;
                            lblAssociated1.AutoEllipsis = true;
                            lblAssociated1.Font = new Font("Verdana", 8.5f);
                            lblAssociated1.ForeColor = Color.White;
                            lblAssociated1.AutoSize = false;

                            //*** dock panel & associated label In Pic *****
                            dockTopPanel = new Panel();
                            // The outer tile gets the picture's name.
                            // folder_thumbnail_MouseDoubleClick reads it through the picture's
                            // Parent.Parent, because the picture sits in picContain, which sits in
                            // this panel.
                            dockTopPanel.Name = pics.Name;
                            dockTopPanel.BorderStyle = BorderStyle.None;

                            //*** Main panel for pic and labels ***
                            picContain = new Panel() { Dock = DockStyle.Top };
                            // The 205x119 frame holds a 201x115 picture at offset 2,2, leaving a
                            // 2-pixel black border. The labels below are 25 and 20 pixels high, so
                            // each tile is 205 wide and 119 + 45 = 164 high.
                            picContain.Width = 205;
                            picContain.Height = 119;
                            pics.Width = 201;
                            pics.Height = 115;
                            pics.Location = new System.Drawing.Point(2, 2);
                            lblAssociated.AutoSize = false;
                            lblAssociated.Size = new System.Drawing.Size(picContain.Width, 25);
                            lblAssociated1.AutoSize = false;
                            lblAssociated1.Size = new System.Drawing.Size(picContain.Width, 20);
                            lblAssociated.Padding = new Padding(0, 5, 0, 0);
                            pics.Margin = new Padding(2, 10, 2, 0);
                            pics.Parent = picContain;
                            picContain.Controls.Add(pics);

                            picLblPanel = new Panel() { Dock = DockStyle.Bottom, BackColor = Color.Transparent };
                            // The label strip is as high as both fixed label heights together: 25
                            // + 20 = 45.
                            picLblPanel.Height = lblAssociated.Height + lblAssociated1.Height;
                            picLblPanel.Width = picContain.Width;



                            Control[] picCheckBoxControl = new Control[2] { lblAssociated, lblAssociated1 };
                            dockTopPanel.Height = picContain.Height + picLblPanel.Height;
                            dockTopPanel.Width = picContain.Width;
                            picContain.Parent = dockTopPanel;
                            picLblPanel.Parent = dockTopPanel;
                            picLblPanel.Controls.AddRange(picCheckBoxControl);
                          


                            picContain.Dock = DockStyle.Top;
                            picLblPanel.Dock = DockStyle.Bottom;
                            dockTopPanel.Margin = new Padding(7, 5, 7, 7);

                            Control[] picContainPicLbl = new Control[2] { picContain, picLblPanel };
                            dockTopPanel.Controls.AddRange(picContainPicLbl);

                            //*** end ***
                            flowLayoutPanel1.Controls.Add(dockTopPanel);
                            //** Mouse Events
                            pics.MouseHover += new EventHandler(pics_MouseHover);
                            pics.MouseEnter += new EventHandler(pics_MouseEnter);
                            pics.MouseLeave += new EventHandler(pics_MouseLeave);
                            pics.MouseClick += new MouseEventHandler(pics_MouseClick);
                            pics.MouseDoubleClick += new MouseEventHandler(pics_MouseDoubleClick);
                            // Handlers are attached to the picture only, so hover highlighting,
                            // clicks and the context menu react on the image, not on the labels.
                            pics.ContextMenuStrip = contextMenuStrip3;
                            // Opens a second connection for each tile while the reader is still
                            // open on the first one, and stores the tile name as ThumbName for
                            // that ContentID.
                            SqlConnection conThumb = new SqlConnection(CC);
                            conThumb.Open();
                            SqlCommand sqlComm = new SqlCommand();
                            sqlComm.CommandText = "Update Movie Set ThumbName=@thumbname where ContentID=@CID";
                            sqlComm.Parameters.AddWithValue("@thumbname", pics.Name);
                            sqlComm.Parameters.AddWithValue("@CID", contentID);
                            sqlComm.Connection = conThumb;
                            sqlComm.ExecuteNonQuery();
                            conThumb.Close();
                        }
                        
                    }
                    label11.Visible = false;
                    flowLayoutPanel1.Visible = true;
                    rdrFillGrid.Close();
                    con.Close();
                }
                else if (!rdrFillGrid.HasRows)
                {
                    // With an empty result the grid stays cleared and the visibility of
                    // flowLayoutPanel1 is left unchanged.
                    rdrFillGrid.Close();
                    con.Close();
                    log.Info("Recordes are NotDisplay");
                }
                log.Info("Fill Pic End");
            }
            catch (Exception ex)
            {
                log.Error("Failed fill Pic : " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// A left double-click on a library tile calls the toolbar's stop handler and then its
        /// play/pause handler, passing the same sender and event arguments.
        /// </summary>
        private void pics_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                stopToolstripBtn_Click(sender, e);
                playPauseToolStripBtn_Click(sender, e);
            }
        }
        /// <summary>
        /// A left double-click on a folder thumbnail turns on WS_EX_COMPOSITED for panel10, so its
        /// child controls paint double-buffered. It then stores the tile's two parent containers,
        /// its outer panel name and its file path in shared fields, and starts startPlayback on the
        /// thread pool.
        /// </summary>
        private void folder_thumbnail_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int ei = NativeWinAPI.GetWindowLong(panel10.Handle, NativeWinAPI.GWL_EXSTYLE);
                // OR-ing keeps the existing extended styles and only adds the composited bit.
                ei |= NativeWinAPI.WS_EX_COMPOSITED;
                NativeWinAPI.SetWindowLong(panel10.Handle, NativeWinAPI.GWL_EXSTYLE, ei);
                control1 = ((Control)sender).Parent;
                control = control1.Parent;
                string lblPicName = ((PictureBox)sender).Name;
                editPicName = ((PictureBox)sender).Parent.Parent.Name;
                filename = ((PictureBox)sender).Tag.ToString();
                //wait cursor on click of thumbnail on browsed images
                Cursor.Current = Cursors.WaitCursor;
                // Playback is not awaited, so the wait cursor set just above is reset almost at
                // once.
                System.Threading.Tasks.Task.Run(() => startPlayback(lblPicName));
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Writes value to UploadedOnServer for one ContentID, using an empty string when value is
        /// null, and reports the outcome through status. status is "Uploaded" only when at least
        /// one row changed; then the first control named "us" plus the ID anywhere inside the grid
        /// is made visible. Zero rows or any exception give "Upload Failed".
        /// </summary>
        private void UpdateUploadStatus(string value, int contentID, out string status)
        {
            try
            {
                // The out parameter gets its failure value before the first call that can throw.
                status = "Upload Failed";
                using SqlConnection con = new SqlConnection(CC);
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = "UPDATE MOVIE SET UploadedOnServer=@value WHERE ContentID=@contentID";
                cmd.Parameters.AddWithValue("@value", value ?? "");
                cmd.Parameters.AddWithValue("@contentID", contentID);
                cmd.CommandType = CommandType.Text;
                cmd.Connection = con;
                con.Open();
                int noOfRows = cmd.ExecuteNonQuery();
                con.Close();
                if (noOfRows > 0)
                {
                    status = "Uploaded";
                    int pcount = flowLayoutPanel1.Controls.Count;
                    Control[] ctrl = flowLayoutPanel1.Controls.Find("us" + contentID, true);
                    if (ctrl != null && ctrl.Length > 0)
                    {
                        ctrl[0].Visible = true;
                    }

                }
                else
                {
                    status = "Upload Failed";
                }
            }
            catch
            {
                status = "Upload Failed";
            }
        }
        #endregion
        #region Code For Search Function
        /// <summary>
        /// Suspends layout around advSearchClearOnClose, so the form lays out once afterwards, and
        /// turns on double buffering for the form's own painting.
        /// </summary>
        public void showSearch()
        {
            this.SuspendLayout();
            this.DoubleBuffered = true;
            advSearchClearOnClose();
            this.ResumeLayout(true);
        }
        #endregion

        /// <summary>
        /// Hosts three panels in dockPanel1: treeViewPanel in a left Media tab, PanelMain as the
        /// central Library document and previewPanel in a right Preview tab. Each tab hides instead
        /// of closing and shows no close button, and each inner panel fills its tab. nodeMouseClick
        /// later replaces the library title set here with the parent and node names.
        /// </summary>
        private void dockPanel()
        {
            try
            {
                log.Info("load data in dockpanel");
                m_DockableMediaTab.HideOnClose = true;
                m_DockableMediaTab.Text = "Media";
                // DockAreas limits where the user can drag the tab; Show then places it in that
                // area.
                m_DockableMediaTab.DockAreas = DockAreas.DockLeft;
                m_DockableMediaTab.Show(this.dockPanel1, DockState.DockLeft);
                //Tree & Treepanel
                m_DockableMediaTab.Controls.Add(treeViewPanel);
                m_DockableMediaTab.BackColor = Color.DarkGray;
                m_DockableMediaTab.CloseButtonVisible = false;
                treeViewPanel.Dock = DockStyle.Fill;

                m_DockableLibraryTab.HideOnClose = true;
                m_DockableLibraryTab.Text = "Library >> All";
                m_DockableLibraryTab.Show(this.dockPanel1, DockState.Document);
                m_DockableLibraryTab.Controls.Add(PanelMain);
                m_DockableLibraryTab.CloseButtonVisible = false;
                m_DockableLibraryTab.BackColor = Color.FromArgb(35, 35, 35);
                PanelMain.Dock = DockStyle.Fill;

                m_DockablePreviewTab.HideOnClose = true;
                m_DockablePreviewTab.Text = "Preview";
                m_DockablePreviewTab.DockAreas = DockAreas.DockRight;
                m_DockablePreviewTab.Show(this.dockPanel1, DockState.DockRight);
                m_DockablePreviewTab.Controls.Add(previewPanel);
                m_DockablePreviewTab.BackColor = Color.DarkGray;
                m_DockablePreviewTab.CloseButtonVisible = false;
                previewPanel.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                log.Error("Not load data in load panel" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Colours the picture's parent, the 2-pixel frame around it, as a hover highlight;
        /// pics_MouseLeave resets it.
        /// </summary>
        private void pics_MouseHover(object sender, EventArgs e)
        {
            ((PictureBox)sender).Parent.BackColor = Color.Lime;

        }
        /// <summary>
        /// Refreshes before and after setting the frame colour back to Transparent, so the picture
        /// is repainted over the restored background.
        /// </summary>
        private void pics_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).Refresh();
            ((PictureBox)sender).Parent.BackColor = Color.Transparent;
           ((PictureBox)sender).Refresh();
        }
   }
}
