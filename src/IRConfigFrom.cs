/*
 * Provides a dockable Windows Forms window for configuring infrared devices. It uses a device tree
 * with a root, device, channel and function level, four channel grids (A-D), a command library
 * grid, and download menu actions. Selecting a tree node splits the device node's text into a
 * physical address and a name. It reloads that device's lists only when the name changes, enables
 * editing and moves to the channel tab, which sets CurrentChannelInt, the index every channel grid
 * operation uses. New and delete actions write through IRConfigDataBase and then rebuild the tree.
 * The download actions pack the device's group and command rows into numbered 12-byte rows and
 * pass them to MainWindow only when packing succeeds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace test_program_for_Falcon
{
    public partial class IRConfigFrom : DockContent
    {
        #region(状态)
        /// <summary>
        /// 配置文件是否已打开
        /// </summary>
        public bool IsOpenIRConfigSuccess = false;

        /// <summary>
        /// Index 0-3 into ChanneldataGridView and the Value0Column/Value1Column arrays. Only the
        /// tab-change handler sets it, and CurrentChannelStr is kept in step with it.
        /// </summary>
        private int CurrentChannelInt = 0;
        private string CurrentChannelStr = string.Empty;
        private object[] LastConfigValue = new object[6];
        /// <summary>
        /// Starts at -1 and is the key for the three deletes in DDeleteToolStripMenuItem_Click.
        /// </summary>
        private long CurrentDeviceID = -1;
        private string CurrentPhyAddress = string.Empty;
        /// <summary>
        /// Compared with the selected device's name so that reselecting the same device, or one of
        /// its channel or function nodes, does not reload the grids.
        /// </summary>
        private string LastDeviceName = string.Empty;
        /// <summary>
        /// Parent of new device nodes. It must be set before a new device is created, or the null
        /// reference is caught and logged.
        /// </summary>
        private TreeNode IRDeviceManagerNode = null;

        private bool isNew = true;
        private long CurrentEEFID = -1;
        private int CurrentDevCommadID = -1;
        private int Maincmd, LastMainCmd;
        private int SendTime, SendDelayTime;
        private string AttachCmd = string.Empty;
        private int AttachCmdCount;
        private string CompressControlByte = string.Empty;
        private string LastDeviceCommandName = string.Empty;
        private DataTable DeviceCmdTable = null;
        private int LastChannelIndex, LastSceneIndex;

        /// <summary>
        /// Static fields are shared by every instance of the window rather than held per window.
        /// </summary>
        private static string CurrentEEFunction = string.Empty;
        private string EEOrEEFLastText = string.Empty;
        private static LearnIR _NewLearnIR = null;
        private static TreeView ElectricaltreeViewStatic = null;
        private ImportExportForm _ImportExportForm = null;

        /// <summary>
        /// 四个通道表格的值=0 与值=1 场景列
        /// </summary>
        private DataGridViewComboBoxColumn[] Value0Column, Value1Column;
        #endregion

        public IRConfigFrom()
        {
            InitializeComponent();

            // Array positions 0-3 stand for channels A-D. They are filled before the loop below,
            // which subscribes handlers through this array.
            ChanneldataGridView[0] = Channel_A_dataGridView;
            ChanneldataGridView[1] = Channel_B_dataGridView;
            ChanneldataGridView[2] = Channel_C_dataGridView;
            ChanneldataGridView[3] = Channel_D_dataGridView;
            // Same A-D order as ChanneldataGridView, so one channel index picks both the grid and
            // its scene columns.
            Value1Column = new DataGridViewComboBoxColumn[] { value1_A_Column, value1_B_Column, value1_C_Column, value1_D_Column };
            Value0Column = new DataGridViewComboBoxColumn[] { value0_A_Column, value0_B_Column, value0_C_Column, value0_D_Column };
            // Each construction overwrites this static reference, so it holds the tree of the most
            // recently created window.
            ElectricaltreeViewStatic = ElectricaltreeView;
            InitializeScenseConfigBox();

            // All four channel grids share one handler per event.
            foreach (DataGridView dgv in ChanneldataGridView)
            {
                dgv.CellValueChanged += ChanneldataGridView_CellValueChanged;
                dgv.CellMouseClick += ChanneldataGridView_CellMouseClick;
                dgv.CellDoubleClick += ChanneldataGridView_CellDoubleClick;
                dgv.RowValidating += ChanneldataGridView_RowValidating;
            }
            IRCommandLibrarydataGridView.CellDoubleClick += IRFunctiondataGridView_CellDoubleClick;
            IRCommandLibrarydataGridView.CellClick += IRFunctiondataGridView_CellClick;
            IRCommandLibrarydataGridView.SortCompare += IRFunctiondataGridView_SortCompare;
            EEFunctionlistView.MouseDoubleClick += EEFunctionlistView_MouseDoubleClick;
            EEFunctionlistView.MouseClick += EEFunctionlistView_MouseClick;
            LMScene.MouseDown += LMScene_MouseDown;
            LMChannel.MouseDown += LMChannel_MouseDown;
            ElectricaltreeView.NodeMouseClick += ElectricaltreeView_NodeMouseClick;
            ElectricaltreeView.BeforeLabelEdit += ElectricaltreeView_BeforeLabelEdit;
            ElectricaltreeView.AfterLabelEdit += ElectricaltreeView_AfterLabelEdit;
            IRGroupConfigtabcontrol.SelectedIndexChanged += IRGroupConfigtabcontrol_SelectedIndexChanged;
        }

        /// <summary>
        /// 把异常写入程序目录下的 KBusAbnormalDiary.txt
        /// </summary>
        private void AddToKBusAbnormalDiaryTxt(string text)
        {
            // A failure to write the log is swallowed, so calling this from a catch block never
            // raises a second exception.
            try
            {
                // Each entry is one line: local time, two spaces, the text and CRLF. AppendAllText
                // creates the file on the first write.
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\KBusAbnormalDiary.txt", DateTime.Now.ToString() + "  " + text + "\r\n");
            }
            catch { }
        }

        /// <summary>
        /// 窗口在语言读出之前创建，所以显示时按当前语言重新设置文字（资源名与字段名相同）。
        /// </summary>
        private void IRConfigFrom_Load(object sender, EventArgs e)
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IRConfigFrom));
            // Designer fields are private instance fields, and each field name doubles as its
            // resource key prefix.
            foreach (FieldInfo field in typeof(IRConfigFrom).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                // Controls keep their layout and take only their text; menu items and columns take all.
                Control control = field.GetValue(this) as Control;
                // Controls receive only their Text, so designer sizes and positions stay.
                // Non-control components such as menu items and columns get every resource stored
                // under their name.
                if (control != null && resources.GetString(field.Name + ".Text") != null)
                {
                    control.Text = resources.GetString(field.Name + ".Text");
                }
                else if (control == null && field.GetValue(this) is IComponent)
                {
                    resources.ApplyResources(field.GetValue(this), field.Name);
                }
            }
            // Item resources omit the suffix for the first item, so index 0 reads
            // "DetectcomboBox.Items" and index 2 reads "DetectcomboBox.Items2". Only items already
            // in the box are relabelled.
            for (int i = 0; i < DetectcomboBox.Items.Count; i++)
            {
                DetectcomboBox.Items[i] = resources.GetString("DetectcomboBox.Items" + (i == 0 ? "" : i.ToString()));
            }
            // The split container stays disabled unless a configuration was opened successfully.
            IRsplitContainer1.Enabled = IsOpenIRConfigSuccess;
            CancelModifybutton.Visible = false;
            AddCommandbutton.Enabled = false;
            // Editing stays off until a device node is selected, because
            // DevicetreeView_AfterSelect calls EnableConfig(true).
            EnableConfig(false);
        }

        /// <summary>
        /// 通道表格的操作都作用于 ChanneldataGridView[CurrentChannelInt]，所以切换通道页时更新当前通道。
        /// </summary>
        private void IRGroupConfigtabcontrol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tabs 0-3 are channel pages and tab 4 is the command library. On any other tab the
            // last channel stays current.
            if (IRGroupConfigtabcontrol.SelectedIndex >= 0 && IRGroupConfigtabcontrol.SelectedIndex < 4)
            {
                CurrentChannelInt = IRGroupConfigtabcontrol.SelectedIndex;
                CurrentChannelStr = ChannelIntToStr(CurrentChannelInt);
            }
        }

        #region(设备管理器)
        /// <summary>
        /// 选中设备节点时载入该设备；选中通道节点时显示该通道页；选中功能节点时再选中该功能所在的行。
        /// 设备节点的文本为 "物理地址 设备名"。
        /// </summary>
        private void DevicetreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode node = e.Node;
                TreeNode deviceNode = node;
                // Climbs to level 1 so that a channel node (level 2) or a function node (level 3)
                // resolves to its device node.
                while (deviceNode != null && deviceNode.Level > 1)
                {
                    deviceNode = deviceNode.Parent;
                }
                IRCCurrentNode = node;
                // Every menu item is shown below the root, then New Device is limited to the root
                // and Refresh is always shown.
                foreach (ToolStripMenuItem item in DevicecontextMenuStrip.Items)
                {
                    item.Visible = node.Level > 0;
                }
                NewDeviceToolStripMenuItem.Visible = node.Level == 0;
                RefreshDeviceManagerToolStripMenuItem.Visible = true;
                // At the root nothing is parsed, so the current device fields and grids keep the
                // previous device.
                if (node.Level == 0)
                {
                    return;
                }

                IRCCurrentDeviceNode = deviceNode;
                // Only the first space splits the text. "1.1.3 IR Device3" gives the address
                // "1.1.3" and the name "IR Device3", so names may contain spaces.
                int space = deviceNode.Text.IndexOf(' ');
                CurrentPhyAddress = deviceNode.Text.Substring(0, space);
                CurrentDeviceName = deviceNode.Text.Substring(space + 1);
                DevicetextBox.Text = CurrentDeviceName;
                // A changed name reloads the command list, the scene list and all four channel
                // grids.
                if (CurrentDeviceName != LastDeviceName)
                {
                    RefreshFunctionCommandList(CurrentDeviceName);
                    RefreshSceneComboBox(CurrentDeviceName);
                    for (int i = 0; i < 4; i++)
                    {
                        RefreshFunctionConfigList(CurrentDeviceName, i);
                    }
                    LastDeviceName = CurrentDeviceName;
                }
                // Property data is refreshed on every device-level selection, even when the lists
                // were not reloaded.
                RefrushPropertyData();
                PropertyForm.RefrushForm();
                EnableConfig(true);

                if (node.Level >= 2)
                {
                    // A channel node uses its own text and a function node uses its parent's text,
                    // mapped back to a tab index by ChannelStrToInt.
                    IRGroupConfigtabcontrol.SelectedIndex = ChannelStrToInt((node.Level == 2 ? node : node.Parent).Text);
                }
                // Called directly because assigning the same SelectedIndex raises no event. This
                // keeps CurrentChannelInt and CurrentChannelStr in step with the visible tab.
                IRGroupConfigtabcontrol_SelectedIndexChanged(sender, e);
                if (node.Level == 3)
                {
                    // The function node's Name is matched against column 0 of the current channel
                    // grid. The first match becomes the current cell.
                    foreach (DataGridViewRow row in ChanneldataGridView[CurrentChannelInt].Rows)
                    {
                        if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() == node.Name)
                        {
                            ChanneldataGridView[CurrentChannelInt].CurrentCell = row.Cells[1];
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddToKBusAbnormalDiaryTxt("DevicetreeView_AfterSelect: " + ex.ToString());
            }
        }

        /// <summary>
        /// 新建一个红外设备，名字和物理地址都不与已有设备重复，并加上它的四个通道节点。
        /// </summary>
        private void NewDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                IRConfigDataBase database = new IRConfigDataBase("IRConfig");
                string device, phyAddress;
                int i = 1;
                // Tries numbered names until one is free. If "IR Device1" and "IR Device2" exist,
                // it picks "IR Device3". The prefix follows the current language.
                do
                {
                    device = MessageString._String(MainWindow.Language_flag, "红外设备", "IR Device") + i++;
                } while (database.IsItemExist("Device", device));
                i = 1;
                do
                {
                    // Uses a separate counter, so the address number "1.1.N" need not match the
                    // name number.
                    phyAddress = "1.1." + i++;
                } while (database.IsItemExist("Phyaddress", phyAddress));

                database.ExecuteInsert("IRDevicestable", new object[] { device, phyAddress, DateTime.Now, DateTime.Now });
                // The ID is looked up by name, which the loop above made unique.
                long id = database.ExecuteInquireID("Device", new object[] { device });
                // The node key is the database ID, and the text uses the "address name" form that
                // DevicetreeView_AfterSelect splits.
                TreeNode deviceNode = IRDeviceManagerNode.Nodes.Add(id.ToString(), phyAddress + " " + device, "IRDevice.png", "IRDeviceSelected.png");
                for (i = 0; i < 4; i++)
                {
                    // Channel nodes use ChannelIntToStr text, which ChannelStrToInt turns back
                    // into a tab index.
                    deviceNode.Nodes.Add(ChannelIntToStr(i), ChannelIntToStr(i), "IRCChannel.png", "IRCChannel.png");
                }
                IRDeviceManagerNode.Expand();
                // Setting SelectedNode raises the tree's AfterSelect event for the new node.
                DevicetreeView.SelectedNode = deviceNode;
            }
            catch (Exception ex)
            {
                AddToKBusAbnormalDiaryTxt("NewDeviceToolStripMenuItem_Click: " + ex.ToString());
            }
        }

        private void OpenCommandlibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IRGroupConfigtabcontrol.SelectedIndex = 4;
        }

        /// <summary>
        /// 删除设备及其组配置和设备命令。
        /// </summary>
        private void DDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The prompt shows CurrentDeviceName, but the deletes below go by CurrentDeviceID.
                if (MessageBoxClass.Show(MainWindow.Language_flag, "确定要删除设备[" + CurrentDeviceName + "]吗？", "Are you sure to delete the device [" + CurrentDeviceName + "]?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                IRConfigDataBase database = new IRConfigDataBase("IRConfig");
                // Removes the device row, its group rows and its command rows, then the tree is
                // rebuilt from the database.
                database.ExecuteDelete("DeviceFromIRDevicestable", new object[] { CurrentDeviceID });
                database.ExecuteDelete("DeviceFromGrouptable", new object[] { CurrentDeviceID });
                database.ExecuteDelete("DeviceFromDeviceCommandtable", new object[] { CurrentDeviceID });
                RefreshDeviceManager();
            }
            catch (Exception ex)
            {
                AddToKBusAbnormalDiaryTxt("DDeleteToolStripMenuItem_Click: " + ex.ToString());
            }
        }

        private void PhyAddrDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWindow.DownloadPhyAddress(CurrentDeviceName, PropertyForm.PhyAddress);
        }

        private void ApplicationDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each row has 15 columns: byte count, address high byte, address low byte and 12 data
            // bytes. 2000 rows allow 24000 bytes.
            int[,] data = new int[2000, 15];
            int length = BuildDownloadData(CurrentDeviceName, data);
            // -1 means the error has already been shown, so nothing is downloaded.
            if (length >= 0)
            {
                MainWindow.DownloadApplication(CurrentDeviceName, PropertyForm.PhyAddress, data, length);
            }
        }

        private void AllDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int[,] data = new int[2000, 15];
            // Same buffer and error rule as the application download.
            int length = BuildDownloadData(CurrentDeviceName, data);
            if (length >= 0)
            {
                MainWindow.DownloadAll(CurrentDeviceName, PropertyForm.PhyAddress, data, length);
            }
        }

        /// <summary>
        /// 生成设备的应用数据，返回行数；数据有误时提示并返回 -1。
        /// 应用是一串字节，从设备存储地址 0 起连续存放：
        ///   组表行数（2 字节，高字节在前），然后每个组表行（按 ID 排序）6 字节：
        ///     channel(0-3)、groupaddress 高字节、groupaddress 低字节、mode(0=1Bit 1=1Byte 2=4Bit)、scene1、scene0
        ///     （场景为主命令号，"Any Command" 即 -1 存为 255）；
        ///   命令数（2 字节），然后每个命令（按 maincmd 排序）：
        ///     maincmd(通道*64+场景)、compresscontrol 的 12 个控制字节、frequency、
        ///     compressperiod 的字节数和各字节、compressdata 的字节数和各字节。
        /// 每个值都须在 0-255 之内。这串字节每 12 个一行放入 data（即 MainWindow.ReadyDownBuf 的行）：
        ///   [0]字节数(1-12) [1]存储地址高字节 [2]存储地址低字节 [3..14]数据字节。
        /// </summary>
        private static int BuildDownloadData(string device, int[,] data)
        {
            // The whole byte stream is collected first and split into rows only at the end.
            System.Collections.Generic.List<int> bytes = new System.Collections.Generic.List<int>();
            // Names the section being packed, so the error message points at the table row that
            // failed.
            string where = "DeviceGroup / DeviceSelectCommandT";
            // Every value passes through this range check. A value outside 0-255 throws, and the
            // catch below reports it.
            void Add(params int[] values)
            {
                foreach (int value in values)
                {
                    if (value < 0 || value > 255)
                    {
                        throw new OverflowException(value.ToString());
                    }
                    bytes.Add(value);
                }
            }
            // Splits a comma-separated field and trims each item, so "1, 2,3" becomes [1,2,3]. A
            // non-numeric item throws FormatException.
            int[] Csv(object field)
            {
                return Array.ConvertAll(Convert.ToString(field).Split(','), item => int.Parse(item.Trim()));
            }
            try
            {
                IRConfigDataBase database = new IRConfigDataBase("IRConfig");
                DataTable groups = database.ExecuteInquire("DeviceGroup", device);
                DataTable commands = database.ExecuteInquire("DeviceSelectCommandT", device);
                // 300 rows are stored as 1, 44. More than 65535 rows makes the high byte exceed
                // 255, and Add throws.
                Add(groups.Rows.Count >> 8, groups.Rows.Count & 0xFF);
                foreach (DataRow dr in groups.Rows)
                {
                    where = "Grouptable ID " + dr["ID"];
                    int groupAddress = Convert.ToInt32(dr["groupaddress"]);
                    int scene1 = Convert.ToInt32(dr["scene1"]), scene0 = Convert.ToInt32(dr["scene0"]);
                    // A group address of 2565 is stored as 10, 5. Any Command (-1) becomes 255 so
                    // that it fits in one byte.
                    Add(Convert.ToInt32(dr["channel"]), groupAddress >> 8, groupAddress & 0xFF, Convert.ToInt32(dr["mode"]),
                        scene1 == -1 ? 255 : scene1, scene0 == -1 ? 255 : scene0);
                }
                Add(commands.Rows.Count >> 8, commands.Rows.Count & 0xFF);
                foreach (DataRow dr in commands.Rows)
                {
                    where = "DeviceCommandtable ID " + dr["ID"];
                    int[] control = Csv(dr["compresscontrol"]), period = Csv(dr["compressperiod"]), code = Csv(dr["compressdata"]);
                    // The 12 control bytes have a fixed length, so any other count is rejected
                    // before any of the row is added.
                    if (control.Length != 12)
                    {
                        throw new FormatException("compresscontrol");
                    }
                    Add(Convert.ToInt32(dr["maincmd"]));
                    Add(control);
                    // Each length byte goes before its bytes, so a list longer than 255 entries
                    // throws.
                    Add(Convert.ToInt32(dr["frequency"]), period.Length);
                    Add(period);
                    Add(code.Length);
                    Add(code);
                }
                where = MessageString._String(MainWindow.Language_flag, "数据多于 ", "more than ") + data.GetLength(0)
                    + MessageString._String(MainWindow.Language_flag, " 行", " rows");
                // Ceiling division: 25 bytes need 3 rows, holding 12, 12 and 1 bytes.
                int length = (bytes.Count + 11) / 12;
                if (length > data.GetLength(0))
                {
                    throw new OverflowException(bytes.Count + " bytes");
                }
                for (int row = 0; row < length; row++)
                {
                    // Row 2 of 25 bytes gets a count of 25 - 24 = 1. Every earlier row gets 12.
                    data[row, 0] = Math.Min(12, bytes.Count - row * 12);
                    // The store address is the row's first byte offset. Row 30 starts at 360,
                    // stored as 1, 104.
                    data[row, 1] = row * 12 >> 8;
                    data[row, 2] = row * 12 & 0xFF;
                    // Columns past the count keep whatever the array held. Both callers pass a
                    // freshly created array, so those columns are zero.
                    for (int i = 0; i < data[row, 0]; i++)
                    {
                        data[row, 3 + i] = bytes[row * 12 + i];
                    }
                }
                return length;
            }
            catch (Exception ex)
            {
                // The message carries the section name and the exception text in the current
                // language.
                MessageBoxClass.Show(MainWindow.Language_flag, "设备[" + device + "]的数据有误，不能下载：" + where + " (" + ex.Message + ")",
                    "The data of device [" + device + "] is invalid and cannot be downloaded: " + where + " (" + ex.Message + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
        }

        private void DebugtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWindow.Debug();
        }

        private void DPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Property data is refreshed before the property window is shown.
            RefrushPropertyData();
            PropertyForm.RefrushForm();
            MainWindow.Property();
        }

        private void RefreshDeviceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from rebuilding the tree are logged to the file rather than shown.
                RefreshDeviceManager();
            }
            catch (Exception ex)
            {
                AddToKBusAbnormalDiaryTxt("RefreshDeviceManagerToolStripMenuItem_Click: " + ex.ToString());
            }
        }
        #endregion
    }
}
