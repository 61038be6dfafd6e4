/*
 * Drives the learning-code manager pane end to end: IRCodes writes code files for the learner and
 * wraps the user's steps (new configuration with an appliance, learning in LearnIR, testing a
 * function, renaming in the tree), and the tests check each step both on screen and in the
 * configuration file's SQLite tables through Files.Count. The learner is steered by environment
 * variables: IR_LEARNER_CODE names the file it reports as received, and IR_LEARNER_SENT names the
 * file it writes an emitted code to. Ui.Expect handlers and Ui.Answer replies must be queued
 * before the click that raises their dialog.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static test_program_for_Falcon.Tests.IRCodes;

namespace test_program_for_Falcon.Tests
{
    /// <summary>
    /// Codes for the stand-in learner, and the learning-code manager's jobs as a user does them.
    /// </summary>
    public static class IRCodes
    {
        /// <summary>A code for the stand-in learner: carrier Hz, header, 32 bits LSB first (560 µs marks), trailing mark.</summary>
        public static string Code(int carrier, int headerMark, int headerSpace, params int[] bytes)
        {
            // Each byte becomes eight mark/space pairs, bit 0 first; 0x05 gives " 560 1690 560 560
            // 560 1690" followed by five " 560 560".
            string bits = string.Concat(bytes.Select(b => string.Concat(Enumerable.Range(0, 8).Select(i => (b >> i & 1) == 1 ? " 560 1690" : " 560 560"))));
            string file = Path.Combine(Path.GetTempPath(), "ir-" + Guid.NewGuid().ToString("N") + ".txt");
            // Line one holds the carrier, line two the header mark and space, 64 bit durations and
            // a trailing 560, so four bytes give 67 durations.
            File.WriteAllText(file, carrier + "\n" + headerMark + " " + headerSpace + bits + " 560\n");
            return file;
        }

        /// <summary>
        /// Written once as temp files and shared by all tests; Power and VolUp differ only in their
        /// last two bytes, Mute and Mute2 also in their carrier.
        /// </summary>
        public static readonly string Power = Code(38000, 9000, 4500, 0x00, 0xFF, 0xA2, 0x5D);
        public static readonly string Mute = Code(36000, 4500, 4500, 0x07, 0x07, 0x0F, 0xF0);
        public static readonly string Mute2 = Code(40000, 4500, 4500, 0x07, 0x07, 0x10, 0xEF);
        public static readonly string VolUp = Code(38000, 9000, 4500, 0x00, 0xFF, 0x18, 0xE7);

        public static Action<Form> NewAppliance(string name)
        {
            return f =>
            {
                // Assumes the dialog's first TextBox is the name field, then clicks through the
                // form's AcceptButton.
                f.Controls.OfType<TextBox>().First().Text = name;
                Ui.Call(f.AcceptButton, "OnClick", EventArgs.Empty);
            };
        }

        /// <summary>Makes a configuration file through File ▸ New and adds the appliance "TV" to it.</summary>
        public static string NewConfigWithTV(App app)
        {
            string file = Files.NewConfig(app);
            Ui.Expect(NewAppliance("TV"));
            Pane.Menu(Pane.CodeNode(), "EEtoolStripMenuItem");
            return file;
        }

        /// <summary>Learns codes in the appliance's "learn new function" dialog, saving each under its name: code, name, code, name...</summary>
        public static void Learn(string appliance, params string[] codesAndNames)
        {
            // One dialog serves every pair, staying open after each OK until Cancel closes it; an
            // odd-length codesAndNames makes codesAndNames[i + 1] throw IndexOutOfRangeException.
            LearnIR learn = Pane.MenuOpening<LearnIR>(Pane.CodeNode(appliance), "NewEEFunctiontoolStripMenuItem");
            for (int i = 0; i < codesAndNames.Length; i += 2)
            {
                Capture(learn, codesAndNames[i]);
                string name = codesAndNames[i + 1];
                Ui.Run(() => Ui.Find<TextBox>(learn, "Fname").Text = name);
                Pane.Press(learn, "Okbutton");
            }
            Pane.Press(learn, "Cancelbutton");
            Pane.Closed(learn);
        }

        /// <summary>Points the learner at the code, presses Learn and waits until the code is received and encoded.</summary>
        public static void Capture(LearnIR learn, string code)
        {
            Environment.SetEnvironmentVariable("IR_LEARNER_CODE", code);
            // A re-learn opens showing the stored code; the new one is awaited in an emptied box.
            Ui.Run(() => Ui.Find<RichTextBox>(learn, "RecBuf").Text = "");
            Pane.Press(learn, "Learnbutton");
            // The file's numbers are the carrier plus the durations, so a Code file's 68 numbers
            // mean 67 pulses.
            int pulses = Numbers(File.ReadAllText(code)).Length - 1;
            Assert.True(Ui.WaitFor(() => Ui.Find<RichTextBox>(learn, "RecBuf").Text.Contains("Encode Type") && learn.TestPulseCount == pulses));
        }

        static int[] Numbers(string text)
        {
            return text.Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
        }

        /// <summary>Tests a function of the list in the test dialog, opened by double-click or the list's menu; returns what the learner emitted.</summary>
        public static string Test(string function, bool doubleClick)
        {
            // A fresh file per call, so a file left by an earlier test cannot satisfy the wait
            // below.
            string sent = Path.Combine(Path.GetTempPath(), "sent-" + Guid.NewGuid() + ".txt");
            Environment.SetEnvironmentVariable("IR_LEARNER_SENT", sent);
            ListView list = Pane.Get<ListView>("EEFunctionlistView");
            ToolStripItem item = Pane.Get<ToolStripItem>("TestIRCodetoolStripMenuItem");
            // Selects the row whose second column is the function; Single throws if no row or
            // several rows match.
            Ui.Run(() => list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == function).Selected = true);
            LearnIR learn = Pane.Opening<LearnIR>(() =>
            {
                // A double-click is simulated by raising OnMouseDoubleClick with a left-button,
                // two-click event; otherwise the Test menu item is clicked.
                if (doubleClick) Ui.Call(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                else item.PerformClick();
            });
            Pane.Press(learn, "Testbutton");
            // Waiting for the closing newline avoids reading the file while the learner is still
            // writing it.
            Assert.True(Ui.WaitFor(() => File.Exists(sent) && File.ReadAllText(sent).EndsWith("\n")));
            Environment.SetEnvironmentVariable("IR_LEARNER_SENT", null);
            Pane.Press(learn, "Cancelbutton");
            Pane.Closed(learn);
            return File.ReadAllText(sent);
        }

        /// <summary>The emitted code is the learned one: carrier within 0.5 %, each duration within 5 µs.</summary>
        public static void AssertSent(string code, string sent)
        {
            int[] expected = Numbers(File.ReadAllText(code)), actual = Numbers(sent);
            Assert.Equal(expected.Length, actual.Length);
            // For a 38000 carrier the accepted range is 37810 to 38190; a 9000 duration accepts
            // 8995 to 9005.
            Assert.InRange(actual[0], expected[0] * 0.995, expected[0] * 1.005);
            for (int i = 1; i < expected.Length; i++) Assert.InRange(actual[i], expected[i] - 5, expected[i] + 5);
        }

        public static void Rename(TreeNode node, string text)
        {
            // The menu item starts label editing; the edit box is the tree's only visible TextBox,
            // and EndEdit(false) commits the text instead of cancelling.
            Pane.Menu(node, "ERenametoolStripMenuItem");
            TextBox box = Ui.Run(() => Pane.CodeTree.Controls.OfType<TextBox>().Single(b => b.Visible));
            Ui.Run(() => box.Text = text);
            Ui.Run(() => node.EndEdit(false));
        }

    }

    /// <summary>
    /// The IR learning-code manager (appliance tree, its menus and the function list) with the stand-in learner.
    /// </summary>
    public class IRCodeManagerTests
    {
        const string Default = "<config-file-password>";

        [Fact]
        public void AnApplianceIsAddedAndAnExistingNameRefused()
        {
            using (App app = App.Start())
            {
                string file = NewConfigWithTV(app);
                Ui.Messages.Clear();
                // One dialog receives both names: "TV" is refused and the dialog stays open, then
                // "Radio" is accepted; the queued OK closes the refusal message.
                Ui.Expect(f => { NewAppliance("TV")(f); NewAppliance("Radio")(f); });
                Ui.Answer(DialogResult.OK);
                Pane.Menu(Pane.CodeNode(), "EEtoolStripMenuItem");
                Assert.Equal(new[] { "The appliance \"TV\" already exists, please rename!" }, Ui.Messages);
                Assert.Equal(new[] { "TV", "Radio" }, Pane.Children(Pane.CodeNode()));
                Assert.Equal(2L, Files.Count(file, Default, "select count(*) from ElectronicEquipmenttable"));
            }
        }

        [Fact]
        public void TwoLearnedCodesAppearUnderTheApplianceAndAreTestedWithTheirDataAfterReopening()
        {
            string file;
            using (App app = App.Start())
            {
                file = NewConfigWithTV(app);
                Learn("TV", Power, "Power", Mute, "Mute");
                Assert.Equal(new[] { "Power", "Mute" }, Pane.Children(Pane.CodeNode("TV")));
                // The join matches on both the appliance ID and its name, so a code counts only
                // when both columns point at TV.
                Assert.Equal(2L, Files.Count(file, Default, "select count(*) from Commandtable c join ElectronicEquipmenttable e on c.EEID=e.ID and c.ElectronicEquipment=e.ElectronicEquipment"));
            }
            // A second instance, started after the first is disposed, has to show the rows and
            // send the codes again from the file.
            using (App.Start(false))
            {
                Pane.LeftClick(Pane.CodeNode("TV"));
                // Each row reads function, appliance, frequency and pulse count; 67 is the
                // duration count of every Code file.
                Assert.Equal(new[] { "Power TV 38.00KHZ 67", "Mute TV 36.14KHZ 67" }, Pane.FunctionRows());
                AssertSent(Power, Test("Power", false));
                AssertSent(Mute, Test("Mute", true));
            }
        }

        [Fact]
        public void ReLearningAFunctionReplacesItsCode()
        {
            using (App app = App.Start())
            {
                string file = NewConfigWithTV(app);
                Learn("TV", Mute, "Mute");
                LearnIR learn = Pane.MenuOpening<LearnIR>(Pane.CodeNode("TV", "Mute"), "ModifyEFunctiontoolStripMenuItem");
                Capture(learn, Mute2);
                Pane.Press(learn, "Okbutton");
                Pane.Closed(learn);
                Assert.Equal(new[] { "Mute TV 40.07KHZ 67" }, Pane.FunctionRows());
                // A count of 1 shows the stored Mute row was updated in place, not joined by a
                // second one.
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from Commandtable where function='Mute' and frequencystm=300"));
                AssertSent(Mute2, Test("Mute", true));
            }
        }

        [Fact]
        public void AppliancesAndFunctionsAreRenamedInTheTree()
        {
            using (App app = App.Start())
            {
                string file = NewConfigWithTV(app);
                Learn("TV", Power, "Power");
                Rename(Pane.CodeNode("TV"), "Living TV");
                Rename(Pane.CodeNode("Living TV", "Power"), "On/Off");
                Assert.Equal(new[] { "On/Off" }, Pane.Children(Pane.CodeNode("Living TV")));
                Assert.Equal(new[] { "On/Off Living TV 38.00KHZ 67" }, Pane.FunctionRows());
                // Both new names must appear together, so the appliance name stored in
                // Commandtable follows the rename.
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from Commandtable c join ElectronicEquipmenttable e on c.EEID=e.ID and c.ElectronicEquipment=e.ElectronicEquipment where e.ElectronicEquipment='Living TV' and c.function='On/Off'"));
            }
        }

        [Fact]
        public void AFunctionAndAnApplianceAreDeletedWithTheirCodes()
        {
            using (App app = App.Start())
            {
                string file = NewConfigWithTV(app);
                Learn("TV", Power, "Power", VolUp, "Vol+");
                Ui.Answer(DialogResult.Yes);
                Pane.Menu(Pane.CodeNode("TV", "Vol+"), "EDeletetoolStripMenuItem");
                Assert.Equal(new[] { "Power" }, Pane.Children(Pane.CodeNode("TV")));
                Assert.Equal(new[] { "Power TV 38.00KHZ 67" }, Pane.FunctionRows());
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from Commandtable"));
                Ui.Answer(DialogResult.Yes);
                Pane.Menu(Pane.CodeNode("TV"), "EDeletetoolStripMenuItem");
                Assert.Empty(Pane.Children(Pane.CodeNode()));
                // The sum is zero only when the appliance and its remaining Power code are both
                // gone.
                Assert.Equal(0L, Files.Count(file, Default, "select count(*) from Commandtable") + Files.Count(file, Default, "select count(*) from ElectronicEquipmenttable"));
            }
        }

        [Fact]
        public void RefreshRereadsTheFileDisplayAllStaysOfferedAndTheListFollowsTheClickedNode()
        {
            using (App app = App.Start())
            {
                string file = NewConfigWithTV(app);
                Learn("TV", Power, "Power");
                // Writes an appliance straight into the file while the app is open, so only
                // Refresh can show it.
                using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file + ";password=" + Default))
                {
                    c.Open();
                    new SQLiteCommand("insert into ElectronicEquipmenttable(ElectronicEquipment) values('Radio')", c).ExecuteNonQuery();
                }
                Pane.Menu(Pane.CodeNode(), "RefreshEEToolStripMenuItem");
                Assert.Equal(new[] { "TV", "Radio" }, Pane.Children(Pane.CodeNode()));
                Learn("Radio", Mute, "Tune");
                // Display all is tried from the root, an appliance and a function node, and each
                // must list every function in the file.
                foreach (TreeNode node in new[] { Pane.CodeNode(), Pane.CodeNode("TV"), Pane.CodeNode("Radio", "Tune") })
                {
                    Pane.Menu(node, "DisplayAlltoolStripMenuItem");
                    Assert.Equal(new[] { "Power TV 38.00KHZ 67", "Tune Radio 36.14KHZ 67" }, Pane.FunctionRows());
                }
                // A left click narrows the list to the clicked appliance or function.
                Pane.LeftClick(Pane.CodeNode("TV"));
                Assert.Equal(new[] { "Power TV 38.00KHZ 67" }, Pane.FunctionRows());
                Pane.LeftClick(Pane.CodeNode("Radio", "Tune"));
                Assert.Equal(new[] { "Tune Radio 36.14KHZ 67" }, Pane.FunctionRows());
            }
        }
    }
}
