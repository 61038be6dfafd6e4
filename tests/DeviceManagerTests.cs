/*
 * Tests the device manager pane. Devices are added in its tree, edited in the Property pane and
 * deleted, and their group rows are edited, saved and deleted in the per-channel grids. Pane
 * helpers drive the tree, grids and menus, and Ui.Answer queues the answers to the message boxes
 * each step raises. Files.Count checks what reached the file, and a second start with
 * App.Start(false) checks what stays.
 */
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace test_program_for_Falcon.Tests
{
    public class DeviceManagerTests
    {
        const string Default = "<config-file-password>";

        [Fact]
        public void DevicesAreAddedRenamedReaddressedAndDeletedAndStayAfterReopening()
        {
            string file;
            using (App app = App.Start())
            {
                file = Files.NewConfig(app);
                TreeNode first = Pane.NewDevice();
                Pane.NewDevice();
                // Nodes read "address name": the first device gets 1.1.1 and the second 1.1.2.
                Assert.Equal(new[] { "1.1.1 IR Device1", "1.1.2 IR Device2" }, Pane.Children(Pane.Root));
                // Each new device node has four child nodes.
                Assert.Equal(4, Pane.Children(first).Length);
                // The two devices are stored with distinct physical addresses.
                Assert.Equal(2L, Files.Count(file, Default, "select count(distinct Phyaddress) from IRDevicestable"));

                // Properties: the Property pane shows the device; moving the focus away from a box stores the edits.
                Pane.Select(first);
                DockContent property = Pane.Property();
                TextBox name = Ui.Find<TextBox>(property, "DevicetextBox"), address = Ui.Find<TextBox>(property, "PhyAddresstextBox");
                Assert.Equal("IR Device1", Ui.Run(() => name.Text));

                Ui.Messages.Clear();
                // Two answers for the two messages this edit raises when the focus leaves.
                Ui.Answer(DialogResult.OK);
                Ui.Answer(DialogResult.OK);
                // With the focus on the name box, the name is changed to one another device
                // already has.
                Ui.Run(() => { name.Focus(); name.Text = "IR Device2"; address.Text = "16.1.1"; });
                Ui.Run(() => Pane.DeviceTree.Focus());
                // The duplicate name is refused first, and the box goes back to the stored name.
                Assert.Equal(2, Ui.Messages.Count);
                Assert.Equal("The device name already exists，Please re-enter a valid device name! ", Ui.Messages[0]);
                Assert.Equal("IR Device1", Ui.Run(() => name.Text));

                // This time the focus is on the address box; when it leaves, both the new name and
                // the new address are stored and shown in the node.
                Ui.Run(() => { address.Focus(); name.Text = "Kitchen"; address.Text = "1.2.3"; });
                Ui.Run(() => Pane.DeviceTree.Focus());
                Assert.Equal("1.2.3 Kitchen", Ui.Run(() => first.Text));
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from IRDevicestable where Device='Kitchen' and Phyaddress='1.2.3'"));

                Pane.Select(Pane.Device(1));
                // Yes confirms the delete prompt.
                Ui.Answer(DialogResult.Yes);
                Pane.Click("DDeleteToolStripMenuItem");
                Assert.Equal(new[] { "1.2.3 Kitchen" }, Pane.Children(Pane.Root));
            }
            using (App.Start(false))
            {
                // After a restart only the remaining device is listed.
                Assert.Equal(new[] { "1.2.3 Kitchen" }, Pane.Children(Pane.Root));
            }
        }

        [Fact]
        public void GroupRowsAreAddedEditedSavedAndDeletedOnTheVisibleChannel()
        {
            string file;
            using (App app = App.Start())
            {
                file = Files.NewConfig(app);
                // The file has been used long: new group rows get IDs above 32767.
                Files.Count(file, Default, "insert into sqlite_sequence values('Grouptable', 40000); select 0");
                TreeNode device = Pane.NewDevice();

                // Cell 2 holds the function, cell 3 the group address and cell 8 the row's state.
                Pane.EditRow(0, 0, "Light", "1/0/1", "1Byte", "Any Command", "Any Command");
                Pane.SaveRow(0, 0);
                // A stored row reads Saved; an unsaved one reads Save, as the checks test below
                // expects.
                Assert.Equal("Saved", Pane.Cell(0, 0, 8));
                Pane.EditRow(1, 0, "Fan", "1/0/2", "1Byte", "Any Command", "Any Command");
                // The grid's menu saves the selected row of the visible channel.
                Ui.Run(() => Pane.Grid(1).Rows[0].Selected = true);
                Pane.Click("SavetoolStripMenuItem");
                // Group address 1/0/1 is stored packed as 1*2048 + 0*256 + 1 = 2049, and 1/0/2 as
                // 2050.
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from Grouptable where channel=0 and function='Light' and groupaddress=2049"));
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from Grouptable where channel=1 and function='Fan' and groupaddress=2050"));
                // The saved group shows as "function address" under the device's first child node.
                Assert.Equal(new[] { "Light 1/0/1" }, Pane.Children(Ui.Run(() => device.Nodes[0])));

                // Edit from the menu, then save with the button.
                Pane.ShowChannel(0);
                // Cell 2 is made current so the menu's Edit starts editing the function.
                Ui.Run(() => { Pane.Grid(0).CurrentCell = Pane.Grid(0).Rows[0].Cells[2]; Pane.Grid(0).Rows[0].Selected = true; });
                Pane.Click("EditToolStripMenuItem");
                // EndEdit closes the editor before the value is set directly.
                Ui.Run(() => { Pane.Grid(0).EndEdit(); Pane.Grid(0).Rows[0].Cells[2].Value = "Lamp"; });
                Pane.SaveRow(0, 0);
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from Grouptable where channel=0 and function='Lamp'"));
                Assert.Equal(new[] { "Lamp 1/0/1" }, Pane.Children(Ui.Run(() => device.Nodes[0])));
                // A stored row edited again is saved from the menu.
                Pane.EditRow(0, 0, "Lamp 2");
                Ui.Run(() => Pane.Grid(0).Rows[0].Selected = true);
                Pane.Click("SavetoolStripMenuItem");
                // ID>32767 checks that the row keeps an ID above the 16-bit signed range set up at
                // the start.
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from Grouptable where channel=0 and function='Lamp 2' and ID>32767"));
                Assert.Equal(new[] { "Lamp 2 1/0/1" }, Pane.Children(Ui.Run(() => device.Nodes[0])));

                // The edited row's node goes with the row.
                Ui.Run(() => Pane.Grid(0).Rows[0].Selected = true);
                Ui.Answer(DialogResult.Yes);
                Pane.Click("DeleteToolStripMenuItem");
                Assert.Equal(0L, Files.Count(file, Default, "select count(*) from Grouptable where channel=0"));
                // The deleted row's node is gone from the device's first child node.
                Assert.Empty(Pane.Children(Ui.Run(() => device.Nodes[0])));
            }
            using (App.Start(false))
            {
                Pane.Select(Pane.Device(0));
                // The Fan row on channel 1 survives the restart, while channel 0 was emptied.
                Assert.Equal("Fan", Pane.Cell(1, 0, 2));
                Assert.Equal("1/0/2", Pane.Cell(1, 0, 3));
            }
        }

        [Fact]
        public void TheDeviceMenuOpensTheLibraryAndTheDebugPaneAndRefreshes()
        {
            using (App app = App.Start())
            {
                Files.NewConfig(app);
                TreeNode device = Pane.NewDevice();
                // Selecting the device's third child node switches the tab control to tab 2.
                Pane.Select(Ui.Run(() => device.Nodes[2]));
                Assert.Equal(2, Ui.Run(() => Pane.Get<TabControl>("IRGroupConfigtabcontrol").SelectedIndex));
                // The NewDevice item is hidden while a child node is selected.
                Assert.False(Ui.Run(() => Pane.Get<ToolStripItem>("NewDeviceToolStripMenuItem").Available));
                Pane.Click("OpenCommandlibraryToolStripMenuItem");
                // Opening the command library switches to tab 4.
                Assert.Equal(4, Ui.Run(() => Pane.Get<TabControl>("IRGroupConfigtabcontrol").SelectedIndex));
                Pane.Click("DebugtoolStripMenuItem");
                // The debug pane becomes the active content of its dock pane.
                Assert.Same(MainWindow._DebugForm, Ui.Run(() => MainWindow._DebugForm.Pane.ActiveContent));
                Pane.Click("RefreshDeviceManagerToolStripMenuItem");
                // Refreshing clears the current device name and rebuilds the tree, which still
                // holds the one device.
                Assert.Equal("", IRConfigFrom.CurrentDeviceName);
                Assert.Equal(new[] { "1.1.1 IR Device1" }, Pane.Children(Pane.Root));
            }
        }

        [Fact]
        public void GroupRowChecksRefuseWithTheirMessages()
        {
            using (App app = App.Start())
            {
                string file = Files.NewConfig(app);
                Pane.NewDevice();
                Pane.EditRow(0, 0, "Light", "1/0/1", "1Byte", "Any Command", "Any Command");
                Pane.SaveRow(0, 0);
                // New adds row 1 to channel 0 for the cases below.
                Pane.Click("NewtoolStripMenuItem");
                // Each case sets function, group address and type of row 1, beside the stored
                // Light 1/0/1 1Byte row; each must raise exactly one message and leave cell 8 at
                // Save.
                var cases = new[]
                {
                    new object[] { "Dim", null, "1Byte" },
                    new object[] { "Light", "1/0/3", "1Byte" },
                    new object[] { "Other", "1/0/1", "4Bit" },
                    new object[] { "Blink", "1/0/4", "1Bit" },
                };
                foreach (object[] c in cases)
                {
                    Ui.Messages.Clear();
                    Pane.EditRow(0, 1, c[0], c[1], c[2], "Any Command", "Any Command");
                    Ui.Answer(DialogResult.OK);
                    Pane.SaveRow(0, 1);
                    Assert.Single(Ui.Messages);
                    Assert.Equal("Save", Pane.Cell(0, 1, 8));
                }
                // A row that can't be written, here because the file has gone, says so.
                System.IO.File.Delete(file);
                Ui.Messages.Clear();
                // The row differs from the last case only in its type, and the message must be the
                // error for adding data.
                Pane.EditRow(0, 1, "Blink", "1/0/4", "1Byte", "Any Command", "Any Command");
                Pane.SaveRow(0, 1);
                Assert.Contains("An error occurred while adding the data,Please check the file path whether is being changed!", Ui.Messages);
            }
        }
    }
}
