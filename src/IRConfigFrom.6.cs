using System;
using System.Data;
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

        private int CurrentChannelInt = 0;
        private string CurrentChannelStr = string.Empty;
        private object[] LastConfigValue = new object[6];
        private long CurrentDeviceID = -1;
        private string CurrentPhyAddress = string.Empty;
        private string LastDeviceName = string.Empty;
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

            ChanneldataGridView[0] = Channel_A_dataGridView;
            ChanneldataGridView[1] = Channel_B_dataGridView;
            ChanneldataGridView[2] = Channel_C_dataGridView;
            ChanneldataGridView[3] = Channel_D_dataGridView;
            Value1Column = new DataGridViewComboBoxColumn[] { value1_A_Column, value1_B_Column, value1_C_Column, value1_D_Column };
            Value0Column = new DataGridViewComboBoxColumn[] { value0_A_Column, value0_B_Column, value0_C_Column, value0_D_Column };
            ElectricaltreeViewStatic = ElectricaltreeView;
            InitializeScenseConfigBox();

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
            try
            {
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\KBusAbnormalDiary.txt", DateTime.Now.ToString() + "  " + text + "\r\n");
            }
            catch { }
        }

        private void IRConfigFrom_Load(object sender, EventArgs e)
        {
            IRsplitContainer1.Enabled = IsOpenIRConfigSuccess;
            CancelModifybutton.Visible = false;
            AddCommandbutton.Enabled = false;
            EnableConfig(false);
        }

        /// <summary>
        /// 通道表格的操作都作用于 ChanneldataGridView[CurrentChannelInt]，所以切换通道页时更新当前通道。
        /// </summary>
        private void IRGroupConfigtabcontrol_SelectedIndexChanged(object sender, EventArgs e)
        {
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
                while (deviceNode != null && deviceNode.Level > 1)
                {
                    deviceNode = deviceNode.Parent;
                }
                IRCCurrentNode = node;
                foreach (ToolStripMenuItem item in DevicecontextMenuStrip.Items)
                {
                    item.Visible = node.Level > 0;
                }
                NewDeviceToolStripMenuItem.Visible = node.Level == 0;
                RefreshDeviceManagerToolStripMenuItem.Visible = true;
                if (node.Level == 0)
                {
                    return;
                }

                IRCCurrentDeviceNode = deviceNode;
                int space = deviceNode.Text.IndexOf(' ');
                CurrentPhyAddress = deviceNode.Text.Substring(0, space);
                CurrentDeviceName = deviceNode.Text.Substring(space + 1);
                DevicetextBox.Text = CurrentDeviceName;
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
                RefrushPropertyData();
                PropertyForm.RefrushForm();
                EnableConfig(true);

                if (node.Level >= 2)
                {
                    IRGroupConfigtabcontrol.SelectedIndex = ChannelStrToInt((node.Level == 2 ? node : node.Parent).Text);
                }
                IRGroupConfigtabcontrol_SelectedIndexChanged(sender, e);
                if (node.Level == 3)
                {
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
                do
                {
                    device = MessageString._String(MainWindow.Language_flag, "红外设备", "IR Device") + i++;
                } while (database.IsItemExist("Device", device));
                i = 1;
                do
                {
                    phyAddress = "1.1." + i++;
                } while (database.IsItemExist("Phyaddress", phyAddress));

                database.ExecuteInsert("IRDevicestable", new object[] { device, phyAddress, DateTime.Now, DateTime.Now });
                long id = database.ExecuteInquireID("Device", new object[] { device });
                TreeNode deviceNode = IRDeviceManagerNode.Nodes.Add(id.ToString(), phyAddress + " " + device, "IRDevice.png", "IRDeviceSelected.png");
                for (i = 0; i < 4; i++)
                {
                    deviceNode.Nodes.Add(ChannelIntToStr(i), ChannelIntToStr(i), "IRCChannel.png", "IRCChannel.png");
                }
                IRDeviceManagerNode.Expand();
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
                if (MessageBoxClass.Show(MainWindow.Language_flag, "确定要删除设备[" + CurrentDeviceName + "]吗？", "Are you sure to delete the device [" + CurrentDeviceName + "]?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                IRConfigDataBase database = new IRConfigDataBase("IRConfig");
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
        }

        private void ApplicationDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void AllDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void DebugtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWindow.Debug();
        }

        private void DPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefrushPropertyData();
            PropertyForm.RefrushForm();
            MainWindow.Property();
        }

        private void RefreshDeviceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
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
