/*
 * Drives the program's start, licence activation, update check and main-window handlers end to end
 * on the shared UI thread from Ui, calling private handlers by name and answering the dialogs they
 * open. Most tests build a Main through NewMain, which first points the media path at a fresh temp
 * folder, and dispose it at the end. Handlers that open a modal dialog are started with Post or
 * BeginInvoke so the test thread stays free to answer it. The update tests share a folder named by
 * an environment variable, where they place version.xml and an installer.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PriveVel.Tests
{
    /// <summary>Start, licence, updates and the window's own jobs (issue 7).</summary>
    public class WindowTests
    {
        /// <summary>
        /// Must be set before the run: Path.Combine throws on a null path, so the update tests fail
        /// at once without it.
        /// </summary>
        private static readonly string UpdateDir = Environment.GetEnvironmentVariable("PRIVEVEL_UPDATE_DIR");

        private static Main NewMain()
        {
            // Set before construction, so the new window starts on an empty folder of its own
            // rather than one left by another test.
            Properties.Settings.Default.MediaPath = TestMedia.NewFolder();
            // Built and shown on the UI thread, which then owns its handle; only the reference
            // comes back to the test thread.
            return Ui.Run(() => { Main m = new Main(); m.Show(); return m; });
        }

        private static Thread StartProgram()
        {
            // Program.Main is non-public and takes no arguments, so it is found by reflection and
            // invoked with a null argument list.
            MethodInfo entry = typeof(Main).Assembly.GetType("PriveVel.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            // Each start gets its own STA thread because it runs its own message loop until its
            // window closes.
            Thread program = new Thread(() => entry.Invoke(null, null));
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            return program;
        }

        /// <summary>
        /// Values are inserted without XML escaping, so info must not contain characters such as
        /// &lt; or &amp;.
        /// </summary>
        private static void WriteVersion(string version, string info) =>
            File.WriteAllText(Path.Combine(UpdateDir, "version.xml"), $"<update><version>{version}</version><url>http://127.0.0.1:8182/PriveVelSetup.exe</url><info>{info}</info></update>");

        [Fact]
        public void A_second_start_says_one_instance_is_running_and_Welcome_Activate_opens_ActivationForm()
        {
            // Mono's named mutex lives in its process (a second `mono PriveVel.exe` opens a second WelcomeForm),
            // so the second start is made in-process. A finished start's mutex goes with its collected object.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread first = StartProgram();
            // Waiting for the welcome window puts the second start after the first is fully up.
            Form welcome = Ui.WaitForForm("WelcomeForm");

            Thread second = StartProgram();
            Assert.Contains("Media Browser is already running!", Ui.AnswerMessageBox(DialogResult.OK));
            // The second start must end by itself once its box is answered.
            Assert.True(second.Join(10000), "second start ended");

            // BeginInvoke rather than Invoke: the handler shows ActivationForm modally and returns
            // only when it closes, which the async result then reports.
            IAsyncResult activate = welcome.BeginInvoke(new Action(() => Ui.Call(welcome, "btnActivate_Click", null, EventArgs.Empty)));
            Form activation = Ui.WaitForForm("ActivationForm");
            // Closed through Invoke on the form's own thread, not the shared UI thread.
            activation.Invoke(new Action(activation.Close));
            Assert.True(activate.AsyncWaitHandle.WaitOne(10000), "ActivationForm closed");
            welcome.Invoke(new Action(welcome.Close));
            Assert.True(first.Join(10000), "first start ended");
            // Collecting again lets this start's mutex go before later tests start the program.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void Activate_refuses_an_empty_code_and_any_code_with_a_message()
        {
            Main main = NewMain();
            // Post, because the handler blocks while ActivationForm is shown.
            Ui.Post(() => Ui.Call(main, "activateToolStripMenuItem_Click", null, EventArgs.Empty));
            Form activation = Ui.WaitForForm("ActivationForm");

            // Validation shows its refusal in a modal box, so the click is posted and the box
            // answered from here.
            Ui.Post(() => Ui.Call(activation, "btnActivate_Click", null, EventArgs.Empty));
            Assert.Contains("Please enter a licence code.", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(() => activation.Controls["txtLicenseCode"].Text = "PRIVEVEL-0000-1111");
            Ui.Post(() => Ui.Call(activation, "btnActivate_Click", null, EventArgs.Empty));
            Assert.Contains("The licence code is not valid", Ui.AnswerMessageBox(DialogResult.OK));

            // Both refusals must leave the dialog open with no result set.
            Assert.True(Ui.Run(() => activation.Visible && activation.DialogResult == DialogResult.None));
            Ui.Run(activation.Close);
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Check_for_updates_offers_a_newer_version_downloads_it_and_No_deletes_the_installer()
        {
            // The fake installer's content is the word installer, so the downloaded copy can be
            // checked by content.
            File.WriteAllText(Path.Combine(UpdateDir, "PriveVelSetup.exe"), "installer");
            WriteVersion("9.1.0.0", "Faster tiles.");
            string installer = Path.Combine(Path.GetTempPath(), "PriveVelSetup.exe");
            // Deleting any earlier copy means a file found later came from this run.
            File.Delete(installer);
            Main main = NewMain();

            // Run returns only when the handler does, so VersionUpdateForm must come up after it
            // returns; a modal form inside the handler would block here.
            Ui.Run(() => Ui.Call(main, "checkForUpdatesToolStripMenuItem_Click", null, EventArgs.Empty));
            Form update = Ui.WaitForForm("VersionUpdateForm");
            Assert.Contains("9.1.0.0", Ui.Run(() => update.Controls["lblVersion"].Text));
            Assert.Equal("Faster tiles.", Ui.Run(() => update.Controls["txtVersionInfo"].Text));
            Ui.Run(() => ((Button)update.Controls["btnYes"]).PerformClick());

            // The test takes the install question as the sign the download has finished, so the
            // file is read only after the box appears.
            Ui.WaitForForm("MessageBox");
            Assert.Equal("installer", File.ReadAllText(installer));
            Assert.Contains("Do you want to install the newest version?", Ui.AnswerMessageBox(DialogResult.No));
            // Answering No must remove the copy; polled because removal may follow the box
            // closing.
            Ui.WaitUntil(() => !File.Exists(installer), 10);
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Check_for_updates_says_no_new_version_for_the_same_one_and_an_error_without_a_version_file()
        {
            // The assembly's own four-part version, so the offered version equals the running one.
            WriteVersion(typeof(Main).Assembly.GetName().Version.ToString(), "");
            Main main = NewMain();

            Ui.Run(() => Ui.Call(main, "checkForUpdatesToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.Contains("No new version available", Ui.AnswerMessageBox(DialogResult.OK));

            // With the descriptor gone the lookup has nothing to read and must report an error.
            File.Delete(Path.Combine(UpdateDir, "version.xml"));
            Ui.Run(() => Ui.Call(main, "checkForUpdatesToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.Contains("Error while looking for the newest version", Ui.AnswerMessageBox(DialogResult.OK));
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Close_button_and_Quit_ask_first_and_No_keeps_the_window_open()
        {
            Main main = NewMain();
            foreach (string handler in new[] { "BtnClose_Click", "quitToolStripMenuItem_Click" })
            {
                // Posted because the question is modal; each iteration's handler name is a fresh
                // captured variable, so the delegate sees the right one.
                Ui.Post(() => Ui.Call(main, handler, null, EventArgs.Empty));
                Assert.Contains("Do you want to close PriveVel application?", Ui.AnswerMessageBox(DialogResult.No));
                // No must leave the window both shown and undisposed after each handler.
                Assert.True(Ui.Run(() => main.Visible && !main.IsDisposed));
            }
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Window_keeps_the_clock_drags_hides_the_tray_icon_and_minimises_and_maximises()
        {
            Main main = NewMain();
            ToolStripStatusLabel clock = Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabel1");
            Ui.WaitUntil(() => clock.Text.StartsWith("Local Time : "), 10);
            // The prefix Local Time : is 13 characters, so the rest is the timestamp, parsed with
            // the current culture's day and month names.
            DateTime shown = DateTime.ParseExact(Ui.Run(() => clock.Text).Substring(13), "ddd dd MMM yyyy HH:mm:ss", CultureInfo.CurrentCulture);
            // A window of five seconds allows for the clock's one-second tick and the time taken
            // to read it.
            Assert.InRange(shown, DateTime.Now.AddSeconds(-5), DateTime.Now);

            // A left button press at (10, 10) with one click; the test only requires that it does
            // not throw.
            Ui.Run(() => Ui.Call(main, "PanelHeader_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0)));

            NotifyIcon tray = Ui.Get<NotifyIcon>(main, "notifyIcon1");
            // Made visible first so that the click handler hiding it can be seen; the tray is
            // passed as sender.
            Ui.Run(() => { tray.Visible = true; Ui.Call(main, "notifyIcon1_Click", tray, EventArgs.Empty); });
            Assert.False(Ui.Run(() => tray.Visible));
            Ui.Run(() => { tray.Visible = true; tray.ShowBalloonTip(10, "File added in Asset Management", "clip.mp4", ToolTipIcon.Info); });
            // After the balloon the icon must become hidden again, within a minute.
            Ui.WaitUntil(() => !tray.Visible, 60);

            // Minimising and maximising are a window manager's work: openbox stands in for the desktop's.
            string ready = Path.Combine(Path.GetTempPath(), "privevel-wm-" + Guid.NewGuid().ToString("N"));
            // openbox runs the --startup command once it is managing windows, so the touched file
            // signals it is ready.
            Process wm = Process.Start(new ProcessStartInfo("openbox", $"--startup \"touch {ready}\"") { UseShellExecute = false });
            try
            {
                Ui.WaitUntil(() => File.Exists(ready), 20);
                Ui.Run(() => Ui.Call(main, "BtnMin_Click", null, EventArgs.Empty));
                Ui.WaitUntil(() => main.WindowState == FormWindowState.Minimized, 10);
                // A second BtnMin click must bring the window back to Normal.
                Ui.Run(() => Ui.Call(main, "BtnMin_Click", null, EventArgs.Empty));
                Ui.WaitUntil(() => main.WindowState == FormWindowState.Normal, 10);
                Ui.Run(() => Ui.Call(main, "BtnMax_Click", null, EventArgs.Empty));
                // Maximising is checked by the bounds filling the screen's working area rather
                // than by WindowState.
                Ui.WaitUntil(() => main.Bounds == Screen.FromControl(main).WorkingArea, 10);
            }
            finally
            {
                // Killed in finally so the window manager never outlives a failing test; waiting
                // for exit before deleting the marker.
                wm.Kill();
                wm.WaitForExit();
                File.Delete(ready);
            }
            Ui.Run(main.Dispose);
        }

        [Fact]
        public void Main_writes_its_log_into_ApplicationLog()
        {
            // The log is expected beside the test binaries, in an ApplicationLog folder.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ApplicationLog", "PriveVel.log");
            // The current length, or 0 with no file, marks where this test's lines begin.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            Main main = NewMain();
            Ui.Run(main.Dispose);
            // ReadWrite sharing lets the file be opened while the logger may still hold it open
            // for writing.
            using (FileStream s = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                s.Seek(before, SeekOrigin.Begin);
                Assert.Contains("INFO  PriveVel.Main - Load tree view", new StreamReader(s).ReadToEnd());
            }
        }
    }
}
