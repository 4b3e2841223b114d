/*
 * Opens the main form through Ui.Open, which resets the settings and answers each modal dialog,
 * and then checks the state startup leaves behind. It expects one dialog, two devices with the
 * image device second, the DVD 5 choice and the product title.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using App.Startup;
using Xunit;

namespace DataBurner.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartFillsTheDevicesAndChoosesDvd()
        {
            List<string> dialogs = new List<string>();
            using (FormMain form = Ui.Open(dialogs))
            {
                // Assert.Single fails unless exactly one dialog opened during load and first
                // paint.
                Assert.Contains("Trial version: 30 days left.", Assert.Single(dialogs));
                ComboBox devices = Ui.Get<ComboBox>(form, "cbox_device_list");
                Assert.Equal(2, devices.Items.Count);
                // The check ignores case, so "Image" also counts.
                Assert.DoesNotContain("image", ((string)devices.Items[0]).ToLower());
                Assert.Contains("image", ((string)devices.Items[1]).ToLower());

                Assert.Equal(1, Ui.Get<ComboBox>(form, "cbox_burning_area_list").SelectedIndex);
                Assert.True(Ui.Get<RadioButton>(form, "radio_dvd_5").Checked);
                Assert.Equal("DVD 5 (4.38 GB)", Ui.Get<CapacityBar>(form, "capacity_bar").GetStartText());
                Assert.Equal(AppContext.GetInstance().GetProductTitle(), form.Text);
            }
        }
    }
}
