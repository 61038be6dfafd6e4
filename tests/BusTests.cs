/*
 * Drives the Debug pane of the main window as a user would, and checks what reaches its traffic
 * grid and its message boxes. The helpers reach the pane's private controls by field name through
 * Ui.Field, change them on the UI thread, and raise button clicks. Rows() flattens the grid into
 * "direction address value" strings, so one Assert.Equal checks both the content and the order of
 * the traffic. A message box is answered by calling Ui.Answer before the click that shows it, and
 * its text is then read from Ui.Messages. Each test starts with App.Start(), which removes the
 * saved config. The last test starts a second run with App.Start(false), so that run sees what the
 * first one saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace test_program_for_Falcon.Tests
{
    public class BusTests
    {
        /// <summary>
        /// Read afresh on every use, so it always gives the pane of the current run; App.Start
        /// resets _DebugForm to null and waits until the new pane is shown.
        /// </summary>
        static DebugForm Debug { get { return MainWindow._DebugForm; } }

        /// <summary>
        /// The name must match a field of DebugForm exactly, or Ui.Field cannot find the control.
        /// </summary>
        static T Control<T>(string name) { return Ui.Field<T>(Debug, name); }

        static void Click(string button)
        {
            // The button's click event, raised whether or not the pane has been painted yet.
            Button b = Control<Button>(button);
            // Ui.Call calls the protected OnClick method by name, on the UI thread.
            Ui.Run(() => Ui.Call(b, "OnClick", EventArgs.Empty));
        }

        /// <summary>
        /// dataType is an index into DataType_comboBox. The tests send "200" with index 1 and "9"
        /// with index 2, and index 1 is refused past 0..255 while index 2 is refused past 0..15. A
        /// null value leaves the value box as it is, which the sends with index 0 and the reads
        /// rely on.
        /// </summary>
        static void Set(int dataType, string address, string value = null)
        {
            Ui.Run(() =>
            {
                Control<ComboBox>("DataType_comboBox").SelectedIndex = dataType;
                Control<ComboBox>("GroupAddresscomboBox").Text = address;
                if (value != null) Control<TextBox>("GroudValueBYTEStextBox").Text = value;
            });
        }

        /// <summary>The traffic grid's rows: direction, group address, value.</summary>
        static string[] Rows()
        {
            // Cells 2, 4 and 6 hold the direction, the group address and the value, so a send of
            // 200 to 1/1/2 becomes "To bus 1/1/2 200". The grid's empty new-row line is skipped.
            DataGridView grid = Control<DataGridView>("Eyesee_dataGridView");
            return Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells[2].Value + " " + r.Cells[4].Value + " " + r.Cells[6].Value).ToArray());
        }

        [Fact]
        public void ValuesSentToTheLineAreReadBackAndDisconnectingNeedsTheLinkAgain()
        {
            using (App app = App.Start())
            {
                // The expected messages below are the texts shown while Language_flag is false.
                MainWindow.Language_flag = false;
                Ui.Messages.Clear();
                Ui.Answer(DialogResult.OK);
                Click("SendGrouddata_button");
                // Before the bus is linked, a send shows only this one message and adds no row to
                // the grid.
                Assert.Equal(new[] { "Please link the bus!" }, Ui.Messages);

                app.Click("ConnectKBusToolStripMenuItem");
                Assert.True(MainWindow.connectflag);
                Set(0, "1/1/1");
                Click("SendGrouddata_button");
                Set(1, "1/1/2", "200");
                Click("SendGrouddata_button");
                Set(2, "1/1/4", "9");
                Click("SendGrouddata_button");
                // Each read gives back the value last sent to that address: 1/1/1 gives 1 and
                // 1/1/2 gives 200. Nothing was sent to 1/1/3, so it gives the row "unreadable
                // 1/1/3 -".
                Set(0, "1/1/1");
                Click("Read_button");
                Set(0, "1/1/2");
                Click("Read_button");
                Set(0, "1/1/3");
                Click("Read_button");
                Assert.Equal(new[] { "To bus 1/1/1 1", "To bus 1/1/2 200", "To bus 1/1/4 9", "From bus 1/1/1 1", "From bus 1/1/2 200", "unreadable 1/1/3 -" }, Rows());

                // Clear empties the traffic grid.
                ToolStripItem clear = Control<ToolStripItem>("deleteToolStripMenuItem");
                // The clear item is a field of the Debug pane, so it is found with Control and not
                // with app.Click.
                Ui.Run(() => clear.PerformClick());
                Assert.Empty(Rows());

                // Disconnecting clears connectflag, and a send is refused again with the same
                // message as before linking.
                app.Click("DisConnectKBusToolStripMenuItem");
                Assert.False(MainWindow.connectflag);
                Ui.Messages.Clear();
                Ui.Answer(DialogResult.OK);
                Click("SendGrouddata_button");
                Assert.Equal(new[] { "Please link the bus!" }, Ui.Messages);
            }
        }

        [Fact]
        public void ANonNumericOrOversizedValueIsRefusedWithItsMessage()
        {
            using (App app = App.Start())
            {
                MainWindow.Language_flag = false;
                app.Click("ConnectKBusToolStripMenuItem");
                // Each of these values is refused with the same message, the empty string
                // included.
                foreach (string value in new[] { "abc", "1a", "" })
                {
                    Ui.Messages.Clear();
                    Set(1, "1/1/2", value);
                    Ui.Answer(DialogResult.OK);
                    Click("SendGrouddata_button");
                    Assert.Equal(new[] { "Values\u200Bcan not contain non-numeric characters!" }, Ui.Messages);
                }
                // Digits past the int range are refused with the range of the data type.
                foreach (int dataType in new[] { 1, 2 })
                {
                    Ui.Messages.Clear();
                    // This value overflows int, so it is refused with the range message of the
                    // data type and not with the non-numeric one.
                    Set(dataType, "1/1/2", "99999999999");
                    Ui.Answer(DialogResult.OK);
                    Click("SendGrouddata_button");
                    Assert.Equal(new[] { dataType == 1 ? "The range of values\u200Bfrom 0 to 255!" : "The range of values\u200Bfrom 0 to 15!" }, Ui.Messages);
                }
                // No refused value was sent, so the grid has no rows even though the bus was
                // linked.
                Assert.Empty(Rows());
            }
        }

        [Fact]
        public void AWriteListIsSavedKeptAfterARestartAndRunsInALoop()
        {
            using (App app = App.Start())
            {
                Ui.Run(() => Control<ComboBox>("SendMode_comboBox").SelectedIndex = 2);
                // The handler runs on the dialog that the following AddGroupList_button click
                // opens. Okbutton stores the list in the software config, which the second run
                // reads back.
                Ui.Expect(f =>
                {
                    // Each entry gives the group address, the index in the dialog's data-type box,
                    // the value and the delay.
                    foreach (string[] t in new[] { new[] { "2/0/1", "0", "1", "0" }, new[] { "2/0/2", "2", "120", "2" }, new[] { "2/0/3", "1", "7", "0" } })
                    {
                        Ui.Find<TextBox>(f, "GroupAddress_textBox").Text = t[0];
                        Ui.Field<ComboBox>(f, "DataType_comboBox").SelectedIndex = int.Parse(t[1]);
                        Ui.Find<NumericUpDown>(f, "Value_numericUpDown").Value = int.Parse(t[2]);
                        Ui.Find<NumericUpDown>(f, "Delay_numericUpDown").Value = int.Parse(t[3]);
                        Ui.Find<Button>(f, "Addbutton").PerformClick();
                    }
                    Ui.Find<Button>(f, "Okbutton").PerformClick();
                });
                Click("AddGroupList_button");
            }
            // App.Start(false) keeps the config file of the first run, so the list saved there is
            // loaded again.
            using (App app = App.Start(false))
            {
                MainWindow.Language_flag = false;
                app.Click("ConnectKBusToolStripMenuItem");
                Ui.Run(() => Control<ComboBox>("SendMode_comboBox").SelectedIndex = 2);
                string[] shown = null;
                bool inRow = false;
                Ui.Expect(f =>
                {
                    // Subitems 2, 4, 5 and 6 hold the address, the data-type name, the value and
                    // the delay.
                    ListViewItem[] items = Ui.Field<ListView[]>(f, "Lists")[0].Items.Cast<ListViewItem>().ToArray();
                    shown = items.Select(i => i.SubItems[2].Text + " " + i.SubItems[4].Text + " " + i.SubItems[5].Text + " " + i.SubItems[6].Text).ToArray();
                    // Each value is drawn in its own row.
                    inRow = items.All(i => i.SubItems[2].Bounds.Y == i.Bounds.Y);
                    Ui.Find<Button>(f, "Okbutton").PerformClick();
                });
                Click("AddGroupList_button");
                // In this dialog type index 0 is shown as "On/Off", 1 as "4Bit" and 2 as "Byte",
                // so the entry ("2/0/2", "2", ...) reads back as "2/0/2 Byte 120 2".
                Assert.Equal(new[] { "2/0/1 On/Off 1 0", "2/0/2 Byte 120 2", "2/0/3 4Bit 7 0" }, shown);
                Assert.True(inRow);

                Ui.Run(() => Control<NumericUpDown>("Cycle_numericUpDown").Value = 2);
                Click("Status_button");
                // The button text goes back to "Start" when the run has ended; the wait is allowed
                // up to 20000 ms.
                Assert.True(Ui.WaitFor(() => Control<Button>("Status_button").Text == "Start", 20000));
                string[] rows = Rows();
                // A cycle count of 2 writes the three entries twice, between a "Start" row and an
                // "End" row, which makes 8 rows.
                Assert.Equal(new[] { "Start - -", "To bus 2/0/1 1", "To bus 2/0/2 120", "To bus 2/0/3 7", "To bus 2/0/1 1", "To bus 2/0/2 120", "To bus 2/0/3 7", "End - -" }, rows);
                DataGridView grid = Control<DataGridView>("Eyesee_dataGridView");
                // Cell 0 numbers the rows from 1 to 8 in the order they were added.
                Assert.Equal(Enumerable.Range(1, 8).Select(n => n.ToString()), Ui.Run(() => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value.ToString()).ToArray()));
            }
        }
    }
}
