/*
 * Runs device downloads over the bus from a dockable log view. Each public entry point passes a
 * physical-address flag, optional application rows and a kind label to Start, which checks the bus
 * connection, logs a row and starts a background thread. That thread writes and verifies the
 * address and/or the memory rows and reports progress and status through MainWindow. It then
 * writes the result into its own log row on the UI thread. DownloadBusy is raised by Start and
 * cleared when the thread finishes, so IsDownloadBusy reports whether a download is running.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using EIBA.Interop.Falcon;
using WeifenLuo.WinFormsUI.Docking;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 下载窗口。下载在后台线程进行，进度显示在主窗口状态栏；列表记录每次下载：[0]设备 [1]物理地址 [2]类型 [3]时间 [4]结果。
    /// 应用数据每行为：[0]字节数(1-12) [1]存储地址高字节 [2]存储地址低字节 [3..]数据字节。
    /// </summary>
    public class DownloadForm : DockContent
    {
        /// <summary>
        /// Volatile because the background thread clears it while the UI thread reads it through
        /// IsDownloadBusy.
        /// </summary>
        private volatile bool DownloadBusy = false;

        private ListView DownloadlistView;

        /// <summary>
        /// One network-management object is shared by all downloads from this form, and its
        /// connection is assigned each time an address is downloaded.
        /// </summary>
        private NetworkManagementClass NetworkManagement = new NetworkManagementClass();

        public DownloadForm()
        {
            DownloadlistView = new ListView();
            DownloadlistView.Dock = DockStyle.Fill;
            DownloadlistView.View = View.Details;
            DownloadlistView.FullRowSelect = true;
            DownloadlistView.GridLines = true;
            // Five widths for the five sub-items of a log row, in the order given in the class
            // summary.
            foreach (int width in new int[] { 80, 55, 90, 125, 140 })
            {
                DownloadlistView.Columns.Add("", width);
            }
            Controls.Add(DownloadlistView);

            Text = "Download";
            HideOnClose = true;
            DockAreas = DockAreas.Float | DockAreas.DockRight | DockAreas.DockLeft | DockAreas.Document;
            DockStateChanged += new EventHandler(DownloadForm_DockStateChanged);
        }

        /// <summary>
        /// 窗口在语言读出之前创建，所以在显示时才设置文字。
        /// </summary>
        private void DownloadForm_DockStateChanged(object sender, EventArgs e)
        {
            TabText = MessageString._String(MainWindow.Language_flag, "下载", "Download");
            DownloadlistView.Columns[0].Text = MessageString._String(MainWindow.Language_flag, "设备", "Device");
            DownloadlistView.Columns[1].Text = MessageString._String(MainWindow.Language_flag, "物理地址", "Address");
            DownloadlistView.Columns[2].Text = MessageString._String(MainWindow.Language_flag, "类型", "Kind");
            DownloadlistView.Columns[3].Text = MessageString._String(MainWindow.Language_flag, "时间", "Time");
            DownloadlistView.Columns[4].Text = MessageString._String(MainWindow.Language_flag, "结果", "Result");
        }

        public bool IsDownloadBusy()
        {
            return DownloadBusy;
        }

        public void DownloadPhyAddress(string device, string phyAddress)
        {
            Start(device, phyAddress, true, null, 0, MessageString._String(MainWindow.Language_flag, "物理地址", "Physical address"));
        }

        public void DownloadApplication(string device, string phyAddress, int[,] applicationData, int length)
        {
            // phy is false here, so only the application rows are written to the device at that
            // address.
            Start(device, phyAddress, false, applicationData, length, MessageString._String(MainWindow.Language_flag, "应用", "Application"));
        }

        public void DownloadAll(string device, string phyAddress, int[,] applicationData, int length)
        {
            Start(device, phyAddress, true, applicationData, length, MessageString._String(MainWindow.Language_flag, "全部", "All"));
        }

        /// <summary>
        /// 没有连接总线时拒绝；否则在列表中加一行，在后台线程下载：phy 为 true 时先下载物理地址，再下载 data 的前 length 行。
        /// </summary>
        private void Start(string device, string phyAddress, bool phy, int[,] data, int length, string kind)
        {
            if (!MainWindow.connectflag)
            {
                MainWindow.SetOprationStatusText(MessageString._String(MainWindow.Language_flag, "就绪", "Ready"));
                MessageBoxClass.Show(MainWindow.Language_flag, "请先连接总线!", "Please connect the bus first!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The log row is created here on the UI thread. The worker only rewrites its result
            // sub-item, index 4, when it is done.
            ListViewItem item = DownloadlistView.Items.Add(device);
            item.SubItems.Add(phyAddress);
            item.SubItems.Add(kind);
            item.SubItems.Add(DateTime.Now.ToString());
            item.SubItems.Add(MessageString._String(MainWindow.Language_flag, "下载中...", "Downloading..."));
            DownloadBusy = true;
            // The lambda captures this row, so each download updates its own log entry even if
            // later downloads add more rows.
            Thread thread = new Thread(() => Download(item, kind, phyAddress, phy, data, length));
            // A background thread does not keep the process alive if the application exits
            // mid-download.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 后台线程：写物理地址、读回校验、重启设备；写应用数据的每一行，再逐行读回校验。
        /// </summary>
        private void Download(ListViewItem item, string kind, string phyAddress, bool phy, int[,] data, int length)
        {
            string result;
            int step = 0;
            try
            {
                // The address is parsed before the progress bar is touched, so a malformed address
                // goes straight to the failure result.
                int address = AddressStrToInt(phyAddress);
                int rows = data == null ? 0 : length;
                // One step for the address plus a write step and a verify step per row. For
                // example, phy with 3 rows gives a maximum of 7.
                MainWindow.SetOprationProgressBar1Maximum((phy ? 1 : 0) + 2 * rows);
                MainWindow.SetOprationProgressBar1Value(0);
                MainWindow.SetOprationProgressBar1Visble(true);
                if (phy)
                {
                    MainWindow.SetOprationStatusText(MessageString._String(MainWindow.Language_flag, "下载物理地址 ", "Downloading physical address ") + phyAddress);
                    NetworkManagement.Connection = MainWindow._ptrConnection;
                    NetworkManagement.IndividualAddressWrite(address);
                    // Reading the address back after writing it catches a device that did not take
                    // the new address, and a mismatch becomes a failed result.
                    if (NetworkManagement.IndividualAddressRead() != address)
                    {
                        throw new Exception(MessageString._String(MainWindow.Language_flag, "物理地址校验错误", "physical address verify error"));
                    }
                    NetworkManagement.Restart(address);
                    MainWindow.SetOprationProgressBar1Value(++step);
                }
                if (rows > 0)
                {
                    MainWindow.SetOprationStatusText(MessageString._String(MainWindow.Language_flag, "下载应用到 ", "Downloading application to ") + phyAddress);
                    for (int i = 0; i < rows; i++)
                    {
                        // The memory address is high byte * 256 + low byte; for example, 0x40 and
                        // 0x10 give 0x4010. Every row is written before any is read back.
                        MainWindow._ptrMemoryAccess.Write(address, data[i, 1] * 256 + data[i, 2], RowBytes(data, i));
                        MainWindow.SetOprationProgressBar1Value(++step);
                    }
                    MainWindow.SetOprationStatusText(MessageString._String(MainWindow.Language_flag, "校验应用 ", "Verifying application of ") + phyAddress);
                    for (int i = 0; i < rows; i++)
                    {
                        byte[] expected = RowBytes(data, i);
                        byte[] actual = MainWindow._ptrMemoryAccess.Read(address, data[i, 1] * 256 + data[i, 2], expected.Length);
                        // Hex strings of both arrays are compared, so a read of a different length
                        // or with any differing byte fails the download.
                        if (BitConverter.ToString(actual) != BitConverter.ToString(expected))
                        {
                            throw new Exception(MessageString._String(MainWindow.Language_flag, "校验错误，存储地址 ", "verify error at memory address ") + (data[i, 1] * 256 + data[i, 2]).ToString("X4"));
                        }
                        MainWindow.SetOprationProgressBar1Value(++step);
                    }
                }
                result = MessageString._String(MainWindow.Language_flag, "成功", "Succeeded");
            }
            catch (Exception ex)
            {
                // Any exception, whether from parsing, the bus or verification, ends the download,
                // and its message becomes the result text.
                result = MessageString._String(MainWindow.Language_flag, "失败：", "Failed: ") + ex.Message;
            }
            try
            {
                MainWindow.SetOprationProgressBar1Visble(false);
                MainWindow.SetOprationStatusText(kind + " " + phyAddress + ": " + result);
                // The list view belongs to the UI thread, so the result is set through Invoke
                // rather than from this thread.
                Invoke((MethodInvoker)delegate { item.SubItems[4].Text = result; });
            }
            finally
            {
                // This is in finally so the busy flag clears even if reporting the result throws.
                DownloadBusy = false;
            }
        }

        private static byte[] RowBytes(int[,] data, int row)
        {
            // Column 0 gives the byte count and the data starts at column 3. Each value is cast to
            // byte, which keeps only its low 8 bits.
            byte[] bytes = new byte[data[row, 0]];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)data[row, 3 + i];
            }
            return bytes;
        }

        /// <summary>
        /// 物理地址 "x.y.z"（x、y 小于 16，z 小于 256）转为 x*4096+y*256+z
        /// </summary>
        private static int AddressStrToInt(string phyAddress)
        {
            // A null address is treated as empty; that splits into one part and so fails the
            // format check below.
            string[] parts = (phyAddress ?? "").Split('.');
            int x, y, z;
            if (parts.Length != 3 || !int.TryParse(parts[0], out x) || !int.TryParse(parts[1], out y) || !int.TryParse(parts[2], out z)
                || x < 0 || x > 15 || y < 0 || y > 15 || z < 0 || z > 255)
            {
                throw new FormatException(MessageString._String(MainWindow.Language_flag, "物理地址格式错误：", "invalid physical address: ") + phyAddress);
            }
            // For example, "1.1.5" gives 4096 + 256 + 5 = 4357.
            return x * 4096 + y * 256 + z;
        }
    }
}
