using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace test_program_for_Falcon.Tests
{
    /// <summary>
    /// The device command library and the command editor, with functions learned through the
    /// learned-code manager and the learner stand-in.
    /// </summary>
    public class CommandTests
    {
        /// <summary>
        /// Passed with every Files.Count and Files.Text query, together with the config file's
        /// path.
        /// </summary>
        const string Default = "<config-file-password>";

        /// <summary>A new file with one device and the learned functions Power and Mute of a TV.</summary>
        static string DeviceWithFunctions(App app)
        {
            string file = Files.NewConfig(app);
            Pane.NewDevice();
            // The functions are learned from the code file that LearnIRTests.NecFile returns.
            // Power and Mute are their names, and TV is the device type that the command names and
            // rows show.
            Pane.LearnFunctions("TV", LearnIRTests.NecFile(), "Power", "Mute");
            return file;
        }

        /// <summary>Picks the function, sets the main and attached commands and presses Add command.</summary>
        static void Add(string function, int channel, int scene, params int[] attached)
        {
            // attached is a flat list of channel/scene pairs. For example, Add("Mute", 1, 4, 3, 5)
            // makes C1/S4 the main command and C3/S5 its one attached command.
            Pane.PickFunction(function);
            Pane.SetCommand(channel, scene, attached);
            Pane.Press("AddCommandbutton");
        }

        static object Value(string control)
        {
            Control c = Pane.Get<Control>(control);
            // The type checks run in order and the last case returns Text. A ComboBox gives its
            // SelectedIndex, a NumericUpDown its value as an int, and a ListBox its items joined
            // with ';'. A Button gives "Enabled Text", with " hidden" added when it is not
            // visible, for example "True Cancel hidden".
            return Ui.Run(() => c is ComboBox ? ((ComboBox)c).SelectedIndex : c is NumericUpDown ? (object)(int)((NumericUpDown)c).Value
                : c is ListBox ? string.Join(";", ((ListBox)c).Items.Cast<object>()) : c is Button ? ((Button)c).Enabled + " " + c.Text + (c.Visible ? "" : " hidden") : c.Text);
        }

        static void Set(string control, object value)
        {
            Control c = Pane.Get<Control>(control);
            Ui.Run(() =>
            {
                // value must have the type the control takes: int for a NumericUpDown or a
                // ComboBox index, bool for a CheckBox, and string for anything else. Any other
                // type fails its cast.
                if (c is NumericUpDown) ((NumericUpDown)c).Value = (int)value;
                else if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)value;
                else if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
                else c.Text = (string)value;
            });
        }

        [Fact]
        public void CommandsAreAddedViewedModifiedDeletedUsedByAGroupRowAndStayAfterReopening()
        {
            string file;
            using (App app = App.Start())
            {
                file = DeviceWithFunctions(app);
                Ui.Messages.Clear();

                // Add: function, main C1/S1, attached C1/S2 and C2/S3, send times, delay, detect.
                Pane.PickFunction("Power");
                Assert.Equal("True Add command", Value("AddCommandbutton"));
                Pane.SetCommand(1, 1, 1, 2, 2, 3);
                Set("SendTimenumericUpDown", 2);
                Set("DelayTimenumericUpDown", 3);
                Set("DetectcomboBox", 1);
                // While the auto name is on, the name is built as function[device
                // type]_Cchannel/Sscene.
                Assert.Equal("Power[TV]_C1/S1", Value("DeviceFunctiontextBox"));
                Pane.Press("AddCommandbutton");
                Add("Mute", 1, 4, 3, 5);
                Assert.Empty(Ui.Messages);
                Assert.Equal(2, Ui.Run(() => Pane.Commands.Rows.Count));
                Assert.Equal(new[] { "1", "Power[TV]_C1/S1", "C1 / S1", "TV", "Power", "C1 / S2 , C2 / S3", "38.00KHZ", "2", "3", "67", "No Current to send" }, Pane.CommandRow(0).Skip(1));
                Assert.Equal(new[] { "Mute[TV]_C1/S4", "C1 / S4", "C3 / S5", "1", "0" }, Pane.CommandRow(1).Skip(2).Where((v, i) => new[] { 0, 1, 4, 6, 7 }.Contains(i)));
                // The stored command numbers fit (channel − 1) × 64 + (scene − 1). C1/S1 is stored
                // as 0, C1/S2 as 1 and C2/S3 as 64 + 2 = 66, which gives maincmd=0 and
                // attachcmd='1,66'.
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from DeviceCommandtable where maincmd=0 and attachcmdcount=2 and attachcmd='1,66' and sendtime=2 and senddelaytime=3 and compresscontrol='2,2,1,66,0,0,0,0,3,16,0,0'"));

                // View: a click shows the command in the editor, and Add command stays disabled.
                Pane.ClickCommand(0);
                // The channel and scene boxes show indexes, so C1/S1 is 0, 0. In view mode the add
                // button reads "Modify CMD" but is disabled, and Cancel is hidden.
                Assert.Equal(new object[] { 0, 0, 2, 3, 1, "Channel: 1  ,  Scene NO: 02;Channel: 2  ,  Scene NO: 03", "Power[TV]_C1/S1", "TV", "Power", "False Modify CMD", "True Cancel hidden" },
                    new[] { "LMChannel", "LMScene", "SendTimenumericUpDown", "DelayTimenumericUpDown", "DetectcomboBox", "LSList", "DeviceFunctiontextBox", "CurrentEEtextBox", "CurrentEEFtextBox", "AddCommandbutton", "CancelModifybutton" }.Select(Value));

                // Double-click enters modify mode; Cancel leaves it.
                Pane.ClickCommand(0, true);
                Assert.Equal("True Modify CMD", Value("AddCommandbutton"));
                Assert.Equal("True Cancel", Value("CancelModifybutton"));
                Pane.Press("CancelModifybutton");
                Assert.Equal("False Modify CMD", Value("AddCommandbutton"));
                Assert.Equal("True Cancel hidden", Value("CancelModifybutton"));

                // Modify from the menu: another learned function, another scene, one more attached
                // command, four send times, a new name.
                Pane.ClickCommand(1);
                Pane.Click("ModifyCommandtoolStripMenuItem");
                // The auto name is turned off, so the typed name "Mute" is kept instead of a built
                // one.
                Set("AutomaticNameCmdcheckBox", false);
                Pane.PickFunction("Power");
                // The new attached command C4/S6 is added after the C3/S5 the command already had,
                // so the row shows "C3 / S5 , C4 / S6".
                Pane.SetCommand(1, 6, 4, 6);
                Set("SendTimenumericUpDown", 4);
                Set("DeviceFunctiontextBox", "Mute");
                Ui.Answer(DialogResult.OK);
                Pane.Press("AddCommandbutton");
                Assert.Equal(new[] { "Mute", "C1 / S6", "Power", "C3 / S5 , C4 / S6", "4" }, Pane.CommandRow(1).Skip(2).Where((v, i) => new[] { 0, 1, 3, 4, 6 }.Contains(i)));
                // Once the change is saved the editor leaves modify mode, and the button is
                // disabled again.
                Assert.Equal("False Add command", Value("AddCommandbutton"));
                // By the same rule, C1/S6 is stored as 5, C3/S5 as 128 + 4 = 132 and C4/S6 as 192
                // + 5 = 197.
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from DeviceCommandtable where CmdFunction='Mute' and maincmd=5 and attachcmd='132,197' and sendtime=4"));

                // The channel grids' value=1 / value=0 columns offer the device's commands.
                Assert.Equal(new[] { "Power[TV]_C1/S1", "Mute", "Any Command" }, Ui.Run(() => ((DataGridViewComboBoxColumn)Pane.Grid(2).Columns[5]).Items.Cast<string>().ToArray()));
                Assert.Equal(new[] { "Power[TV]_C1/S1", "Mute", "Any Command" }, Ui.Run(() => ((DataGridViewComboBoxColumn)Pane.Grid(0).Columns[6]).Items.Cast<string>().ToArray()));

                // Viewing keeps a command's own name, whatever the auto name would be.
                Pane.ClickCommand(0);
                Pane.ClickCommand(1);
                Assert.Equal("Mute", Value("DeviceFunctiontextBox"));

                // Delete the second command.
                Pane.ClickCommand(1);
                // Yes is queued before the delete, so the confirmation the delete asks for is
                // accepted.
                Ui.Answer(DialogResult.Yes);
                Pane.Click("DeleteCommandtoolStripMenuItem");
                Assert.Equal("Are you sure to delete the selected command ?", Ui.Messages.Last());
                Assert.Equal(1, Ui.Run(() => Pane.Commands.Rows.Count));

                // A group row uses the command as its scenes.
                Pane.EditRow(0, 0, "Light", "1/0/1", "1Bit", "Power[TV]_C1/S1", "Power[TV]_C1/S1");
                Pane.SaveRow(0, 0);
                Assert.Equal("Saved", Pane.Cell(0, 0, 8));
                // Both scenes are stored as 0, which is the number of the main command C1/S1 of
                // the Power command.
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from Grouptable where function='Light' and scene1=0 and scene0=0"));

                // A new device selected in modify mode shows its own, empty, library and scenes.
                Pane.ClickCommand(0, true);
                Pane.NewDevice();
                Assert.Equal(0, Ui.Run(() => Pane.Commands.Rows.Count));
                Assert.Equal(new[] { "Any Command" }, Ui.Run(() => ((DataGridViewComboBoxColumn)Pane.Grid(0).Columns[5]).Items.Cast<string>().ToArray()));
            }
            // The second run keeps the config, so the device, its remaining command and the saved
            // group row load again. The database holds one command, so the delete was saved too.
            using (App.Start(false))
            {
                Pane.Select(Pane.Device(0));
                Assert.Equal(1, Ui.Run(() => Pane.Commands.Rows.Count));
                Assert.Equal(new[] { "Power[TV]_C1/S1", "C1 / S1", "C1 / S2 , C2 / S3", "2", "3" }, Pane.CommandRow(0).Skip(2).Where((v, i) => new[] { 0, 1, 4, 6, 7 }.Contains(i)));
                Assert.Equal(new[] { "Light", "1/0/1", "1Bit", "Power[TV]_C1/S1", "Power[TV]_C1/S1" }, Enumerable.Range(2, 5).Select(c => Pane.Cell(0, 0, c)));
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from DeviceCommandtable"));
            }
        }

        [Fact]
        public void EditorChecksRefuseWithTheirMessages()
        {
            using (App app = App.Start())
            {
                string file = DeviceWithFunctions(app);
                Add("Power", 1, 1, 1, 3);
                Add("Mute", 1, 2);
                Ui.Messages.Clear();
                // Answers the message box with OK, presses the button, and checks the last message
                // shown.
                Action<string, string> refused = (message, press) =>
                {
                    Ui.Answer(DialogResult.OK);
                    Pane.Press(press);
                    Assert.Equal(message, Ui.Messages.Last());
                };

                // No function chosen: refreshing the learned-code manager forgets the picked one.
                Pane.PickFunction("Mute");
                Pane.Click("RefreshEEToolStripMenuItem");
                refused("Please select a function to configure", "AddCommandbutton");

                Pane.PickFunction("Mute");
                Set("AutomaticNameCmdcheckBox", false);
                // With the auto name off, a name of only a space counts as empty.
                Set("DeviceFunctiontextBox", " ");
                refused("Function name can not be empty", "AddCommandbutton");
                // The first command already has this name.
                Set("DeviceFunctiontextBox", "Power[TV]_C1/S1");
                refused("This function name already exist", "AddCommandbutton");

                // The main command of the first command: Cancel keeps it, OK overwrites it.
                Set("DeviceFunctiontextBox", "Quiet");
                Pane.SetCommand(1, 1);
                Ui.Answer(DialogResult.Cancel);
                // C1/S1 is already the main command of Power. Answering Cancel leaves that row as
                // it was.
                Pane.Press("AddCommandbutton");
                Assert.StartsWith("This command number has been configured,if overwrite", Ui.Messages.Last());
                Assert.Equal("Power[TV]_C1/S1", Pane.CommandRow(0)[2]);
                Pane.PickFunction("Mute");
                Set("DeviceFunctiontextBox", "Quiet");
                Pane.SetCommand(1, 1);
                Ui.Answer(DialogResult.OK);
                Pane.Press("AddCommandbutton");
                // Answering OK replaces row 0 with the new command: name Quiet, function Mute, and
                // no attached commands.
                Assert.Equal(new[] { "Quiet", "C1 / S1", "TV", "Mute", "" }, Pane.CommandRow(0).Skip(2).Take(5));
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from DeviceCommandtable where maincmd=0 and CmdFunction='Quiet' and function='Mute' and attachcmdcount=0"));

                // Attached commands: the main one is not taken, nor a sixth; the main one cannot
                // move onto an attached one.
                int count = Ui.Messages.Count;
                Pane.PickFunction("Power");
                // The main command is C2/S1, followed by seven attached pairs. The pair C2/S1 is
                // the main command and is skipped. C3/S5 would be a sixth attached command and is
                // skipped as well, so five remain. The unchanged message count shows that neither
                // skip raises a message.
                Pane.SetCommand(2, 1, 2, 1, 2, 2, 3, 1, 3, 2, 3, 3, 3, 4, 3, 5);
                Assert.Equal("Channel: 2  ,  Scene NO: 02;Channel: 3  ,  Scene NO: 01;Channel: 3  ,  Scene NO: 02;Channel: 3  ,  Scene NO: 03;Channel: 3  ,  Scene NO: 04", Value("LSList"));
                Assert.Equal(count, Ui.Messages.Count);
                Ui.Answer(DialogResult.OK);
                // Channel index 2 would make the main command C3/S1, which is in the attached
                // list. A message is shown and the channel goes back to index 1.
                Pane.Choose("LMChannel", 2);
                Assert.Equal("This command is configured in attached command list now", Ui.Messages.Last());
                Assert.Equal(1, Value("LMChannel"));
                Ui.Answer(DialogResult.OK);
                // Scene index 1 would make the main command C2/S2, which is also attached. A
                // second message is shown and the scene goes back to index 0.
                Pane.Choose("LMScene", 1);
                Assert.Equal(count + 2, Ui.Messages.Count);
                Assert.Equal(0, Value("LMScene"));
                // Removing attached commands, with the button and with the list's menu.
                Ui.Run(() => Pane.Get<ListBox>("LSList").SelectedIndex = 1);
                Pane.Press("RemoveSlavebutton");
                // After C3/S1 is removed, index 3 of the list points at C3/S4, which the menu item
                // then removes.
                Ui.Run(() => Pane.Get<ListBox>("LSList").SelectedIndex = 3);
                Pane.Click("DeleteAttachCmdtoolStripMenuItem");
                Assert.Equal("Channel: 2  ,  Scene NO: 02;Channel: 3  ,  Scene NO: 02;Channel: 3  ,  Scene NO: 03", Value("LSList"));

                // Modify: the main command of another command is refused.
                Pane.ClickCommand(1, true);
                Pane.SetCommand(1, 1);
                // C1/S1 is the main command of row 0, so changing row 1 to it is refused, and row
                // 1 keeps C1/S2.
                refused("This scene number has been configured,Please reconfigure!", "AddCommandbutton");
                Assert.Equal("C1 / S2", Pane.CommandRow(1)[3]);
            }
        }

        [Fact]
        public void TestSendsTheStoredCommandThroughTheLearner()
        {
            // A file name unique to this run, so the check reads only the code this test sends.
            string sent = Path.Combine(Path.GetTempPath(), "sent-" + Guid.NewGuid() + ".txt");
            using (App app = App.Start())
            {
                string file = DeviceWithFunctions(app);
                Add("Mute", 2, 3);
                Environment.SetEnvironmentVariable("IR_LEARNER_SENT", sent);
                string title = null;
                bool learn = true;
                Ui.Expect(f =>
                {
                    title = f.Text;
                    learn = Ui.Find<Button>(f, "Learnbutton").Enabled;
                    Ui.Call(Ui.Find<Button>(f, "Testbutton"), "OnClick", EventArgs.Empty);
                    // A WinForms Timer checks every 100 ms until the file exists, then closes the
                    // dialog so that the test can go on.
                    Timer timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        if (!File.Exists(sent)) return;
                        timer.Dispose();
                        f.Close();
                    };
                    timer.Start();
                });
                Pane.ClickCommand(0);
                Pane.Click("TestCommandCodetoolStripMenuItem");
                // Cleared so that sends in later tests are not added to this file.
                Environment.SetEnvironmentVariable("IR_LEARNER_SENT", null);
                Assert.EndsWith("--->TV", title);
                Assert.False(learn);
                // Emit writes round(12e6 / period) as the carrier. For the 38 kHz carrier shown in
                // the rows, the period is 316 ticks, and 12e6 / 316 ≈ 37974.7 rounds to 37975. The
                // durations follow, as the stored availabledata with its commas replaced by
                // spaces.
                Assert.Equal("37975 " + Files.Text(file, Default, "select availabledata from DeviceCommandtable").Replace(',', ' ') + "\n", File.ReadAllText(sent));
            }
        }

        [Fact]
        public void DeletingACommandAGroupRowUsesListsTheRowAndADoubleClickJumpsToIt()
        {
            using (App app = App.Start())
            {
                DeviceWithFunctions(app);
                Add("Power", 1, 1);
                Add("Mute", 1, 2);
                // Two rows on channel B; the second calls Mute at value 0.
                Pane.EditRow(1, 0, "Fan", "1/0/2", "1Byte", "Any Command", "Any Command");
                Pane.SaveRow(1, 0);
                Pane.Click("NewtoolStripMenuItem");
                Pane.EditRow(1, 1, "Light", "1/0/3", "1Bit", "Power[TV]_C1/S1", "Mute[TV]_C1/S2");
                Pane.SaveRow(1, 1);
                // Cell 0 holds the row's id, which the error entry starts with.
                string id = Pane.Cell(1, 1, 0);

                Pane.ClickCommand(1);
                Ui.Answer(DialogResult.Yes);
                Pane.Click("DeleteCommandtoolStripMenuItem");
                // Mute is in use by the Light row, so the delete first warns that the group
                // configuration may change.
                Assert.StartsWith("Delete the selected item may affect the group configuration", Ui.Messages.Last());
                ListView errors = ErrorListForm.ErrorStaticlistView;
                // The error list shows at the bottom (auto-hide); opening it shows the entry.
                DockContent list = Ui.Field<DockContent>(typeof(MainWindow), "_ErrorListForm");
                Assert.False(Ui.Run(() => list.IsHidden));
                // A click on its tab makes it the shown auto-hide pane.
                Ui.Run(() => list.DockPanel.ActiveAutoHideContent = list);
                Assert.True(Ui.WaitFor(() => errors.Visible));
                Assert.Equal("Error List", Ui.Run(() => list.TabText));
                Assert.Equal(new[] { id + "|1|1|1|IR Device1|In [Channel B],the command[Value=0] of function [Light] is deleted" },
                    Ui.Run(() => errors.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray()));

                // The double-click is made 2 pixels inside the entry's bounds, so that it lands on
                // the entry.
                System.Drawing.Rectangle bounds = Ui.Run(() => errors.Items[0].Bounds);
                Assert.Equal(4, Ui.Run(() => Pane.Get<TabControl>("IRGroupConfigtabcontrol").SelectedIndex));
                Pane.Raise(errors, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 2, bounds.Y + 2, 0));
                // The double-click moves the tab control from index 4 to channel B's tab and puts
                // the current cell on row 1, the Light row.
                Assert.Equal(1, Ui.Run(() => Pane.Get<TabControl>("IRGroupConfigtabcontrol").SelectedIndex));
                Assert.Equal(1, Ui.Run(() => Pane.Grid(1).CurrentCell.RowIndex));
            }
        }
    }
}
