/*
 * Tests the database pane, which shows a chosen table of the open file, and UpdateForm, which
 * queries, updates and deletes rows starting from a double-clicked cell. Publicgrid is the current
 * grid and follows edits and queries. Contrastgrid is the reference grid and changes only when an
 * update or delete lands. Files.Count checks the file itself.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace test_program_for_Falcon.Tests
{
    public class DatabasePaneTests
    {
        const string Default = "<config-file-password>";

        static DataGridView Grid(DockContent pane, string name) { return Ui.Find<DataGridView>(pane, name); }

        /// <summary>
        /// Reads the Device column of every row of the grid's DataTable source, on the UI thread.
        /// </summary>
        static string[] Devices(DataGridView grid)
        {
            return Ui.Run(() => ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["Device"].ToString()).ToArray());
        }

        /// <summary>
        /// Raises the button's click by calling its OnClick method on the UI thread.
        /// </summary>
        static void Press(Form form, string button)
        {
            Ui.Run(() => Ui.Call(Ui.Find<Button>(form, button), "OnClick", EventArgs.Empty));
        }

        [Fact]
        public void RowsOfTheDeviceTableAreQueriedUpdatedAndDeletedThroughUpdateForm()
        {
            using (App app = App.Start())
            {
                string file = Files.NewConfig(app);
                // Two new devices give the rows IR Device1 and IR Device2.
                Pane.NewDevice();
                Pane.NewDevice();
                app.Click("databaseToolStripMenuItem");
                DockContent pane = Ui.Field<DockContent>(app.Window, "_DataBaseTestForm");
                Assert.Equal(DockState.Document, Ui.Run(() => pane.DockState));
                Ui.Run(() => Ui.Find<ComboBox>(pane, "Table_comboBox").Text = "IRDevicestable");
                Press(pane, "Showbutton");
                DataGridView current = Grid(pane, "Publicgrid"), reference = Grid(pane, "Contrastgrid");
                Assert.Equal(new[] { "IR Device1", "IR Device2" }, Devices(current));

                // A value edited in the current table goes to UpdateForm with its row.
                Ui.Run(() => current.Rows[1].Cells["Device"].Value = "Hall");
                // DataGridViewCellEventArgs takes column then row, so this is column 1 of row 1,
                // the row edited to Hall.
                Pane.Raise(current, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 1));
                Form update = Ui.Run(() => Application.OpenForms.Cast<Form>().Single(f => f is UpdateForm));
                CheckedListBox by = Ui.Find<CheckedListBox>(update, "InquireBasecheckedListBox"), set = Ui.Find<CheckedListBox>(update, "UpdateObjectcheckedListBox");
                // The row is found by ID and its Device field is the one to update.
                Ui.Run(() => { by.SetItemChecked(by.Items.IndexOf("ID"), true); set.SetItemChecked(set.Items.IndexOf("Device"), true); });
                Press(update, "Iquirebutton");
                // The query narrows the current grid to the row with that ID, showing its stored
                // name, while the reference keeps both rows.
                Assert.Equal(new[] { "IR Device2" }, Devices(current));
                Assert.Equal(2, Devices(reference).Length);
                Press(update, "Updatebutton");
                // The label starts with the same success text whatever the language.
                Assert.StartsWith("更新成功", Ui.Run(() => Ui.Find<Label>(update, "Messagelabel").Text));
                Assert.Equal(new[] { "IR Device2" }, Devices(reference));
                Assert.Equal(new[] { "Hall" }, Devices(current));
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from IRDevicestable where Device='Hall'"));

                // Row 0 (IR Device1) is handed to the same UpdateForm, this time to be deleted by
                // its ID.
                Pane.Raise(current, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0));
                Ui.Run(() => by.SetItemChecked(by.Items.IndexOf("ID"), true));
                Press(update, "Deletebutton");
                Assert.StartsWith("删除成功", Ui.Run(() => Ui.Find<Label>(update, "Messagelabel").Text));
                Assert.Equal(new[] { "Hall" }, Devices(reference));
                Assert.Equal(new[] { "IR Device1" }, Devices(current));
                // The file keeps one row, Hall.
                Assert.Equal(1L, Files.Count(file, Default, "select count(*) from IRDevicestable"));
                Ui.Run(() => update.Dispose());
            }
        }
    }
}
