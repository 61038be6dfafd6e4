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
                    string title = null, version = null;
                    Ui.Expect(f =>
                    {
                        title = f.Text;
                        version = Ui.Find<Label>(f, "Version_label").Text;
                        Ui.Find<Button>(f, "Okbutton").PerformClick();
                    });
                    app.Click("AboutToolStripMenuItem");
                    Assert.Equal(chinese ? "关于" : "About", title);
                    Assert.Equal((chinese ? "版本：" : "Version: ") + typeof(MainWindow).Assembly.GetName().Version, version);
                }
            }
        }

        [Fact]
        public void AMissingUserManualSaysItCannotBeFound()
        {
            string manual = Path.Combine(Ui.Dir, "User manual", "K-Bus Tool Document-EN.pdf");
            File.Move(manual, manual + ".away");
            try
            {
                using (App app = App.Start())
                {
                    MainWindow.Language_flag = false;
                    Ui.Messages.Clear();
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
