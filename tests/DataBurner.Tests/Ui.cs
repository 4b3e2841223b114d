using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBurner;
using Xunit;
using App.Startup;
using AppContext = App.Startup.AppContext;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataBurner.Tests
{
    /// <summary>
    /// Runs the program's forms on the test's thread. The settings live in a temporary folder, and
    /// each modal dialog that opens is answered by a timer, with its text kept for the test.
    /// </summary>
    static class Ui
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "databurner-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// A fresh settings folder and AppContext, with the update check pointed at no file.
        /// </summary>
        public static AppContext Fresh()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
            if (Directory.Exists(Home))
            {
                Directory.Delete(Home, true);
            }
            typeof(AppContext).GetField("ms_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            AppContext app = AppContext.GetInstance();
            app.GetSettings().UpdateAddress = new Uri(Path.Combine(Home, "none.txt")).AbsoluteUri;
            return app;
        }

        /// <summary>
        /// Opens FormMain as Program does, through its load and first paint (whose licence dialog
        /// is closed, its text added to dialogs where given), after settings has changed the
        /// fresh settings.
        /// </summary>
        public static FormMain Open(List<string> dialogs = null, Action<AppSettings> settings = null)
        {
            AppContext app = Fresh();
            if (settings != null)
            {
                settings(app.GetSettings());
            }
            FormMain form = new FormMain();
            List<string> texts = Dialogs(() =>
            {
                form.Show();
                PumpUntil(() => !Get<bool>(form, "m_bFirst"));
            });
            if (dialogs != null)
            {
                dialogs.AddRange(texts);
            }
            return form;
        }

        /// <summary>
        /// Runs the action while each modal dialog that opens is answered: by answer where given,
        /// else closed with No. Returns the dialogs' texts.
        /// </summary>
        public static List<string> Dialogs(Action action, Action<Form> answer = null)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texts.Add(message != null ? (string)message.GetValue(dialog) : string.Join("|", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                    if (answer != null)
                    {
                        answer(dialog);
                    }
                    else
                    {
                        dialog.DialogResult = DialogResult.No;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Presses Burn and waits until the form is idle again. Returns the messages shown.
        /// </summary>
        public static List<string> Burn(FormMain form)
        {
            return Dialogs(() =>
            {
                Call(form, "handleRequestBurn");
                PumpUntil(() => Get<BurnState>(form, "m_eBurnState") == BurnState.Idle);
            });
        }

        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// A new empty folder for a test's files, apart from the settings.
        /// </summary>
        public static string NewFolder()
        {
            return Path.Combine(Path.GetTempPath(), "databurner-data-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Adds two files and a folder holding a subfolder to the project, as the add handlers do
        /// after their dialogs: data/a.bin and data/b.bin of sizeA and sizeB bytes, and data/dir
        /// holding c.txt and sub/d.txt. Returns the data folder.
        /// </summary>
        public static string AddProject(FormMain form, long sizeA, long sizeB)
        {
            string data = NewFolder();
            Call(form, "handleRequestAppendToTree", MakeFile(data, "a.bin", sizeA));
            Call(form, "handleRequestAppendToTree", MakeFile(data, "b.bin", sizeB));
            string dir = Path.Combine(data, "dir");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "c.txt"), "see");
            File.WriteAllText(Path.Combine(dir, "sub", "d.txt"), "deep");
            Call(form, "createFolderImportedFileList", dir);
            Call(form, "updateIsoSize");
            return data;
        }

        /// <summary>
        /// A file of the given size in a new folder of its own: sparse, so a large one costs nothing.
        /// </summary>
        public static string MakeFile(string folder, string name, long size)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            using (FileStream stream = File.Create(path))
            {
                stream.SetLength(size);
            }
            return path;
        }
    }
}
