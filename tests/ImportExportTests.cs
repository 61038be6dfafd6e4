/*
 * Exports learned codes from a configuration to a new .IRCode file and imports them into another
 * configuration, then compares the Commandtable rows of both files through Rows and the Codes
 * query. Before each menu click, Ui.Expect handlers are queued in the order its dialogs appear:
 * first the file dialog (NewCodeFile or Files.Type), then the list dialog (Confirm), which records
 * the rows it lists. The status text read by Status must be "Ready" after a finished transfer and
 * unchanged after a cancelled one.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static test_program_for_Falcon.Tests.IRCodes;

namespace test_program_for_Falcon.Tests
{
    /// <summary>
    /// Export of learned codes to an .IRCode file and their import into another configuration, from the learning-code manager's menu.
    /// </summary>
    public class ImportExportTests
    {
        const string Default = "<config-file-password>";
        /// <summary>
        /// ID is only used for ordering, so rows from two files compare by content and order.
        /// </summary>
        const string Codes = "select ElectronicEquipment, function, frequency, CommpressAvaildLen, AvaildCount, frequencystm, pulsecount, availabledata, compressperiod, compressdata from Commandtable";

        static string[] Rows(string file, string sql)
        {
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file + ";password=" + Default))
            {
                c.Open();
                SQLiteDataReader r = new SQLiteCommand(sql, c).ExecuteReader();
                List<string> rows = new List<string>();
                while (r.Read()) rows.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => r[i].ToString())));
                return rows.ToArray();
            }
        }

        /// <summary>
        /// Read through Ui.Run so the main window's label is accessed on the UI thread.
        /// </summary>
        static string Status { get { return Ui.Run(() => MainWindow.OprationStatusStatic.Text); } }

        static void Press(Form f, string button) { Ui.Call(Ui.Find<Button>(f, button), "OnClick", EventArgs.Empty); }

        /// <summary>Fills the export dialog with a file name in the folder and presses the button.</summary>
        static Action<Form> NewCodeFile(string folder, string name, string button = "Okbutton")
        {
            return f =>
            {
                Ui.Find<TextBox>(f, "DatabaseName_textBox").Text = name;
                Ui.Find<TextBox>(f, "Path_textBox").Text = folder;
                Press(f, button);
            };
        }

        /// <summary>Notes the "appliance function" rows the import/export dialog lists and presses the button.</summary>
        static Action<Form> Confirm(List<string> listed, string button = "Okbutton")
        {
            return f =>
            {
                // Each entry is "appliance function"; an appliance without codes yields "TV " with
                // an empty function.
                listed.AddRange(Ui.Find<ListView>(f, "Codelist").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
                Press(f, button);
            };
        }

        [Fact]
        public void ExportWritesTheSelectedApplianceWithItsCodesToANewCodeFile()
        {
            using (App app = App.Start())
            {
                string file = NewConfigWithTV(app);
                Learn("TV", Power, "Power", Mute, "Mute");
                // Radio and its code show that exporting the TV node leaves other appliances out.
                Ui.Expect(NewAppliance("Radio"));
                Pane.Menu(Pane.CodeNode(), "EEtoolStripMenuItem");
                Learn("Radio", VolUp, "Tune");

                string folder = Files.NewFolder();
                List<string> listed = new List<string>();
                Ui.Expect(NewCodeFile(folder, "tv"));
                Ui.Expect(Confirm(listed));
                Pane.Menu(Pane.CodeNode("TV"), "EmportIRcodetoolStripMenuItem");
                Assert.Equal(new[] { "TV Power", "TV Mute" }, listed);
                string code = Path.Combine(folder, "tv.IRCode");
                Assert.Equal(new[] { "TV" }, Rows(code, "select ElectronicEquipment from ElectronicEquipmenttable"));
                // The exported rows must equal the source file's TV rows in ID order.
                Assert.Equal(Rows(file, Codes + " where ElectronicEquipment='TV' order by ID"), Rows(code, Codes + " order by ID"));
                Assert.Equal("Ready", Status);
            }
        }

        [Fact]
        public void ImportCopiesTheCodesIntoAnotherConfigurationWithoutDoublingAnAppliance()
        {
            using (App app = App.Start())
            {
                string first = NewConfigWithTV(app);
                Learn("TV", Power, "Power", Mute, "Mute");
                string folder = Files.NewFolder();
                Ui.Expect(NewCodeFile(folder, "all"));
                Ui.Expect(Confirm(new List<string>()));
                // Exporting from the root node writes every appliance, here only TV.
                Pane.Menu(Pane.CodeNode(), "EmportIRcodetoolStripMenuItem");

                // Another configuration that has a TV already, with a code of its own.
                string second = NewConfigWithTV(app);
                Learn("TV", VolUp, "Vol+");
                List<string> listed = new List<string>();
                Ui.Expect(Files.Type("Path_textBox", Path.Combine(folder, "all.IRCode")));
                Ui.Expect(Confirm(listed));
                Pane.Menu(Pane.CodeNode(), "ImportIRCodetoolStripMenuItem");
                Assert.Equal(new[] { "TV Power", "TV Mute" }, listed);
                Assert.Equal(new[] { "TV" }, Pane.Children(Pane.CodeNode()));
                // The imported codes join the existing TV after its own Vol+ instead of creating a
                // second TV.
                Assert.Equal(new[] { "Vol+", "Power", "Mute" }, Pane.Children(Pane.CodeNode("TV")));
                Assert.Equal(1L, Files.Count(second, Default, "select count(*) from ElectronicEquipmenttable"));
                Assert.Equal(3L, Files.Count(second, Default, "select count(*) from Commandtable c join ElectronicEquipmenttable e on c.EEID=e.ID"));
                // Apart from Vol+, the second file's rows equal the first file's, so the codes
                // were copied unchanged.
                Assert.Equal(Rows(first, Codes + " order by ID"), Rows(second, Codes + " where function<>'Vol+' order by ID"));
                Pane.LeftClick(Pane.CodeNode("TV"));
                // Testing the imported Mute checks that the copied data still emits the learned
                // code.
                AssertSent(Mute, Test("Mute", true));
                Assert.Equal("Ready", Status);
            }
        }

        [Fact]
        public void CancellingExportOrImportChangesNothing()
        {
            using (App app = App.Start())
            {
                NewConfigWithTV(app);
                string folder = Files.NewFolder(), status = Status;
                // Cancelling the export's file dialog must write no file and leave the status
                // unchanged.
                Ui.Expect(NewCodeFile(folder, "tv", "Cancelbutton"));
                Pane.Menu(Pane.CodeNode("TV"), "EmportIRcodetoolStripMenuItem");
                Assert.Empty(Directory.GetFiles(folder));
                Assert.Equal(status, Status);

                Ui.Expect(NewCodeFile(folder, "tv"));
                Ui.Expect(Confirm(new List<string>()));
                Pane.Menu(Pane.CodeNode("TV"), "EmportIRcodetoolStripMenuItem");
                string second = Files.NewConfig(app), code = Path.Combine(folder, "tv.IRCode");
                status = Status;
                Ui.Expect(f => { Ui.Find<TextBox>(f, "Path_textBox").Text = code; Press(f, "Cancelbutton"); });
                Pane.Menu(Pane.CodeNode(), "ImportIRCodetoolStripMenuItem");
                Assert.Equal(status, Status);
                List<string> listed = new List<string>();
                Ui.Expect(Files.Type("Path_textBox", code));
                // Now the list dialog is cancelled; it listed the code-less TV, and nothing may be
                // added.
                Ui.Expect(Confirm(listed, "Cancelbutton"));
                Pane.Menu(Pane.CodeNode(), "ImportIRCodetoolStripMenuItem");
                Assert.Equal(new[] { "TV " }, listed);
                Assert.Empty(Pane.Children(Pane.CodeNode()));
                Assert.Equal(0L, Files.Count(second, Default, "select count(*) from ElectronicEquipmenttable"));
                Ui.AssertNoPendingDialogs();
            }
        }
    }
}
