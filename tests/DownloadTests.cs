/*
 * Tests the device menu's Download items over a bus line whose traffic is written to the file
 * named by FALCON_LINE_LOG. Each test builds its own configuration file directly in SQLite and
 * opens it with the device selected and, unless asked not to, the bus connected. It then clicks a
 * Download item and waits for the Download pane to finish. The checks cover the pane's last row,
 * the device memory read back over the connection and the logged line commands.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EIBA.Interop.Falcon;
using Xunit;

namespace test_program_for_Falcon.Tests
{
    /// <summary>
    /// The device menu's Download ▸ Physical address / Application / All over the stand-in line.
    /// The line lives as long as the test process, so every test programs addresses of its own.
    /// </summary>
    public class DownloadTests
    {
        /// <summary>
        /// Emptied once per process by the static constructor; tests search it for their own
        /// address, so entries from other tests do not matter.
        /// </summary>
        static readonly string LineLog = Path.Combine(Path.GetTempPath(), "download-tests-line.log");
        /// <summary>
        /// The last part of the next 3.1.x address; each call of NewAddress moves it on by one.
        /// </summary>
        static int nextAddress = 1;

        static DownloadTests() { File.WriteAllText(LineLog, ""); }

        /// <summary>
        /// Twelve control bytes for command rows; they appear unchanged in the expected memory
        /// image.
        /// </summary>
        const string Control = "3,1,0,0,0,0,0,0,5,16,0,0";

        /// <summary>
        /// For example, the first call returns 3.1.1 and leaves the counter at 2.
        /// </summary>
        static string NewAddress() { return "3.1." + nextAddress++; }

        /// <summary>
        /// Packs a.b.c as a*4096 + b*256 + c, so 3.1.5 gives 12288 + 256 + 5 = 12549.
        /// </summary>
        static int Packed(string address)
        {
            int[] p = address.Split('.').Select(int.Parse).ToArray();
            return p[0] * 4096 + p[1] * 256 + p[2];
        }

        /// <summary>
        /// Picks the Chinese or English text by the current language flag, so assertions hold in
        /// either language.
        /// </summary>
        static string T(string zh, string en) { return MessageString._String(MainWindow.Language_flag, zh, en); }

        /// <summary>
        /// A configuration file holding device "Dev" at the address, with group rows
        /// {channel, groupaddress, mode, scene1, scene0} and commands {maincmd, frequency, compresscontrol, compressperiod, compressdata}.
        /// </summary>
        static string Config(string address, object[][] groups, object[][] commands)
        {
            // A new GUID in the name gives each call its own file.
            string file = Path.Combine(Path.GetTempPath(), "download-" + Guid.NewGuid().ToString("N") + ".IRConfig");
            // Creates the file through reflection on the program's
            // IRConfigDataBase.CreateFileIRConfig, with the same password the connection below
            // uses.
            typeof(MainWindow).Assembly.GetType("test_program_for_Falcon.IRConfigDataBase").GetMethod("CreateFileIRConfig").Invoke(null, new object[] { file, "<config-file-password>" });
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file + ";password=<config-file-password>"))
            {
                c.Open();
                new SQLiteCommand("insert into IRDevicestable(Device,Phyaddress) values('Dev','" + address + "')", c).ExecuteNonQuery();
                foreach (object[] g in groups)
                    new SQLiteCommand(string.Format("insert into Grouptable(channel,groupaddress,mode,scene1,scene0,function,Device,DeviceID) values({0},{1},{2},{3},{4},'Light','Dev',1)", g), c).ExecuteNonQuery();
                foreach (object[] m in commands)
                    new SQLiteCommand(string.Format("insert into DeviceCommandtable(maincmd,frequency,compresscontrol,compressperiod,compressdata,Device,CmdFunction,DeviceID) values({0},{1},'{2}','{3}','{4}','Dev','Cmd{0}',1)", m), c).ExecuteNonQuery();
            }
            return file;
        }

        /// <summary>Starts the program, opens the file, selects device "Dev" and, if asked, connects the bus.</summary>
        static App Open(string file, bool connect = true)
        {
            // The variable is set before App.Start.
            Environment.SetEnvironmentVariable("FALCON_LINE_LOG", LineLog);
            App app = App.Start();
            // Loads the file directly rather than through the Open dialog.
            Ui.Run(() => app.Window.LoadDataBase(file));
            Pane.Select(Pane.Device(0));
            // A test can skip connecting to check the refusal without a bus.
            if (connect) app.Click("ConnectKBusToolStripMenuItem");
            return app;
        }

        /// <summary>An item of the device menu's Download submenu.</summary>
        static ToolStripMenuItem Menu(string item) { return Pane.Get<ToolStripMenuItem>(item + "DownloadToolStripMenuItem"); }

        /// <summary>
        /// Clicks the item through Pane, whereas Menu returns it so a test can click it inside its
        /// own UI call.
        /// </summary>
        static void Download(string item) { Pane.Click(item + "DownloadToolStripMenuItem"); }

        static ListView History { get { return Ui.Field<ListView>(MainWindow._DownloadForm, "DownloadlistView"); } }

        /// <summary>Waits for the download to end; the last row of the Download pane.</summary>
        static string[] LastEntry()
        {
            // The assertion fails if the busy flag does not clear within WaitFor.
            Assert.True(Ui.WaitFor(() => !MainWindow._DownloadForm.IsDownloadBusy()));
            // Subitem 0 is the device, 1 the address, 2 the kind of download and 4 the result.
            return Ui.Run(() => History.Items[History.Items.Count - 1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
        }

        static byte[] Memory(string address, int memoryAddress, int count)
        {
            // Reads count bytes starting at memoryAddress from the device with the packed address;
            // before programming, no device answers and the call throws TimeoutException.
            return MainWindow._ptrMemoryAccess.Read(Packed(address), memoryAddress, count);
        }

        [Fact]
        public void PhysicalAddressDownloadProgramsTheDeviceInProgrammingMode()
        {
            string address = NewAddress();
            // The file stores one fresh address and the test moves the device to another, so no
            // device holds the target until the download.
            using (App app = Open(Config(NewAddress(), new object[0][], new object[0][])))
            {
                // The address is changed in the Property pane and the focus leaves it; the device stays selected.
                TextBox box = Ui.Find<TextBox>(Pane.Property(), "PhyAddresstextBox");
                Ui.Run(() => { box.Focus(); box.Text = address; });
                Ui.Run(() => Pane.DeviceTree.Focus());
                Assert.Equal(new[] { address + " Dev" }, Pane.Children(Pane.Root));

                Assert.Throws<TimeoutException>(() => Memory(address, 0, 1));
                Download("PhyAddr");

                string[] entry = LastEntry();
                Assert.Equal(new[] { "Dev", address, T("物理地址", "Physical address") }, entry.Take(3));
                Assert.Equal(T("成功", "Succeeded"), entry[4]);
                // After programming, the device answers at the new address.
                Assert.Single(Memory(address, 0, 1));
                // The programmed device left programming mode; a new one waits there with the default address.
                Assert.Equal(0xFFFF, new NetworkManagementClass { Connection = MainWindow._ptrConnection }.IndividualAddressRead());
                Assert.Contains("IndividualAddressWrite " + address, File.ReadAllText(LineLog));
                Assert.Equal(T("物理地址", "Physical address") + " " + address + ": " + T("成功", "Succeeded"), Ui.Run(() => MainWindow.OprationStatusStatic.Text));
                // The progress bar is hidden once the download ends.
                Assert.False(Ui.Run(() => MainWindow.OPToolStripProgressBar1Static.Visible));
                Assert.Equal(T("下载", "Download"), Ui.Run(() => MainWindow._DownloadForm.TabText));
                Assert.Equal(T("结果", "Result"), Ui.Run(() => History.Columns[4].Text));
            }
        }

        [Fact]
        public void ApplicationDownloadWritesTheRowsAndTheReadBackVerifies()
        {
            string address = NewAddress();
            // Group row: channel 2, group address 1/2/5 (0x0A05), 1 bit, scene1 65, scene0 "Any Command" (-1).
            string file = Config(address, new[] { new object[] { 2, 0x0A05, 0, 65, -1 } }, new[] { new object[] { 65, 97, Control, "1,2", "4,5,6" } });
            using (App app = Open(file))
            {
                // The address is programmed first, and LastEntry waits for that to finish before
                // the application download starts.
                Download("PhyAddr");
                LastEntry();
                Download("Application");

                string[] entry = LastEntry();
                Assert.Equal(T("应用", "Application"), entry[2]);
                Assert.Equal(T("成功", "Succeeded"), entry[4]);
                // Group count, the group row, command count, maincmd, 12 control bytes, frequency, period count and bytes, code count and bytes.
                byte[] expected = { 0, 1, 2, 0x0A, 0x05, 0, 65, 255, 0, 1, 65, 3, 1, 0, 0, 0, 0, 0, 0, 5, 16, 0, 0, 97, 2, 1, 2, 3, 4, 5, 6, 0 };
                Assert.Equal(expected, Memory(address, 0, expected.Length));
                string log = File.ReadAllText(LineLog);
                // Offset 0x0018 = 24 is where the period count 2 starts after 24 bytes of header,
                // group row, command count, maincmd, control bytes and frequency; 7 bytes are
                // written and the same 7 are read back.
                Assert.Contains("MemoryWrite " + address + " 0x0018 02-01-02-03-04-05-06", log);
                Assert.Contains("MemoryRead " + address + " 0x0018 7", log);
            }
        }

        [Fact]
        public void ApplicationDownloadToAnAddressNoDeviceHasFails()
        {
            string address = NewAddress();
            using (App app = Open(Config(address, new object[0][], new object[0][])))
            {
                // No address download ran first, so no device holds the address and the result
                // starts with the failure text.
                Download("Application");
                Assert.StartsWith(T("失败：", "Failed: "), LastEntry()[4]);
            }
        }

        [Fact]
        public void DownloadAllProgramsTheAddressThenTheApplication()
        {
            string address = NewAddress();
            using (App app = Open(Config(address, new[] { new object[] { 0, 1, 1, 2, 3 } }, new object[0][])))
            {
                Download("All");

                string[] entry = LastEntry();
                Assert.Equal(new[] { "Dev", address, T("全部", "All") }, entry.Take(3));
                Assert.Equal(T("成功", "Succeeded"), entry[4]);
                // 0,1 is one group; then channel 0, address 0,1, mode 1, scenes 2 and 3; the final
                // 0,0 is no commands.
                Assert.Equal(new byte[] { 0, 1, 0, 0, 1, 1, 2, 3, 0, 0 }, Memory(address, 0, 10));
            }
        }

        [Fact]
        public void DownloadWithoutABusConnectionIsRefused()
        {
            using (App app = Open(Config(NewAddress(), new object[0][], new object[0][]), false))
            {
                Ui.Answer(DialogResult.OK);
                Download("PhyAddr");
                Assert.Contains(T("请先连接总线!", "Please connect the bus first!"), Ui.Messages);
                // A refused download adds no row to the history.
                Assert.Equal(0, Ui.Run(() => History.Items.Count));
                Ui.AssertNoPendingDialogs();
            }
        }

        [Fact]
        public void ADownloadWhileAnotherRunsIsRefused()
        {
            string address = NewAddress();
            using (App app = Open(Config(address, new[] { new object[] { 0, 1, 1, 2, 3 } }, new object[0][])))
            {
                ToolStripMenuItem all = Menu("All"), phyAddr = Menu("PhyAddr");
                Ui.Answer(DialogResult.OK);
                // Both clicks happen in one UI call, so the second comes while the first is still
                // busy; returning the flag proves it was running.
                Assert.True(Ui.Run(() =>
                {
                    all.PerformClick();
                    bool busy = MainWindow._DownloadForm.IsDownloadBusy();
                    phyAddr.PerformClick();
                    return busy;
                }));
                Assert.Contains(T("下载正忙，请稍后...", "Download is busy, please wait..."), Ui.Messages);
                Assert.Equal(T("成功", "Succeeded"), LastEntry()[4]);
                // Only the first download added a row.
                Assert.Equal(1, Ui.Run(() => History.Items.Count));
                Ui.AssertNoPendingDialogs();
            }
        }

        [Fact]
        public void ApplicationDataThatDoesNotFitItsLayoutIsRefused()
        {
            // Each case gives group rows, command rows and a text that the single message must
            // contain: a code value 300 too large for a byte, a compresscontrol of three values
            // instead of twelve, a group address of -1 named by its row ID, and too many commands,
            // each 1+12+1+1+2+1+125 = 143 bytes, so 200 of them need 28600 bytes against 2000*12 =
            // 24000.
            object[][] cases =
            {
                new object[] { new object[0][], new[] { new object[] { 1, 97, Control, "1,2", "4,300" } }, "300" },
                new object[] { new object[0][], new[] { new object[] { 1, 97, "3,1,0", "1,2", "4" } }, "compresscontrol" },
                new object[] { new[] { new object[] { 0, -1, 0, 1, 2 } }, new object[0][], "Grouptable ID 1" },
                // 200 commands of 143 bytes do not fit the 2000 rows of 12 bytes.
                new object[] { new object[0][], Enumerable.Range(0, 200).Select(i => new object[] { i, 97, Control, "1,2", string.Join(",", Enumerable.Repeat(9, 125)) }).ToArray(), "2000" },
            };
            foreach (object[] c in cases)
            {
                string address = NewAddress();
                using (App app = Open(Config(address, (object[][])c[0], (object[][])c[1])))
                {
                    Ui.Messages.Clear();
                    Ui.Answer(DialogResult.OK);
                    Download("All");
                    Assert.Contains((string)c[2], Ui.Messages.Single());
                    // The data is refused before anything is sent: no download is running and no
                    // address write for this device is logged.
                    Assert.False(MainWindow._DownloadForm.IsDownloadBusy());
                    Assert.DoesNotContain("IndividualAddressWrite " + address, File.ReadAllText(LineLog));
                }
            }
            Ui.AssertNoPendingDialogs();
        }
    }
}
