using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EIBA.Interop.Falcon;
using Xunit;

namespace test_program_for_Falcon.Tests
{
    /// <summary>
    /// Downloads over the stand-in line. The line lives as long as the test process, so every test
    /// programs addresses of its own.
    /// </summary>
    public class DownloadTests : IDisposable
    {
        static readonly string LineLog = Path.Combine(Path.GetTempPath(), "download-tests-line.log");
        static int nextAddress = 1;

        static string NewAddress() { return "3.1." + nextAddress++; }

        static int Packed(string address)
        {
            int[] p = address.Split('.').Select(int.Parse).ToArray();
            return p[0] * 4096 + p[1] * 256 + p[2];
        }

        static string T(string zh, string en) { return MessageString._String(MainWindow.Language_flag, zh, en); }

        StatusStrip strip;
        DownloadForm form;

        /// <summary>The Download pane with the status strip it reports to, as the main window sets them up.</summary>
        public DownloadTests()
        {
            Environment.SetEnvironmentVariable("FALCON_LINE_LOG", LineLog);
            Ui.Run(() =>
            {
                strip = new StatusStrip();
                ToolStripStatusLabel label = new ToolStripStatusLabel { Name = "OprationStatus" };
                ToolStripProgressBar bar1 = new ToolStripProgressBar { Name = "OprationProgressBar1" };
                ToolStripProgressBar bar2 = new ToolStripProgressBar { Name = "OprationProgressBar2" };
                strip.Items.AddRange(new ToolStripItem[] { label, bar1, bar2 });
                IntPtr handle = strip.Handle;
                MainWindow.OPStatusStripStatic = strip;
                MainWindow.OprationStatusStatic = label;
                MainWindow.OPToolStripProgressBar1Static = bar1;
                MainWindow.OPToolStripProgressBar2Static = bar2;
                form = new DownloadForm();
                handle = form.Handle;
            });
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                form.Dispose();
                strip.Dispose();
            });
        }

        /// <summary>An open connection, set up as the Connect menu does.</summary>
        static IConnectionCustom Connect()
        {
            IConnectionCustom connection = MainWindow.CreateConnection();
            connection.Open();
            MainWindow._ptrConnection = connection;
            MainWindow._ptrMemoryAccess = new MemoryAccessClass { Connection = connection };
            MainWindow.connectflag = true;
            return connection;
        }

        /// <summary>Rows of the download form: [0] byte count, [1][2] memory address, [3..] bytes.</summary>
        static int[,] Rows(params int[][] rows)
        {
            int[,] data = new int[2000, 15];
            for (int r = 0; r < rows.Length; r++)
                for (int i = 0; i < rows[r].Length; i++)
                    data[r, i] = rows[r][i];
            return data;
        }

        static string[] LastEntry(DownloadForm form)
        {
            Assert.True(Ui.WaitFor(() => !form.IsDownloadBusy()));
            ListView list = Ui.Field<ListView>(form, "DownloadlistView");
            return Ui.Run(() => list.Items[list.Items.Count - 1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
        }

        [Fact]
        public void PhysicalAddressDownloadProgramsTheDeviceInProgrammingMode()
        {
            IConnectionCustom connection = Connect();
            string address = NewAddress();
            MemoryAccessClass memory = new MemoryAccessClass { Connection = connection };
            Assert.Throws<TimeoutException>(() => memory.Read(Packed(address), 0, 1));

            Ui.Run(() => form.DownloadPhyAddress("Dev", address));

            string[] entry = LastEntry(form);
            Assert.Equal(new[] { "Dev", address, T("物理地址", "Physical address") }, entry.Take(3));
            Assert.Equal(T("成功", "Succeeded"), entry[4]);
            Assert.Single(memory.Read(Packed(address), 0, 1));
            // The programmed device left programming mode; a new one waits there with the default address.
            Assert.Equal(0xFFFF, new NetworkManagementClass { Connection = connection }.IndividualAddressRead());
            Assert.Contains("IndividualAddressWrite " + address, File.ReadAllText(LineLog));
            Assert.False(Ui.Run(() => MainWindow.OPToolStripProgressBar1Static.Visible));
        }

        [Fact]
        public void ApplicationDownloadWritesTheRowsAndTheReadBackVerifies()
        {
            IConnectionCustom connection = Connect();
            string address = NewAddress();
            Ui.Run(() => form.DownloadPhyAddress("Dev", address));
            LastEntry(form);

            int[,] data = Rows(new[] { 12, 0, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, new[] { 2, 0, 12, 200, 255 });
            Ui.Run(() => form.DownloadApplication("Dev", address, data, 2));

            string[] entry = LastEntry(form);
            Assert.Equal(T("应用", "Application"), entry[2]);
            Assert.Equal(T("成功", "Succeeded"), entry[4]);
            byte[] memory = new MemoryAccessClass { Connection = connection }.Read(Packed(address), 0, 15);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 200, 255, 0 }, memory);
            string log = File.ReadAllText(LineLog);
            Assert.Contains("MemoryWrite " + address + " 0x000C C8-FF", log);
            Assert.Contains("MemoryResponse " + address + " 0x000C C8-FF", log);
            Assert.Equal(T("应用", "Application") + " " + address + ": " + T("成功", "Succeeded"), Ui.Run(() => MainWindow.OprationStatusStatic.Text));
        }

        [Fact]
        public void ApplicationDownloadToAnAddressNoDeviceHasFails()
        {
            Connect();
            string address = NewAddress();
            Ui.Run(() => form.DownloadApplication("Dev", address, Rows(new[] { 1, 0, 0, 7 }), 1));
            Assert.StartsWith(T("失败：", "Failed: "), LastEntry(form)[4]);
        }

        [Fact]
        public void DownloadAllProgramsTheAddressThenTheApplication()
        {
            IConnectionCustom connection = Connect();
            string address = NewAddress();
            bool busy = Ui.Run(() =>
            {
                form.DownloadAll("Dev2", address, Rows(new[] { 3, 0x01, 0x00, 9, 8, 7 }), 1);
                return form.IsDownloadBusy();
            });
            Assert.True(busy);

            string[] entry = LastEntry(form);
            Assert.Equal(new[] { "Dev2", address, T("全部", "All") }, entry.Take(3));
            Assert.Equal(T("成功", "Succeeded"), entry[4]);
            Assert.Equal(new byte[] { 9, 8, 7 }, new MemoryAccessClass { Connection = connection }.Read(Packed(address), 0x100, 3));
        }

        [Fact]
        public void DownloadWithoutABusConnectionIsRefused()
        {
            MainWindow.connectflag = false;
            Ui.Answer(DialogResult.OK);
            Ui.Run(() => form.DownloadPhyAddress("Dev", NewAddress()));

            Assert.Contains(T("请先连接总线!", "Please connect the bus first!"), Ui.Messages);
            Assert.Equal(0, Ui.Run(() => Ui.Field<ListView>(form, "DownloadlistView").Items.Count));
            Assert.False(form.IsDownloadBusy());
            Ui.AssertNoPendingDialogs();
        }

        // ---- The application data built from the configuration file (IRConfigFrom.BuildDownloadData) ----

        static string ConfigWith(object[] group, object[] command, string phyAddress = "1.1.1")
        {
            string file = Path.Combine(Path.GetTempPath(), "download-tests-" + Guid.NewGuid().ToString("N") + ".IRConfig");
            typeof(MainWindow).Assembly.GetType("test_program_for_Falcon.IRConfigDataBase").GetMethod("CreateFileIRConfig").Invoke(null, new object[] { file, "<config-file-password>" });
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + file + ";password=<config-file-password>"))
            {
                c.Open();
                new SQLiteCommand("insert into IRDevicestable(Device,Phyaddress) values('Dev','" + phyAddress + "')", c).ExecuteNonQuery();
                if (group != null)
                    new SQLiteCommand(string.Format("insert into Grouptable(channel,groupaddress,mode,scene1,scene0,function,Device,DeviceID) values({0},{1},{2},{3},{4},'Light','Dev',1)", group), c).ExecuteNonQuery();
                if (command != null)
                    new SQLiteCommand(string.Format("insert into DeviceCommandtable(maincmd,frequency,compresscontrol,compressperiod,compressdata,Device,CmdFunction,DeviceID) values({0},{1},'{2}','{3}','{4}','Dev','TV On',1)", command), c).ExecuteNonQuery();
            }
            return file;
        }

        static int Build(int[,] data)
        {
            MethodInfo build = typeof(IRConfigFrom).GetMethod("BuildDownloadData", BindingFlags.Static | BindingFlags.NonPublic);
            return Ui.Run(() => (int)build.Invoke(null, new object[] { "Dev", data }));
        }

        [Fact]
        public void ApplicationDataHoldsTheGroupRowsAndCommandsInRowsOfTwelveBytes()
        {
            ConfigWith(new object[] { 2, 0x0A05, 0, 65, -1 }, new object[] { 65, 97, "3,1,0,0,0,0,0,0,5,16,0,0", "1,2", "4,5,6" });
            int[,] data = new int[2000, 15];
            int length = Build(data);

            Assert.Equal(3, length);
            int[] expected = { 0, 1, 2, 0x0A, 0x05, 0, 65, 255, 0, 1, 65, 3, 1, 0, 0, 0, 0, 0, 0, 5, 16, 0, 0, 97, 2, 1, 2, 3, 4, 5, 6 };
            for (int row = 0; row < length; row++)
            {
                int count = Math.Min(12, expected.Length - row * 12);
                Assert.Equal(count, data[row, 0]);
                Assert.Equal(row * 12, data[row, 1] * 256 + data[row, 2]);
                for (int i = 0; i < count; i++) Assert.Equal(expected[row * 12 + i], data[row, 3 + i]);
            }
        }

        [Fact]
        public void ApplicationDataRefusesFaultyStoredData()
        {
            // A code byte beyond 255, a control field without 12 values, a group address that is not set (-1).
            ConfigWith(null, new object[] { 1, 97, "3,1,0,0,0,0,0,0,5,16,0,0", "1,2", "4,300" });
            Ui.Answer(DialogResult.OK);
            Assert.Equal(-1, Build(new int[2000, 15]));
            ConfigWith(null, new object[] { 1, 97, "3,1,0", "1,2", "4" });
            Ui.Answer(DialogResult.OK);
            Assert.Equal(-1, Build(new int[2000, 15]));
            ConfigWith(new object[] { 0, -1, 0, 1, 2 }, null);
            Ui.Answer(DialogResult.OK);
            Assert.Equal(-1, Build(new int[2000, 15]));
            Assert.Contains(Ui.Messages, m => m.Contains("DeviceCommandtable ID 1") && m.Contains("300"));
            Assert.Contains(Ui.Messages, m => m.Contains("DeviceCommandtable ID 1") && m.Contains("compresscontrol"));
            Assert.Contains(Ui.Messages, m => m.Contains("Grouptable ID 1"));
            Ui.AssertNoPendingDialogs();
        }

        [Fact]
        public void ApplicationDataRefusesMoreRowsThanTheBufferHolds()
        {
            ConfigWith(new object[] { 0, 1, 0, 1, 2 }, new object[] { 1, 97, "3,1,0,0,0,0,0,0,5,16,0,0", "1,2", "4,5,6" });
            Ui.Answer(DialogResult.OK);
            Assert.Equal(-1, Build(new int[2, 15]));
            Ui.AssertNoPendingDialogs();
        }
   
        // ---- Through the main window and the device menu ----

        [Fact]
        public void DownloadAllFromTheDeviceMenuRefusedWithoutBusAndWhileBusy()
        {
            string address = NewAddress();
            string file = ConfigWith(new object[] { 1, 0x0801, 1, 2, 3 }, new object[] { 2, 97, "1,0,0,0,0,0,0,0,0,0,0,0", "7", "8" }, address);
            Environment.SetEnvironmentVariable("FALCON_LINE_LOG", LineLog);
            using (App app = App.Start())
            {
                Ui.Run(() => app.Window.LoadDataBase(file));
                IRConfigFrom pane = MainWindow._IRConfigFrom;
                TreeView tree = Ui.Field<TreeView>(pane, "DevicetreeView");
                Ui.Run(() => tree.SelectedNode = tree.Nodes[0].Nodes[0]);

                Ui.Answer(DialogResult.OK);
                Ui.Run(() => Ui.Call(pane, "PhyAddrDownloadToolStripMenuItem_Click", null, EventArgs.Empty));
                Assert.Contains(T("请先连接总线!", "Please connect the bus first!"), Ui.Messages);

                app.Click("ConnectKBusToolStripMenuItem");
                Assert.True(MainWindow.connectflag);
                Ui.Answer(DialogResult.OK);
                Ui.Run(() =>
                {
                    Ui.Call(pane, "AllDownloadToolStripMenuItem_Click", null, EventArgs.Empty);
                    Ui.Call(pane, "PhyAddrDownloadToolStripMenuItem_Click", null, EventArgs.Empty);
                });
                Assert.Contains(T("下载正忙，请稍后...", "Download is busy, please wait..."), Ui.Messages);

                string[] entry = LastEntry(MainWindow._DownloadForm);
                Assert.Equal(new[] { "Dev", address, T("全部", "All") }, entry.Take(3));
                Assert.Equal(T("成功", "Succeeded"), entry[4]);
                Assert.Equal(1, Ui.Run(() => Ui.Field<ListView>(MainWindow._DownloadForm, "DownloadlistView").Items.Count));
                byte[] memory = ((MemoryAccessClass)MainWindow._ptrMemoryAccess).Read(Packed(address), 0, 29);
                Assert.Equal(new byte[] { 0, 1, 1, 0x08, 0x01, 1, 2, 3, 0, 1, 2, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 97, 1, 7, 1, 8, 0 }, memory);
                Ui.AssertNoPendingDialogs();
            }
        }
    }
}
