/*
 * Drives FormMain through whole burns and checks how each ends: the messages shown, the burn
 * state, the burn button, the written image and the burn log. Most tests build a project, point
 * text_source_directory at an image path and start the burn with Ui.Burn, whose returned list is
 * compared to the messages expected. Private members such as m_vBurner and m_eBurnState are read
 * by name through Ui.Get. The written ISO is opened with DiscUtils' CDReader to check its files at
 * their virtual paths.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using App.Startup;
using DiscUtils.Iso9660;
using Xunit;

namespace DataBurner.Tests
{
    public class BurnTests
    {
        /// <summary>
        /// Returns the whole text of a file inside the ISO; disposing the StreamReader also
        /// disposes the file stream it wraps.
        /// </summary>
        private static string readAll(CDReader reader, string path)
        {
            using (StreamReader text = new StreamReader(reader.OpenFile(path, FileMode.Open)))
            {
                return text.ReadToEnd();
            }
        }

        [Fact]
        public void ABurnToAnImageFileWritesTheProjectAtItsVirtualPaths()
        {
            // The settings callback turns BurnLog on, so this burn writes the burn.log read at the
            // end of the test.
            FormMain form = Ui.Open(null, settings => settings.BurnLog = true);
            // AddProject returns the folder it filled: a.bin and b.bin of the given sizes,
            // dir\c.txt holding "see" and dir\sub\d.txt holding "deep".
            string data = Ui.AddProject(form, 3000, 5000);
            string iso = Path.Combine(data, "out.iso");
            Ui.Get<TextBox>(form, "text_source_directory").Text = iso;

            Assert.Equal(new[] { "The burn has finished." }, Ui.Burn(form));
            Assert.True(Ui.Get<Button>(form, "ms_burn_button").Enabled);
            form.Close();

            using (FileStream stream = File.OpenRead(iso))
            {
                // The second argument makes CDReader use Joliet names, so the long names a.bin and
                // dir\sub\d.txt can be looked up.
                CDReader reader = new CDReader(stream, true);
                Assert.Equal(3000, reader.GetFileLength("a.bin"));
                Assert.Equal(5000, reader.GetFileLength("b.bin"));
                Assert.Equal("see", readAll(reader, @"dir\c.txt"));
                Assert.Equal("deep", readAll(reader, @"dir\sub\d.txt"));
            }
            // The log lists each file it writes by its full path on disk and ends with the
            // finished message and a newline.
            string log = File.ReadAllText(Path.Combine(Ui.Home, "DataBurner", "burn.log"));
            Assert.Contains("Writing " + Path.Combine(data, "dir", "sub", "d.txt"), log);
            Assert.EndsWith("The burn has finished." + System.Environment.NewLine, log);
        }

        [Fact]
        public void ABurnIsRefusedOverCapacityAndForTheWrongMedium()
        {
            using (FormMain form = Ui.Open())
            {
                // 800 << 20 is 838,860,800 bytes, more than a 700 MB CD, so with area 0 (CD)
                // selected the burn is refused with the capacity message.
                Ui.Call(form, "handleRequestAppendToTree", Ui.MakeFile(Ui.NewFolder(), "big.bin", 800L << 20));
                ComboBox area = Ui.Get<ComboBox>(form, "cbox_burning_area_list");
                area.SelectedIndex = 0;
                Assert.Equal(new[] { "The project is larger than the medium: CD (700 MB)." }, Ui.Burn(form));

                // The disc drive holds a DVD: a CD project is refused before anything is written.
                Ui.Call(form, "handleRequestClearFileSystem");
                Ui.Get<ComboBox>(form, "cbox_device_list").SelectedIndex = 0;
                area.SelectedIndex = 0;
                Assert.Equal(new[] { "The drive does not hold a CD disc." }, Ui.Burn(form));
                // A used size of 0.0 shows that nothing reached the disc.
                Assert.Equal(0.0, Ui.Get<BurnerController>(form, "m_vBurner").GetUsedSize());
            }
        }

        [Fact]
        public void ACancelledBurnEndsIdleAndLeavesNoImage()
        {
            using (FormMain form = Ui.Open())
            {
                string data = Ui.NewFolder();
                Ui.Call(form, "handleRequestAppendToTree", Ui.MakeFile(data, "a.bin", 20L << 20));
                string iso = Path.Combine(data, "out.iso");
                Ui.Get<TextBox>(form, "text_source_directory").Text = iso;

                // The burner's first progress waits until the cancel has been pressed.
                FoxSDK.Burner burner = Ui.Get<BurnerController>(form, "m_vBurner").burner;
                // The handler blocks the thread that raises progress, so the cancel is requested
                // while the burn is held part-way; gate.Set then releases it.
                ManualResetEvent gate = new ManualResetEvent(false);
                bool started = false;
                string error = null;
                burner.ProcessEvent += delegate { started = true; gate.WaitOne(); };
                // The last PumpUntil waits for a non-null error text from BurnDoneEvent.
                burner.BurnDoneEvent += (sender, e) => error = e.m_strError;

                List<string> dialogs = Ui.Dialogs(() =>
                {
                    Ui.Call(form, "handleRequestBurn");
                    Ui.PumpUntil(() => started);
                    Ui.Call(form, "handleRequestCancelBurn");
                    gate.Set();
                    Ui.PumpUntil(() => error != null);
                });

                // A cancel raises no message box: the abort shows only in the event's error, and
                // the form is back to Idle with no image left.
                Assert.Empty(dialogs);
                Assert.Equal("The burn was aborted.", error);
                Assert.Equal(BurnState.Idle, Ui.Get<BurnState>(form, "m_eBurnState"));
                Assert.True(Ui.Get<Button>(form, "ms_burn_button").Enabled);
                Assert.False(File.Exists(iso));
            }
        }

        [Fact]
        public void AnEmptyImagePathReportsTheBurnersError()
        {
            using (FormMain form = Ui.Open())
            {
                Ui.Get<TextBox>(form, "text_source_directory").Text = "";
                Assert.Equal(new[] { "No image file path has been set." }, Ui.Burn(form));
                Assert.Equal(BurnState.Idle, Ui.Get<BurnState>(form, "m_eBurnState"));
            }
        }
    }
}
