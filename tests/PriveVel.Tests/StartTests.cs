/*
 * Two checks of start-up. Running the program's entry point on its own STA thread must show
 * WelcomeForm with lblDays reading 0 day and no Main window. A Main window shown with MediaPath
 * set to a fresh folder must build the tree's projects branch from that folder and dock its three
 * panels.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PriveVel.Tests
{
    public class StartTests
    {
        [Fact]
        public void Program_start_with_the_refusing_licence_opens_the_welcome_form_not_main()
        {
            // Program.Main is static and non-public, so it is reached by reflection.
            MethodInfo entry = typeof(Main).Assembly.GetType("PriveVel.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Thread program = new Thread(() => entry.Invoke(null, null));
            // Windows Forms needs a single-threaded apartment for its message loop.
            program.SetApartmentState(ApartmentState.STA);
            program.Start();

            Form welcome = Ui.WaitForForm("WelcomeForm");

            Assert.DoesNotContain(Ui.Run(() => Application.OpenForms.Cast<Form>().ToList()), f => f is Main);
            Assert.Contains("0 day", Ui.Run(() => welcome.Controls.Find("lblDays", true)[0].Text));
            welcome.Invoke(new Action(welcome.Close));
            // Closing the welcome form must let Program.Main return within 10 seconds.
            Assert.True(program.Join(10000));
        }

        [Fact]
        public void Main_load_builds_the_projects_branch_from_the_media_path()
        {
            // watchdir1 is created but must not appear among the project's folders.
            string media = TestMedia.NewFolder("Interviews", "Trailers", "watchdir1");
            Properties.Settings.Default.MediaPath = media;

            Main main = Ui.Run(() => { Main m = new Main(); m.Show(); return m; });

            // The second child of the first root node is the projects branch, holding one node
            // named after the media folder.
            TreeNode projects = Ui.Run(() => Ui.Get<TreeView>(main, "treeView1").Nodes[0].Nodes[1]);
            Assert.Equal(new[] { Path.GetFileName(media) }, Ui.Run(() => projects.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            // Sorted, as the listing order is not checked.
            Assert.Equal(new[] { "Interviews", "Trailers" }, Ui.Run(() => projects.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t).ToArray()));
            Assert.Equal(new[] { "Media", "Library >> All", "Preview" }, Ui.Run(() => Ui.Get<WeifenLuo.WinFormsUI.Docking.DockPanel>(main, "dockPanel1").Contents.Select(c => ((Control)c).Text).ToArray()));
            Ui.Run(main.Dispose);
        }
    }
}
