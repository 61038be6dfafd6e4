/*
 * Drives a docked debug window that sends group telegrams to a bus and logs each result as a row
 * in a grid. In manual mode a click validates the address and value, stores the request in fields,
 * and either sends it at once or leaves SendDelay_timer to send it later. Loop-read mode runs
 * ReadGroupDataList on a background thread over GroupListR, and loop-write mode steps
 * LoopWrite_timer through GroupListW. Both loops share isLoopOperating, Number and
 * Cycle_numericUpDown. DebugForm_Load must fill the ten stored read and write lists before
 * AddGroupList_button_Click can build a loop list from them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using EIBA.Interop.Falcon;//GroupDataTransferLib

namespace test_program_for_Falcon
{
    public partial class DebugForm : DockContent
    {
        /// <summary>
        /// Signature StatusButton uses to marshal itself onto the UI thread through Invoke.
        /// </summary>
        private delegate void GetText(string text);
        /// <summary>
        /// InitializeComponent must run before InitializeEventFunction, because the latter sets
        /// SelectedIndex on combo boxes that InitializeComponent creates and wires to
        /// SelectedIndexChanged handlers.
        /// </summary>
        public DebugForm()
        {
            InitializeComponent();
            InitializeEventFunction();
        }
        /// <summary>
        /// Static, so it can be read without an instance; the read thread checks it before each
        /// telegram, and the write loop's tick only handles rows while it is true.
        /// </summary>
        public static bool isLoopOperating = false;//循环标志
        /// <summary>
        /// Request fields shared by the manual click handlers and SendDelay_timer_Tick;
        /// GroupDataValue is also the On/Off state that OnOffbutton_Click toggles, and
        /// LoopWrite_timer_Tick overwrites it for each written row.
        /// </summary>
        private int GroupDataValue = 1, Priority, RoutingCount = 6;//组地址值、优先级、跳数

        /// <summary>
        /// Holds only the text before the first space of the combo entry, so an entry such as
        /// "1/2/3 lamp" is stored as "1/2/3".
        /// </summary>
        private string GroupAddress = string.Empty;//组地址

        /// <summary>
        /// IsLessthan7bits is passed to Write as true for the On/Off and 4-bit types and false for
        /// 1-byte values; IsWrite tells SendDelay_timer_Tick whether the stored request is a write
        /// or a read.
        /// </summary>
        private bool IsLessthan7bits = true, IsWrite = true;//布尔量小于7位？写标志
        /// <summary>
        /// Assigned this form's address combo in DebugForm_Load, so it is null until the form has
        /// loaded.
        /// </summary>
        public static ComboBox StaticGroupAddresscomboBox;//组地址下拉框

        /// <summary>
        /// Running row number for the grid; every logged row, Start and End markers included,
        /// pre-increments it, and both the UI thread and the read thread change it.
        /// </summary>
        public ulong Number;
        /// <summary>
        /// The chosen list slot (0 to 9) for reads and for writes; each is passed into
        /// GroupAdrListDlg and replaced by the dialog's GroupTelegramListIndex after it closes.
        /// </summary>
        private int GroupTelegramRListIndex, GroupTelegramWListIndex;//组地址序列在数据库中的位置索引
        /// <summary>
        /// Both counts are in 500 ms ticks of LoopWrite_timer.
        /// </summary>
        private int TimeCount = 0;//延时计数
        /// <summary>
        /// With a value of 1, the next tick is due; Status_button_Click and LoopWrite_timer_Tick
        /// set it afresh for each row.
        /// </summary>
        private int TimeCountMax = 1;//延时计数最大值

        //组地址序列数组
        private System.Windows.Forms.ListView.ListViewItemCollection[] ListViewItemsDataW = new
            System.Windows.Forms.ListView.ListViewItemCollection[10];
        /// <summary>
        /// Ten slots per direction, one per ListIndex 0 to 9; DebugForm_Load fills them when the
        /// table loads, and AddGroupList_button_Click replaces the whole array with the one the
        /// dialog returns.
        /// </summary>
        private System.Windows.Forms.ListView.ListViewItemCollection[] ListViewItemsDataR = new
            System.Windows.Forms.ListView.ListViewItemCollection[10];

        /// <summary>
        /// Position in GroupListW of the row the next due tick handles; reset to 0 on Stop and at
        /// each wrap to the start of the list.
        /// </summary>
        private int CurrentGroupListIndex;//组地址序列当前索引
        /// <summary>
        /// Runs ReadGroupDataList; kept in a field so a Stop click can reach the running thread.
        /// </summary>
        private Thread ReadGroupListThread;//读组地址序列线程
        //组地址写序列
        private System.Windows.Forms.ListView.ListViewItemCollection GroupListW;
        //组地址读序列
        private System.Windows.Forms.ListView.ListViewItemCollection GroupListR;

        #region 关于组列表的信息
        /// <summary>
        /// Setting these indices raises the wired SelectedIndexChanged handlers, so the form opens
        /// with the On button shown, a value of 1, the manual controls enabled and the loop
        /// controls disabled. Priority index 3 is the number Por_to_int gives for Low.
        /// </summary>
        private void InitializeEventFunction()
        {
            GroupAddresscomboBox.MouseEnter += new EventHandler(GroupAddresscomboBox_MouseEnter);
            Prio_comboBox.SelectedIndex = 3;
            DataType_comboBox. SelectedIndex = 0;
            SendMode_comboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// 组地址下拉框鼠标进入事件
        /// </summary>
        private void GroupAddresscomboBox_MouseEnter(object sender, EventArgs e)
        {//解决一个组地址只能删除一次的问题
            // Puts the box back to the editable Simple style that MoreGroupAdrbutton_Click
            // switched away from, so the address can be typed again.
            GroupAddresscomboBox.DropDownStyle = ComboBoxStyle.Simple;
        }
        /// <summary>
        /// 更多点击事件
        /// </summary>
        private void MoreGroupAdrbutton_Click(object sender, EventArgs e)
        {
            // The typed text is saved before the switch to DropDownList and assigned back
            // afterwards; with that style the assignment can only select an item whose text
            // matches.
            string oStr = this.GroupAddresscomboBox.Text;
            GroupAddresscomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            GroupAddresscomboBox.DroppedDown = true;
            this.GroupAddresscomboBox.Text = oStr;
        }
        /// <summary>
        /// 发送组地址数据按钮事件
        /// </summary>
        private void SendGrouddata_button_Click(object sender, EventArgs e)
        {
            // connectflag on MainWindow holds the bus connection state; while disconnected,
            // nothing is validated, stored or sent.
            if (!MainWindow.connectflag)//断开连接
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "请连接总线！", "Please link the bus!",
                       MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            int GA_ComboboxCount = 0, i = 0;
            // SendValueVaiding shows its own message when the value box or address text fails, so
            // this handler simply returns.
            if (!SendValueVaiding()) return;//发送数据合法性验证
            GA_ComboboxCount = GroupAddresscomboBox.Items.Count;
            // Exact-text search of the items; i reaches the item count only when nothing matched,
            // and then the typed text is inserted at the top so the newest address comes first.
            for (i = 0; i < GA_ComboboxCount; i++)//查找相同组地址
            {
                if (GroupAddresscomboBox.Items[i].ToString() == GroupAddresscomboBox.Text)
                    break;
            }
            if (i == GA_ComboboxCount)//如果没有相同组地址就添加
                GroupAddresscomboBox.Items.Insert(0, GroupAddresscomboBox.Text);

            // Kept in a field, not a local, because a delayed send reads it later in
            // SendDelay_timer_Tick.
            GroupAddress = GroupAddresscomboBox.Text.Split(' ')[0];
            //更新每次发送的信息
            Priority = Prio_comboBox.SelectedIndex;
            // Every manual telegram uses a hop count of 6.
            RoutingCount = 6;
            // Index 0 sends the On/Off state from OnOffbutton; the value box is validated but does
            // not supply this value.
            if (DataType_comboBox.SelectedIndex == 0)//小于7位布尔量
            {
                IsLessthan7bits = true;
                // Button text other than "On" or "Off" leaves GroupDataValue as it was.
                if (OnOffbutton.Text == "On")//打开
                    GroupDataValue = 1;
                else if (OnOffbutton.Text == "Off")//关闭
                    GroupDataValue = 0;
            }
            else if (DataType_comboBox.SelectedIndex == 1)//数值1字节
            {
                IsLessthan7bits = false;
                // IsNumeric gives -1 for unusable text, so the range check also rejects it; "300"
                // fails for being above 255, "255" passes.
                GroupDataValue = IsNumeric(GroudValueBYTEStextBox.Text);//超出int范围时为-1
                if (GroupDataValue > 255 || GroupDataValue < 0)
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "值的范围为0到255!",
                        "The range of values\u200Bfrom 0 to 255!",
                      MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else if (DataType_comboBox.SelectedIndex == 2)//数值4位
            {
                // A 4-bit value goes out with the same flag as the boolean type.
                IsLessthan7bits = true;
                // Same check with the 4-bit range: "16" fails, "15" passes.
                GroupDataValue = IsNumeric(GroudValueBYTEStextBox.Text);//超出int范围时为-1
                if (GroupDataValue > 15 || GroupDataValue < 0)
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "值的范围为0到15!",
                        "The range of values\u200Bfrom 0 to 15!",
                      MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            // Marks the stored request as a write for SendDelay_timer_Tick.
            IsWrite = true;
            //点击发送组地址数据按钮
            if (DelaynumericUpDown.Value == 0)//如果延时为0
            {
                SendGroupData(GroupAddress, Priority, RoutingCount, IsLessthan7bits, GroupDataValue);
                return;
            }
           // Seconds are turned into milliseconds. The maximum of 10000 s is 10,000,000 ms, which
           // fits an int. The request is kept in fields because SendDelay_timer_Tick sends later with
           // whatever the last click stored.
           SendDelay_timer.Interval = (int)DelaynumericUpDown.Value * 1000;//设置延时时间
           SendDelay_timer.Start();
        }
        /// <summary>
        /// 读取组地址数据按钮事件
        /// </summary>
        private void Read_button_Click(object sender, EventArgs e)
        {
            if (!MainWindow.connectflag)//断开连接
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "请连接总线！", "Please link the bus!",
                       MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int GA_ComboboxCount = 0, i = 0;
            // Same connection check, validation, history insert and address capture as the send
            // button; the value box is validated here too, even though a read sends no value.
            if (!SendValueVaiding()) return;//发送数据合法性验证
            GA_ComboboxCount = GroupAddresscomboBox.Items.Count;
            for (i = 0; i < GA_ComboboxCount; i++)//查找相同组地址
            {
                if (GroupAddresscomboBox.Items[i].ToString() == GroupAddresscomboBox.Text)
                    break;
            }
            if (i == GA_ComboboxCount)//如果没有相同组地址就添加
                GroupAddresscomboBox.Items.Insert(0, GroupAddresscomboBox.Text);


            GroupAddress = GroupAddresscomboBox.Text.Split(' ')[0];
            //更新每次发送的信息
            Priority = Prio_comboBox.SelectedIndex;
            RoutingCount = 6;
            // Marks the stored request as a read, so a delayed tick calls ReadGroupData and not
            // SendGroupData.
            IsWrite = false;
            //点击读取组地址数据按钮
            if (DelaynumericUpDown.Value == 0)//如果延时0
            {
                // The read runs on the UI thread, and its row is added after ReadSync returns.
                ReadGroupData(GroupAddress, Priority, RoutingCount);
                return;
            }
            // Converted as in the write path: a delay of 5 s becomes an interval of 5000 ms.
            SendDelay_timer.Interval = (int)DelaynumericUpDown.Value * 1000;//设置延时时间
            SendDelay_timer.Start();
        }
        private void SendDelay_timer_Tick(object sender, EventArgs e)
        {
            // Stopped first so each delayed request fires only once; the fields then hold whatever
            // the last click stored, write or read.
            SendDelay_timer.Stop();
            if (IsWrite)
                SendGroupData(GroupAddress, Priority, RoutingCount, IsLessthan7bits, GroupDataValue);
            else
                ReadGroupData(GroupAddress, Priority, RoutingCount);
        }
        /// <summary>
        /// 数据类型下拉列表改变事件
        /// </summary>
        private void DataType_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the On/Off button and resets the state to On; indices 1 and 2 show the
            // value box reset to 0. The hidden box holds "1" in boolean mode so that
            // SendValueVaiding, which always checks the box, passes.
            if (DataType_comboBox.SelectedIndex == 0)//_布尔
            {
                GroudValueBYTEStextBox.Text = "1";
                GroupDataValue = 1;
                OnOffbutton.Visible = true;
                OnOffbutton.Text = "On";
                GroudValueBYTEStextBox.Visible = false;
            }
            else if (DataType_comboBox.SelectedIndex == 1 || DataType_comboBox.SelectedIndex == 2)//_数值
            {
                GroupDataValue = 0;
                OnOffbutton.Visible = false;
                GroudValueBYTEStextBox.Visible = true;
                GroudValueBYTEStextBox.Text = "0";
            }
        }
        /// <summary>
        /// 开关按钮事件
        /// </summary>
        private void OnOffbutton_Click(object sender, EventArgs e)
        {
            // The toggle follows GroupDataValue, not the button text, so any nonzero value counts
            // as on and becomes 0; the hidden box is kept in step so validation still sees digits.
            if (GroupDataValue == 0)//关->开
            {
                GroudValueBYTEStextBox.Text = "1";
                GroupDataValue = 1;
                OnOffbutton.Text = "On";
            }
            else//开->关
            {
                GroupDataValue = 0;
                OnOffbutton.Text = "Off";
                GroudValueBYTEStextBox.Text = "0";
            }
        }
        /// <summary>
        /// 发送方式下拉列表改变事件
        /// </summary>
        private void SendMode_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 enables the single-telegram controls and disables the loop controls, and
            // indices 1 and 2 do the reverse. While a loop runs, EnableCycleInfo also disables
            // this combo, so the mode cannot change mid-loop.
            if (SendMode_comboBox.SelectedIndex == 0)//手动发送
            {
                this.GroupAddresscomboBox.Enabled = true;
                this.MoreGroupAdrbutton.Enabled = true;
                this.Prio_comboBox.Enabled = true;
                this.DataType_comboBox.Enabled = true;
                this.OnOffbutton.Enabled = true;
                this.GroudValueBYTEStextBox.Enabled = true;
                this.SendGrouddata_button.Enabled = true;
                this.Read_button.Enabled = true;
                this.AddGroupList_button.Enabled = false;
                this.Cycle_numericUpDown.Enabled = false;
                this.Status_button.Enabled = false;
            }
            else if (SendMode_comboBox.SelectedIndex == 1)//循环读
            {
                this.GroupAddresscomboBox.Enabled = false;
                this.MoreGroupAdrbutton.Enabled = false;
                this.Prio_comboBox.Enabled = false;
                this.DataType_comboBox.Enabled = false;
                this.OnOffbutton.Enabled = false;
                this.GroudValueBYTEStextBox.Enabled = false;
                this.SendGrouddata_button.Enabled = false;
                this.Read_button.Enabled = false;
                this.AddGroupList_button.Enabled = true;
                this.Cycle_numericUpDown.Enabled = true;
                this.Status_button.Enabled = true;

            }
            else if (SendMode_comboBox.SelectedIndex == 2)//循环写
            {
                this.GroupAddresscomboBox.Enabled = false;
                this.MoreGroupAdrbutton.Enabled = false;
                this.Prio_comboBox.Enabled = false;
                this.DataType_comboBox.Enabled = false;
                this.OnOffbutton.Enabled = false;
                this.GroudValueBYTEStextBox.Enabled = false;
                this.SendGrouddata_button.Enabled = false;
                this.Read_button.Enabled = false;
                this.AddGroupList_button.Enabled = true;
                this.Cycle_numericUpDown.Enabled = true;
                this.Status_button.Enabled = true;

            }
        }
        /// <summary>
        /// 组地址发送验证
        /// </summary>
        private bool SendValueVaiding()
        {
            // An empty value box is rejected on its own before the pattern test, and either
            // failure shows the same message.
            string sendValue = GroudValueBYTEStextBox.Text, errorStr = String.Empty;
            string pattern = @"^[0-9]*$";
            if (sendValue == String.Empty || !StringManipulationClass.IsContain(sendValue, pattern))//验证发送值
            {
                MessageBoxClass.Show(MainWindow.Language_flag,
                    "值不能包含非数字字符!",
                    "Values\u200Bcan not contain non-numeric characters!"
                  , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Only the -1 result matters here; the computed number is discarded, and the address
            // text itself is what gets sent.
            if (GroupAddressStrToInt(GroupAddresscomboBox.Text.Split(' ')[0],
                ref errorStr) == -1)//验证发送值
            {
                MessageBoxClass.Show(errorStr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 组地址格式验证
        /// </summary>
        private int GroupAddressStrToInt(string groupaddress, ref string errorStr)
        {
            // Packs "main/middle/sub" into one number using 5, 3 and 8 bits: main*2048 +
            // middle*256 + sub. Example: "1/2/3" gives 2048 + 512 + 3 = 2563. Any other part
            // count, a part that is not a non-negative integer, a part out of range, or a total of
            // 0 returns -1, with errorStr set to a localized message.
            int addr_int = 0;
            string[] stmp = new string[3];
            int num = 0;
            int[] PhyaddrNum = new int[3];


            try
            {
                // Text with more than three parts overflows the three-element array, and the catch
                // below turns that into the format error.
                stmp = groupaddress.Split('/');
                num = stmp.Length;
                for (int i = 0; i < num; i++)
                {
                    PhyaddrNum[i] = this.IsNumeric(stmp[i]);
                    // IsNumeric returns -1 for non-digit text and passes negative numbers through
                    // unchanged, so both fail this test.
                    if (PhyaddrNum[i] <= -1)
                    {
                        errorStr = MessageString._String(MainWindow.Language_flag, "组地址含有非数字字符",
                            "The group addresses containing non-numeric characters");
                        return -1;
                    }
                }
                if (num == 3)
                {
                    if (PhyaddrNum[0] < 32 && PhyaddrNum[1] < 8 && PhyaddrNum[2] < 256)
                    {
                        addr_int = PhyaddrNum[0] * 8 * 256 + PhyaddrNum[1] * 256
                            + PhyaddrNum[2];
                    }
                    else
                    {
                        errorStr = MessageString._String(MainWindow.Language_flag, "组地址超出值的范围",
                            "Group address out of the range of values");
                        return -1;
                    }
                }
                else
                {
                    errorStr = MessageString._String(MainWindow.Language_flag, "组地址格式不正确",
                        "The group address format is incorrect");
                    return -1;
                }
                // "0/0/0" passes the range checks but is refused here.
                if (addr_int == 0)
                {
                    errorStr = MessageString._String(MainWindow.Language_flag, "组地址格式不正确",
                        "The group address format is incorrect");
                    return -1;
                }
            }
            catch
            {
                errorStr = MessageString._String(MainWindow.Language_flag, "组地址格式不正确",
                    "The group address format is incorrect");
                return -1;
            }
            return addr_int;
        }
        /// <summary>
        /// 判断是否为数字
        /// </summary>
        private int IsNumeric(string str)
        {
            try
            {
                // Accepts an optional minus sign followed by digits. Convert.ToInt32 throws for
                // values beyond the int range, and the catch maps that to -1. Examples: "12" gives
                // 12, "1a" gives -1, "99999999999" gives -1.
                if (str != null && Regex.IsMatch(str, @"^-?\d+$"))
                    return Convert.ToInt32(str);
                else
                    return -1;
            }
            catch
            {
                return -1;
            }
        }
        #endregion

        #region 组通讯相关
        /// <summary>
        /// 向总线发送写组数据
        /// </summary>
        private void SendGroupData(string groupAddress, int priority, int routingCount, 
            bool isLessthan7bits, int groupDataValue)
        {
            // A write is logged only when it fails: a nonzero DeviceWriteError or an exception
            // adds one numbered row with this bus-power text, and a successful write adds none.
            // The text is resolved up front so both failure paths share it.
            string busPowerText = MessageString._String(MainWindow.Language_flag, "请检查总线电源是否打开",
                "Please check bus power whether is turned");
            try
            {
                //写数据
                if (MainWindow._ptrGroupDataTransfer != null)
                {
                    DeviceWriteError errorCode = MainWindow._ptrGroupDataTransfer.Write(groupAddress,
                    (Priority)priority, routingCount, isLessthan7bits, groupDataValue.ToString());
                    // Any nonzero code counts as a failure.
                    if (errorCode != 0)
                    {
                        ++Number;
                        Eyesee_dataGridView_Show(groupAddress, "-", Number, "-", "-", "-", busPowerText, false);
                    }
                }
            }
            catch
            {
                ++Number;
                Eyesee_dataGridView_Show(groupAddress, "-", Number, "-", "-", "-", busPowerText, false);
            }
        }
        /// <summary>
        /// 向总线发送读组数据
        /// </summary>
        private void ReadGroupData(string groupAddress, int priority, int routingCount)
        {
            // Number is taken before the read, so the row keeps it whatever the outcome. A reply
            // that cannot be cast to Array, or whose first element cannot be converted, lands in
            // the catch and is logged as unreadable in the direction column.
            ++Number;
            string fromBusText = MessageString._String(MainWindow.Language_flag, "来自总线", "From bus");
            string unreadableText = MessageString._String(MainWindow.Language_flag, "不可读", "unreadable");
            try
            {
                if (MainWindow._ptrGroupDataTransfer != null)
                {                  
                    object item = MainWindow._ptrGroupDataTransfer.ReadSync(groupAddress, (Priority)priority, routingCount);//发送
                    if (item.Equals(null))
                    {
                        Eyesee_dataGridView.Rows.Add(Number.ToString(), DateTime.Now.ToString(), unreadableText, "-",
                            groupAddress, "-", "-","-");
                        return;
                    }
                    // Only element 0 of the reply is shown as the value; the hop count in the row
                    // is the one requested, not one reported by the bus.
                    Array arr = (Array)item;
                    int val = Convert.ToInt16(arr.GetValue(0));
                    //赋值
                    string Priority_String = GetBusPriorityText((Priority)priority);
                    Eyesee_dataGridView.Rows.Add(Number.ToString(), DateTime.Now.ToString(), fromBusText,
                        Priority_String, groupAddress, "-", val.ToString(),routingCount.ToString());
                }
            }
            catch
            {
                Eyesee_dataGridView.Rows.Add(Number.ToString(), DateTime.Now.ToString(), unreadableText, "-",
                    groupAddress, "-", "-", "-");
            }
        }
        #endregion

        #region 关于循环
        /// <summary>
        /// Off the UI thread, it re-invokes itself through GetText with Invoke, which waits for the
        /// UI thread to run it; errors while setting the text are ignored.
        /// </summary>
        public void StatusButton(string text)//加委托
        {
            if (this.Status_button.InvokeRequired)
            {
                GetText _GetText = new GetText(StatusButton);
                Invoke(_GetText, new object[] { text });//用到委托
            }
            else
                try
                {
                    Status_button.Text = text;
                }
                catch { }
        }
        private delegate decimal GetCycleValue(decimal value);//加委托
        /// <summary>
        /// 设置循环次数
        /// </summary>
        private decimal SetCycleValue(decimal value)
        {
            // Sets the cycle count from any thread and returns the value it was given, so
            // ReadGroupDataList's loop condition tests the new count. Example: from 3 it sets 2,
            // which is above 0, so another pass runs; from 1 it sets 0 and the loop ends.
            if (this.Cycle_numericUpDown.InvokeRequired)
            {
                GetCycleValue _GetCycleValue = new GetCycleValue(SetCycleValue);
                Invoke(_GetCycleValue, new object[] { value });//用到委托
            }
            else
                this.Cycle_numericUpDown.Value = value;
            return value;
        }
        private delegate void GetCycleStatus(bool isCycleFree);//加委托
        /// <summary>
        /// 使能循环信息
        /// </summary>
        private void EnableCycleInfo(bool isCycleFree)
        {
            // If any of the three controls needs Invoke, the whole update is sent to the UI
            // thread. A value of true means no loop is running: the mode combo, list button and
            // cycle count are enabled and the button reads Start. A value of false locks them and
            // the button reads Stop. Status_button_Click matches these exact texts in both
            // languages.
            if (this.SendMode_comboBox.InvokeRequired || this.AddGroupList_button.InvokeRequired || this.Cycle_numericUpDown.InvokeRequired)
            {
                GetCycleStatus _GetCycleStatus = new GetCycleStatus(EnableCycleInfo);
                Invoke(_GetCycleStatus, new object[] { isCycleFree });//用到委托
            }
            else
            {
                SendMode_comboBox.Enabled = isCycleFree;
                AddGroupList_button.Enabled = isCycleFree;//添加组地址列表按钮使能
                Cycle_numericUpDown.Enabled = isCycleFree;//循环次数使能
                if (isCycleFree)
                    Status_button.Text = MessageString._String(MainWindow.Language_flag, "开始", "Start");
                else
                    Status_button.Text = MessageString._String(MainWindow.Language_flag, "停止", "Stop");
            }
        }

        private delegate void GetString_data(string grpaddr,
            string grpvalue, ulong number, string Prio_str,
            string RoutCount, string Phystr, string Project_str, bool Errorbool);//加委托
        /// <summary>
        /// 表格信息显示
        /// </summary>
        public void Eyesee_dataGridView_Show(string grpaddr, string grpvalue, ulong number,
            string Prio_str, string RoutCount,
            string Phystr, string Project_str, bool Errorbool)
        {
            // Called from the read thread as well as the UI thread; Invoke runs the same call on
            // the UI thread, and the early return keeps the calling thread away from the grid.
            // Cells follow the column order: number, time, Project_str in the direction column,
            // priority, address, physical address, value and hop count.
            if (Eyesee_dataGridView.InvokeRequired)
            {
                GetString_data _GetString_data = new GetString_data(Eyesee_dataGridView_Show);
                //用到委托
                Invoke(_GetString_data, new object[] { grpaddr, grpvalue, number, Prio_str, RoutCount,
                Phystr, Project_str, Errorbool });
                return;
            }
            try
            {
                //添加一行并选中最后一行
                this.Eyesee_dataGridView.Rows.Add(number.ToString(),
                DateTime.Now.ToString(), Project_str, Prio_str,
                    grpaddr, Phystr, grpvalue, RoutCount);
                // Making the newest row's first cell current brings the latest telegram into view.
                Int32 index = this.Eyesee_dataGridView.Rows.Count - 1;
                if (index >= 0)
                    this.Eyesee_dataGridView.CurrentCell = this.Eyesee_dataGridView.Rows[index].Cells[0];
            }
            catch { }
        }
        /// <summary>
        /// 获取优先级
        /// </summary>
        public string GetBusPriorityText(Priority Prio)
        {
            // Maps the library's priority values to the English names that Por_to_int maps back;
            // any other value shows as Unknown.
            switch (Prio)
            {
                case EIBA.Interop.Falcon.Priority.System:
                    return "System";
                case EIBA.Interop.Falcon.Priority.Alarm:
                    return "Alarm";
                case EIBA.Interop.Falcon.Priority.Low:
                    return "Low";
                case EIBA.Interop.Falcon.Priority.High:
                    return "High";
                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// 添加组地址序列按钮事件
        /// </summary>
        private void AddGroupList_button_Click(object sender, EventArgs e)
        {
            // Opens the list dialog for the current loop mode, takes back the chosen index and the
            // ten-list array, then copies the chosen list into GroupListR or GroupListW in the
            // layout the loops read. In manual mode nothing happens, and the button is disabled
            // there anyway.
            if (SendMode_comboBox.SelectedIndex == 1)//循环读
            {
                //打开读序列选择对话框窗口
                GroupAdrListDlg groupListR = new GroupAdrListDlg(this.ListViewItemsDataR,
                    GroupTelegramRListIndex, true);
                // ShowDialog returns only after the dialog closes, so the index and array read
                // next are its final state.
                groupListR.ShowDialog();
                GroupTelegramRListIndex = groupListR.GroupTelegramListIndex;
                ListViewItemsDataR = groupListR.ListViewItemCC;
                int len1 = ListViewItemsDataR[GroupTelegramRListIndex].Count;

                System.Windows.Forms.ListView GroupListViewR = new System.Windows.Forms.ListView();
                int RIndex = 0;
                for (int i = 0; i < len1; i++)
                {
                    // Read rows get a fresh 0-based index in [0] and [1], [2] to [5] are copied,
                    // and the stored delay in [6] is dropped, since ReadGroupDataList reads the
                    // addresses one after another.
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(RIndex.ToString());
                    item.SubItems.Add(RIndex.ToString());
                    item.SubItems.Add(ListViewItemsDataR[GroupTelegramRListIndex][i].SubItems[2].Text);
                    item.SubItems.Add(ListViewItemsDataR[GroupTelegramRListIndex][i].SubItems[3].Text);
                    item.SubItems.Add(ListViewItemsDataR[GroupTelegramRListIndex][i].SubItems[4].Text);
                    item.SubItems.Add(ListViewItemsDataR[GroupTelegramRListIndex][i].SubItems[5].Text);
                    GroupListViewR.Items.Add(item);
                    RIndex++;
                }
                GroupListR = GroupListViewR.Items; // Mono gives an empty collection for new ListViewItemCollection(owner)
            }
            else if (SendMode_comboBox.SelectedIndex == 2)//循环写
            {
                //打开写序列选择对话框窗口
                GroupAdrListDlg groupListW = new GroupAdrListDlg(this.ListViewItemsDataW,
                    GroupTelegramWListIndex, false);
                groupListW.ShowDialog();
                GroupTelegramWListIndex = groupListW.GroupTelegramListIndex;
                ListViewItemsDataW = groupListW.ListViewItemCC;
                int len2 = ListViewItemsDataW[GroupTelegramWListIndex].Count;

                System.Windows.Forms.ListView GroupListViewW = new System.Windows.Forms.ListView();
                int WIndex = 0;
                for (int i = 0; i < len2; i++)
                {
                    // A stored delay above 1 becomes a separate Delay row placed before the
                    // telegram it belongs to, while delays of 0 or 1 add no row. Example: stored
                    // rows A (delay 0) and B (delay 3) become 0:A, 1:Delay 3, 2:B.
                    if (Convert.ToInt32(ListViewItemsDataW[GroupTelegramWListIndex][i].SubItems[6].Text) > 1)
                    {
                        System.Windows.Forms.ListViewItem item1 = new System.Windows.Forms.ListViewItem(WIndex.ToString());
                        item1.SubItems.Add(WIndex.ToString());
                        // The X marks show that address and priority are unused;
                        // LoopWrite_timer_Tick recognises the row by "Delay" in [4] and takes the
                        // seconds from [5].
                        item1.SubItems.Add("X");
                        item1.SubItems.Add("X");
                        item1.SubItems.Add("Delay");
                        item1.SubItems.Add(ListViewItemsDataW[GroupTelegramWListIndex][i].SubItems[6].Text);
                        GroupListViewW.Items.Add(item1);
                        WIndex++;
                    }

                    // Built rows hold [0] and [1] a running index that counts Delay rows too, [2]
                    // address, [3] priority text, [4] data format, [5] value. LoopWrite_timer_Tick reads
                    // these positions.
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(WIndex.ToString());
                    item.SubItems.Add(WIndex.ToString());
                    item.SubItems.Add(ListViewItemsDataW[GroupTelegramWListIndex][i].SubItems[2].Text);
                    item.SubItems.Add(ListViewItemsDataW[GroupTelegramWListIndex][i].SubItems[3].Text);
                    item.SubItems.Add(ListViewItemsDataW[GroupTelegramWListIndex][i].SubItems[4].Text);
                    item.SubItems.Add(ListViewItemsDataW[GroupTelegramWListIndex][i].SubItems[5].Text);
                    GroupListViewW.Items.Add(item);
                    WIndex++;
                }
                    GroupListW = GroupListViewW.Items; // Mono gives an empty collection for new ListViewItemCollection(owner)
                }
        }

        private void Eyesee_dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 循环次数计时器
        /// </summary>
        private void LoopWrite_timer_Tick(object sender, EventArgs e)
        {           
           // Each 500 ms tick first stops the loop if the count is 0, then counts ticks up to
           // TimeCountMax; only the due tick handles a row. A telegram row is written and sets the
           // wait before the next row, a Delay row only sets that wait, and passing the list's end
           // rewinds to row 0 and uses up one cycle. A count already at 0 here stops without
           // logging an End row.
           if (Cycle_numericUpDown.Value == 0)//如果循环次数为0，停止计时
            {
                LoopWrite_timer.Stop();
                isLoopOperating = false;
                EnableCycleInfo(!isLoopOperating);        
                return;
            }
            TimeCount++;
            if (TimeCountMax != TimeCount)
                return;
            // These locals shadow the request fields of the same names, so a loop tick leaves the
            // stored manual address, priority and hop count alone; IsLessthan7bits and
            // GroupDataValue are fields and are overwritten.
            String GroupAddress = string.Empty;
            int RoutingCount = 6;
            int Priority = 0;
            //更新每次发送的信息
            //超出组地址列表范围从新开始计数
            if (CurrentGroupListIndex < GroupListW.Count && isLoopOperating)
            {
                // A Delay row sends nothing; its wait was already spent in the ticks before the
                // row was reached.
                if (GroupListW[CurrentGroupListIndex].SubItems[4].Text != "Delay")
                {
                    Priority = Por_to_int(GroupListW[CurrentGroupListIndex].SubItems[3].Text);
                    RoutingCount = 6;
                    GroupAddress = GroupListW[CurrentGroupListIndex].SubItems[2].Text;
                    // The format text picks the flag: On/Off and 4Bit set it, Byte clears it, and
                    // any other text keeps the flag from the previous row.
                    if (GroupListW[CurrentGroupListIndex].SubItems[4].Text == "On/Off"
                        || GroupListW[CurrentGroupListIndex].SubItems[4].Text == "4Bit")
                    {
                        IsLessthan7bits = true;
                    }
                    else if (GroupListW[CurrentGroupListIndex].SubItems[4].Text == "Byte")
                    {
                        IsLessthan7bits = false;
                    }
                    GroupDataValue = Convert.ToInt16(GroupListW[CurrentGroupListIndex].SubItems[5].Text);

                    SendGroupData(GroupAddress, Priority, RoutingCount,
                        IsLessthan7bits, GroupDataValue);//发送
                    // After a write, the default gap is 2 ticks, about one second, unless the next
                    // row is a Delay.
                    TimeCount = 0;
                    TimeCountMax = 2;
                    // LoopWrite_timer ticks every 500 ms, so a Delay row of d seconds becomes 2d−1 ticks.
                    // The tick that steps over the Delay row adds the last half-second. Example: d
                    // = 3 gives 5 ticks plus 1 for the Delay row, which is 6 ticks or 3 s between
                    // writes.
                    if (CurrentGroupListIndex + 1 < GroupListW.Count
                        && GroupListW[CurrentGroupListIndex + 1].SubItems[4].Text == "Delay")
                        TimeCountMax = Convert.ToInt32(GroupListW[CurrentGroupListIndex + 1].SubItems[5].Text) * 2 - 1;
                }
                else
                {
                    // Stepping past a Delay row leaves a 1-tick gap, unless another Delay row
                    // follows, whose wait then applies.
                    TimeCount = 0;
                    TimeCountMax = 1;
                    if (CurrentGroupListIndex + 1 < GroupListW.Count
                        && GroupListW[CurrentGroupListIndex + 1].SubItems[4].Text == "Delay")
                        TimeCountMax = Convert.ToInt32(GroupListW[CurrentGroupListIndex + 1].SubItems[5].Text) * 2 - 1;
                }
                CurrentGroupListIndex++;
            }
            else
            {
                //发送间隔等于总线延时
                TimeCount = 0;
                // Reached on the due tick after the last row, so the wrap itself spends one wait.
                // Row 0 then waits 1 tick, or its own 2d−1 ticks if it is a Delay row. Example:
                // with 2 cycles and rows A and B, the due ticks write A, write B, wrap (count 1),
                // write A, write B, wrap (count 0), then stop.
                if (GroupListW[0].SubItems[4].Text == "Delay")//改变发送延时
                    TimeCountMax = Convert.ToInt32(GroupListW[0].SubItems[5].Text) * 2 - 1;
                else
                    TimeCountMax = 1;
                CurrentGroupListIndex = 0;
                // The cycle control doubles as the remaining-cycle counter, so the entered count
                // visibly counts down.
                Cycle_numericUpDown.Value--;
            }
            // Checked after the row work, so the End row is logged on the same tick that finishes
            // the last cycle.
            if (Cycle_numericUpDown.Value == 0)//如果循环次数为0，停止计时
            {
                LoopWrite_timer.Stop();
                isLoopOperating = false;
                EnableCycleInfo(!isLoopOperating);
                Eyesee_dataGridView_Show("-", "-", ++Number, "-", "-", "-", MessageString._String(MainWindow.Language_flag, "结束", "End"), false);
            }
        }
        /// <summary>
        /// 循环开始停止按钮事件
        /// </summary>
        private void Status_button_Click(object sender, EventArgs e)
        {
            // One button both starts and stops, chosen by its current text, which EnableCycleInfo
            // keeps at Start or Stop. The flag is set before the list is checked, so an empty list
            // is answered with EnableCycleInfo(true) to unlock the controls again.
            try
            {
                //连接判断
                if (!MainWindow.connectflag)
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "请连接总线！", "Please link the bus!",
                   MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                //更改按钮状态
                if (Status_button.Text == "开始" || Status_button.Text == "Start")
                {//开始
                    // Start sets the flag and locks the loop controls before anything is sent.
                    isLoopOperating = true;
                    EnableCycleInfo(!isLoopOperating);
                }
                else if (Status_button.Text == "停止" || Status_button.Text == "Stop")
                {//停止
                    isLoopOperating = false;
                    // Stop rewinds the write position, so the next Start begins at row 0.
                    CurrentGroupListIndex = 0;
                    //改变开始停止按钮可用性
                    EnableCycleInfo(!isLoopOperating);
                }

                if (SendMode_comboBox.SelectedIndex == 1)//循环读
                {
                    // The loop list must first be built with the list button.
                    if (GroupListR == null || GroupListR.Count < 1)
                    {
                        MessageBoxClass.Show(MainWindow.Language_flag, "请添加组地址序列！",
                            "Please add a group address sequence",
                       MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        EnableCycleInfo(true);
                        return;
                    }
                    if (isLoopOperating)
                    {
                        // The Start row is written before the thread starts, so its number comes first.
                        Eyesee_dataGridView_Show("-", "-", ++Number, "-", "-", "-", MessageString._String(MainWindow.Language_flag, "开始", "Start"), false);
                        //读组数据
                        ReadGroupListThread = new Thread(ReadGroupDataList);
                        // The reads run on a separate thread, which keeps the UI thread free while
                        // each ReadSync waits; the thread's priority is lowered just after it
                        // starts.
                        ReadGroupListThread.Start();
                        ReadGroupListThread.Priority = System.Threading.ThreadPriority.Lowest;
                    }
                    else//停止发送按钮
                        if (ReadGroupListThread != null && ReadGroupListThread.IsAlive)
                            ReadGroupListThread.Abort();
                }
                else if (SendMode_comboBox.SelectedIndex == 2)//循环写
                {
                    if (GroupListW == null || GroupListW.Count < 1)
                    {
                        MessageBoxClass.Show(MainWindow.Language_flag, "请添加组地址序列！",
                            "Please add a group address sequence",
                       MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        EnableCycleInfo(true);
                        return;
                    }
                    if (isLoopOperating)
                    {
                        // The first wait depends on the row at CurrentGroupListIndex: a leading
                        // Delay row uses its 2d−1 ticks, otherwise 2 ticks pass before the first
                        // write.
                        if (GroupListW[CurrentGroupListIndex].SubItems[4].Text == "Delay")
                            TimeCountMax = Convert.ToInt32(GroupListW[CurrentGroupListIndex].SubItems[5].Text) * 2 - 1;
                        else
                            TimeCountMax = 2;
                        TimeCount = 0;
                        Eyesee_dataGridView_Show("-", "-", ++Number, "-", "-", "-", MessageString._String(MainWindow.Language_flag, "开始", "Start"), false);
                        LoopWrite_timer.Start();
                    }
                    else
                    {
                        // Stopping the write loop halts the timer at once and logs End here.
                        LoopWrite_timer.Stop();
                        isLoopOperating = false;
                        EnableCycleInfo(!isLoopOperating);
                        Eyesee_dataGridView_Show("-", "-", ++Number, "-", "-", "-", MessageString._String(MainWindow.Language_flag, "结束", "End"), false);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 优先级转换
        /// </summary>
        private int Por_to_int(string por)
        {
            // Turns the priority text stored in list rows into the number that is cast to the
            // library's Priority type; unrecognised text falls back to 3, the same as Low.
            int Prio_num = 3;
            switch (por)
            {
                case "System":
                    Prio_num = 0;
                    break;
                case "High":
                    Prio_num = 1;
                    break;
                case "Alarm":
                    Prio_num = 2;
                    break;
                case "Low":
                    Prio_num = 3;
                    break;
            }
            return Prio_num;
        }
        /// <summary>
        /// 读组数据线程
        /// </summary>
        private void ReadGroupDataList()
        {
            // Runs on ReadGroupListThread. Each pass reads every GroupListR row in order with
            // ReadSync and logs one row per address, then SetCycleValue lowers the count; passes
            // repeat while the new count stays above 0. A cleared isLoopOperating makes each
            // remaining pass skip its reads while the count still runs down to 0. At the end it
            // logs End, clears the flag and unlocks the controls through the Invoke wrappers.
            string GrpAddress = string.Empty;
            int RoutingCount = 6;
            int Priority = 0;
            string Prio_String = "";
            string fromBusText = MessageString._String(MainWindow.Language_flag, "来自总线", "From bus");
            string unreadableText = MessageString._String(MainWindow.Language_flag, "不可读", "Unreadable");
            do
            {
                // A count of 0 at the start means no reads run, though End is still logged.
                if (Cycle_numericUpDown.Value == 0)
                {
                    break;
                }
                for (int i = 0; i < GroupListR.Count; i++)
                {
                    if (!isLoopOperating) break;

                    // Priority text from column 3 goes through the same mapping as the write loop,
                    // then back to a name for the log.
                    Priority = Por_to_int(GroupListR[i].SubItems[3].Text);
                    Prio_String = GetBusPriorityText((EIBA.Interop.Falcon.Priority)Priority);
                    try
                    {
                        // Taken before the read, so a failed read is logged under the same number.
                        ++Number;
                        if (MainWindow._ptrGroupDataTransfer != null)
                        {
                            RoutingCount = 6;
                            // 设置目标组
                            GrpAddress = GroupListR[i].SubItems[2].Text;
                            //读数据                       
                            object item = MainWindow._ptrGroupDataTransfer.ReadSync(GrpAddress, (EIBA.Interop.Falcon.Priority)Priority, RoutingCount);//带返回的读操作
                            if (item.Equals(null))
                            {
                                Eyesee_dataGridView_Show(GrpAddress, unreadableText, Number, Prio_String, RoutingCount.ToString(),
                                    "-", fromBusText, false);
                                continue;
                            }
                            Array arr = (Array)item;
                            int val = Convert.ToInt16(arr.GetValue(0));
                            //赋值
                            Eyesee_dataGridView_Show(GrpAddress, val.ToString(), Number, Prio_String, RoutingCount.ToString(),
                                "-", fromBusText, false);
                        }
                    }
                    catch
                    {
                        // A failed read is logged with unreadable in the value column and the From
                        // bus text, unlike ReadGroupData, which puts unreadable in the direction
                        // column.
                        Eyesee_dataGridView_Show(GrpAddress, unreadableText, Number, Prio_String, RoutingCount.ToString(),
                                    "-", fromBusText, false);
                    }
                }
            } while (SetCycleValue(Cycle_numericUpDown.Value - 1) > 0);//执行循环次数
            Eyesee_dataGridView_Show("-", "-", ++Number, "-", "-", "-", MessageString._String(MainWindow.Language_flag, "结束", "End"), false);
            isLoopOperating = false;
            EnableCycleInfo(!isLoopOperating);//改变开始停止按钮可用性
        }

        /// <summary>
        /// Clears the grid only; Number keeps counting, so new rows continue the numbering.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Eyesee_dataGridView.Rows.Count > 0)
            {
                Eyesee_dataGridView.Rows.Clear();
            }
        }
        #endregion

        #region 语言切换
        /// <summary>
        /// DebugForm初始化函数
        /// </summary>
        private void DebugForm_Load(object sender, EventArgs e)
        {
            // Language is applied first, then the static combo reference is set, then the ten
            // write and ten read lists are loaded from GroupTelegramTable. If the query returns
            // null, all twenty slots stay null.
            Switchlanguages();
            StaticGroupAddresscomboBox = this.GroupAddresscomboBox;
            //读数据库
            IRConfigDataBase ircsaconfigdb = new IRConfigDataBase("SoftwareConfig");
            DataTable GroupTelegramTable = ircsaconfigdb.ExecuteInquire("GroupTelegramTable", null);
            if (GroupTelegramTable == null)
                return;
            for (int i = 0; i < 10; i++)
            {
                // Each Select picks the rows for one operation and one ListIndex value, i from 0
                // to 9.
                DataRow[] Rows = GroupTelegramTable.Select("OPCmd='Write'and ListIndex='" + i + "'");//查询写发送方式
                System.Windows.Forms.ListView GroupListViewW = new System.Windows.Forms.ListView();
                if (Rows != null)
                {
                    int Index = 1;
                    // Rows are walked from last to first, so each list runs in reverse Select
                    // order while the 1-based number in [1] follows the new order. Example: Select
                    // order r0, r1, r2 gives r2 as 1, r1 as 2, r0 as 3. [0] is blank and [6] holds
                    // the delay that AddGroupList_button_Click turns into Delay rows.
                    for (int j = Rows.Length - 1; j >= 0; j--)
                    {

                        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem("");
                        item.SubItems.Add(Index.ToString());
                        item.SubItems.Add(Rows[j]["GroupAddress"].ToString());
                        item.SubItems.Add(Rows[j]["Priority"].ToString());
                        item.SubItems.Add(Rows[j]["DataFormat"].ToString());
                        item.SubItems.Add(Rows[j]["Value"].ToString());
                        item.SubItems.Add(Rows[j]["Delay"].ToString());
                        GroupListViewW.Items.Add(item);
                        Index++;
                    }

                    ListViewItemsDataW[i] = GroupListViewW.Items; // Mono gives an empty collection for new ListViewItemCollection(owner)
                }
            }
            for (int i = 0; i < 10; i++)
            {
                DataRow[] Rows = GroupTelegramTable.Select("OPCmd='Read'and ListIndex='" + i + "'");//查询读发送方式          
                System.Windows.Forms.ListView GroupListViewR = new System.Windows.Forms.ListView();
                if (Rows != null)
                {
                    int Index = 1;
                    for (int j = Rows.Length - 1; j >= 0; j--)
                    {
                        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem("");
                        item.SubItems.Add(Index.ToString());
                        item.SubItems.Add(Rows[j]["GroupAddress"].ToString());
                        item.SubItems.Add(Rows[j]["Priority"].ToString());
                        item.SubItems.Add(Rows[j]["DataFormat"].ToString());
                        item.SubItems.Add(Rows[j]["Value"].ToString());
                        item.SubItems.Add(Rows[j]["Delay"].ToString());
                        GroupListViewR.Items.Add(item);
                        Index++;
                    }
                    ListViewItemsDataR[i] = GroupListViewR.Items; // Mono gives an empty collection for new ListViewItemCollection(owner)
                }
            }

        }
        /// <summary>
        /// 窗口语言切换
        /// </summary>
        public void Switchlanguages()
        {
            // A true Language_flag picks Chinese. The calling thread's UI culture is changed, so
            // later resource lookups on that thread load the matching language.
            string lang = "en-US";
            if (MainWindow.Language_flag)
            {
                lang = "zh-CN";
                this.TabText = "测试窗口";
            }
            else
            {
                lang = "en-US";
                this.TabText = "Debug Window";
            }
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(lang);
            ApplyResource();
        }
        private void ApplyResource()
        {
            System.ComponentModel.ComponentResourceManager resource =
                new System.ComponentModel.ComponentResourceManager(typeof(DebugForm));

            // ApplyResources sets only the object it is given, so this loop covers the form's
            // direct children, and the nested controls below are listed one by one by name.
            foreach (System.Windows.Forms.Control control in Controls)
            {
                resource.ApplyResources(control, control.Name);
            }

            resource.ApplyResources(this.splitContainer1, this.splitContainer1.Name);
            resource.ApplyResources(this.tableLayoutPanel1, this.tableLayoutPanel1.Name);

            resource.ApplyResources(this.GroupAddresslabel, this.GroupAddresslabel.Name);
            resource.ApplyResources(this.GroupAddresscomboBox, this.GroupAddresscomboBox.Name);
            resource.ApplyResources(this.MoreGroupAdrbutton, this.MoreGroupAdrbutton.Name);
            resource.ApplyResources(this.Prio_label, this.Prio_label.Name);
            resource.ApplyResources(this.Prio_comboBox, this.Prio_comboBox.Name);
            resource.ApplyResources(this.DataTypelabel, this.DataTypelabel.Name);
            resource.ApplyResources(this.DataType_comboBox, this.DataType_comboBox.Name);
            resource.ApplyResources(this.Sendvalue_label, this.Sendvalue_label.Name);
            resource.ApplyResources(this.Value_panel, this.Value_panel.Name);

            resource.ApplyResources(this.SendGrouddata_button, this.SendGrouddata_button.Name);
            resource.ApplyResources(this.Read_button, this.Read_button.Name);
            resource.ApplyResources(this.SendMode_comboBox, this.SendMode_comboBox.Name);

            resource.ApplyResources(this.Delaylabel, this.Delaylabel.Name);
            resource.ApplyResources(this.DelaynumericUpDown, this.DelaynumericUpDown.Name);

            // Mode names are set in code, not from resources, and the current item is then
            // selected again by its index.
            this.SendMode_comboBox.Items[0] = MessageString._String(MainWindow.Language_flag, "手动发送", "Manual To Send");
            this.SendMode_comboBox.Items[1] = MessageString._String(MainWindow.Language_flag, "循环读", "LOOP To Read");
            this.SendMode_comboBox.Items[2] = MessageString._String(MainWindow.Language_flag, "循环写", "LOOP To Write");
            this.SendMode_comboBox.SelectedItem = SendMode_comboBox.Items[SendMode_comboBox.SelectedIndex];
            resource.ApplyResources(this.SendMode_label, this.SendMode_label.Name);
            resource.ApplyResources(this.AddGroupList_button, this.AddGroupList_button.Name);

            resource.ApplyResources(this.Cycle_label, this.Cycle_label.Name);
            resource.ApplyResources(this.Cycle_numericUpDown, this.Cycle_numericUpDown.Name);

            resource.ApplyResources(this.Status_label, this.Status_label.Name);
            resource.ApplyResources(this.Status_button, this.Status_button.Name);

            //DataGridView
            resource.ApplyResources(this.Eyesee_dataGridView, this.Eyesee_dataGridView.Name);

            //ContextMenuStrip
            foreach (ToolStripMenuItem menu1 in Eyesee_contextMenuStrip.Items)
            {
                // Walks the context menu up to three levels deep; for the foreach casts to
                // succeed, every item at these levels must be a ToolStripMenuItem.
                resource.ApplyResources(menu1, menu1.Name);
                foreach (ToolStripMenuItem menu2 in menu1.DropDownItems)
                {
                    resource.ApplyResources(menu2, menu2.Name);
                    foreach (ToolStripMenuItem menu3 in menu2.DropDownItems)
                    {
                        resource.ApplyResources(menu3, menu3.Name);
                    }
                }
            }
            //中英文界面语言切换
            foreach (DataGridViewColumn item in Eyesee_dataGridView.Columns)
            {
                // Each column is tried on its own, so an exception on one column is ignored and
                // the rest still get their headers.
                try
                {
                    resource.ApplyResources(item, item.Name);
                }
                catch { }
            }
        }
        #endregion
    }
}
