/*
 * Handles the appliance tree, its right-click commands and the IR command-slot controls of the
 * docked IR configuration form. The tree has three levels: a manager root at level 0, appliances
 * at level 1 and functions at level 2. Each node's Name holds its database ID as a string. A mouse
 * click on a node stores the node, the appliance name and ID and the function name in static
 * fields, and sets which menu items are visible. The menu handlers then read those fields to build
 * key values for IRConfigDataBase queries, inserts, updates and deletes. The node click must come
 * before any menu action, because the actions depend on the values it sets. Most handlers catch
 * every exception and write it to the abnormal diary log instead of showing it.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using EIBA.Interop.Falcon;

namespace test_program_for_Falcon
{
    public partial class IRConfigFrom : DockContent
    {
        public static TreeNode IRCCurrentNode = null;
        public static TreeNode IRCCurrentDeviceNode = null;
        /// <summary>
        /// AddCommandbutton_Click refuses to add or modify a command while this is empty, and
        /// otherwise copies it into DevicetextBox as the device of the command.
        /// </summary>
        public static string CurrentDeviceName = string.Empty;

        /// <summary>
        /// Root node of the tree, set when a level 0 node is clicked;
        /// ElectricaltoolStripMenuItem_Click adds each new appliance node under it.
        /// </summary>
        private static TreeNode EECodeManagerNode = null;
        /// <summary>
        /// Last node clicked in the tree, at any level. It is static so that the static
        /// AddNewIRCode can add a function node under it.
        /// </summary>
        private static TreeNode EECurrentNode = null;

        /// <summary>
        /// Name of the selected appliance. A click on a function node sets it from the parent
        /// node's text, so it holds the appliance name at both lower levels.
        /// </summary>
        private static string CurrentEEName = string.Empty;
        /// <summary>
        /// ID of the selected appliance, parsed from the node's Name key. Only a click on an
        /// appliance node sets it; the rename queries for appliances key on it.
        /// </summary>
        private static long CurrentEEID = 0;

        /// <summary>
        /// Four grid slots; each element is null until a grid is assigned to it.
        /// </summary>
        public static DataGridView[] ChanneldataGridView = new DataGridView[4];

        #region(窗体事件)

            #region(IR COMMAND CONFIG右键菜单事件)

                /// <summary>
                /// Keeps columns 0 and 5 at zero width whenever the user drags them. Column 0 holds
                /// the command ID that TestIRCodetoolStripMenuItem_Click reads from SubItems[0].
                /// </summary>
                private void EEFunctionlistView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
                {
                    if ((e.ColumnIndex == 0) || (e.ColumnIndex == 5))
                    {
                        EEFunctionlistView.Columns[e.ColumnIndex].Width = 0;
                    }
                }

                /// <summary>
                /// Loads the stored IR command of the first selected list row by its ID and opens
                /// LearnIR modally in "TestIRCode" mode. Nothing is written back to the database
                /// from this path.
                /// </summary>
                private void TestIRCodetoolStripMenuItem_Click(object sender, EventArgs e)
                {
                    try
                    {
                        if (this.EEFunctionlistView.SelectedItems.Count < 1)
                        {
                            return;
                        }

                        Object[] ValuesArr = null;
                        DataTable dt = null;
                        DataRow[] dr = null;
                        LearnIR _LearnIR = new LearnIR();
                        IRConfigDataBase CNDB = new IRConfigDataBase("IRConfig");

                        _LearnIR.OpMode = "TestIRCode";
                        ValuesArr = new Object[] { EEFunctionlistView.SelectedItems[0].SubItems[0].Text };
                        // The "IDEE" query takes the single ID value taken from the hidden first
                        // column.
                        dt = CNDB.ExecuteInquire("IDEE", ValuesArr);

                        if (dt == null)
                        {
                            return;
                        }
                        // If the query returns a table with no rows, dr[0] throws, and the catch
                        // below logs it.
                        dr = dt.Select();
                        _LearnIR.EEName = dr[0]["ElectronicEquipment"].ToString();
                        _LearnIR.FunctionName = dr[0]["function"].ToString();
                        // Convert.ToInt16 throws on DBNull and on values outside -32768..32767;
                        // either exception ends up in the catch below.
                        _LearnIR.TestPulseCount = Convert.ToInt16(dr[0]["pulsecount"]);
                        _LearnIR.FrequencySTM32 = Convert.ToInt16(dr[0]["frequencystm"]);
                        _LearnIR.Frequency = Convert.ToInt16(dr[0]["frequency"]);
                        _LearnIR.FunctionName = dr[0]["function"].ToString();
                        // The stored strings fill AvailableDatastr slots 0, 2 and 3
                        // (availabledata, compressperiod, compressdata). AddNewIRCode and the
                        // modify handler use the same slot-to-column mapping.
                        _LearnIR.AvailableDatastr[0] = dr[0]["availabledata"].ToString();
                        _LearnIR.AvailableDatastr[2] = dr[0]["compressperiod"].ToString();
                        _LearnIR.AvailableDatastr[3] = dr[0]["compressdata"].ToString();
                        _LearnIR.ShowDialog();
                    }
                    catch (Exception ein)
                    { AddToKBusAbnormalDiaryTxt("TestIRCodetoolStripMenuItem_Click:" + ein.ToString()); }
                }

                /// <summary>
                /// Uses isNew to choose the path: false modifies the command being edited, true
                /// adds a new one. CancelModifybutton_Click sets isNew back to true.
                /// </summary>
                private void AddCommandbutton_Click(object sender, EventArgs e)
                {
                    try
                    {
                        if (CurrentDeviceName == string.Empty)
                        {
                            MessageBoxClass.Show(MainWindow.Language_flag, "请在设备管理器选择一个红外设备",
                                "Please select a device in the device manager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        // Sets the device text before either path runs, so the add or modify call
                        // sees the current device.
                        DevicetextBox.Text = CurrentDeviceName;     //设备名称赋值

                        if (!isNew)
                        {
                            ModifyFunctionCommand();
                        }
                        else
                        {
                            AddFunctionCommand();

                            //自动给指令命名
                            if (AutomaticNameCmdcheckBox.Checked)
                                this.DeviceFunctiontextBox.Text = CurrentEEFtextBox.Text + "[" + CurrentEEtextBox.Text + "]_C" + (LMChannel.SelectedIndex + 1).ToString() + "/S"
                                                                     + (LMScene.SelectedIndex + 1).ToString();
                        }
                    }
                    catch (Exception ein)
                    { AddToKBusAbnormalDiaryTxt("AddCommandbutton_Click:" + ein.ToString()); }
                }
            #endregion

            #region(取消修改操作，回复到初始化状态)

            /// <summary>
            /// Returns the panel to new-command mode: hides the cancel button, disables the add
            /// button, clears the attached slots and resets every selector to its first entry.
            /// </summary>
            private void CancelModifybutton_Click(object sender, EventArgs e)
                {
                try
                {
                    isNew = true;
                    CancelModifybutton.Visible = false;
                    AddCommandbutton.Enabled = false;

                    // The attached list is cleared before the indices are reset. Any
                    // SelectedIndexChanged raised by the reset then finds no matching attached
                    // slot and does not revert the index.
                    if (LSList.Items.Count > 0) { LSList.Items.Clear(); }

                    LMChannel.SelectedIndex = 0;
                    LMScene.SelectedIndex = 0;
                    SendTimenumericUpDown.Value = 1;
                    DelayTimenumericUpDown.Value = 0;

                    LSChannel.SelectedIndex = 0;
                    LSScene.SelectedIndex = 0;

                    // The text is cleared last, so any name the index-changed handlers generate
                    // during the reset is wiped.
                    DeviceFunctiontextBox.Text = string.Empty;
                }
                catch (Exception ein)
                { AddToKBusAbnormalDiaryTxt("CancelModifybutton_Click:" + ein.ToString()); }
                
            }
            #endregion

            #region(选择控制主机后刷新主机管理器,)
                /// <summary>
                /// Records the scene index at mouse down, before the dropdown changes it, so
                /// LMScene_SelectedIndexChanged can restore it.
                /// </summary>
                private void LMScene_MouseDown(object sender, MouseEventArgs e)
                {
                    LastSceneIndex = LMScene.SelectedIndex;
                }

                /// <summary>
                /// Records the channel index at mouse down so that LMChannel_SelectedIndexChanged
                /// can restore it.
                /// </summary>
                private void LMChannel_MouseDown(object sender, MouseEventArgs e)
                {
                    LastChannelIndex = LMChannel.SelectedIndex;
                }

                /// <summary>
                /// Stops the main slot from taking a channel/scene pair that is already in the
                /// attached list. It builds the same text format that AddSlavebutton_Click uses.
                /// Example: channel index 1 and scene index 4 give "Channel: 2  ,  Scene NO: 05".
                /// </summary>
                private void LMChannel_SelectedIndexChanged(object sender, EventArgs e)
                {
                    try
                    {
                        string mainSlotText = string.Empty;

                        mainSlotText = "Channel: " + (LMChannel.SelectedIndex + 1).ToString() + "  ,  Scene NO: " + (LMScene.SelectedIndex + 1).ToString("00");

                        // ListBox.FindString matches from the start of an item's text. Because
                        // every entry has this same fixed layout, a hit means the pair is already
                        // attached.
                        if (LSList.FindString(mainSlotText) != -1)
                        {
                            // Restoring the old index raises this handler again. The old pair
                            // passes the check, so the handler does not loop.
                            LMChannel.SelectedIndex = LastChannelIndex;
                            MessageBoxClass.Show(MainWindow.Language_flag, "该命令已经被从命令配置过了", "This command is configured in attached command list now");
                            return;
                        }


                        //自动给指令命名
                        if (AutomaticNameCmdcheckBox.Checked)
                            this.DeviceFunctiontextBox.Text = CurrentEEFtextBox.Text + "[" + CurrentEEtextBox.Text + "]_C" + (LMChannel.SelectedIndex + 1).ToString() + "/S"
                                                                 + (LMScene.SelectedIndex + 1).ToString();
                    }
                    catch (Exception ein)
                    { AddToKBusAbnormalDiaryTxt("LMChannel_SelectedIndexChanged:" + ein.ToString()); }

                }

                /// <summary>
                /// Works like the channel handler, but restores the scene index when the pair is
                /// already attached.
                /// </summary>
                private void LMScene_SelectedIndexChanged(object sender, EventArgs e)
                {
                    try
                    {
                        string mainSlotText = string.Empty;

                        mainSlotText = "Channel: " + (LMChannel.SelectedIndex + 1).ToString() + "  ,  Scene NO: " + (LMScene.SelectedIndex + 1).ToString("00");

                        if (LSList.FindString(mainSlotText) != -1)
                        {
                            LMScene.SelectedIndex = LastSceneIndex;
                            MessageBoxClass.Show(MainWindow.Language_flag, "该命令已经被从命令配置过了", "This command is configured in attached command list now");
                            return;
                        }

                        //自动给指令命名
                        if (AutomaticNameCmdcheckBox.Checked)
                            this.DeviceFunctiontextBox.Text = CurrentEEFtextBox.Text + "[" + CurrentEEtextBox.Text + "]_C" + (LMChannel.SelectedIndex + 1).ToString() + "/S"
                                                                 + (LMScene.SelectedIndex + 1).ToString();
                    }
                    catch (Exception ein)
                    { AddToKBusAbnormalDiaryTxt("LMScene_SelectedIndexChanged:" + ein.ToString()); }
                }
            #endregion

            private void ElectricaltreeView_AfterSelect(object sender, TreeViewEventArgs e)
            {
                try
                {
                    // The appliance and function names come from the selected node itself.
                    TreeNode node = e.Node;
                    // Maps the node level to an appliance filter and a function filter. Level 0
                    // gives ("", ""), which lists everything. An appliance node "TV" gives ("TV",
                    // ""). A function node "Power" under "TV" gives ("TV", "Power").
                    RefreshApplianceslist(node.Level == 0 ? string.Empty : node.Level == 1 ? node.Text : node.Parent.Text, node.Level == 2 ? node.Text : string.Empty);
                }
                catch (Exception ein)
                { AddToKBusAbnormalDiaryTxt("ElectricaltreeView_AfterSelect:" + ein.ToString()); }
            }

            /// <summary>
            /// Runs for any mouse button. It stores the clicked node and its names and IDs in the
            /// static fields, then shows only the menu items that apply at that level.
            /// </summary>
            private void ElectricaltreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
                {
                try
                {
                    IRConfigDataBase CNDB = new IRConfigDataBase("IRConfig");
                    string Leveltext = string.Empty;

                    EECurrentNode = e.Node;

                    // A node deeper than level 2 leaves Leveltext empty, so none of the branches
                    // below runs. The display-all item is still shown.
                    switch (EECurrentNode.Level)
                    {
                        case 0: Leveltext = "Manager"; break;
                        case 1: Leveltext = "EE"; break;
                        case 2: Leveltext = "Function"; break;
                        default: break;
                    }

                        if (Leveltext == "Manager")
                        {
                            // A root click clears the appliance and function names, so later
                            // actions see no appliance selected.
                            EECodeManagerNode = e.Node;
                            CurrentEEName = string.Empty;
                            CurrentEEFunction = string.Empty;

                            this.EEtoolStripMenuItem.Visible = true;
                            this.NewEEFunctiontoolStripMenuItem.Visible = false;
                            this.ModifyEFunctiontoolStripMenuItem.Visible = false;
                            this.ERenametoolStripMenuItem.Visible = false;
                            this.EDeletetoolStripMenuItem.Visible = false;
                            ElectricaltreeView.LabelEdit = false;

                            this.ImportIRCodetoolStripMenuItem.Visible = true;
                            this.EmportIRcodetoolStripMenuItem.Visible = true;
                        }
                        else if (Leveltext == "EE")
                        {
                            // The node's Name key is the appliance ID string set when the node was
                            // added. A non-numeric key throws FormatException, which is logged.
                            CurrentEEID = Convert.ToInt64(EECurrentNode.Name);
                            CurrentEEName = EECurrentNode.Text;
                            CurrentEEFunction = string.Empty;

                            this.EEtoolStripMenuItem.Visible = false;
                            this.NewEEFunctiontoolStripMenuItem.Visible = true;
                            this.ModifyEFunctiontoolStripMenuItem.Visible = false;
                            this.ERenametoolStripMenuItem.Visible = true;
                            this.EDeletetoolStripMenuItem.Visible = true;
                            ElectricaltreeView.LabelEdit = true;

                            this.ImportIRCodetoolStripMenuItem.Visible = true;
                            this.EmportIRcodetoolStripMenuItem.Visible = true;
                        }
                        else if (Leveltext == "Function")
                        {
                            // The function ID is kept for ElectricaltreeView_AfterLabelEdit, which
                            // renames the function row by this ID.
                            CurrentEEFID = Convert.ToInt64(EECurrentNode.Name);
                            CurrentEEName = EECurrentNode.Parent.Text;
                            CurrentEEFunction = EECurrentNode.Text;

                            this.EEtoolStripMenuItem.Visible = false;
                            this.NewEEFunctiontoolStripMenuItem.Visible = false;
                            this.ModifyEFunctiontoolStripMenuItem.Visible = true;
                            this.ERenametoolStripMenuItem.Visible = true;
                            this.EDeletetoolStripMenuItem.Visible = true;
                            ElectricaltreeView.LabelEdit = true;

                            this.ImportIRCodetoolStripMenuItem.Visible = true;
                            // Export is hidden for function nodes and shown for the root and
                            // appliance levels.
                            this.EmportIRcodetoolStripMenuItem.Visible = false;
                        }
                        this.DisplayAlltoolStripMenuItem.Visible = true;
                        // TreeView does not select a node on right-click by itself. Setting
                        // SelectedNode here makes the context menu act on the clicked node and
                        // raises AfterSelect when the selection changes.
                        ElectricaltreeView.SelectedNode = EECurrentNode;
                    }
                catch (Exception ein)
                { AddToKBusAbnormalDiaryTxt("ElectricaltreeView_NodeMouseClick:" + ein.ToString()); }
                
                }

            #region(EE管理器右键菜单事件)

            /// <summary>
            /// Adds an appliance. It counts the existing appliance rows and refuses when there are
            /// 40 or more. It then asks for a name, inserts a row with that name and two current
            /// timestamps, reads the new ID back by name, and adds a node keyed by that ID under
            /// the root node.
            /// </summary>
            private void ElectricaltoolStripMenuItem_Click(object sender, EventArgs e)
                {
                try
                {
                    Object[] ValuesArr = null;
                    TreeNode TNTemp = null;
                    DataTable dtemp = null;
                    DataRow[] dr = null;
                    long ID;

                    TNTemp = EECodeManagerNode;

                    IRConfigDataBase CNDB = new IRConfigDataBase("IRConfig");

                    // A null value array asks for every row of the appliance table.
                    dtemp = CNDB.ExecuteInquire("ElectronicEquipmenttable", null);

                    if (dtemp != null) { dr = dtemp.Select(); }
                    else { return; }

                    // Example: 39 existing rows pass the check and the insert makes 40; with 40
                    // rows the add is refused.
                    if (dr.Length >= 40)
                    {
                        MessageBoxClass.Show(MainWindow.Language_flag, "一个配置文件所包含的电器数量不能多于40个！", "A configuration file contains no more than 40 appliances!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    NewElectronicEquipment _NewElectronicEquipment = new NewElectronicEquipment(MainWindow.Language_flag);
                    _NewElectronicEquipment.ShowDialog();
                    if (_NewElectronicEquipment.IsOk)
                    {
                        CurrentEEName = _NewElectronicEquipment.EEName;
                        ValuesArr = new Object[] { CurrentEEName, DateTime.Now, DateTime.Now };
                        CNDB.ExecuteInsert("ElectronicEquipmenttable", ValuesArr);

                        // The ID is looked up by the name just inserted, so the node key matches
                        // the database row.
                        ID = CNDB.ExecuteInquireID("EESelectEEtable", new Object[] { CurrentEEName });
                        EECurrentNode = TNTemp.Nodes.Add(Convert.ToString(ID), CurrentEEName, "EE.png", "EE.png");
                        EECurrentNode.ExpandAll();
                        ElectricaltreeView.SelectedNode = EECurrentNode;
                    }
                }
                catch (Exception ein)
                { AddToKBusAbnormalDiaryTxt("ElectricaltoolStripMenuItem_Click:" + ein.ToString()); }
                
            }

            #region(新建电器功能)
                /// <summary>
                /// Opens the learn dialog in "NewIRCode" mode for the selected appliance. The
                /// dialog is stored in the static _NewLearnIR so the static AddNewIRCode can read
                /// its results.
                /// </summary>
                private void NewEEFunctiontoolStripMenuItem_Click(object sender, EventArgs e)
                {
                    try
                    {
                        _NewLearnIR = new LearnIR();

                        _NewLearnIR.OpMode = "NewIRCode";
                        _NewLearnIR.EEName = CurrentEEName;

                        _NewLearnIR.ShowDialog(Owner);
                    }
                    catch (Exception ein)
                    { AddToKBusAbnormalDiaryTxt("NewEEFunctiontoolStripMenuItem_Click:" + ein.ToString()); }


                }

                /// <summary>
                /// Saves the IR code captured in _NewLearnIR as a new function of the selected
                /// appliance. It requires _NewLearnIR to be set and EECurrentNode to be that
                /// appliance's node. It returns false when the query fails, when the appliance
                /// already has 40 or more functions, or when the dialog was not confirmed.
                /// Exceptions are not caught here and reach the caller.
                /// </summary>
                public static bool AddNewIRCode()
                {

                    DataRow[] dr = null;
                    Object[] ValuesArr = null;
                long ID = 0;

                    IRConfigDataBase CNDB = new IRConfigDataBase("IRConfig");

                    // The "EE" query returns the command rows of one appliance by name; their
                    // count is checked against the limit of 40 functions.
                    DataTable dtemp = CNDB.ExecuteInquire("EE", new Object[] { CurrentEEName });

                    if (dtemp != null) { dr = dtemp.Select(); }
                    else { return false; }

                    if (dr.Length >= 40)
                    {
                        MessageBoxClass.Show(MainWindow.Language_flag, "一个电器所包含的功能不能多于40个！", "A appliances contains no more than 40 functions!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }

                    if (_NewLearnIR.IsOk)
                    {
                        // The value order has to match the column order of the "Commandtable"
                        // insert. The last two values link the row to its appliance by name and by
                        // ID.
                        ValuesArr = new Object[] { _NewLearnIR.Frequency,_NewLearnIR.CommpressAvaildLen,_NewLearnIR.AvaildCount,_NewLearnIR.FrequencySTM32, _NewLearnIR.TestPulseCount, _NewLearnIR.FunctionName,
                         _NewLearnIR.AvailableDatastr[0], _NewLearnIR.AvailableDatastr[2], _NewLearnIR.AvailableDatastr[3], _NewLearnIR.EEName, CurrentEEID };

                    CNDB.ExecuteInsert("Commandtable", ValuesArr);

                        // The new row's ID is read back by appliance and function name and becomes
                        // the new node's key.
                        ID = CNDB.ExecuteInquireID("EEandFunction", new Object[] { CurrentEEName, _NewLearnIR.FunctionName });
                        ElectricaltreeViewStatic.SelectedNode = EECurrentNode.Nodes.Add(Convert.ToString(ID), _NewLearnIR.FunctionName, "EEFunction.png", "EEFunction.png");
                    }
                else { return false; }

                return true;
                }
            #endregion

            #region(修改电器功能)
            /// <summary>
            /// Edits one function. It loads the single command row matching the selected appliance
            /// and function names, fills LearnIR in "ModifyIRCode" mode, and on confirmation
            /// updates that row by its ID, renames the node and refreshes the list.
            /// </summary>
            private void ModifyEFunctiontoolStripMenuItem_Click(object sender, EventArgs e)
                        {
                            try
                            {
                                Object[] ValuesArr = null;
                                DataTable dt = null;
                                DataRow[] dr = null;
                                long ID = 0;
                    LearnIR _LearnIR = new LearnIR();
                    _LearnIR.OpMode = "ModifyIRCode";
                    IRConfigDataBase CNDB = new IRConfigDataBase("IRConfig");

                    _LearnIR.EEName = CurrentEEName;
                                _LearnIR.FunctionName = CurrentEEFunction;

                                ValuesArr = new Object[] { CurrentEEName, CurrentEEFunction };
                                dt = CNDB.ExecuteInquire("EEandFunction", ValuesArr);

                                if (dt == null)
                                {
                                    MessageBoxClass.Show(MainWindow.Language_flag, "请刷新电器管理器",
                                        "Please refresh the appliance manager", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return;
                                }
                                // More than one row for the same appliance and function would make
                                // the row ID ambiguous, so the user is asked to remove the
                                // duplicates first. With zero rows, dr[0] throws and the exception
                                // is logged.
                                if (dt.Rows.Count > 1)
                                {
                                    MessageBoxClass.Show(MainWindow.Language_flag, "请刷新电器管理器，删除重名的电器功能",
                                        "Please refresh the appliance manager and delete the duplicate appliances", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return;
                                }

                                dr = dt.Select();
                                ID = Convert.ToInt64(dr[0]["ID"]);

                    _LearnIR.TestPulseCount = Convert.ToInt16(dr[0]["pulsecount"]);
                    _LearnIR.FrequencySTM32 = Convert.ToInt16(dr[0]["frequencystm"]);
                    _LearnIR.Frequency = Convert.ToInt16(dr[0]["frequency"]);
                    _LearnIR.CommpressAvaildLen = Convert.ToInt16(dr[0]["CommpressAvaildLen"]);
                    // Convert.ToByte throws for values outside 0..255; the exception is logged.
                    _LearnIR.AvaildCount = Convert.ToByte(dr[0]["AvaildCount"]);

                    _LearnIR.FunctionName = dr[0]["function"].ToString();
                    _LearnIR.AvailableDatastr[0] = dr[0]["availabledata"].ToString();
                    _LearnIR.AvailableDatastr[2] = dr[0]["compressperiod"].ToString();
                    _LearnIR.AvailableDatastr[3] = dr[0]["compressdata"].ToString();

                    _LearnIR.ShowDialog();
                    if (_LearnIR.IsOk)
                                {
                                    // Same fields as the insert in AddNewIRCode, but the row ID
                                    // comes last as the update key instead of the appliance name
                                    // and ID.
                                    ValuesArr = new Object[] { _LearnIR.Frequency,_LearnIR.CommpressAvaildLen,_LearnIR.AvaildCount,_LearnIR.FrequencySTM32, _LearnIR.TestPulseCount, _LearnIR.FunctionName,
                                                     _LearnIR.AvailableDatastr[0], _LearnIR.AvailableDatastr[2], _LearnIR.AvailableDatastr[3], ID };
                                    // EECurrentNode is the function node that was clicked, so the
                                    // new name shows in the tree at once.
                                    EECurrentNode.Text = _LearnIR.FunctionName;

                                    CNDB.ExecuteUpdate("IDupdateCommandtable", ValuesArr);
                                    RefreshApplianceslist(CurrentEEName, _LearnIR.FunctionName);
                                }

                            }
                            catch (Exception ein)
                            { AddToKBusAbnormalDiaryTxt("ModifyEFunctiontoolStripMenuItem_Click:" + ein.ToString()); }
                        }
            #endregion

            #region(删除电器节点)
            /// <summary>
            /// Deletes the clicked appliance with all its command rows, or a single function, after
            /// a Yes/No confirmation. For any other level it deletes nothing, but the selection is
            /// still cleared and the menu items hidden.
            /// </summary>
            private void EDeletetoolStripMenuItem_Click(object sender, EventArgs e)
                        {
                            try
                            {
                                if (EECurrentNode == null) { return; }

                    int NodeLevel;
                                DialogResult dr;

                                NodeLevel = EECurrentNode.Level;

                    IRConfigDataBase CNDB = new IRConfigDataBase("IRConfig");

                    if (NodeLevel == 1)
                    {
                        dr = MessageBoxClass.Show(MainWindow.Language_flag, "你确定要删除 [ " + EECurrentNode.Text + " ] 电器？",
                            "Are you sure to delete appliances [ " + EECurrentNode.Text + " ] ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dr != DialogResult.Yes)
                        { return; }

                        CNDB.ExecuteDelete("EEFromElectronicEquipmenttable", new Object[] { CurrentEEName });
                        // Both deletes key on CurrentEEName, so they must run before the name is
                        // reset below. With an empty name they would match other rows or none.
                        CNDB.ExecuteDelete("EEFromCommandtable", new Object[] { CurrentEEName });
                        EECurrentNode.Remove();
                        EnableConfig(false);
                        EEFunctionlistView.Items.Clear();
                        CurrentEEName = string.Empty;
                        CurrentEEFunction = string.Empty;
                    }

                    else if (NodeLevel == 2)
                    {
                        dr = MessageBoxClass.Show(MainWindow.Language_flag, "你确定要删除功能 [ " + EECurrentNode.Text + " ] ？",
                            "Are you sure to delete function [ " + EECurrentNode.Text + " ] ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dr != DialogResult.Yes) { return; }

                        // A function is deleted by appliance name plus function name, not by its
                        // ID.
                        CNDB.ExecuteDelete("EEFFromCommandtable", new Object[] { CurrentEEName, CurrentEEFunction });
                        EECurrentNode.Remove();
                        // Reloads the list for the parent appliance, so the deleted function drops
                        // out of it.
                        RefreshApplianceslist(CurrentEEName, string.Empty);

                    }
                    // Clears the selection and hides the menu items, so no action can target the
                    // removed node until another click.
                    ElectricaltreeView.SelectedNode = null;

                    this.EEtoolStripMenuItem.Visible = false;
                                this.NewEEFunctiontoolStripMenuItem.Visible = false;
                                this.ModifyEFunctiontoolStripMenuItem.Visible = false;
                                this.ERenametoolStripMenuItem.Visible = false;
                                this.EDeletetoolStripMenuItem.Visible = false;
                                ElectricaltreeView.LabelEdit = false;
                            }
                            catch (Exception ein)
                            { AddToKBusAbnormalDiaryTxt("EDeletetoolStripMenuItem_Click:" + ein.ToString()); }
                        }
            #endregion

            #region(导出和导入学习码)
            /// <summary>
            /// Exports learned codes. The first dialog prepares a target database, and only when it
            /// reports DatabaseCreating does the export dialog open with the clicked node as its
            /// source. The status text is reset to "Ready" afterwards.
            /// </summary>
            private void EmportIRcodetoolStripMenuItem_Click(object sender, EventArgs e)
                {
                    try
                    {
                        NewIRCodeDatabaseForm _NewIRCodeDatabaseForm = new NewIRCodeDatabaseForm(MainWindow.Language_flag);
                        _NewIRCodeDatabaseForm.ShowDialog();

                        if (_NewIRCodeDatabaseForm.DatabaseCreating == true)
                        {
                            MainWindow.SetOprationStatusText(MessageString._String(MainWindow.Language_flag, "导出红外学习码...","Emport IR code..."));
                            _ImportExportForm = new ImportExportForm(EECurrentNode);
                            _ImportExportForm.ShowDialog();
                            MainWindow.SetOprationStatusText(MessageString._String(MainWindow.Language_flag, "就绪", "Ready"));
                        }
                    }
                    catch (Exception ein)
                    { AddToKBusAbnormalDiaryTxt("EmportIRcodetoolStripMenuItem_Click:" + ein.ToString()); }
                }

                /// <summary>
                /// Imports learned codes. The import form must report LoadFlag, then the
                /// parameterless ImportExportForm runs the import. The tree and list are then
                /// rebuilt through the refresh handler so that new entries show up.
                /// </summary>
                private void ImportIRCodetoolStripMenuItem_Click(object sender, EventArgs e)
                {
                    try
                    {
                        IRCodeImportForm _EIImportForm = new IRCodeImportForm();

                        _EIImportForm.ShowDialog();

                        if (_EIImportForm.LoadFlag == true)
                        {
                            MainWindow.SetOprationStatusText(MessageString._String(MainWindow.Language_flag, "导入红外学习码...", "Import IR code...."));
                            _ImportExportForm = new ImportExportForm();
                            _ImportExportForm.ShowDialog();
                            MainWindow.SetOprationStatusText(MessageString._String(MainWindow.Language_flag, "就绪", "Ready"));
                            RefreshToolStripMenuItem_Click(sender, e);
                        }
                    }
                    catch (Exception ein)
                    { AddToKBusAbnormalDiaryTxt("ImportIRCodetoolStripMenuItem_Click:" + ein.ToString()); }
                }
                #endregion

            private void DisplayAlltoolStripMenuItem_Click(object sender, EventArgs e)
                {
                    try
                    {
                        // Empty filters list every appliance and function.
                        RefreshApplianceslist(string.Empty, string.Empty);
                    }
                    catch (Exception ein)
                    { AddToKBusAbnormalDiaryTxt("DisplayAlltoolStripMenuItem_Click:" + ein.ToString()); }
                }

            /// <summary>
            /// Starts in-place editing for appliance and function nodes. NodeMouseClick enables
            /// LabelEdit only for these levels, and TreeNode.BeginEdit throws when LabelEdit is
            /// off.
            /// </summary>
            private void ERenametoolStripMenuItem_Click(object sender, EventArgs e)
                {
                    if (EECurrentNode.Level == 1)
                    {
                        EECurrentNode.BeginEdit();
                    }
                    else if (EECurrentNode.Level == 2)
                    {
                        EECurrentNode.BeginEdit();
                    }

                }

                private void ElectricaltreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
                {
                    // Saves the text before editing so AfterLabelEdit can tell whether the name
                    // actually changed.
                    EEOrEEFLastText = EECurrentNode.Text;
                }

                /// <summary>
                /// Validates and saves a renamed node. A null label means the edit was abandoned.
                /// The label is trimmed and compared with the saved text, so "  TV " against "TV"
                /// counts as unchanged. Setting CancelEdit to true puts the old text back in the
                /// tree.
                /// </summary>
                private void ElectricaltreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
                {
                    try
                    {
                        if (e.Label == null) return;
                        string txtMsg = e.Label.Trim();

                        if (EEOrEEFLastText == txtMsg) return;

                        IRConfigDataBase CNDB = new IRConfigDataBase("IRConfig");

                        if (e.Node.Level == 1)
                        {
                            if (txtMsg == string.Empty)
                            {
                                MessageBoxClass.Show(MainWindow.Language_flag, "请输入一个有效的名称！\r\n", "Please enter a valid name!");
                                e.CancelEdit = true;
                                return;
                            }
                            else if (txtMsg.Length > 255)
                            {
                                MessageBoxClass.Show(MainWindow.Language_flag, "名称的字符个数不能超过255个！\r\n", "The number of characters name cannot be more than 255!");
                                e.CancelEdit = true;
                                return;
                            }

                            // Appliance names must be unique across all appliances.
                            if (CNDB.IsItemExist("ElectronicEquipment", new Object[] { txtMsg }))
                            {
                                MessageBoxClass.Show(MainWindow.Language_flag, "该名称已经存在，请重新设置！\r\n", "This name already exists, please re-set!");
                                e.CancelEdit = true;
                                return;
                            }

                            e.CancelEdit = false;

                            // Both updates key on CurrentEEID, so the new name is written to two
                            // separate tables.
                            CNDB.ExecuteUpdate("EENameUpdate1", new Object[] { txtMsg, CurrentEEID });
                            CNDB.ExecuteUpdate("EENameUpdate2", new Object[] { txtMsg, CurrentEEID });

                            RefreshApplianceslist(txtMsg, "");

                        }
                        else if (e.Node.Level == 2)
                        {
                            if (txtMsg == string.Empty)
                            {
                                MessageBoxClass.Show(MainWindow.Language_flag, "请输入一个有效的名称！\r\n", "Please enter a valid name!");
                                e.CancelEdit = true;
                                return;
                            }
                            else if (txtMsg.Length > 255)
                            {
                                MessageBoxClass.Show(MainWindow.Language_flag, "名称的字符个数不能超过255个！\r\n", "The number of characters name cannot be more than 255!");
                                e.CancelEdit = true;
                                return;
                            }

                            // Function names only have to be unique within the current appliance.
                            if (CNDB.IsItemExist("EEFunction", new Object[] { CurrentEEName, txtMsg }))
                            {
                                MessageBoxClass.Show(MainWindow.Language_flag, "该名称已经存在，请重新设置！\r\n", "This name already exists, please re-set!");
                                e.CancelEdit = true;
                                return;
                            }

                            e.CancelEdit = false;

                            // The function row is renamed by the ID stored when its node was
                            // clicked.
                            CNDB.ExecuteUpdate("EEFNameUpdate", new Object[] { txtMsg, CurrentEEFID });

                            RefreshApplianceslist(CurrentEEName, txtMsg);
                        }
                    }
                    catch(Exception ein)
                    { AddToKBusAbnormalDiaryTxt("ElectricaltreeView_AfterLabelEdit:" + ein.ToString()); }
            }

            private void RefreshToolStripMenuItem_Click(object sender, EventArgs e)
                {
                    try
                    {
                        // Rebuilds the tree first, then reloads the list filtered to the current
                        // appliance with all its functions.
                        RefreshAppliancesManager();
                        RefreshApplianceslist(CurrentEEName, string.Empty);
                    }
                    catch (Exception ein)
                    { AddToKBusAbnormalDiaryTxt("RefreshToolStripMenuItem_Click:" + ein.ToString()); }
                }
            #endregion

            #region(电器指定)
            /// <summary>
            /// Adds the selected channel/scene pair to the attached list. It refuses a pair equal
            /// to the main slot, a pair already listed, and any add once five entries exist.
            /// Example: with 4 entries the add makes 5; with 5, Count &gt; 4 stops it.
            /// </summary>
            private void AddSlavebutton_Click(object sender, EventArgs e)
        {
            try
            {
                string attachSlotText = "";
                string mainSlotText = "";

                attachSlotText = "Channel: " + (LSChannel.SelectedIndex + 1).ToString() + "  ,  Scene NO: " + (LSScene.SelectedIndex + 1).ToString("00");
                mainSlotText = "Channel: " + (LMChannel.SelectedIndex + 1).ToString() + "  ,  Scene NO: " + (LMScene.SelectedIndex + 1).ToString("00");

                if (mainSlotText == attachSlotText) { return; }
                if (LSList.FindString(attachSlotText) != -1) { return; }

                if (LSList.Items.Count > 4) { return; }

                LSList.Items.Add(attachSlotText);
                // Selects the first entry after each add, so RemoveSlavebutton_Click has an item
                // to remove.
                LSList.SelectedIndex = 0;
            }
            catch (Exception ein)
            { AddToKBusAbnormalDiaryTxt("AddSlavebutton_Click:" + ein.ToString()); }
        }

        private void RemoveSlavebutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (LSList.Items.Count == 0) { return; }

                // Removes the entry whose text matches the selected item, then selects the first
                // remaining entry, if any.
                LSList.Items.Remove(LSList.SelectedItem.ToString());
                if (LSList.Items.Count > 0) { LSList.SelectedIndex = 0; }
            }
            catch (Exception ein)
            { AddToKBusAbnormalDiaryTxt("RemoveSlavebutton_Click:" + ein.ToString()); }
            
        }
            #endregion
        #endregion

            #region(面板显示)

            /// <summary>
            /// Syncs the command context menu with the grid when the mouse enters it. When the grid
            /// has rows and the menu is disabled, it enables the menu with every item and sub-item.
            /// When the grid is empty, it disables the menu. Items are only switched on here, never
            /// one by one switched off.
            /// </summary>
            private void IRCommandLibrarydataGridView_MouseEnter(object sender, EventArgs e)
            {
            try
            {
                if ((IRCommandLibrarydataGridView.Rows.Count > 0) && (DeviceCommandcontextMenuStrip.Enabled == false))
                {
                    DeviceCommandcontextMenuStrip.Enabled = true;

                    foreach (ToolStripMenuItem _ToolStripMenuItem in DeviceCommandcontextMenuStrip.Items)
                    {
                        _ToolStripMenuItem.Enabled = true;
                        foreach (ToolStripMenuItem _ToolStripsunMenuItem in _ToolStripMenuItem.DropDownItems)
                        {
                            _ToolStripsunMenuItem.Enabled = true;
                        }
                    }
                }
                else if (IRCommandLibrarydataGridView.Rows.Count <= 0)
                {
                    DeviceCommandcontextMenuStrip.Enabled = false;
                }
            }
            catch (Exception ein)
            { AddToKBusAbnormalDiaryTxt("IRCommandLibrarydataGridView_MouseEnter:" + ein.ToString()); }

        }
            #endregion
    }
}
