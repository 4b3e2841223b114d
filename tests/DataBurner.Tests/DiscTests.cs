/*
 * Checks the disc information and erase flows, and the settings dialog, against the burner inside
 * FormMain. discInfo and erase collect the message boxes raised by the disc action and by
 * FormEraseCDRW's OK handler. erase then pumps messages until the dialog's eraseState is back to
 * Idle, so the erase has ended before its messages are returned. The settings test saves options
 * through FormSettings and checks them on the burner and in a freshly read AppContext.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Startup;
using Xunit;
using AppContext = App.Startup.AppContext;

namespace DataBurner.Tests
{
    public class DiscTests
    {
        /// <summary>
        /// The disc information shows sizes in units of 1024 × 1024 bytes, with one decimal.
        /// </summary>
        private const double MB = 1024.0 * 1024.0;

        private static List<string> discInfo(FormMain form)
        {
            return Ui.Dialogs(() => Ui.Call(form, "handleRequestDiscAction"));
        }

        private static List<string> erase(FormEraseCDRW form, bool test)
        {
            // A test erase, chosen with ckbTestErase, leaves the disc's used size as it was; the
            // first erase below checks this.
            Ui.Get<CheckBox>(form, "ckbTestErase").Checked = test;
            return Ui.Dialogs(() =>
            {
                Ui.Call(form, "btnOk_Click", null, EventArgs.Empty);
                Ui.PumpUntil(() => Ui.Get<EraseState>(form, "eraseState") == EraseState.Idle);
            });
        }

        [Fact]
        public void TheDiscShowsWhatWasBurnedUntilItIsErased()
        {
            using (FormMain form = Ui.Open())
            {
                Ui.AddProject(form, 3000, 5000);
                ComboBox devices = Ui.Get<ComboBox>(form, "cbox_device_list");
                devices.SelectedIndex = 0;
                Assert.Equal(new[] { "The burn has finished." }, Ui.Burn(form));

                BurnerController controller = Ui.Get<BurnerController>(form, "m_vBurner");
                double used = controller.GetUsedSize();
                // The disc counts more than the 8,000 bytes held by a.bin and b.bin alone.
                Assert.True(used > 8000);
                string info = "Medium: DVD\nUsed: {0:0.0} MB\nFree: {1:0.0} MB\nErasable: yes";
                // Free is the 4,700,372,992-byte DVD capacity minus used. With 1 MB used, for
                // example, the text reads Used: 1.0 MB and Free: 4481.6 MB.
                Assert.Equal(new[] { string.Format(info, used / MB, (4700372992 - used) / MB) }, discInfo(form));

                // The erase dialog as handleRequestEraseCD hands it the burner, shown without
                // blocking the test.
                FormEraseCDRW eraser = FormEraseCDRW.GetInstance();
                // The controller is set before Show, so the erase acts on the same burner whose
                // disc the form reports.
                eraser.BurnController = controller;
                eraser.Show();
                Assert.Equal(new[] { "The disc has been erased." }, erase(eraser, true));
                Assert.Equal(used, controller.GetUsedSize());
                // A real erase, with test off, empties the disc, which then shows 0.0 MB used and
                // the full 4482.6 MB free.
                Assert.Equal(new[] { "The disc has been erased." }, erase(eraser, false));
                Assert.Equal(new[] { string.Format(info, 0, 4700372992 / MB) }, discInfo(form));

                // The image writer holds no disc to show or erase.
                devices.SelectedIndex = 1;
                Assert.Equal(new[] { "The image writer holds no disc." }, discInfo(form));
                Assert.Equal(new[] { "The selected device holds no rewritable disc." }, erase(eraser, false));
                eraser.Hide();
            }
        }

        [Fact]
        public void SettingsSavedByTheDialogReachTheNextBurnAndTheFile()
        {
            using (FormMain form = Ui.Open())
            {
                FormSettings settings = new FormSettings();
                Ui.Get<CheckBox>(settings, "ckbTestBurn").Checked = true;
                Ui.Get<CheckBox>(settings, "ckbEjectAfterBurn").Checked = true;
                Ui.Get<CheckBox>(settings, "ckbFinalizeDisk").Checked = false;
                // Ui.Dialogs' second argument answers the modal dialog while ShowDialog blocks,
                // here by clicking OK so the three options are saved.
                Ui.Dialogs(() => settings.ShowDialog(), dialog => Ui.Get<Button>(dialog, "btnOk").PerformClick());

                // Cancel keeps nothing of what was changed.
                FormSettings cancelled = new FormSettings();
                Ui.Get<CheckBox>(cancelled, "ckbTestBurn").Checked = false;
                // This change to TestBurn is cancelled, so TestBurn stays on for the burn below.
                Ui.Dialogs(() => cancelled.ShowDialog(), dialog => Ui.Get<Button>(dialog, "btnCancel").PerformClick());

                Ui.AddProject(form, 3000, 5000);
                Ui.Get<ComboBox>(form, "cbox_device_list").SelectedIndex = 0;
                Assert.Equal(new[] { "The burn has finished." }, Ui.Burn(form));
                BurnerController controller = Ui.Get<BurnerController>(form, "m_vBurner");
                Assert.True(controller.burner.Options.TestBurn);
                Assert.True(controller.burner.Options.EjectAfterBurn);
                Assert.False(controller.burner.Options.FinalizeDisk);
                // With TestBurn on, the burn still reports finished but leaves the disc's used
                // size at 0.0.
                Assert.Equal(0.0, controller.GetUsedSize());

                // A new AppContext reads the settings again, so these checks show that the saved
                // values outlast the running instance.
                AppContext reread = new AppContext();
                Assert.True(reread.IsTestBurnEnabled());
                Assert.True(reread.IsEjectAfterBurnEnabled());
                Assert.False(reread.IsFinalizeDiskEnabled());
            }
        }
    }
}
