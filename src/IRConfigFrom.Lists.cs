/*
 * Loads device commands, channel configurations, appliance codes and device properties from the
 * IRConfig database into the form's grids, tree, list views and combo boxes, and turns the scene
 * controls back into the values saved for a command. Each refresh method opens an
 * IRConfigDataBase, runs a named query through ExecuteInquire, and rebuilds its control from the
 * rows; most return early when the query gives a null table. A command number packs a channel and
 * a scene as channel*64+scene, so 70 is shown as "C2 / S7". AddFunctionCommand calls
 * SceneConfigEncoding first to fill Maincmd, AttachCmd, CompressControlByte, SendTime and
 * SendDelayTime from the controls. It then inserts or overwrites the device command and refreshes
 * the command list, the scene combo boxes and all four channel grids.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using EIBA.Interop.Falcon;
namespace test_program_for_Falcon
{
    public partial class IRConfigFrom : DockContent
    {
        /// <summary>
        /// Refresh the corresponding list of commands specified device
        /// </summary>
        /// <param name="deviceName">Name of the device</param>
        private void RefreshFunctionCommandList(string deviceName)
        {
            string tmpstr = string.Empty;
            double f;
            int i;
            int focus = 0;

            string attachCmdText;
            int focusindex = -1;
            string[] strtmp1 = new string[12];
            string[] strtmp2 = new string[10];

            IRConfigDataBase database = new IRConfigDataBase("IRConfig");


            DataTable dt = null;
            DataRow[] selectdr = null;
            // The grid is cleared before the query, so a null result leaves it empty rather than
            // stale.
            IRCommandLibrarydataGridView.Rows.Clear();
            dt = database.ExecuteInquire("DeviceSelectCommandT", deviceName);
            if (dt == null) return;
            selectdr = dt.Select();
            foreach (DataRow dr in selectdr)
            {
                // focusindex ends as the index of the last row added, or stays -1 when there are
                // no rows; the focus code below relies on both cases.
                focusindex++;
                strtmp1[0] = dr["ID"].ToString();
                strtmp1[1] = (focusindex + 1).ToString();
                strtmp1[2] = dr["CmdFunction"].ToString();
                // Only the low byte of maincmd is shown; /64 gives the channel and %64 the scene,
                // e.g. 70 becomes "C2 / S7" and 255 becomes "C4 / S64".
                i = int.Parse(dr["maincmd"].ToString());
                i &= 0xff;
                strtmp1[3] = "C" + (i / 64 + 1) + " / S" + (i % 64 + 1);
                strtmp1[4] = dr["ElectronicEquipment"].ToString();
                strtmp1[5] = dr["function"].ToString();
                // The stored frequency value is scaled, inverted and divided by 1000 for display;
                // a stored 100 gives 100 × 2.7127e-7, whose reciprocal is about 36864, shown as
                // "36.86KHZ".
                f = double.Parse(dr["frequency"].ToString());
                f *= 2.712673611111111e-07;
                f = 1 / f;
                f /= 1000;
                attachCmdText = "";
                // attachcmd is a comma list of packed command numbers as written by
                // SceneConfigEncoding; an empty string splits to one empty piece, which the loop
                // skips.
                strtmp2 = dr["attachcmd"].ToString().Split(',');
                for (int j = 0; j < strtmp2.Length; j++)
                {
                    if (strtmp2[j] == "") continue;
                    i = int.Parse(strtmp2[j]);
                    // The & 0x3f keeps the scene bits, so an extra command 129 is shown as "C3 /
                    // S2".
                    attachCmdText += "C" + (i / 64 + 1) + " / S" + ((i & 0x3f) % 64 + 1);
                    if (j != strtmp2.Length - 1)
                        attachCmdText += " , ";
                }
                strtmp1[6] = attachCmdText;
                strtmp1[7] = f.ToString("#0.00") + "KHZ";
                strtmp1[8] = dr["sendtime"].ToString();
                strtmp1[9] = dr["senddelaytime"].ToString();
                strtmp1[10] = dr["pulsecount"].ToString();
                {
                    string s;
                    // Field 9 of compresscontrol is the detect byte that SceneConfigEncoding
                    // writes as the combo index times 16, so "32" maps to index 2; values outside
                    // the three cases are shown as the raw number, and a string with fewer than
                    // ten fields throws here.
                    s = dr["compresscontrol"].ToString().Split(',')[9];
                    switch (s)
                    {
                        case "0":
                            s = "No Detect";
                            break;
                        case "16":
                            s = "No Current to send";
                            break;
                        case "32":
                            s = "Have Current to send";
                            break;
                    }
                    strtmp1[11] = s;
                }
                IRCommandLibrarydataGridView.Rows.Add(strtmp1[0], strtmp1[1], strtmp1[2], strtmp1[3], strtmp1[4], strtmp1[5], strtmp1[6], strtmp1[7], strtmp1[8], strtmp1[9], strtmp1[10], strtmp1[11]);
                // CurrentDevCommadID names the command to refocus after a refresh; the matching
                // row's index is kept in focus, which stays 0 when no row matches.
                if (Convert.ToInt64(dr["ID"]) == CurrentDevCommadID)
                    focus = focusindex;
            }
            // When editing, focus returns to the remembered row, or to row 0 if it was not found;
            // an empty grid has no row to focus.
            if (isNew == false)
            {
                if (focusindex > -1)
                IRCommandLibrarydataGridView.CurrentCell = IRCommandLibrarydataGridView.Rows[focus].Cells[1];
                CurrentDevCommadID = -1;
            }
            // For a new command, focus moves to the last row, where the newly added command is
            // expected to appear; both branches clear CurrentDevCommadID so a later refresh does
            // not reuse it.
            if (isNew == true)
            {
                if (focusindex > -1)
                    IRCommandLibrarydataGridView.CurrentCell = IRCommandLibrarydataGridView.Rows[focusindex].Cells[1];
                CurrentDevCommadID = -1;
            }

        }

        /// <summary>
        /// Refresh the list of product utility configuration table
        /// </summary>
        /// <param name="divName">Appliances Name</param>
        /// <param name="chanelNum">channel</param>
        private void RefreshFunctionConfigList(string divName, int chanelNum)
        {
            try
            {
                string dpt = "1Byte";
                object scene1 = null;
                object scene0 = null;
                int focusindex = 0;
                string gpname = string.Empty;
                object[] objTmp = null;


                DataTable dt = null;
                DataRow[] selectdr = null;
                DataRow[] selectgpdr = null;

                IRConfigDataBase database = new IRConfigDataBase("IRConfig");
                // Clearing first keeps rows from a previously selected device out of this
                // channel's grid.
                if (ChanneldataGridView[chanelNum].Rows.Count >= 1)
                    ChanneldataGridView[chanelNum].Rows.Clear();
                dt = database.ExecuteInquire("DeviceAndChannel", divName, chanelNum);

                if (dt == null) return;
                selectdr = dt.Select();
                foreach (DataRow dr in selectdr)
                {
                    // groupaddress is stored as an integer and turned into its display text by
                    // GroupAddressIntToStr.
                    gpname = GroupAddressIntToStr(Convert.ToInt32(dr["groupaddress"]));
                    // Mode 0 is shown as 1Bit and mode 2 as 4Bit; both need real commands for
                    // scene1 and scene0, which are looked up by command number and shown by their
                    // CmdFunction name, or left null when the device has no such command.
                    if ((dr["mode"].ToString() == "0") || (dr["mode"].ToString() == "2"))
                    {
                        if (dr["mode"].ToString() == "0")
                            dpt = "1Bit";
                        else if (dr["mode"].ToString() == "2")
                            dpt = "4Bit";
                        // dt is reused for the scene lookups; the loop walks selectdr, taken
                        // earlier, so overwriting dt here does not affect the rows being iterated.
                        dt = database.ExecuteInquire("DeviceAndmaincmd", divName, dr["scene1"]);
                        if (dt != null)
                        {
                            selectgpdr = dt.Select();
                            if (selectgpdr.Length > 0)
                                scene1 = selectgpdr[0]["CmdFunction"].ToString();
                            else
                                scene1 = null;
                        }
                        dt = database.ExecuteInquire("DeviceAndmaincmd", divName, dr["scene0"]);
                        if (dt != null)
                        {
                            selectgpdr = dt.Select();
                            if (selectgpdr.Length > 0)
                                scene0 = selectgpdr[0]["CmdFunction"].ToString();
                            else
                                scene0 = null;
                        }
                    }
                    else if (dr["mode"].ToString() == "1")
                    {
                        // Mode 1 is shown as 1Byte, and its scene cells hold the fixed "Any
                        // Command" text and are made read-only below, as ChangeSceneComboBox does
                        // when 1Byte is chosen by hand.
                        dpt = "1Byte";
                        scene1 = "Any Command";
                        scene0 = "Any Command";
                    }
                    // Each row is: ID, running number, function, group address, data type, scene1,
                    // scene0, description, saved-state text, and two check flags; the last three
                    // mark the row as already stored.
                    if (MainWindow.Language_flag)
                        objTmp = new object[] { dr["ID"], focusindex + 1, dr["function"].ToString(), gpname, dpt, scene1, scene0, dr["Description"].ToString(), "已保存", true, false };
                    else
                        objTmp = new object[] { dr["ID"].ToString(), focusindex + 1, dr["function"].ToString(), gpname, dpt, scene1, scene0, dr["Description"].ToString(), "Saved", true, false };
                    ChanneldataGridView[chanelNum].Rows.Add(objTmp);
                    if (dr["mode"].ToString() == "1")
                    {
                        ChanneldataGridView[chanelNum][5, focusindex].ReadOnly = true;
                        ChanneldataGridView[chanelNum][6, focusindex].ReadOnly = true;
                    }
                    focusindex++;

                }
                // A channel lists at most 16 entries here; while fewer are stored, one blank row
                // numbered next in line is added with "Save" so a new entry can be typed and
                // saved.
                if (focusindex < 16)
                {
                    if (MainWindow.Language_flag)
                        ChanneldataGridView[chanelNum].Rows.Add(null, focusindex + 1, null, null, null, null, null, null, "保存", false, false);
                    else
                        ChanneldataGridView[chanelNum].Rows.Add(null, focusindex + 1, null, null, null, null, null, null, "Save", false, false);
                }

            }

            catch (Exception es)
            {
                // Exceptions are logged to the abnormal diary text rather than shown, leaving the
                // grid with whatever rows were added before the failure.
                AddToKBusAbnormalDiaryTxt("RefreshFunctionConfigList:2 " + es);
            }
        }

        /// <summary>
        /// Refresh the contents of the property page, using refreshed maintained product attributes
        /// </summary>
        private void RefrushPropertyData()
        {
            try
            {
                // With no device node selected there is nothing to show, and the property page
                // keeps its old values.
                if (IRCCurrentDeviceNode == null) return;



                DataTable dt = null;
                DataRow[] selectdr = null;

                IRConfigDataBase database = new IRConfigDataBase("IRConfig");

                dt = database.ExecuteInquire("Device", CurrentDeviceName);
                if (dt == null) return;
                selectdr = dt.Select();
                PropertyForm.DeviceName = CurrentDeviceName;
                PropertyForm.PhyAddress = CurrentPhyAddress;
                // Only the first matching row is read; an empty result throws here, and the catch
                // below logs it.
                PropertyForm.CreationDate = selectdr[0]["CreationDate"].ToString();
                PropertyForm.ModificationDate = selectdr[0]["ModificationDate"].ToString();
                PropertyForm.CurrentDeviceID = Convert.ToInt64(selectdr[0]["ID"]);

                // The ID is copied back so AddFunctionCommand can stamp the modification date on
                // the right device.
                CurrentDeviceID = PropertyForm.CurrentDeviceID;

            }
            catch (Exception es)
            {
                AddToKBusAbnormalDiaryTxt("RefreshFunctionConfigList: " + es.ToString());
            }
        }

        /// <summary>
        /// Control elements of the virtual electrical scene configuration to enable and disable
        /// </summary>
        /// <param name="Enable">Enable Setup</param>
        private void EnableConfig(bool Enable)
        {
            // Only the channel-configuration context menu is switched; the grids themselves stay
            // as they are.
            if (Enable)
                ChanelConfigcontextMenuStrip.Enabled = true;
            else
                ChanelConfigcontextMenuStrip.Enabled = false;
        }
        /// <summary>
        /// Product yard refresh ComboBox to scene
        /// </summary>
        /// <param name="deviceName">Name of the device</param>
        private void RefreshSceneComboBox(string deviceName)
        {
            try
            {
                IRConfigDataBase database = new IRConfigDataBase("IRConfig");
                DataTable dt = null;
                DataRow[] selectdr = null;
                int i = 0;
                // All four channels share the same command list, so the Value0 and Value1 column
                // items of each channel are rebuilt together.
                for (i = 0; i < 4; i++)
                {
                    Value0Column[i].Items.Clear();
                    Value1Column[i].Items.Clear();
                }
                dt = database.ExecuteInquire("DeviceSelectCommandT", deviceName);
                // DeviceCmdTable is assigned before the null check, so a failed query also leaves
                // it null.
                DeviceCmdTable = dt;
                if (dt == null) return;
                selectdr = dt.Select();
                foreach (DataRow dr in selectdr)
                {
                    for (i = 0; i < 4; i++)
                    {
                        Value0Column[i].Items.Add(dr["CmdFunction"].ToString());
                        Value1Column[i].Items.Add(dr["CmdFunction"].ToString());
                    }
                }
                // "Any Command" is appended to every column so the value written by
                // ChangeSceneComboBox and RefreshFunctionConfigList is among the combo box items.
                for (i = 0; i < 4; i++)
                {
                    Value0Column[i].Items.Add("Any Command");
                    Value1Column[i].Items.Add("Any Command");
                }

            }
            catch (Exception es)
            {
                AddToKBusAbnormalDiaryTxt("RefreshSceneComboBox: " + es.ToString());
            }
        }

        /// <summary>
        /// Sets the scene cells of one channel-grid row to match the chosen data type: 1Byte fills
        /// both scene cells with "Any Command" and locks them, while 1Bit and 4Bit clear them and
        /// unlock them so a command can be picked; any other type leaves the row unchanged.
        /// </summary>
        private void ChangeSceneComboBox(string dpt, int channelIndex, int rowIndex)
        {
            if (dpt == "1Byte")
            {
                ChanneldataGridView[channelIndex].Rows[rowIndex].Cells[5].Value = "Any Command";
                ChanneldataGridView[channelIndex].Rows[rowIndex].Cells[6].Value = "Any Command";
                ChanneldataGridView[channelIndex].Rows[rowIndex].Cells[5].ReadOnly = true;
                ChanneldataGridView[channelIndex].Rows[rowIndex].Cells[6].ReadOnly = true;
            }
            else if ((dpt == "1Bit") || (dpt == "4Bit"))
            {
                ChanneldataGridView[channelIndex].Rows[rowIndex].Cells[5].Value = null;
                ChanneldataGridView[channelIndex].Rows[rowIndex].Cells[6].Value = null;
                ChanneldataGridView[channelIndex].Rows[rowIndex].Cells[5].ReadOnly = false;
                ChanneldataGridView[channelIndex].Rows[rowIndex].Cells[6].ReadOnly = false;
            }
        }

        /// <summary>
        /// To fill the four regions and abnormal detection scene configuration box configuration
        /// </summary>
        private void InitializeScenseConfigBox()
        {
            int i;
            for (i = 0; i < 4; i++)
            {
                // Four channels and 64 scenes per channel match the channel*64+scene packing, so a
                // selected index pair maps directly to command numbers 0 to 255.
                LMChannel.Items.Add("Channel " + (i + 1));
                LSChannel.Items.Add("Channel " + (i + 1));
            }
            for (i = 0; i < 64; i++)
            {
                LMScene.Items.Add("Scene NO." + (i + 1));
                LSScene.Items.Add("Scene NO." + (i + 1));
            }
            // The defaults set here (first entries, send time 1, delay 0) are the same ones the
            // reset methods below restore.
            DetectcomboBox.SelectedIndex = 0;

            LMChannel.SelectedIndex = 0;
            LSChannel.SelectedIndex = 0;
            LMScene.SelectedIndex = 0;
            LSScene.SelectedIndex = 0;
            SendTimenumericUpDown.Value = 1;
            DelayTimenumericUpDown.Value = 0;
        }

        /// <summary>
        /// ON-Click to refresh the configuration tool
        /// </summary>
        public void RefreshManager()
        {
            // The split container is disabled while the IRConfig database is not open, so the user
            // cannot act on an empty configuration.
            if (IsOpenIRConfigSuccess)
                IRsplitContainer1.Enabled = true;
            else
                IRsplitContainer1.Enabled = false;
            RefreshAppliancesManager();
            RefreshDeviceManager();
            EnableConfig(false);
            // Passing two empty names makes RefreshApplianceslist list the whole Commandtable, and
            // the empty device name clears the device command list and scene items.
            RefreshApplianceslist(string.Empty, string.Empty);
            RefreshFunctionCommandList(string.Empty);
            RefreshSceneComboBox(string.Empty);
            // The channel grids are cleared directly instead of being refreshed, since no device
            // is selected after a full refresh.
            for (int i = 0; i < 4; i++)
            {
                ChanneldataGridView[i].Rows.Clear();
            }
        }


        /// <summary>
        /// Refresh the appliance management node
        /// </summary>
        private void RefreshAppliancesManager()
        {
            TreeNode rootnode = null;
            TreeNode eenode = null;

            IRConfigDataBase database = new IRConfigDataBase("IRConfig");
            DataTable eetable = null;
            DataTable functiontable = null;
            DataRow[] eedr = null;
            DataRow[] functiondr = null;
            ElectricaltreeView.Nodes.Clear();
            // The root node is kept in EECodeManagerNode; equipment nodes are keyed by their table
            // ID and function nodes by the ID of their code row.
            rootnode = ElectricaltreeView.Nodes.Add("根节点", MessageString._String(MainWindow.Language_flag, "红外学习码管理器", "IR Learning Code Manager"), "Manager.png", "Manager.png");
            EECodeManagerNode = rootnode;
            eetable = database.ExecuteInquire("ElectronicEquipmenttable", null);
            if (eetable == null) return;
            eedr = eetable.Select();
            foreach (DataRow dr in eedr)
            {
                eenode = rootnode.Nodes.Add(dr["ID"].ToString(), dr["ElectronicEquipment"].ToString(), "EE.png", "EE.png");
                // Each equipment gets its learned functions as child nodes; an equipment whose
                // query returns null keeps an empty node.
                functiontable = database.ExecuteInquire("EE", dr["ElectronicEquipment"]);
                if (functiontable != null)
                {
                    functiondr = functiontable.Select();
                    foreach (DataRow functiondr2 in functiondr)
                        eenode.Nodes.Add(functiondr2["ID"].ToString(), functiondr2["function"].ToString(), "EEFunction.png", "EEFunction.png");
                }
            }
            // Selection state is reset: CurrentEEFID of -1 is what AddFunctionCommand treats as no
            // function selected.
            CurrentEEID = 0;
            rootnode.Expand();
            CurrentEEFID = -1;
            CurrentEEName = string.Empty;
            EECurrentNode = null;
            // Every context-menu item is hidden and only Refresh is shown again, since no node is
            // selected after a rebuild.
            foreach (ToolStripMenuItem tsmi in ElectricalcontextMenuStrip.Items)
                tsmi.Visible = false;
            RefreshEEToolStripMenuItem.Visible = true;

            if (LSList.Items.Count > 0)
                LSList.Items.Clear();
            //选择默认的通道
            LMChannel.SelectedIndex = 0;
            LMScene.SelectedIndex = 0;
            //以及数值
            SendTimenumericUpDown.Value = 1;
            DelayTimenumericUpDown.Value = 0;
            LSChannel.SelectedIndex = 0;
            LSScene.SelectedIndex = 0;

            DeviceFunctiontextBox.Text = string.Empty;
            CurrentEEtextBox.Text = string.Empty;
            CurrentEEFtextBox.Text = string.Empty;
        }

        /// <summary>
        /// Announced letter yard functional list refresh
        /// </summary>
        /// <param name="eeName">Name of Electronics</param>
        /// <param name="functionName">Function Name</param>
        private void RefreshApplianceslist(string eeName, string functionName)
        {
            try
            {

                ListViewItem lvt;//用于添加项目



                DataTable dt = null;
                DataRow[] selectdr = null;
                IRConfigDataBase database = new IRConfigDataBase("IRConfig");
                EEFunctionlistView.Items.Clear();
                double f;
                // The query is chosen by which names are given; a function name without an
                // equipment name matches no branch, so dt stays null and the list stays empty.
                if ((functionName == string.Empty) && (eeName == string.Empty))
                    dt = database.ExecuteInquire("Commandtable", null);
                else if ((functionName == string.Empty) && (eeName != string.Empty))
                    dt = database.ExecuteInquire("EE", eeName);
                else if ((functionName != string.Empty) && (eeName != string.Empty))
                    dt = database.ExecuteInquire("EEandFunction", eeName, functionName);
                if (dt == null) return;
                selectdr = dt.Select();
                foreach (DataRow dr in selectdr)
                {
                    lvt = new ListViewItem(dr["ID"].ToString());
                    lvt.SubItems.Add(dr["function"].ToString());
                    lvt.SubItems.Add(dr["ElectronicEquipment"].ToString());
                    // Same frequency display conversion as in RefreshFunctionCommandList.
                    f = double.Parse(dr["frequency"].ToString());
                    f *= 2.712673611111111e-07;
                    f = 1 / f;
                    f /= 1000;
                    lvt.SubItems.Add(f.ToString("#0.00") + "KHZ");
                    lvt.SubItems.Add(dr["pulsecount"].ToString());
                    EEFunctionlistView.Items.Add(lvt);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Resets the scene editor to its defaults: no extra commands, first channel and scene,
        /// send time 1, delay 0 and empty name fields, the same values used after a command is
        /// saved.
        /// </summary>
        private void RefreshApplianceslist()
        {
            LSList.Items.Clear();
            LMChannel.SelectedIndex = 0;
            LSChannel.SelectedIndex = 0;
            LMScene.SelectedIndex = 0;
            LSScene.SelectedIndex = 0;
            SendTimenumericUpDown.Value = 1;
            DelayTimenumericUpDown.Value = 0;
            CurrentEEtextBox.Text = string.Empty;
            CurrentEEFtextBox.Text = string.Empty;
            DeviceFunctiontextBox.Text = string.Empty;
        }

        /// <summary>
        /// Displays the configuration matches the current product for appliances,
        /// Configuration information table to refresh the original list
        /// </summary>
        /// <param name="ID">Electronic device table entry ID</param>
        private void RefreshApplianceslist(long ID)
        {
            try
            {



                DataTable dt = null;
                DataRow[] selectdr = null;

                IRConfigDataBase database = new IRConfigDataBase("IRConfig");

                int command = 0;
                string attachcommandt = string.Empty;
                string[] atcarray = null;
                string channelscene = string.Empty;
                int tmpint = 0;
                int sendtime = 0;
                int senddelaytime = 0;
                string eecontrol = string.Empty;
                string[] controlarray = null;
                string eename = string.Empty;
                string functionname = string.Empty;
                string devicefunctionname = string.Empty;
                dt = database.ExecuteInquire("IDSelectCommandT", ID);
                LSList.Items.Clear();
                // The extra-command list is cleared before the null check, so a failed lookup
                // leaves it empty.
                if (dt == null) return;

                selectdr = dt.Select();
                // Values are taken from the rows in turn, so if several rows share the ID the last
                // one is what gets shown.
                foreach (DataRow dr in selectdr)
                {
                    command = Convert.ToInt32(dr["maincmd"]);
                    attachcommandt = dr["attachcmd"].ToString();
                    eecontrol = dr["compresscontrol"].ToString();
                    sendtime = Convert.ToInt32(dr["sendtime"]);
                    senddelaytime = Convert.ToInt32(dr["senddelaytime"]);
                    functionname = dr["function"].ToString();
                    eename = dr["ElectronicEquipment"].ToString();
                    devicefunctionname = dr["CmdFunction"].ToString();
                }
                CurrentEEtextBox.Text = eename;
                CurrentEEFtextBox.Text = functionname;
                // The main command is split back into its combo indexes, e.g. 70 selects channel
                // index 1 and scene index 6.
                LastMainCmd = command;
                LMChannel.SelectedIndex = command / 64;
                LMScene.SelectedIndex = command % 64;
                atcarray = attachcommandt.Split(',');
                for (int i = 0; i < atcarray.Length; i++)
                {
                    if (atcarray[i] == "") continue;
                    tmpint = int.Parse(atcarray[i]);
                    // The text format matters: SceneConfigEncoding parses it back by splitting on
                    // ':' and reading fixed positions, and the "00" format keeps the scene at two
                    // digits for that parse.
                    channelscene = "Channel: " + (tmpint / 64 + 1) + "  ,  Scene NO: " + ((tmpint & 0x3f) % 64 + 1).ToString("00");
                    LSList.Items.Add(channelscene);
                }
                controlarray = eecontrol.Split(',');
                // The detect byte is stored as index*16, so dividing by 0x10 gives back the combo
                // index, e.g. 32 gives 2.
                DetectcomboBox.SelectedIndex = byte.Parse(controlarray[9]) / 0x10;
                // The name comes after channel, scene and detect, whose changes auto-name it.
                DeviceFunctiontextBox.Text = devicefunctionname;
                // Any exception in this method is swallowed, leaving the controls partly filled.
                SendTimenumericUpDown.Value = sendtime;
                DelayTimenumericUpDown.Value = senddelaytime;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Code scene configuration
        /// </summary>
        private void SceneConfigEncoding()
        {
            try
            {
                // Slot 0 holds the main command and slots 1 to 5 the extra commands, which caps
                // the extra list at five entries.
                int[] attach = new int[6];
                string[] tmpstr = new string[2];
                int check;
                byte[] configbyte = new byte[12];
                AttachCmd = string.Empty;//额外指令
                // The selected detect index is stored later as check*16 in byte 9 of the control
                // string.
                check = DetectcomboBox.SelectedIndex;
                CompressControlByte = string.Empty;//连续控制字节
                SendTime = (int)SendTimenumericUpDown.Value;
                SendDelayTime = (int)DelayTimenumericUpDown.Value;//发送间隔
                //第一命令
                attach[0] = LMChannel.SelectedIndex * 64 + LMScene.SelectedIndex;
                Maincmd = attach[0];
                //第二命令
                attach[1] = 0;
                attach[2] = 0;
                attach[3] = 0;
                attach[4] = 0;
                attach[5] = 0;
                AttachCmdCount = LSList.Items.Count;
                //额外命令
                int chanelNum;//通道
                int sceneNum;//场景号
                // Each list item like "Channel: 2  ,  Scene NO: 07" splits on ':' into "Channel",
                // " 2  ,  Scene NO" and " 07"; the characters after the leading space give channel
                // 2 and scene 07, so the packed command is 1*64+6 = 70.
                for (int k = 0; k < LSList.Items.Count; k++)
                {
                    tmpstr = LSList.Items[k].ToString().Split(':');
                    chanelNum = int.Parse(tmpstr[1].Substring(1, 1)) - 1;//去除未格式化的空格
                    sceneNum = int.Parse(tmpstr[2].Substring(1, 2)) - 1;//去除未格式化的空格
                    attach[k + 1] = chanelNum * 64 + sceneNum;
                }
                // The control string has 12 bytes: 0 is the send time, 1 the extra-command count,
                // 2 onward the extra commands, 8 the send delay, 9 the detect value; the rest stay
                // 0. Casting to byte keeps only the low 8 bits.
                configbyte[0] = (byte)SendTime;
                configbyte[1] = (byte)AttachCmdCount;
                for (int i = 0; i < AttachCmdCount; i++)
                {
                    configbyte[2 + i] = (byte)attach[1 + i];
                }
                configbyte[9] = (byte)(check * 16);
                configbyte[8] = (byte)SendDelayTime;
                // The bytes are written as decimal numbers joined by commas, e.g.
                // "1,1,70,0,0,0,0,0,0,32,0,0" for one extra command 70 with detect index 2.
                for (int j = 0; j < 12; j++)
                {
                    CompressControlByte += configbyte[j];
                    if (j != 11)
                        CompressControlByte += ",";
                }
                // AttachCmd lists the same extra commands as full numbers, e.g. "70,130"; with no
                // extras it stays empty.
                for (int i = 0; i < AttachCmdCount; i++)
                {
                    AttachCmd += attach[i + 1];
                    if (i != AttachCmdCount - 1)
                        AttachCmd += ",";

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Added to refresh the list of additional products
        /// </summary>
        private void AddFunctionCommand()
        {
            bool refresh = false;

            object[] objTmp = null;

            IRConfigDataBase database = new IRConfigDataBase("IRConfig");

            DataTable dt = null;
            //指令编码,配置完成,电器表行号
            SceneConfigEncoding();
            ErrorListForm.ErrorListClear();
            if (CurrentEEFID == -1)
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "请选择一个电器功能", "Please select a function to configure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (DeviceFunctiontextBox.Text.Trim() == string.Empty)
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "功能名称不能为空", "Function name can not be empty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Function names must be unique within a device; a duplicate stops the save before
            // anything is written.
            if (database.IsItemExist("DeviceAndCmdFunction", CurrentDeviceName, DeviceFunctiontextBox.Text.Trim()))
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "该功能名称已经存在", "This function name already exist", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The learned code row for the selected function supplies frequency, pulse and
            // compressed data, which are copied into the device command.
            dt = database.ExecuteInquire("IDEE", CurrentEEFID);
            if (dt.Rows.Count < 1)
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "请选择一个电器功能", "Please select a function to configure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An existing command with the same number on this device is overwritten only after
            // the user confirms, and ChangeCommandWarning is called first with that number and
            // device.
            if (database.IsItemExist("DeviceAndmaincmd", CurrentDeviceName, Maincmd))
            {
                if (MessageBoxClass.Show(MainWindow.Language_flag, "该命令号已经被配置，如果覆盖将有可能改变设备组配置中部分项的功能，是否要覆盖它？", "This command number has been configured,if overwrite it will be possible to change some of the items of the group configuration,Do you want to overwrite it with this new configure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return;
                ChangeCommandWarning(Maincmd, CurrentDeviceName);
                // The update and insert arrays are positional and in different orders: here
                // SendTime comes first and the function name, device name and Maincmd come last,
                // while the insert starts with Maincmd and ends with the device name, function
                // name and CurrentDeviceID.
                objTmp = new object[] {SendTime, dt.Rows[0]["frequency"],
                    dt.Rows[0]["CommpressAvaildLen"],dt.Rows[0]["AvaildCount"],dt.Rows[0]["frequencystm"]	,
                    dt.Rows[0]["pulsecount"],dt.Rows[0]["function"],dt.Rows[0]["availabledata"],
                //额外指令
            AttachCmdCount,AttachCmd,CompressControlByte,dt.Rows[0]["compressperiod"],dt.Rows[0]["compressdata"],SendDelayTime,dt.Rows[0]["ElectronicEquipment"],DeviceFunctiontextBox.Text.Trim(),CurrentDeviceName,Maincmd	};
                refresh = true;
                database.ExecuteUpdate("DeviceAandmaincmd", objTmp);
                database.ExecuteUpdate("DevModificationDate", DateTime.Now, CurrentDeviceID);

            }
            else
            {
                //保存到设备命令记录列表

                objTmp = new object[] {
                Maincmd,SendTime,dt.Rows[0]["frequency"],dt.Rows[0]["CommpressAvaildLen"],dt.Rows[0]["AvaildCount"],dt.Rows[0]["frequencystm"]		,dt.Rows[0]["pulsecount"],dt.Rows[0]["function"],dt.Rows[0]["availabledata"],
                //额外指令
            AttachCmdCount,AttachCmd,CompressControlByte,dt.Rows[0]["compressperiod"],dt.Rows[0]["compressdata"],SendDelayTime,
            dt.Rows[0]["ElectronicEquipment"],CurrentDeviceName,DeviceFunctiontextBox.Text.Trim(),CurrentDeviceID};
                // A new command is inserted and the device's modification date is stamped with the
                // current time, as in the overwrite branch.
                database.ExecuteInsert("DeviceCommandtable", objTmp);
                database.ExecuteUpdate("DevModificationDate", DateTime.Now, CurrentDeviceID);
                refresh = true;
            }

            // The extra-command list and timing controls are reset, but the main channel stays
            // selected so the next command can follow on.
            if (LSList.Items.Count > 0)
                LSList.Items.Clear();
            SendTimenumericUpDown.Value = 1;
            DelayTimenumericUpDown.Value = 0;
            LSChannel.SelectedIndex = 0;
            LSScene.SelectedIndex = 0;
            // After a save the scene index is moved up by one, unless it is already scene 64, so
            // the next command gets the next number, e.g. scene index 6 becomes 7.
            if (refresh)
            {
                //增加命令递增
                if (LMScene.SelectedIndex < 64 - 1)
                    LMScene.SelectedIndex = LMScene.SelectedIndex + 1;
                // The command list, the scene combo items and all four channel grids are refreshed
                // because each of them shows device commands.
                RefreshFunctionCommandList(CurrentDeviceName);
                RefreshSceneComboBox(CurrentDeviceName);
                for (int i = 0; i < 4; i++)
                {
                    RefreshFunctionConfigList(CurrentDeviceName, i);
                }
            }
            IRGroupConfigtabcontrol.SelectedIndex = 4;
            //以上代码可以对设备的命令进行自动递增
        }
    }
}
