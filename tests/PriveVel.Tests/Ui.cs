using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PriveVel.Tests
{
    /// <summary>
    /// One UI thread with a message loop for all tests, as the program has one; tests marshal onto it
    /// and read the program's private controls by name.
    /// </summary>
    public static class Ui
    {
        private static readonly Control host;

        static Ui()
        {
            string home = Path.Combine(Path.GetTempPath(), "privevel-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            ManualResetEvent ready = new ManualResetEvent(false);
            Control created = null;
            Thread thread = new Thread(() =>
            {
                created = new Control();
                created.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            host = created;
        }

        public static T Run<T>(Func<T> work) => (T)host.Invoke(work);

        public static void Run(Action work) => host.Invoke(work);

        /// <summary>Starts work on the UI thread without waiting, for handlers that open a modal dialog.</summary>
        public static void Post(Action work) => host.BeginInvoke(work);

        public static void WaitUntil(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met in " + seconds + " s");
                Thread.Sleep(100);
            }
        }

        /// <summary>Waits for an open form of the given type name and returns it.</summary>
        public static Form WaitForForm(string typeName, int seconds = 60)
        {
            Form found = null;
            WaitUntil(() => (found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains(typeName) && f.Visible)) != null, seconds);
            return found;
        }

        /// <summary>Answers the open message box with the given result and returns its text.</summary>
        public static string AnswerMessageBox(DialogResult answer)
        {
            Form box = WaitForForm("MessageBox");
            // Invoked on the box's own thread: a second Program.Main shows its box on another thread.
            string answered = (string)box.Invoke(new Func<string>(() =>
            {
                string text = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text).Append(box.Text));
                FieldInfo msg = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (msg != null)
                    text = msg.GetValue(box) + " " + text;
                box.DialogResult = answer;
                box.Close();
                return text;
            }));
            // Its ShowDialog returns only after this: wait for it, or what follows runs inside the closing box's loop.
            WaitUntil(() => !box.Modal, 10);
            return answered;
        }

        /// <summary>Answers Mono's open-file (files: string[]) or folder (a string) dialog with OK.</summary>
        public static void AnswerFileDialog(object answer)
        {
            Form form = WaitForForm("DialogForm");
            Run(() =>
            {
                object dialog = Find(form.GetType(), "owner").GetValue(form);
                if (answer is string[])
                {
                    Set(dialog, "fileNames", answer);
                    Set(dialog, "disable_form_closed_event", true);
                }
                else
                    Set(dialog, "selectedPath", answer);
                form.DialogResult = DialogResult.OK;
            });
        }

        public static T Get<T>(object owner, string name) => (T)Find(owner.GetType(), name).GetValue(owner);

        public static void Set(object owner, string name, object value) => Find(owner.GetType(), name).SetValue(owner, value);

        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo method = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(owner, args);
        }

        private static FieldInfo Find(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(name);
        }
    }
}
