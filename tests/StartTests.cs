/*
 * Starts the program through App and closes it again by disposing, inside each using block, and
 * then checks what it leaves behind or shows. The tests cover four things: the software config
 * file is encrypted on first start, startup survives a log it cannot write, the view menu and tool
 * strip dock the panes, and a language picked from the menu holds across restarts. Message boxes
 * the program opens are answered through Ui.Answer, which queues the reply before the click that
 * shows the box.
 */
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace test_program_for_Falcon.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartCreatesTheEncryptedSoftwareConfig()
        {
            using (App.Start())
            {
                Assert.True(File.Exists(App.ConfigFile));
            }
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + App.ConfigFile))
            {
                c.Open();
                // Without the password even the schema table cannot be read, which shows that the
                // file is encrypted.
                Assert.Throws<SQLiteException>(() => new SQLiteCommand("select count(*) from sqlite_master", c).ExecuteScalar());
            }
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + App.ConfigFile + ";password=<config-file-password>"))
            {
                c.Open();
                // The table holds exactly one row.
                Assert.Equal(1L, new SQLiteCommand("select count(*) from LastConfigtable", c).ExecuteScalar());
                // The language picked from the system is the one stored.
                Assert.Equal(MainWindow.Language_flag ? "CH" : "EN", new SQLiteCommand("select Language from LastConfigtable", c).ExecuteScalar());
            }
        }

        [Fact]
        public void TheProgramStartsAndClosesWhenItsLogCannotBeWritten()
        {
            string log = Path.Combine(Ui.Dir, "KBusAbnormalDiary.txt");
            if (File.Exists(log)) File.Delete(log);
            // A directory with the log's name makes every write to the log file fail.
            Directory.CreateDirectory(log);
            try
            {
                using (App.Start())
                {
                    // The IRConfig pane exists and the debug pane is visible, so startup went on
                    // past the failed log.
                    Assert.True(Ui.Run(() => MainWindow._IRConfigFrom != null && MainWindow._DebugForm.Visible));
                }
            }
            finally
            {
                // Removing the empty directory lets the log file be created again.
                Directory.Delete(log);
            }
        }

        [Fact]
        public void ViewMenuAndToolStripOpenThePanes()
        {
            using (App app = App.Start())
            {
                app.Click("IRConfigFormToolStripMenuItem");
                Assert.Equal(DockState.Document, Ui.Run(() => MainWindow._IRConfigFrom.DockState));
                app.Click("DebugViewtoolStripButton");
                Assert.Equal(DockState.Document, Ui.Run(() => MainWindow._DebugForm.DockState));
                Assert.Same(MainWindow._DebugForm, Ui.Run(() => MainWindow._DebugForm.Pane.ActiveContent));
                app.Click("IRConfigViewtoolStripButton");
                Assert.Same(MainWindow._IRConfigFrom, Ui.Run(() => MainWindow._IRConfigFrom.Pane.ActiveContent));
                app.Click("ErrorListtoolStripMenuItem");
                DockContent errorList = Ui.Field<DockContent>(typeof(MainWindow), "_ErrorListForm");
                // The error list docks as an auto-hide pane at the bottom rather than as a
                // document.
                Assert.Equal(DockState.DockBottomAutoHide, Ui.Run(() => errorList.DockState));
                Assert.Equal("ErrorList", errorList.Text);
            }
        }

        [Fact]
        public void LanguageChosenInTheMenuIsInForceAfterARestart()
        {
            using (App app = App.Start())
            {
                // The answer must be queued before the click, because the dialog driver takes the
                // next handler as soon as the message box appears.
                Ui.Answer(DialogResult.OK);
                app.Click("EnglishToolStripMenuItem");
            }
            using (App app = App.Start(false))
            {
                Assert.False(MainWindow.Language_flag);
                Assert.Equal("File", Ui.Run(() => Ui.Field<ToolStripItem>(app.Window, "FileToolStripMenuItem").Text));
                Ui.Answer(DialogResult.OK);
                app.Click("SimplifiedChineseToolStripMenuItem");
            }
            using (App app = App.Start(false))
            {
                Assert.True(MainWindow.Language_flag);
                Assert.Equal("文件", Ui.Run(() => Ui.Field<ToolStripItem>(app.Window, "FileToolStripMenuItem").Text));
                // The panes made before the language was read take it when shown.
                app.Click("IRConfigFormToolStripMenuItem");
                // The tab text is polled until it changes, rather than read once.
                Assert.True(Ui.WaitFor(() => Pane.Get<TabPage>("ChannelAtabpage").Text == "通道 A"));
                app.Click("ErrorListtoolStripMenuItem");
                Assert.Equal("错误列表", Ui.Run(() => Ui.Field<DockContent>(typeof(MainWindow), "_ErrorListForm").TabText));
            }
            // Every queued answer was used, so each language change showed exactly one message
            // box.
            Ui.AssertNoPendingDialogs();
        }
    }
}
