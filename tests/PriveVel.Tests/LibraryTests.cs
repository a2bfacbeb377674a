/*
 * Drives the library side of the main window end to end. Most tests build a small media folder
 * with Library, which also points the MediaPath setting at it. Each then opens a Main window and
 * acts through the form's own handlers and tool items, found by their field names. Results are
 * checked against the tiles in flowLayoutPanel1, the tree nodes, the SelectedMedia list and the
 * files left on disk. The helpers chain together: Node walks the tree by node texts, Click and
 * ClickFor fire the tree's click handler, and Tiles and WaitTiles read the tiles back as sorted
 * file names. Each test that opens a window disposes it at the end, and a few reopen a fresh
 * window to prove a change was persisted.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PriveVel.Tests
{
    /// <summary>The library jobs of the main window (issue 3): tree, tiles, filters, search, selection, folders.</summary>
    public class LibraryTests
    {
        // A media folder: two clips and a document in Interviews, one clip in Trailers, a hidden watchdir.
        private static string Library()
        {
            // The folder list includes the nested Interviews/Raw, so a listing of Interviews shows
            // one subfolder tile besides its three files.
            string media = TestMedia.NewFolder("Interviews", "Trailers", "watchdir1", Path.Combine("Interviews", "Raw"));
            // alpha gets the title tag "Sunrise", which the metadata search test later finds by
            // the prefix "Sun".
            Title(TestMedia.Clip(Path.Combine(media, "Interviews", "alpha.mp4")), "Sunrise");
            // beta is made three seconds long, which the duration assertions read back as
            // 00:00:03.
            TestMedia.Clip(Path.Combine(media, "Interviews", "beta.mp4"), 3);
            // notes.txt is not media, yet it still gets a tile in every listing of Interviews.
            File.WriteAllText(Path.Combine(media, "Interviews", "notes.txt"), "notes");
            TestMedia.Clip(Path.Combine(media, "Trailers", "gamma.mp4"));
            // The setting must be written before Open, so that the window's Projects node is built
            // from this folder.
            Properties.Settings.Default.MediaPath = media;
            return media;
        }

        /// <summary>
        /// Adds a title tag by rewriting the clip with ffmpeg. The clip is first moved aside under
        /// a doubled .mp4 name, because ffmpeg cannot write over its own input. It is then copied
        /// back with -c copy, which leaves the streams as they are and only adds the metadata, and
        /// the aside copy is deleted.
        /// </summary>
        private static void Title(string clip, string title)
        {
            File.Move(clip, clip + ".mp4");
            // WaitForExit is needed so that the rewritten clip exists before the aside copy is
            // deleted and the test goes on.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("ffmpeg", $"-loglevel error -i \"{clip}.mp4\" -metadata title={title} -c copy \"{clip}\"") { UseShellExecute = false }).WaitForExit();
            File.Delete(clip + ".mp4");
        }

        /// <summary>
        /// The window is built and shown inside Ui.Run, and the shown instance is returned to the
        /// test.
        /// </summary>
        private static Main Open() => Ui.Run(() => { Main m = new Main(); m.Show(); return m; });

        /// <summary>
        /// The panel that holds one tile per listed entry, looked up by its designer field name.
        /// </summary>
        private static FlowLayoutPanel Flow(Main main) => Ui.Get<FlowLayoutPanel>(main, "flowLayoutPanel1");

        /// <summary>
        /// A single left click at point (2, 2), shared by the label and picture click handlers,
        /// none of which need a real position.
        /// </summary>
        private static readonly MouseEventArgs LeftClick = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);

        private static TreeView Tree(Main main) => Ui.Get<TreeView>(main, "treeView1");

        /// <summary>
        /// Walks down from the tree's top level, matching one text per level. For example,
        /// ("Library", "Projects", name) finds Library among the roots, then Projects among its
        /// children, then the media folder under that. First throws when a level lacks the text, so
        /// a missing node fails the test at once; with no texts the result is null.
        /// </summary>
        private static TreeNode Node(Main main, params string[] texts) => Ui.Run(() =>
        {
            TreeNodeCollection nodes = Tree(main).Nodes;
            TreeNode node = null;
            foreach (string text in texts)
                nodes = (node = nodes.Cast<TreeNode>().First(n => n.Text == text)).Nodes;
            return node;
        });

        // Clicks a tree node with the left button, as the user does, through the tree's own handler.
        private static void Click(Main main, TreeNode node) => Ui.Run(() =>
        {
            // EnsureVisible expands the node's ancestors and scrolls to it, so that node.Bounds
            // give real coordinates for the event's click point.
            node.EnsureVisible();
            var args = new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2);
            // The handler is called directly with a made-up event, so no real mouse input is
            // needed.
            Ui.Call(main, "treeView1_NodeMouseClick", Tree(main), args);
        });

        /// <summary>
        /// Each tile's Tag holds a full path, and only its file name is kept. The names are sorted
        /// with the default comparer so that WaitTiles, which sorts the same way, can compare them
        /// regardless of the order in which they were given.
        /// </summary>
        private static string[] Tiles(Main main) => Ui.Run(() =>
            Flow(main).Controls.Cast<Control>().Select(c => Path.GetFileName(c.Tag.ToString())).OrderBy(t => t).ToArray());

        /// <summary>
        /// Returns the first tile whose tagged file name matches, and throws if none does.
        /// </summary>
        private static Control Tile(Main main, string name) => Ui.Run(() =>
            Flow(main).Controls.Cast<Control>().First(c => Path.GetFileName(c.Tag.ToString()) == name));

        /// <summary>
        /// A tile's first child is a holder whose first child is the picture box. The picture
        /// handlers expect that box as their sender.
        /// </summary>
        private static PictureBox Picture(Control tile) => Ui.Run(() => (PictureBox)tile.Controls[0].Controls[0]);

        /// <summary>
        /// Finds a tool strip item by its field name and clicks it. Items that are plain Buttons
        /// need their own lookup.
        /// </summary>
        private static void Press(Main main, string button) => Ui.Run(() => Ui.Get<ToolStripItem>(main, button).PerformClick());

        // A click on an item of the tree's menu: Mono's PerformClick raises the item's Click but not the menu's ItemClicked.
        private static void TreeMenu(Main main, string item) => Ui.Run(() =>
        {
            // The menu's ItemClicked handler runs first with this item, and the item's own Click
            // follows, so both handlers see the click.
            ToolStripItem clicked = Ui.Get<ToolStripItem>(main, item);
            Ui.Call(main, "contextMenuStrip2_ItemClicked", Ui.Get<ContextMenuStrip>(main, "contextMenuStrip2"), new ToolStripItemClickedEventArgs(clicked));
            clicked.PerformClick();
        });

        /// <summary>
        /// Polls until the tiles equal the given names in any order. A missing or extra tile keeps
        /// the wait going until it gives up.
        /// </summary>
        private static void WaitTiles(Main main, params string[] names) =>
            Ui.WaitUntil(() => Tiles(main).SequenceEqual(names.OrderBy(n => n)));

        // Clears the tiles, clicks the node and waits for exactly these tiles.
        private static void ClickFor(Main main, TreeNode node, params string[] names)
        {
            // Clearing first makes the wait see a fresh listing, not old tiles that already happen
            // to match.
            Ui.Run(() => Flow(main).Controls.Clear());
            Click(main, node);
            WaitTiles(main, names);
        }

        [Fact]
        public void Load_builds_projects_without_watchdirs_and_the_recent_folders()
        {
            string media = Library();
            string recent = TestMedia.NewFolder();
            Ui.Run(() => { }); // Ui has set the run's own ApplicationData
            // The recent-folders list is a text file under ApplicationData/MB, with one folder
            // path per line.
            string list = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MB");
            Directory.CreateDirectory(list);
            File.WriteAllText(Path.Combine(list, "RecentFolders.txt"), recent + "\n");

            Main main = Open();

            // The media folder appears under Library > Projects by its last path segment. Its
            // children are Interviews and Trailers, without watchdir1.
            Assert.Equal(new[] { "Interviews", "Trailers" }, Ui.Run(() => Node(main, "Library", "Projects", Path.GetFileName(media)).Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray()));
            // A recent folder's node carries the folder's full path as its Tag.
            Assert.Equal(recent, Ui.Run(() => Node(main, "Library", "Folders", Path.GetFileName(recent)).Tag));
            // The list file is removed so that windows opened later in the run do not load this
            // folder.
            File.Delete(Path.Combine(list, "RecentFolders.txt"));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Folder_click_lists_subfolders_and_files_as_tiles_with_thumbnail_and_duration()
        {
            string media = Library();
            // A file with no extension still gets a tile.
            File.WriteAllText(Path.Combine(media, "Interviews", "README"), "readme");
            Main main = Open();
            // Removing any cached thumbnail for beta first lets the later File.Exists check prove
            // that this listing made a new one.
            File.Delete(Path.Combine(Application.StartupPath, "temp", "beta.png"));

            Click(main, Node(main, "Library", "Projects", Path.GetFileName(media), "Interviews"));

            // Five tiles: the Raw subfolder, the three files from Library, and README.
            WaitTiles(main, "README", "Raw", "alpha.mp4", "beta.mp4", "notes.txt");
            Panel beta = Ui.Run(() => Flow(main).Controls.Cast<Panel>().First(c => c.Tag.ToString().EndsWith("beta.mp4")));
            // The tile's second child is the caption panel, whose second label shows the duration.
            // Substring(0, 8) keeps hh:mm:ss and drops whatever follows.
            Assert.Equal("00:00:03", Ui.Run(() => beta.Controls[1].Controls[1].Text).Substring(0, 8));
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "temp", "beta.png")));
            Assert.NotNull(Ui.Run(() => ((PictureBox)beta.Controls[0].Controls[0]).Image));
            // The dock tab's title shows the path from the media folder as "root >> subfolder".
            Assert.Equal(Path.GetFileName(media) + " >> Interviews", Ui.Run(() => Ui.Get<Control>(main, "m_DockableLibraryTab").Text));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void All_and_the_added_bins_list_the_files_created_in_their_period()
        {
            string media = Library();
            string old = Path.Combine(media, "Trailers", "old.txt");
            File.WriteAllText(old, "old");
            // The date is the 15th of last month. AddDays(1 - Day) goes back to the 1st of this
            // month (on the 20th it adds -19), AddMonths(-1) moves to the 1st of last month, and
            // AddDays(14) lands on the 15th.
            DateTime lastMonth = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1).AddDays(14);
            File.SetLastWriteTime(old, lastMonth);
            // The bins filter by creation time. This assertion checks that the platform reports
            // the changed write time as the creation time, so old.txt really counts as made last
            // month.
            Assert.Equal(lastMonth, new FileInfo(old).CreationTime);
            Main main = Open();
            string[] folders = { "Interviews", "Trailers", "watchdir1" };
            // The expected entries are the three top folders and the four files made today from
            // every level. The nested Raw folder is not among them.
            string[] recent = folders.Concat(new[] { "alpha.mp4", "beta.mp4", "notes.txt", "gamma.mp4" }).ToArray();

            // All lists old.txt whatever its date.
            ClickFor(main, Node(main, "Library", "All"), recent.Append("old.txt").ToArray());
            foreach (string bin in new[] { "Added Today", "Added This Week", "Added This Month" })
                ClickFor(main, Node(main, "Library", "Search Bins", bin), recent);
            // Last month's bin lists old.txt as its only file, and the three top folders still
            // appear in it.
            ClickFor(main, Node(main, "Library", "Search Bins", "Added Last Month"), folders.Append("old.txt").ToArray());
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void List_grid_and_folder_sync_relist_the_folder_and_a_list_label_click_fills_the_preview()
        {
            string media = Library();
            Main main = Open();
            // The same panel is kept through every switch between list and grid view, so one
            // reference serves the whole test.
            FlowLayoutPanel panel = Flow(main);
            string[] entries = { "Raw", "alpha.mp4", "beta.mp4", "notes.txt" };
            ClickFor(main, Node(main, "Library", "Projects", Path.GetFileName(media), "Interviews"), entries);

            // In list view the panel flows top-down, each tile's picture holder is hidden and its
            // caption panel's first label is shown.
            Ui.Run(() => Ui.Get<ToolStripButton>(main, "toolStripListView").PerformClick());
            WaitTiles(main, entries);
            Assert.True(Ui.Run(() => panel.FlowDirection == FlowDirection.TopDown && panel.Controls.Cast<Control>().All(t => !t.Controls[0].Visible && t.Controls[1].Controls[0].Visible)));
            Label title = Ui.Run(() => (Label)Tile(main, "alpha.mp4").Controls[1].Controls[0]);
            // A click on the list label selects just that file, and lblTile shows its name without
            // the extension.
            Ui.Run(() => Ui.Call(main, "lblAssociated1_MouseClick", title, LeftClick));
            Assert.Equal(new object[] { Path.Combine(media, "Interviews", "alpha.mp4") }, Ui.Get<ArrayList>(main, "SelectedMedia").ToArray());
            Assert.Equal("alpha", Ui.Run(() => Ui.Get<Label>(main, "lblTile").Text));

            // Grid view flows left to right again and shows every picture holder.
            Ui.Run(() => Ui.Get<ToolStripButton>(main, "toolStripGridView").PerformClick());
            WaitTiles(main, entries);
            Assert.True(Ui.Run(() => panel.FlowDirection == FlowDirection.LeftToRight && panel.Controls.Cast<Control>().All(t => t.Controls[0].Visible)));

            // The labels (of the folder's files) are made by the handler itself, on the window's thread (labels made elsewhere never paint).
            Assert.Equal(new[] { "alpha", "beta", "notes" }, Ui.Run(() =>
            {
                Ui.Get<ToolStripButton>(main, "toolStripFolderSync").PerformClick();
                // "?" stands for any control that is not a Label, or that was made on another
                // thread. The ordinal sort keeps the expected order fixed, and Raw is absent
                // because only files get labels.
                return panel.Controls.Cast<Control>().Select(c => c is Label && !c.InvokeRequired ? c.Text : "?").OrderBy(t => t, StringComparer.Ordinal).ToArray();
            }));

            Label beta = Ui.Run(() => panel.Controls.Cast<Label>().First(l => l.Text == "beta"));
            // A click on a sync label turns it LimeGreen, selects its file alone, and loads the
            // file's name and duration into the preview labels.
            Ui.Run(() => Ui.Call(main, "AssetName_MouseClick", beta, LeftClick));
            Assert.Equal(Color.LimeGreen, Ui.Run(() => beta.ForeColor));
            Assert.Equal(new object[] { Path.Combine(media, "Interviews", "beta.mp4") }, Ui.Get<ArrayList>(main, "SelectedMedia").ToArray());
            Assert.Equal("beta", Ui.Run(() => Ui.Get<Label>(main, "lblTile").Text));
            // StartsWith accepts whatever follows hh:mm:ss in the duration label.
            Assert.StartsWith("00:00:03", Ui.Run(() => Ui.Get<Label>(main, "lblMetaDuration").Text));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Folder_tile_double_click_opens_that_folder_as_tiles()
        {
            string media = Library();
            // Deep sits two levels below Interviews, so it must not appear when Interviews is
            // opened.
            Directory.CreateDirectory(Path.Combine(media, "Interviews", "Raw", "Deep"));
            Main main = Open();
            ClickFor(main, Node(main, "Library", "Projects", Path.GetFileName(media)), "Interviews", "Trailers", "watchdir1");
            Control old = Tile(main, "Interviews");

            // A double click on the folder tile's picture opens that folder in place of the
            // current listing.
            Ui.Run(() => Ui.Call(main, "folder_thumbnail_MouseDoubleClick", Picture(old), new MouseEventArgs(MouseButtons.Left, 2, 2, 2, 0)));

            WaitTiles(main, "Raw", "alpha.mp4", "beta.mp4", "notes.txt"); // not the nested Deep
            // The old tile is disposed, which shows that the listing was rebuilt rather than
            // reused.
            Assert.True(Ui.Run(() => old.IsDisposed));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void File_name_search_lists_the_matching_files_under_the_selected_folder()
        {
            string media = Library();
            Main main = Open();
            ClickFor(main, Node(main, "Library", "Projects", Path.GetFileName(media)), "Interviews", "Trailers", "watchdir1");
            TextBox search = Ui.Get<TextBox>(main, "txtSearchFile");
            // "et" appears only in beta's name, so alpha, gamma, notes and the folders all fail to
            // match.
            Ui.Run(() => search.Text = "et");

            Ui.Run(() => Ui.Call(main, "txtSearchFile_KeyDown", search, new KeyEventArgs(Keys.Return)));

            // The search reaches into Interviews from the media folder, and the folder tiles stay
            // listed beside the match.
            WaitTiles(main, "Interviews", "Trailers", "watchdir1", "beta.mp4");
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Metadata_search_lists_files_whose_key_starts_with_the_text_and_clear_and_refresh_relist()
        {
            string media = Library();
            Main main = Open();
            string[] interviews = { "Raw", "alpha.mp4", "beta.mp4", "notes.txt" };
            ClickFor(main, Node(main, "Library", "Projects", Path.GetFileName(media), "Interviews"), interviews);

            // This button reveals the hidden metadata search panel.
            Ui.Run(() => Ui.Get<Button>(main, "BtnAdvanceSearchNew").PerformClick());
            Assert.True(Ui.Run(() => Ui.Get<Panel>(main, "hideSearchPanel").Visible));
            // Searching the title key for "Sun" should match alpha's "Sunrise" title and no other
            // file.
            Ui.Run(() => { Ui.Get<ComboBox>(main, "cmbSearch").SelectedItem = "title"; Ui.Get<TextBox>(main, "txtSearch").Text = "Sun"; });
            Ui.Run(() => Ui.Get<Button>(main, "btnAdvanceSearch").PerformClick());
            // The result lists the media folder's top folders plus alpha, even though the search
            // started in Interviews.
            WaitTiles(main, "Interviews", "Trailers", "watchdir1", "alpha.mp4");

            // Clear lists the selected folder again and empties the search text.
            Ui.Run(() => Ui.Get<Button>(main, "btnClear").PerformClick());
            WaitTiles(main, interviews);
            Assert.Equal("", Ui.Run(() => Ui.Get<TextBox>(main, "txtSearch").Text));
            // Clearing first lets the wait prove that Refresh listed the folder again.
            Ui.Run(() => Flow(main).Controls.Clear());
            Ui.Run(() => Ui.Get<Button>(main, "btnRefresh").PerformClick());
            WaitTiles(main, interviews);
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Select_all_highlights_every_tile_and_unselect_all_clears_them()
        {
            string media = Library();
            Main main = Open();
            string[] interviews = { "Raw", "alpha.mp4", "beta.mp4", "notes.txt" };
            ClickFor(main, Node(main, "Library", "Projects", Path.GetFileName(media), "Interviews"), interviews);
            ArrayList selected = Ui.Get<ArrayList>(main, "SelectedMedia");
            // Gives the distinct back colours of all tiles, so a one-item result means every tile
            // shares that colour.
            Func<Color[]> colours = () => Ui.Run(() => Flow(main).Controls.Cast<Control>().Select(t => t.BackColor).Distinct().ToArray());

            // The cycle runs twice, once with the tool strip item and once with the button, so
            // both unselect controls are checked.
            foreach (string unselect in new[] { "toolStripUnselectAll", "BtnUnSelectAll" })
            {
                Press(main, "toolStripSelectAll");
                // Four means the Raw folder tile is selected along with the three files.
                Ui.WaitUntil(() => selected.Count == 4);
                Assert.Equal(new[] { Color.SteelBlue }, colours());
                // The ordinal sort puts "Raw" first, since an upper-case R sorts before lower-case
                // letters; a culture sort would put it last.
                Assert.Equal(new[] { "Raw", "alpha.mp4", "beta.mp4", "notes.txt" }, Ui.Run(() => selected.Cast<string>().Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray()));
                // The selected media's details are loaded too.
                Ui.WaitUntil(() => Ui.Get<Label>(main, "lblFolderPath").Text.StartsWith(Path.Combine(media, "Interviews")), 10);

                // BtnUnSelectAll is a Button, not a ToolStripItem, so Press cannot find it.
                if (unselect == "BtnUnSelectAll")
                    Ui.Run(() => Ui.Get<Button>(main, unselect).PerformClick());
                else
                    Press(main, unselect);
                Assert.Empty(Ui.Run(() => selected.ToArray()));
                // Unselecting returns every tile to Transparent.
                Assert.Equal(new[] { Color.Transparent }, colours());
            }
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Find_duplicates_keeps_the_first_of_each_set_and_moves_the_others_then_finds_none()
        {
            string media = Library();
            string folder = Path.Combine(media, "Interviews");
            // A byte-for-byte copy gives alpha a duplicate set of two files.
            File.Copy(Path.Combine(folder, "alpha.mp4"), Path.Combine(folder, "alpha copy.mp4"));
            Main main = Open();
            ClickFor(main, Node(main, "Library", "Projects", Path.GetFileName(media), "Interviews"), "Raw", "alpha.mp4", "alpha copy.mp4", "beta.mp4", "notes.txt");
            // The file kept is the alpha file that Directory.GetFiles lists first, whichever name
            // that is on this platform.
            string first = Directory.GetFiles(folder).First(f => f.Contains("alpha"));

            Press(main, "tbFindDuplicate");

            // Five tiles: Raw, the new Duplicates folder, the kept alpha, beta and notes.
            Ui.WaitUntil(() => Tiles(main).Contains("Duplicates") && Tiles(main).Length == 5);
            Assert.Equal(new[] { Path.GetFileName(first) }, Directory.GetFiles(folder, "alpha*").Select(Path.GetFileName));
            Assert.Single(Directory.GetFiles(Path.Combine(folder, "Duplicates")), f => f.Contains("alpha") && Path.GetFileName(f) != Path.GetFileName(first));
            // A second search finds nothing, because the copy was moved out of the folder, and
            // says so in the message box answered next.
            Ui.Post(() => Ui.Get<ToolStripItem>(main, "tbFindDuplicate").PerformClick());
            Assert.Contains("No duplicate files found.", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Archive_moves_the_selected_files_into_the_archive_folder_leaves_folders_and_relists()
        {
            string media = Library();
            Main main = Open();
            ClickFor(main, Node(main, "Library", "Projects", Path.GetFileName(media), "Interviews"), "Raw", "alpha.mp4", "beta.mp4", "notes.txt");
            // A click on beta's picture selects beta alone.
            Ui.Run(() => Ui.Call(main, "pics_MouseClick", Picture(Tile(main, "beta.mp4")), LeftClick));

            // Archive moves the selection into Interviews/Archive and lists the folder again, so
            // Archive shows up as a tile.
            Press(main, "arkiveToolStripMenuItem");

            Assert.True(File.Exists(Path.Combine(media, "Interviews", "Archive", "beta.mp4")));
            Assert.False(File.Exists(Path.Combine(media, "Interviews", "beta.mp4")));
            WaitTiles(main, "Archive", "Raw", "alpha.mp4", "notes.txt");

            // Select All takes the folder tiles too: the files move, the folders stay.
            Press(main, "toolStripSelectAll");
            // Four selected: Archive, Raw, alpha and notes.
            Ui.WaitUntil(() => Ui.Get<ArrayList>(main, "SelectedMedia").Count == 4);
            Press(main, "arkiveToolStripMenuItem");

            // All three files now sit in Archive, while Raw and Archive itself stay where they
            // were.
            Assert.Equal(new[] { "alpha.mp4", "beta.mp4", "notes.txt" }, Directory.GetFiles(Path.Combine(media, "Interviews", "Archive")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.True(Directory.Exists(Path.Combine(media, "Interviews", "Raw")));
            WaitTiles(main, "Archive", "Raw");
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Browse_folder_adds_lists_and_keeps_the_folder_and_remove_folder_takes_it_off()
        {
            // Library is called only to set MediaPath; its path is not needed here.
            Library();
            string folder = TestMedia.NewFolder("Sub");
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "x");
            Main main = Open();

            // The menu item opens a folder dialog, which the next line answers with the folder's
            // path.
            Ui.Post(() => Ui.Get<ToolStripItem>(main, "browseFolderToolStripMenuItem").PerformClick());
            Ui.AnswerFileDialog(folder);

            WaitTiles(main, "Sub", "readme.txt");
            // The chosen folder is added under Library > Folders, with its path as the Tag.
            Assert.Equal(folder, Ui.Run(() => Node(main, "Library", "Folders", Path.GetFileName(folder)).Tag));
            // No tree click yet: List View lists the folder's files as labels at once, on the window's thread; Grid View
            // lists the folder as tiles again.
            Assert.Equal(new[] { "readme" }, Ui.Run(() => { Press(main, "toolStripListView"); return Flow(main).Controls.Cast<Control>().Select(c => c is Label && !c.InvokeRequired ? c.Text : "?").ToArray(); }));
            Press(main, "toolStripGridView");
            WaitTiles(main, "Sub", "readme.txt");
            Assert.True(Ui.Run(() => Flow(main).Controls.Cast<Control>().All(t => t is Panel && t.Controls[0].Visible)));
            // A fresh window must still show the added folder, which proves it was saved.
            Ui.Run(main.Dispose);
            main = Open();
            TreeNode added = Node(main, "Library", "Folders", Path.GetFileName(folder));
            ClickFor(main, added, "Sub", "readme.txt");

            // Remove Folder acts on the node clicked just before through ClickFor.
            TreeMenu(main, "removeFolderToolStripMenuItem");

            Assert.Empty(Ui.Run(() => Node(main, "Library", "Folders").Nodes.Cast<TreeNode>().ToArray()));
            Ui.Run(main.Dispose);
            // A further fresh window checks that the removal was saved too.
            main = Open();
            Assert.Empty(Ui.Run(() => Node(main, "Library", "Folders").Nodes.Cast<TreeNode>().ToArray()));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Tree_menu_refresh_collapse_expand_and_f2_rename_show_in_the_tree()
        {
            string media = Library();
            string root = Path.GetFileName(media);
            // Cuts and its file are used after the rename to check that child paths follow the new
            // parent name.
            Directory.CreateDirectory(Path.Combine(media, "Trailers", "Cuts"));
            File.WriteAllText(Path.Combine(media, "Trailers", "Cuts", "cut.txt"), "cut");
            Main main = Open();
            ClickFor(main, Node(main, "Library", "Projects", root, "Interviews"), "Raw", "alpha.mp4", "beta.mp4", "notes.txt");
            // Extras and new.txt are made after the window opened, so only a refresh can show
            // them.
            Directory.CreateDirectory(Path.Combine(media, "Extras"));
            File.WriteAllText(Path.Combine(media, "Interviews", "new.txt"), "new");

            // The tree menu's Refresh rebuilds the tree and lists the current folder again.
            TreeMenu(main, "refreshToolStripMenuItem2");

            Assert.NotNull(Node(main, "Library", "Projects", root, "Extras"));
            WaitTiles(main, "Raw", "alpha.mp4", "beta.mp4", "notes.txt", "new.txt");
            // One menu item toggles between collapsing and expanding, and its text names the next
            // action.
            ToolStripItem toggle = Ui.Get<ToolStripItem>(main, "collapseAllToolStripMenuItem");
            TreeMenu(main, "collapseAllToolStripMenuItem");
            // After collapsing, Projects is folded and the item offers "Expand All".
            Assert.Equal((false, "Expand All"), Ui.Run(() => (Node(main, "Library", "Projects").IsExpanded, toggle.Text)));
            TreeMenu(main, "collapseAllToolStripMenuItem");
            // After expanding, the media folder's node is open and the item offers "Collapse All"
            // again.
            Assert.Equal((true, "Collapse All"), Ui.Run(() => (Node(main, "Library", "Projects", root).IsExpanded, toggle.Text)));

            ClickFor(main, Node(main, "Library", "Projects", root, "Trailers"), "Cuts", "gamma.mp4");
            // F2 on the tree opens a Rename box for the node clicked last, which is Trailers.
            Ui.Post(() => Ui.Call(main, "keyDown", Tree(main), new KeyEventArgs(Keys.F2)));
            Form box = null;
            // Polls the open forms until the visible Rename box appears.
            Ui.WaitUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Rename" && f.Visible)) != null);
            // The box has exactly one text box; its accept button commits the new name.
            Ui.Run(() => { box.Controls.OfType<TextBox>().Single().Text = "Teasers"; box.AcceptButton.PerformClick(); });

            Ui.WaitUntil(() => Node(main, "Library", "Projects", root).Nodes.Cast<TreeNode>().Any(n => n.Text == "Teasers"));
            // The rename moved the folder on disk with its contents.
            Assert.True(File.Exists(Path.Combine(media, "Teasers", "gamma.mp4")));
            Assert.False(Directory.Exists(Path.Combine(media, "Trailers")));
            // The nested Cuts node opens under its new parent path.
            ClickFor(main, Node(main, "Library", "Projects", root, "Teasers", "Cuts"), "cut.txt"); // the child's path followed the rename
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Delete_file_removes_the_selected_file_after_the_confirmation()
        {
            string media = Library();
            string beta = Path.Combine(media, "Interviews", "beta.mp4");
            Main main = Open();
            ClickFor(main, Node(main, "Library", "Projects", Path.GetFileName(media), "Interviews"), "Raw", "alpha.mp4", "beta.mp4", "notes.txt");
            Ui.Run(() => Ui.Call(main, "pics_MouseClick", Picture(Tile(main, "beta.mp4")), LeftClick));

            // No comes first, because after Yes the file is gone.
            foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
            {
                Ui.Post(() => Ui.Get<ToolStripItem>(main, "deleteToolStripMenuItem1").PerformClick());
                Assert.Contains("Are you sure you want to delete this file?", Ui.AnswerMessageBox(answer));
                Ui.Run(() => { }); // the handler has returned
                // The file is expected to remain only when the answer was No.
                Assert.Equal(answer == DialogResult.No, File.Exists(beta));
            }
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Download_keeps_a_file_of_the_same_name_and_a_cancelled_folder_choice_copies_nothing()
        {
            string media = Library();
            string target = TestMedia.NewFolder();
            // The target already holds a beta.mp4 of its own, with known text.
            File.WriteAllText(Path.Combine(target, "beta.mp4"), "mine");
            Main main = Open();
            ClickFor(main, Node(main, "Library", "Projects", Path.GetFileName(media), "Interviews"), "Raw", "alpha.mp4", "beta.mp4", "notes.txt");
            Ui.Run(() => Ui.Call(main, "pics_MouseClick", Picture(Tile(main, "beta.mp4")), LeftClick));

            Ui.Post(() => Ui.Get<ToolStripItem>(main, "downloadToolStripMenuItem").PerformClick());
            Ui.AnswerFileDialog(target);
            // A message box still appears but is not the completion message, and the file in the
            // target keeps its own content.
            Assert.DoesNotContain("Download Complete", Ui.AnswerMessageBox(DialogResult.OK));
            Assert.Equal("mine", File.ReadAllText(Path.Combine(target, "beta.mp4")));

            Ui.Post(() => Ui.Get<ToolStripItem>(main, "downloadToolStripMenuItem").PerformClick());
            // This time the folder dialog form is cancelled instead of answered.
            Form dialog = Ui.WaitForForm("DialogForm");
            Ui.Run(() => dialog.DialogResult = DialogResult.Cancel);
            // After the cancel, no message box may be showing.
            Assert.False(Ui.Run(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("MessageBox") && f.Visible)));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Video_duration_reads_the_seconds_ffprobe_writes_whatever_the_culture()
        {
            string clip = TestMedia.Clip(Path.Combine(TestMedia.NewFolder(), "clip.mp4"), 3);
            // de-DE writes decimals with a comma, so a parse tied to the current culture would
            // read ffprobe's dotted seconds differently.
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // The finally block puts the thread's culture back even if the assertion fails.
            try
            {
                // GetVideoDuration is looked up by reflection on ShowFolderMedia and invoked as a
                // static method with the clip path.
                object duration = typeof(Main).Assembly.GetType("PriveVel.ShowFolderMedia").GetMethod("GetVideoDuration").Invoke(null, new object[] { clip });
                // A dot after the seconds shows the fraction came through, rather than being cut
                // or parsed with a comma.
                Assert.StartsWith("00:00:03.", (string)duration);
            }
            finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void Application_settings_save_a_new_media_path_and_the_search_suggests_its_files()
        {
            // Library sets the starting MediaPath, which the settings form then replaces.
            Library();
            // storyboard.txt lies only inside Deep, so a suggestion for it shows that files in
            // subfolders are gathered.
            string other = TestMedia.NewFolder("Deep");
            File.WriteAllText(Path.Combine(other, "Deep", "storyboard.txt"), "x");
            Main main = Open();

            // The settings form opens from this item and is awaited by name on the next line.
            Ui.Post(() => Ui.Get<ToolStripItem>(main, "applicationSettingToolStripMenuItem").PerformClick());
            Form settings = Ui.WaitForForm("Settings");
            Ui.Post(() => ((Button)settings.Controls.Find("btnBrowse", true)[0]).PerformClick());
            Ui.AnswerFileDialog(other);
            // The browse answer is written into txtMediaPath before the form is saved.
            Ui.WaitUntil(() => settings.Controls.Find("txtMediaPath", true)[0].Text == other);
            Ui.Run(() => ((Button)settings.Controls.Find("btnSave", true)[0]).PerformClick());

            // Saving closes the form and refills the search suggestions from the new path, with
            // the name stripped of its extension.
            Ui.WaitUntil(() => !settings.Visible && Ui.Get<TextBox>(main, "txtSearchFile").AutoCompleteCustomSource.Count == 1);
            Assert.Equal("storyboard", Ui.Run(() => Ui.Get<TextBox>(main, "txtSearchFile").AutoCompleteCustomSource[0]));
            // Reload reads the stored settings back, which proves Save wrote the new path.
            Properties.Settings.Default.Reload();
            Assert.Equal(other, Properties.Settings.Default.MediaPath);
            Ui.Run(main.Dispose);
        }
    }
}
