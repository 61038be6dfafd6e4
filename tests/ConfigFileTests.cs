/*
 * Tests creating, opening, encrypting and reopening configuration files through the main window's
 * menus, each driving a started App through the Ui helpers. Most tests make a file with
 * Files.NewConfig in one start and check in a second start, App.Start(false), that the last file
 * comes back from the recent list. Dialog actions are queued with Ui.Expect and message-box
 * answers with Ui.Answer before the menu click that shows them. The texts shown are then read back
 * from Ui.Messages.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace test_program_for_Falcon.Tests
{
    public class ConfigFileTests
    {
        /// <summary>
        /// Password the tests give to open files created without one of their own; Files.Opens
        /// succeeds with it until the file is encrypted.
        /// </summary>
        const string Default = "<config-file-password>";

        /// <summary>
        /// Reads the text of the i-th recent-file menu item (file0ToolStripMenuItem,
        /// file1ToolStripMenuItem, ...) on the UI thread; index 0 is the head of the recent list.
        /// </summary>
        static string RecentFile(App app, int i)
        {
            return Ui.Run(() => Ui.Field<ToolStripItem>(app.Window, "file" + i + "ToolStripMenuItem").Text);
        }

        [Fact]
        public void NewFileWithoutPasswordOpensHeadsTheRecentListAndReopensWithoutAsking()
        {
            string file;
            using (App app = App.Start())
            {
                file = Files.NewConfig(app);
                // A new file must open with the default password and hold each of the five tables
                // checked here.
                Assert.True(Files.Opens(file, Default, "Grouptable"));
                foreach (string table in new[] { "DeviceCommandtable", "IRDevicestable", "Commandtable", "ElectronicEquipmenttable" })
                    Assert.True(Files.Opens(file, Default, table));
                Assert.Equal(file, RecentFile(app, 0));
                Assert.True(Ui.Run(() => MainWindow._IRConfigFrom.Visible));
            }
            // Counts the messages so far, so the check at the end can show that the second start
            // shows none, and so asks for no password.
            int before = Ui.Messages.Count;
            using (App app = App.Start(false))
            {
                Assert.Equal(file, IRConfigDataBase.IRConfigPath);
                Assert.True(Ui.Run(() => MainWindow._IRConfigFrom.IsOpenIRConfigSuccess));
                // Reopened, the file stays once in the recent list.
                Assert.Equal(file, RecentFile(app, 0));
                // A second entry that differs from the file shows that reopening did not add it
                // twice.
                Assert.NotEqual(file, RecentFile(app, 1));
            }
            Assert.Equal(before, Ui.Messages.Count);
        }

        [Fact]
        public void NewFileDialogRefusesEachBadEntryWithItsMessage()
        {
            using (App app = App.Start())
            {
                // A fresh folder, so only the Taken.IRConfig written next can clash with a name.
                string folder = Files.NewFolder();
                // An empty file is enough to trigger the "already exists" refusal for the name
                // Taken.
                File.WriteAllText(Path.Combine(folder, "Taken.IRConfig"), "");
                // Each case fills folder, name and password (the last also a differing
                // confirmation) and names the one message it must raise: "12345" has five
                // characters, under the 6-to-20 range, "123 456" holds a space, and "123456" and
                // "123457" differ.
                var cases = new[]
                {
                    new { Fill = Files.FillNewConfig(folder, "a/b", null), Message = "File name cannot contain the following character:\\ / : * ? < > | !" },
                    new { Fill = Files.FillNewConfig("", "Room", null), Message = "Please select the path of the file storage!" },
                    new { Fill = Files.FillNewConfig(folder, "", null), Message = "File name cannot be empty!" },
                    new { Fill = Files.FillNewConfig(folder, "Taken", null), Message = "File:" + folder + "\\Taken.IRConfig already exists,please rename!" },
                    new { Fill = Files.FillNewConfig(folder, "Room", "12345"), Message = "Password length is 6 to 20 characters,Please reset your password!" },
                    new { Fill = Files.FillNewConfig(folder, "Room", "123 456"), Message = "File password cannot contain the blank space key,Please reset!" },
                    new { Fill = Files.FillNewConfig(folder, "Room", "123456", "123457"), Message = "The password and confirm password is not the same,Please reset!" },
                };
                // False selects the English texts compared below.
                MainWindow.Language_flag = false;
                foreach (var c in cases)
                {
                    // Cleared each round so Single() sees only this case's message.
                    Ui.Messages.Clear();
                    // The form is closed after filling, so the menu click returns and the next
                    // case gets a new dialog.
                    Ui.Expect(f => { c.Fill(f); f.Close(); });
                    Ui.Answer(DialogResult.OK);
                    app.Click("IRConfigToolStripMenuItem");
                    Assert.Equal(c.Message, Ui.Messages.Single());
                }
                // No case created Room.IRConfig, even those with a valid name that failed on the
                // password.
                Assert.False(File.Exists(Path.Combine(folder, "Room.IRConfig")));
            }
        }

        [Fact]
        public void OpenAsksForThePasswordOfAnEncryptedFileAndHeadsTheRecentList()
        {
            string file;
            using (App app = App.Start())
            {
                // Giving "secret1" makes the new file encrypted.
                file = Files.NewConfig(app, "secret1");
            }
            using (App app = App.Start(false))
            {
                // The last file is reopened at start: it asks for the password only.
                Ui.Expect(Files.Type("Password_textBox", "secret1"));
                // The queued action types the password into the dialog that this click opens.
                app.Click("file0ToolStripMenuItem");
                Assert.Equal(file, IRConfigDataBase.IRConfigPath);

                Ui.Messages.Clear();
                // The path is typed and OK pressed, then a wrong and then the right password are
                // typed in turn; the two OK answers dismiss the two messages checked below.
                Ui.Expect(f =>
                {
                    Ui.Find<TextBox>(f, "Path_textBox").Text = file;
                    Ui.Find<Button>(f, "Okbutton").PerformClick();
                    Files.Type("Password_textBox", "wrong!")(f);
                    Files.Type("Password_textBox", "secret1")(f);
                });
                Ui.Answer(DialogResult.OK);
                Ui.Answer(DialogResult.OK);
                app.Click("OpentoolStripMenuItem");
                // Exactly these two messages appear, in this order: the prompt for the password,
                // then the refusal of the wrong one.
                Assert.Equal(new[] { "The file is encrypted,please enter the password!", "The password is wrong,please enter it again!" }, Ui.Messages);
                Assert.Equal(file, RecentFile(app, 0));
            }
        }

        [Fact]
        public void AMissingRecentFileSaysSo()
        {
            string file;
            using (App app = App.Start())
            {
                file = Files.NewConfig(app);
            }
            // After the first run the file stays in the recent list but no longer exists on disk.
            File.Delete(file);
            using (App app = App.Start(false))
            {
                Ui.Messages.Clear();
                Ui.Answer(DialogResult.OK);
                app.Click("file0ToolStripMenuItem");
                // Either language is accepted because this test does not set Language_flag.
                Assert.Contains(Ui.Messages, m => m == "文件不存在!" || m == "The file does not exist!");
            }
        }

        [Fact]
        public void EncryptionAndChangePasswordLeaveTheFileOpeningOnlyWithTheNewPassword()
        {
            using (App app = App.Start())
            {
                string file = Files.NewConfig(app);
                // The file has no password of its own, so the Encryption dialog only asks for the
                // new password and its repeat.
                Ui.Expect(f =>
                {
                    Ui.Find<TextBox>(f, "NewPassword_textBox").Text = "first12";
                    Ui.Find<TextBox>(f, "NewPasswordAgain_textBox").Text = "first12";
                    Ui.Find<Button>(f, "Okbutton").PerformClick();
                });
                Ui.Answer(DialogResult.OK);
                app.Click("EncryptionToolStripMenuItem");
                // After encryption the default password no longer opens the file.
                Assert.False(Files.Opens(file, Default));
                Assert.True(Files.Opens(file, "first12"));

                Ui.Messages.Clear();
                // A wrong old password is tried first, then the right one, pressing OK each time;
                // the two answers and the count of two messages cover the refusal and the success.
                Ui.Expect(f =>
                {
                    Ui.Find<TextBox>(f, "OldPassword_textBox").Text = "nope";
                    Ui.Find<TextBox>(f, "NewPassword_textBox").Text = "second2";
                    Ui.Find<TextBox>(f, "NewPasswordAgain_textBox").Text = "second2";
                    Ui.Find<Button>(f, "Okbutton").PerformClick();
                    Ui.Find<TextBox>(f, "OldPassword_textBox").Text = "first12";
                    Ui.Find<Button>(f, "Okbutton").PerformClick();
                });
                Ui.Answer(DialogResult.OK);
                Ui.Answer(DialogResult.OK);
                app.Click("ChangePasswordToolStripMenuItem");
                Assert.Equal(2, Ui.Messages.Count);
                Assert.False(Files.Opens(file, "first12"));
                Assert.True(Files.Opens(file, "second2"));
                // The pane keeps working on the file with the new password.
                Assert.True(new IRConfigDataBase("IRConfig").ExecuteInquire("IRDevicestable", null) != null);
            }
        }
    }
}
