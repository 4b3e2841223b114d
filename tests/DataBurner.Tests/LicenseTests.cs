/*
 * Covers the trial period, licence keys, the update check and the pages opened from the help, view
 * and tools menus. Ui.Open takes a list that collects the messages shown while the form opens, and
 * a callback that edits the settings first; this is how tests start with a held key or with a
 * first start 31 days back. LicenseClient.CheckKey returns false for every key, so both a held key
 * and a typed key end unregistered. With BROWSER set to touch, the tests wait for each opened page
 * to appear as a file in the site folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Startup;
using Xunit;
using AppContext = App.Startup.AppContext;

namespace DataBurner.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void AFirstStartIsRecordedAndInTrial()
        {
            List<string> dialogs = new List<string>();
            using (FormMain form = Ui.Open(dialogs))
            {
                // A first start shows 30 trial days left and records FirstStart as the current
                // time; a new AppContext reads the same values back.
                Assert.StartsWith("Trial version: 30 days left.|", Assert.Single(dialogs));
                AppContext reread = new AppContext();
                Assert.True(DateTime.Now - reread.GetSettings().FirstStart < TimeSpan.FromMinutes(1));
                Assert.False(reread.IsTrialExpired());
                Assert.False(reread.IsRegistered());
            }
        }

        [Fact]
        public void AnExpiredTrialRefusesTheBurn()
        {
            List<string> dialogs = new List<string>();
            // A FirstStart 31 days back is past the 30-day trial: opening shows the ended notice,
            // and the burn is refused with a question about the purchase page and writes no image.
            using (FormMain form = Ui.Open(dialogs, settings => settings.FirstStart = DateTime.Now.AddDays(-31)))
            {
                Assert.StartsWith("The trial period has ended.|", Assert.Single(dialogs));
                string data = Ui.AddProject(form, 10, 20);
                string iso = Path.Combine(data, "out.iso");
                Ui.Get<TextBox>(form, "text_source_directory").Text = iso;

                string refusal = "The trial period has ended." + Environment.NewLine + Environment.NewLine + "Open the purchase page?";
                Assert.Equal(new[] { refusal }, Ui.Burn(form));
                Assert.False(File.Exists(iso));
            }
        }

        [Fact]
        public void TheLicenseServerRefusesEveryKey()
        {
            // A held licence is confirmed at start; the server refuses it, so it is dropped.
            List<string> dialogs = new List<string>();
            // The held key is checked with the server at start; since CheckKey returns false, it
            // is dropped without any message from both the running and the saved settings.
            using (FormMain form = Ui.Open(dialogs, settings => settings.LicenseKey = "HELD-1234"))
            {
                Assert.Empty(dialogs);
                Assert.False(AppContext.GetInstance().IsRegistered());
                Assert.False(new AppContext().IsRegistered());

                bool entered = false;
                // Each dialog is answered as it opens: one without a TextBox, such as the refusal
                // message, gets OK; the key dialog gets the key and a click on its first button
                // the first time, and Cancel if it opens again.
                dialogs = Ui.Dialogs(() => Ui.Call(form, "handleRequestLicenseDialog"), dialog =>
                {
                    TextBox key = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                    if (key == null)
                    {
                        dialog.DialogResult = DialogResult.OK;
                    }
                    else if (!entered)
                    {
                        entered = true;
                        key.Text = "ABCD-1234";
                        // Clicked after this tick, so the timer can answer the message it opens.
                        dialog.BeginInvoke((Action)dialog.Controls.OfType<Button>().First().PerformClick);
                    }
                    else
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                });
                Assert.Contains("The licence server did not accept this key.", dialogs);
                Assert.False(AppContext.GetInstance().IsRegistered());
                // A refused key leaves no licence time, so GetRemainingSeconds returns 0.
                Assert.Equal(0, AppContext.GetInstance().GetRemainingSeconds());

                // With no accepted key, StartBusyTask(true) shows the confirmation failure as its
                // single message.
                Assert.Equal(new[] { "The licence could not be confirmed." }, Ui.Dialogs(() => Ui.Call(form, "StartBusyTask", true)));
            }
        }

        [Fact]
        public void TheUpdateCheckOffersOnlyANewerVersion()
        {
            // Ui.Fresh gives an AppContext without a form, and the update address is a file URI to
            // version.txt, so the check reads the version from disk.
            AppContext app = Ui.Fresh();
            string data = Ui.NewFolder();
            string version = Ui.MakeFile(data, "version.txt", 0);
            app.GetSettings().UpdateAddress = new Uri(version).AbsoluteUri;
            app.GetSettings().SiteAddress = data + "/";
            Environment.SetEnvironmentVariable("BROWSER", "touch");
            using (Form owner = new Form())
            {
                owner.Show();
                // Each check pumps messages until CheckForUpdateAsync completes and answers Yes to
                // any dialog it raises.
                Func<List<string>> check = () => Ui.Dialogs(() =>
                {
                    Task task = UpdateService.GetInstance().CheckForUpdateAsync("DataBurner");
                    Ui.PumpUntil(() => task.IsCompleted);
                }, dialog => dialog.DialogResult = DialogResult.Yes);

                // The app's own version is not newer, so no dialog is raised. 99.0 is newer, so
                // the offer appears, and Yes opens download.html under the site address.
                File.WriteAllText(version, app.GetVersion().ToString());
                Assert.Empty(check());

                File.WriteAllText(version, "99.0");
                Assert.Equal(new[] { "Version 99.0 is available. Open the download page?" }, check());
                Ui.PumpUntil(() => File.Exists(Path.Combine(data, "download.html")));
            }
        }

        [Fact]
        public void EachHelpAndToolItemOpensItsOwnPage()
        {
            string data = Ui.NewFolder();
            Directory.CreateDirectory(data);
            Environment.SetEnvironmentVariable("BROWSER", "touch");
            using (FormMain form = Ui.Open(null, settings => settings.SiteAddress = data + "/"))
            {
                // Help items 1 to 13 and four view and tools items are clicked, seventeen in all.
                foreach (int item in new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 })
                {
                    Ui.Get<ToolStripMenuItem>(form, "ms_menu_item_help_" + item).PerformClick();
                }
                foreach (string item in new[] { "ms_menu_item_view_1", "ms_menu_item_tools_2", "ms_menu_item_tools_3", "ms_menu_item_tools_4" })
                {
                    Ui.Get<ToolStripMenuItem>(form, item).PerformClick();
                }

                // Sixteen pages are expected and the folder must hold exactly sixteen files, so
                // two of the seventeen items open the same page.
                string[] pages = { "help1", "help2", "tool2", "help4", "help5", "help6", "help7", "help8", "help9", "help10", "help11", "help12", "help13", "buy", "tool3", "tool4" };
                Ui.PumpUntil(() => pages.All(page => File.Exists(Path.Combine(data, page + ".html"))));
                Assert.Equal(pages.Length, Directory.GetFiles(data).Length);
            }
        }
    }
}
