/*
 * Checks how the tree and the file list follow what is added, selected, removed and cleared, and
 * how the capacity bar follows the chosen medium. listed turns the file list into name=size
 * strings, with the size read from the first subitem, so rows compare in display order.
 * Ui.AddProject adds a.bin and b.bin of the given sizes beside dir, which holds c.txt and
 * sub\d.txt. The form's handlers are then driven by name through Ui.Call.
 */
using System.Linq;
using System.Windows.Forms;
using App.Startup;
using Xunit;

namespace DataBurner.Tests
{
    public class ProjectTests
    {
        private static string[] listed(FormMain form)
        {
            return Ui.Get<ListView>(form, "tab1_imported_file_list").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void AddedFilesAndFolderShowInTreeListAndSize()
        {
            using (FormMain form = Ui.Open())
            {
                // 512 << 20 is 536,870,912 bytes, so the two files make exactly 1 GiB, and the
                // label still shows 1.00 GB with dir's 7 bytes added.
                Ui.AddProject(form, 512L << 20, 512L << 20);

                TreeView tree = Ui.Get<TreeView>(form, "treeview_virtual_path");
                TreeNode dir = Assert.Single(tree.Nodes[0].Nodes.Cast<TreeNode>());
                Assert.Equal("dir", dir.Text);
                Assert.Equal("sub", Assert.Single(dir.Nodes.Cast<TreeNode>()).Text);
                // The folder dir comes first and its size covers all it holds: c.txt's 3 bytes
                // plus sub's 4 from d.txt. Sizes carry thousands separators.
                Assert.Equal(new[] { "dir=7", "a.bin=536,870,912", "b.bin=536,870,912" }, listed(form));
                Assert.Equal("1.00 GB", Ui.Get<Label>(form, "label_iso_size").Text);

                // The list follows the folder selected in the tree, and a double-click on a folder
                // opens it.
                tree.SelectedNode = dir;
                Assert.Equal(new[] { "sub=4", "c.txt=3" }, listed(form));
                // Selecting sub and calling the double-click handler opens it: the tree moves to
                // sub and the list shows d.txt.
                Ui.Get<ListView>(form, "tab1_imported_file_list").Items[0].Selected = true;
                Ui.Call(form, "tryMoveFolderImportedFileList");
                Assert.Equal("sub", tree.SelectedNode.Text);
                Assert.Equal(new[] { "d.txt=4" }, listed(form));
            }
        }

        [Fact]
        public void RemoveTakesOnlyTheSelectedFileAndFolder()
        {
            using (FormMain form = Ui.Open())
            {
                Ui.AddProject(form, 10, 20);
                ProjectFolder root = Ui.Get<ProjectManager>(form, "m_vProject").project.Root;

                // With nothing selected, remove leaves every row in place.
                Ui.Call(form, "handleRequestRemoveImportedFileList");
                Assert.Equal(new[] { "dir=7", "a.bin=10", "b.bin=20" }, listed(form));

                ListView list = Ui.Get<ListView>(form, "tab1_imported_file_list");
                // Items 0 and 1 are dir and a.bin. Removing them clears the tree below the root
                // and takes them out of the project's Root as well as the view.
                list.Items[0].Selected = true;
                list.Items[1].Selected = true;
                Ui.Call(form, "handleRequestRemoveImportedFileList");
                Assert.Equal(new[] { "b.bin=20" }, listed(form));
                Assert.Empty(Ui.Get<TreeView>(form, "treeview_virtual_path").Nodes[0].Nodes);
                Assert.Empty(root.Folders);
                Assert.Single(root.Files);
            }
        }

        [Fact]
        public void ClearEmptiesTheProject()
        {
            using (FormMain form = Ui.Open())
            {
                Ui.AddProject(form, 100L << 20, 10);
                Assert.Equal(3, Ui.Get<CapacityBar>(form, "capacity_bar").GetValue());

                // Clear empties the list and the tree and resets the bar to 0.
                Ui.Call(form, "handleRequestClearFileSystem");
                Assert.Empty(listed(form));
                Assert.Empty(Ui.Get<TreeView>(form, "treeview_virtual_path").Nodes[0].Nodes);
                Assert.Equal(0, Ui.Get<CapacityBar>(form, "capacity_bar").GetValue());
            }
        }

        [Fact]
        public void TheBarFollowsTheMediumAndTheCapacityRadios()
        {
            using (FormMain form = Ui.Open())
            {
                Ui.Call(form, "handleRequestAppendToTree", Ui.MakeFile(Ui.NewFolder(), "a.bin", 70L << 20));
                ComboBox area = Ui.Get<ComboBox>(form, "cbox_burning_area_list");
                CapacityBar bar = Ui.Get<CapacityBar>(form, "capacity_bar");

                // 70 MiB on a 700 MB CD is 10 percent, the bar's value.
                area.SelectedIndex = 0;
                Assert.Equal(10, bar.GetValue());
                Assert.Equal("CD (700 MB)", bar.GetStartText());
                Assert.Equal("616 MB", bar.GetFirstMarkText());

                // On DVD 5 (4.38 GB) the same 70 MiB is about 1.56 percent, shown as 2; on DVD 9
                // (7.92 GB) it is about 0.86 percent, shown as 1.
                area.SelectedIndex = 1;
                Assert.Equal(2, bar.GetValue());
                Assert.Equal("DVD 5 (4.38 GB)", bar.GetStartText());

                // Clicking the DVD 9 radio changes the bar's medium and unchecks DVD 5, since the
                // radios act as one choice.
                Ui.Get<RadioButton>(form, "radio_dvd_9").PerformClick();
                Assert.Equal(1, bar.GetValue());
                Assert.Equal("DVD 9 (7.92 GB)", bar.GetStartText());
                Assert.False(Ui.Get<RadioButton>(form, "radio_dvd_5").Checked);

                // Area 2 makes the BD radios visible and starts the bar at BD 25.
                area.SelectedIndex = 2;
                Assert.True(Ui.Get<RadioButton>(form, "radio_bd_25").Visible);
                Assert.Equal("BD 25 (23.28 GB)", bar.GetStartText());
            }
        }
    }
}
