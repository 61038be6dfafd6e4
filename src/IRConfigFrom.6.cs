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
        private void DevicetreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void NewDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void OpenCommandlibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void DDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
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
        }

        private void DPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void RefreshDeviceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
