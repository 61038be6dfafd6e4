/*
 * Checks the Help menu in a started app: the About dialog's title, name and version in both
 * languages, and which user manual opens for each language or what message appears when the manual
 * is missing. Dialogs are handled by Ui.Expect handlers or Ui.Answer replies queued before the
 * click that raises them, and MainWindow.Language_flag is switched between clicks to pick the
 * language.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace test_program_for_Falcon.Tests
{
    public class HelpTests
    {
        [Fact]
        public void AboutShowsTheNameAndTheAssemblyVersionInEachLanguage()
        {
            using (App app = App.Start())
            {
                foreach (bool chinese in new[] { false, true })
                {
                    MainWindow.Language_flag = chinese;
                    string title = null, name = null, version = null;
                    // The handler only captures the texts and closes the dialog; the assertions
                    // below read the captured values after the click.
                    Ui.Expect(f =>
                    {
                        title = f.Text;
                        name = Ui.Find<Label>(f, "Name_label").Text;
                        version = Ui.Find<Label>(f, "Version_label").Text;
                        Ui.Find<Button>(f, "Okbutton").PerformClick();
                    });
                    app.Click("AboutToolStripMenuItem");
                    Assert.Equal(chinese ? "关于" : "About", title);
                    Assert.Equal("test_program_for_Falcon", name);
                    Assert.Equal((chinese ? "版本：" : "Version: ") + typeof(MainWindow).Assembly.GetName().Version, version);
                }
            }
        }

        [Fact]
        public void TheUserManualOfTheLanguageOpensInTheViewer()
        {
            // xdg-open hands the file to $BROWSER where no desktop viewer is set up.
            string viewer = Path.Combine(Files.NewFolder(), "viewer"), opened = viewer + ".log";
            // The viewer script appends its arguments to the log, so each opened path becomes a
            // line there.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" >> '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + viewer + "'").WaitForExit();
            System.Environment.SetEnvironmentVariable("BROWSER", viewer);
            using (App app = App.Start())
            {
                // Cleared so the final Assert.Empty sees only message boxes raised by the two
                // clicks.
                Ui.Messages.Clear();
                MainWindow.Language_flag = false;
                app.Click("UserManualToolStripMenuItem");
                Assert.True(SpinWait(() => File.Exists(opened) && File.ReadAllText(opened).Contains("User manual/K-Bus Tool Document-EN.pdf")));
                MainWindow.Language_flag = true;
                app.Click("UserManualToolStripMenuItem");
                Assert.True(SpinWait(() => File.ReadAllText(opened).Contains("User manual/K-Bus Tool Document-CH.pdf")));
                Assert.Empty(Ui.Messages);
            }
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms, about ten seconds, because the viewer runs in another
        /// process; the last call to condition decides the result.
        /// </summary>
        static bool SpinWait(System.Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++) System.Threading.Thread.Sleep(100);
            return condition();
        }

        [Fact]
        public void AMissingUserManualSaysItCannotBeFound()
        {
            string manual = Path.Combine(Ui.Dir, "User manual", "K-Bus Tool Document-EN.pdf");
            // The English manual is moved aside so the lookup fails, and the finally block
            // restores it for later tests.
            File.Move(manual, manual + ".away");
            try
            {
                using (App app = App.Start())
                {
                    MainWindow.Language_flag = false;
                    Ui.Messages.Clear();
                    // Queued before the click so the "cannot find" message box is closed with OK.
                    Ui.Answer(DialogResult.OK);
                    app.Click("UserManualToolStripMenuItem");
                    Assert.Equal(new[] { "Can not find the file 'K-Bus Tool Document-EN.pdf'" }, Ui.Messages);
                }
            }
            finally
            {
                File.Move(manual + ".away", manual);
            }
        }
    }
}
