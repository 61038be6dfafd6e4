/*
 * Opens the LearnIR dialog directly in NewIRCode mode and drives it against the learner, which
 * reads the code file named by IR_LEARNER_CODE and writes sent codes to IR_LEARNER_SENT. The tests
 * check the status bar, the Learn button's text while learning, the decoded values and text, and
 * the data sent back by Test. The last test checks the new-appliance dialog against a
 * configuration file made through reflection. Controls are touched only through Ui.Run.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace test_program_for_Falcon.Tests
{
    /// <summary>
    /// The IR learning dialog with the stand-in learner (stubs/GenericHid), and the new-appliance dialog.
    /// </summary>
    public class LearnIRTests
    {
        /// <summary>A NEC code, address 0x00 command 0x45, as the learner's input file.</summary>
        internal static string NecFile()
        {
            // Same layout as IRCodes.Code: eight mark/space pairs per byte, bit 0 first, 560/1690
            // for one and 560/560 for zero.
            string bits = string.Concat(new[] { 0x00, 0xFF, 0xA2, 0x5D }.Select(b => string.Concat(Enumerable.Range(0, 8).Select(i => (b >> i & 1) == 1 ? " 560 1690" : " 560 560"))));
            string file = Path.Combine(Path.GetTempPath(), "nec-" + Guid.NewGuid() + ".txt");
            // Header 9000/4500, 64 bit durations and a trailing 560 give the 67 durations the
            // tests wait for.
            File.WriteAllText(file, "# NEC\n38000\n9000 4500" + bits + " 560\n");
            return file;
        }

        /// <summary>Opens LearnIR in NewIRCode mode as IRConfigFrom does, in English.</summary>
        static LearnIR Open(string code)
        {
            // Set before the dialog opens; null removes the variable, which the third test uses to
            // leave the learner without a code.
            Environment.SetEnvironmentVariable("IR_LEARNER_CODE", code);
            return Ui.Run(() =>
            {
                MainWindow.Language_flag = false;
                LearnIR learn = new LearnIR();
                learn.OpMode = "NewIRCode";
                learn.EEName = "TV";
                learn.Show();
                return learn;
            });
        }

        static void Click(LearnIR learn, string button)
        {
            Button b = Ui.Find<Button>(learn, button);
            Ui.Run(() => b.PerformClick());
        }

        static string ButtonText(LearnIR learn) { return Ui.Run(() => Ui.Find<Button>(learn, "Learnbutton").Text); }

        static void Close(LearnIR learn)
        {
            // When AllModifyflag is set, the queued No answers the question raised on closing.
            if (learn.AllModifyflag) Ui.Answer(DialogResult.No);
            Ui.Run(() => learn.Close());
        }

        [Fact]
        public void LearnReceivesShowsAndEncodesTheCode()
        {
            LearnIR learn = Open(NecFile());
            Assert.Equal("IR Learning Tool Connected", Ui.Run(() => Ui.Find<StatusBar>(learn, "LIR_sB").Panels[0].Text));
            Click(learn, "Learnbutton");
            Assert.Equal("Learning", ButtonText(learn));
            // Learning ends once all 67 pulses are counted, and only then does the button read
            // "Learn" again.
            Assert.True(Ui.WaitFor(() => learn.TestPulseCount == 67));
            Assert.Equal("Learn", ButtonText(learn));
            Assert.Equal(316, learn.FrequencySTM32);
            Assert.Equal(97, learn.Frequency);
            string shown = Ui.Run(() => Ui.Find<RichTextBox>(learn, "RecBuf").Text);
            Assert.Contains("Total Pulse:67", shown);
            Assert.Contains("Frequency is 37.97KHZ", shown);
            Assert.Contains("Totoal Encode Type:43Bytes!Type count is 3", shown);
            // RecallData fills AvailableDatastr, so it must run before the entries are read.
            Ui.Call(learn, "RecallData");
            Assert.Equal("24,77,13,5,2,5,9,196,4,12,4,224,1,2", learn.AvailableDatastr[2]);
            // The received header, 8999/4501, lies within 1 µs of the file's 9000/4500.
            Assert.StartsWith("8999,4501,562,562,", learn.AvailableDatastr[0]);
            Close(learn);
            Assert.DoesNotContain(Ui.Messages, m => m.StartsWith("unexpected"));
        }

        [Fact]
        public void TestSendsTheLearnedCodeBackToTheLearner()
        {
            string sent = Path.Combine(Path.GetTempPath(), "sent-" + Guid.NewGuid() + ".txt");
            Environment.SetEnvironmentVariable("IR_LEARNER_SENT", sent);
            LearnIR learn = Open(NecFile());
            Click(learn, "Learnbutton");
            Assert.True(Ui.WaitFor(() => learn.TestPulseCount == 67));
            Click(learn, "Testbutton");
            Assert.True(Ui.WaitFor(() => File.Exists(sent)));
            Environment.SetEnvironmentVariable("IR_LEARNER_SENT", null);
            // The sent file holds the carrier, 37975 here, then the first 67 TestData values and a
            // newline.
            Assert.Equal("37975 " + string.Join(" ", learn.TestData.Take(67)) + "\n", File.ReadAllText(sent));
            Close(learn);
        }

        [Fact]
        public void WithoutIrLearningNeverCompletesAndStopEndsIt()
        {
            LearnIR learn = Open(null);
            Click(learn, "Learnbutton");
            // After 1.5 s without a code the dialog must still be learning with no pulses; a
            // second click on the same button stops it.
            Thread.Sleep(1500);
            Assert.Equal("Learning", ButtonText(learn));
            Assert.Equal(0, learn.TestPulseCount);
            Click(learn, "Learnbutton");
            Assert.Equal("Learn", ButtonText(learn));
            Close(learn);
        }

        [Fact]
        public void NewApplianceRefusesAnEmptyOrExistingName()
        {
            // A new configuration file holding the appliance "TV" (IRConfigDataBase is internal).
            Type db = typeof(MainWindow).Assembly.GetType("test_program_for_Falcon.IRConfigDataBase");
            db.GetMethod("CreateFileIRConfig").Invoke(null, new object[] { Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".IRConfig"), "test" });
            // Adds TV with two timestamps to the new file, so the dialog has an existing name to
            // refuse.
            db.GetMethod("ExecuteInsert").Invoke(Activator.CreateInstance(db, "IRConfig"), new object[] { "ElectronicEquipmenttable", new object[] { "TV", DateTime.Now, DateTime.Now } });
            NewElectronicEquipment dialog = Ui.Run(() => { NewElectronicEquipment d = new NewElectronicEquipment(false); d.Show(); return d; });
            TextBox name = Ui.Run(() => dialog.Controls.OfType<TextBox>().First());
            Button ok = (Button)Ui.Run(() => dialog.AcceptButton);
            // A blank name and the existing "TV" are each refused: IsOk stays false, and the
            // queued OK closes the message.
            foreach (string text in new[] { " ", "TV" })
            {
                Ui.Answer(DialogResult.OK);
                Ui.Run(() => { name.Text = text; ok.PerformClick(); });
                Assert.False(dialog.IsOk);
            }
            // Only the last two messages are compared, since messages from earlier steps may
            // remain in the list.
            Assert.Equal(new[] { "Please enter an appliance name!", "The appliance \"TV\" already exists, please rename!" }, Ui.Messages.Skip(Ui.Messages.Count - 2));
            // Surrounding spaces are trimmed, so " Radio " is accepted as "Radio" and the dialog
            // hides.
            Ui.Run(() => { name.Text = " Radio "; ok.PerformClick(); });
            Assert.True(dialog.IsOk);
            Assert.Equal("Radio", dialog.EEName);
            Assert.False(Ui.Run(() => dialog.Visible));
        }
    }
}
