/*
 * Edits an IR device command and records, in the shared error list, every group configuration row
 * and attached-command list that refers to the scene number being changed or deleted.
 * ModifyFunctionCommand validates the edit and asks for confirmation. It then calls NoCommandError
 * when the scene number moved, or ChangeCommandWarning when it stayed, before writing the new
 * values through IRConfigDataBase and refreshing the lists. The error builders query scenes used
 * at value 1, scenes used at value 0 and each device's attached-command lists, turning every hit
 * into a six-column ListViewItem: ID, scene number, channel, running error number, device and
 * message. JumpToWrong takes that channel and ID back to the offending grid row, with channel 4
 * meaning the command library grid.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;
using WeifenLuo.WinFormsUI.Docking;


namespace test_program_for_Falcon
{
    public partial class IRConfigFrom : DockContent
    {
        #region 修改设备中的功能命令=========================
        /// <summary>
        /// Saves the edited command identified by CurrentDevCommadID. Every validation failure and
        /// a cancelled confirmation return before any database write. The warning scan runs before
        /// the update and uses LastMainCmd, the value compared with Maincmd to detect a scene
        /// change.
        /// </summary>
        private void ModifyFunctionCommand()
        {
            // Set only after one of the update branches has run; it gates the list refresh below.
            bool IsCorrectTran = false;
            object[] row = null;
            // Each method here creates its own IRConfigDataBase on "IRConfig"; no instance is
            // shared between them.
            IRConfigDataBase ird = new IRConfigDataBase("IRConfig");//建立IR数据库类实体
            DataTable dt = null;
            #region 压缩控制字的使用方向编码
            SceneConfigEncoding();
            #endregion
            // Clearing first means the error window afterwards shows only warnings raised by this
            // edit.
            ErrorListForm.ErrorListClear();//清空错误链表
            #region 错误检查(场景号[配置重复])
            // Only a changed scene number is checked, so the command's own existing entry for
            // DeviceName + Maincmd is not counted as a clash.
            if (LastMainCmd != Maincmd)//如果场景号被改变,则检查是否会有重复
            {
                if (ird.IsItemExist("DeviceAndmaincmd", new object[] { CurrentDeviceName, Maincmd }))
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "该场景号已经被配置，请重新配置!", "This scene number has been configured,Please reconfigure!",
                        MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
            }
            #endregion
            #region 错误检查(功能[名称不能为空])
            // The name is trimmed before comparing, so an all-whitespace name counts as empty and
            // "TV " is treated the same as "TV".
            if (this.DeviceFunctiontextBox.Text.Trim() == string.Empty)
            {
                MessageBoxClass.Show(MainWindow.Language_flag, "功能名称不能为空", "Function name can not be empty");
                return;
            }
            // Same pattern as the scene check: only a renamed function is tested for a clash
            // within CurrentDeviceName.
            if (LastDeviceCommandName != this.DeviceFunctiontextBox.Text.Trim())//如果修改了名称
            {
                if (ird.IsItemExist("DeviceAndCmdFunction", new object[] { CurrentDeviceName, this.DeviceFunctiontextBox.Text.Trim() }))
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "该功能名称已经存在", "This function name already exist");
                    return;
                }
            }
            #endregion
            // The confirmation comes after validation, so the user is asked only about edits that
            // would be saved; anything but OK leaves the database untouched.
            if (MessageBoxClass.Show(MainWindow.Language_flag, "修改设备命令将有可能改变组配置中的部分项，确定修改吗？",
                "Modify the device command will be possible to change some of the items of the group configuration,do you want to do it?",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            #region 将场景号被修改(或没有修改)后的问题存储
            // A moved scene number leaves references to the old number without a target, so they
            // are logged as deletions; an unchanged number logs the same references as modified.
            if (LastMainCmd != Maincmd)//如果场景号被修改
            {
                NoCommandError(LastMainCmd, CurrentDeviceName);
            }

            else
            {
                // Both branches scan LastMainCmd, and both clear the error list again when their
                // first query returns a table.
                ChangeCommandWarning(LastMainCmd, CurrentDeviceName);
            }
            #endregion
            #region 更新数据库中的指定命令
            // CurrentEEFID is -1 when no appliance function is selected; the click handler sets
            // it. In that case only the command fields and the name are rewritten, and the stored
            // IR data of the command is left as it is.
            if (CurrentEEFID == -1)//IR电器功能栏表中没有列出的功能
            {
                //修改设备命令,仅改变命令部分
                row = new object[] { Maincmd, SendTime, AttachCmdCount, AttachCmd, CompressControlByte, SendDelayTime, DeviceFunctiontextBox.Text.Trim(), CurrentDevCommadID };             
                // The array is passed as-is to the named update, so its element order is part of
                // the contract with that query; the command ID comes last as the key.
                ird.ExecuteUpdate("IDupdateDeviceCommandScene", row);
                // Both branches stamp the device's modification date with the current time after
                // updating the command.
                ird.ExecuteUpdate("DevModificationDate", new object[] { DateTime.Now, this.CurrentDeviceID });
                IsCorrectTran = true;
            }
            else//IR电器功能栏表中选中功能
            {
                // Loads the selected appliance function by CurrentEEFID. Its IR fields (frequency,
                // pulse and compressed data, appliance) are copied from the first row into the
                // full update, while send time, attached commands, control byte, delay, scene and
                // name come from the form.
                dt = ird.ExecuteInquire("IDEE", new object[] { this.CurrentEEFID });//获得此行具体内容
                // A null table returns here, after the confirmation and after the warnings were
                // logged, without running any update.
                if (dt == null) return;
                // Form values and copied database columns are interleaved in the order the
                // "IDupdateDeviceCommandAll" query expects, ending with the command ID as the key.
                row = new object[] 
                {   SendTime, 
                    dt.Rows[0]["frequency"],
                    dt.Rows[0]["CommpressAvaildLen"],
                    dt.Rows[0]["AvaildCount"],
                    dt.Rows[0]["frequencystm"],
                    dt.Rows[0]["pulsecount"],
                    dt.Rows[0]["function"],
                    dt.Rows[0]["availabledata"],
                    AttachCmdCount, 
                    AttachCmd, 
                    CompressControlByte,
                    dt.Rows[0]["compressperiod"],
                    dt.Rows[0]["compressdata"],
                    SendDelayTime,
                    dt.Rows[0]["ElectronicEquipment"],
                    Maincmd, 
                    DeviceFunctiontextBox.Text.Trim(), 
                    CurrentDevCommadID
                };
                ird.ExecuteUpdate("IDupdateDeviceCommandAll", row);
                ird.ExecuteUpdate("DevModificationDate", new object[] { DateTime.Now, this.CurrentDeviceID });
                IsCorrectTran = true;
            }
            #endregion
            #region 修改成功后刷新列表
            // Back in add mode: the button is disabled until an appliance function is clicked
            // again.
            if (IsCorrectTran)
            {
                AddCommandbutton.Enabled = false;
                AddCommandbutton.Text = MessageString._String(MainWindow.Language_flag, "添加命令", "Add command");
                // The lists are reloaded from the database so they show the values just written.
                RefreshFunctionCommandList(CurrentDeviceName);//刷新显示列表
                RefreshSceneComboBox(CurrentDeviceName);
                // Channel indices 0–3 are the same range JumpToWrong uses for ChanneldataGridView.
                for (int i = 0; i < 4; i++)//刷新场景输出列表，四个通道
                {
                    RefreshFunctionConfigList(CurrentDeviceName, i);
                }
                // With isNew true, the next click in EEFunctionlistView switches the button text
                // from modify back to add and resets the scene output inputs.
                isNew = true;//可以修改功能

            }
            #endregion
            //清空场景输出列表的值
            if (LSList.Items.Count > 0)
            {
                // The inputs are reset to defaults afterwards: the first channel and scene, send
                // time 1, delay 0 and an empty name.
                LSList.Items.Clear();
            }
            LMChannel.SelectedIndex = 0;
            LMScene.SelectedIndex = 0;
            SendTimenumericUpDown.Value = 1;
            DelayTimenumericUpDown.Value = 0;
            LSChannel.SelectedIndex = 0;
            LSScene.SelectedIndex = 0;
            DeviceFunctiontextBox.Text = string.Empty;
            // Tab index 4 is the tab JumpToWrong selects for channel 4, the command library grid.
            IRGroupConfigtabcontrol.SelectedIndex = 4;
            CancelModifybutton.Visible = false;
        }
        #region 如果删除的场景或附属命令被以往的配置调用时，则将其出错存储
        // 调用时唯一标识：DeviceName + Maincmd  
        /// <summary>
        /// 如果删除的场景或附属命令被以往的配置调用时，则将其出错存储
        /// 调用时唯一标识： DeviceName + mainCmd  
        /// </summary>
        /// <param name="mainCmd">场景号</param>
        /// <param name="deviceName">设备名称</param>
        private void NoCommandError2(int mainCmd, string deviceName)
        {
            // Builds the same three kinds of entries as NoCommandError. It does not clear the list
            // or open the error window, and its numbering continues after the items already
            // listed.
            DataRow[] rows = null;
            ListViewItem[] eArray = null;
            string strError = string.Empty;
            int k = 0;
            // Running number for new entries: with 3 items already listed, the first new one is
            // numbered 4.
            int errorCount = ErrorListForm.ErrorStaticlistView.Items.Count + 1;
            IRConfigDataBase ird = new IRConfigDataBase("IRConfig");//建立IR数据库类实体
            #region 搜索场景号
            // Config rows calling this device and scene at value 1; their messages say
            // "[Value=1]".
            DataTable dt = ird.ExecuteInquire("DeviceAndScene1", new object[] { deviceName, mainCmd });
            if (dt != null)
            {
                rows = dt.Select();
                if (rows.Length > 0)
                {
                    // Sized to the result, filled through k, and added to the list in one range
                    // call.
                    eArray = new ListViewItem[rows.Length];
                    foreach (DataRow dr in rows)
                    {
                        eArray[k] = new ListViewItem(dr["ID"].ToString());
                        eArray[k].SubItems.Add(mainCmd.ToString());
                        eArray[k].SubItems.Add(dr["channel"].ToString());//控制通道
                        eArray[k].SubItems.Add(errorCount.ToString());
                        eArray[k].SubItems.Add(deviceName);
                        if (MainWindow.Language_flag)
                        {
                            // The stored channel column is converted to int, and ChannelIntToStr
                            // turns it into the display text for the message.
                            strError = "[" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "]中,功能[" + dr["function"].ToString() + "]的[当值=1]调用命令被删除了";
                        }
                        else
                        {
                            strError = "In [" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "],the command[Value=1] of function [" + dr["function"].ToString() + "] is deleted";
                        }
                        eArray[k].SubItems.Add(strError);
                        k++;
                        errorCount++;
                    }
                    ErrorListForm.ErrorListAddRange(eArray);
                }
            }
            #endregion
            #region 搜索系统场景号
            // k restarts because this pass fills a fresh array from index 0. errorCount is not
            // reset, so the numbering runs on across both passes.
            k = 0;
            dt = ird.ExecuteInquire("DeviceAndScene0", new object[] { deviceName, mainCmd });
            if (dt != null)
            {
                rows = dt.Select();
                if (rows.Length > 0)
                {
                    eArray = new ListViewItem[rows.Length];
                    foreach (DataRow dr in rows)
                    {
                        eArray[k] = new ListViewItem(dr["ID"].ToString());
                        eArray[k].SubItems.Add(mainCmd.ToString());
                        eArray[k].SubItems.Add(dr["channel"].ToString());//控制通道
                        eArray[k].SubItems.Add(errorCount.ToString());
                        eArray[k].SubItems.Add(deviceName);
                        if (MainWindow.Language_flag)
                        {
                            strError = "[" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "]中,功能[" + dr["function"].ToString() + "]的[当值=0]调用命令被删除了";
                        }
                        else
                        {
                            strError = "In [" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "],the command[Value=0] of function [" + dr["function"].ToString() + "] is deleted";
                        }
                        eArray[k].SubItems.Add(strError);
                        k++;
                        errorCount++;
                    }
                    ErrorListForm.ErrorListAddRange(eArray);
                }
            }
            #endregion

            #region 搜索附属命令
            // Every command of the device with its comma-separated "attachcmd" list. Each list is
            // searched for the scene number as text.
            dt = ird.ExecuteInquire("DeviceAndAttached", new object[] { deviceName });
            if (dt != null)
            {
                rows = dt.Select();
                foreach (DataRow dr in rows)
                {
                    string str_temp = dr["attachcmd"].ToString();
                    char[] s = { ',' };
                    // The list is split on commas and compared exactly: "3,130,7" matches mainCmd
                    // 130, but " 130" with a space or "0130" does not.
                    string[] AttachArray = str_temp.Split(s);
                    foreach (string str in AttachArray)
                    {
                        if (str == mainCmd.ToString())
                        {
                            ListViewItem item = new ListViewItem(dr["ID"].ToString());
                            item.SubItems.Add(mainCmd.ToString());
                            // The channel is fixed at "4" for attached-command entries.
                            // JumpToWrong treats 4 as the command library grid rather than a
                            // channel grid.
                            item.SubItems.Add("4");
                            item.SubItems.Add(errorCount.ToString());
                            item.SubItems.Add(deviceName);
                            if (MainWindow.Language_flag)
                            {
                                // The scene number is shown as group/slot with 64 per group: 130
                                // gives 130/64 = 2, so C3, and 130%64 = 2, so S3; 0 gives C1/S1;
                                // 63 gives C1/S64.
                                strError = "设备命令{ " + dr["CmdFunction"].ToString() + " }中，附属命令号为[ C" + (mainCmd / 64 + 1).ToString() + " / S" + (mainCmd % 64 + 1).ToString() + " ]被删除了";
                            }
                            else
                            {
                                strError = "In device command{ " + dr["CmdFunction"].ToString() + " },the attached command number [ C" + (mainCmd / 64 + 1).ToString() + " / S" + (mainCmd % 64 + 1).ToString() + " ] is deleted";
                            }
                            item.SubItems.Add(strError);
                            errorCount++;
                            ErrorListForm.ErrorListAdd(item);
                            // Stops after the first match, so a command contributes one entry even
                            // if the number appears twice in its list.
                            break;
                        }
                    }
                }
            }
            #endregion
        }
        #endregion
        #region 修改时 将附属命令中的该场景号给删除
        /// <summary>
        /// Logs references that lose their target when a command's scene number changes. It
        /// restarts numbering at 1 and opens the error window when anything was found.
        /// </summary>
        private void NoCommandError(int mainCmd, string deviceName)
        {
            bool IsDelete = false;
            DataRow[] rows = null;
            ListViewItem[] eArray = null;
            string strError = string.Empty;
            int k = 0;
            // Starts at 1 because the list is cleared just below before any entry is added.
            int errorCount = 1;
            IRConfigDataBase ird = new IRConfigDataBase("IRConfig");//建立IR数据库类实体
            //搜索场景号
            DataTable dt = ird.ExecuteInquire("DeviceAndScene1", new object[] { deviceName, mainCmd });
            if (dt != null)
            {
                rows = dt.Select();
                // The clear happens only when the first query returns a table.
                ErrorListForm.ErrorListClear();//清空错误链表
                if (rows.Length > 0)
                {
                    // Any hit in any of the three scans sets IsDelete, which decides whether the
                    // error window is shown.
                    IsDelete = true;
                    eArray = new ListViewItem[rows.Length];
                    foreach (DataRow dr in rows)
                    {
                        eArray[k] = new ListViewItem(dr["ID"].ToString());
                        eArray[k].SubItems.Add(mainCmd.ToString());
                        eArray[k].SubItems.Add(dr["channel"].ToString());//控制通道
                        eArray[k].SubItems.Add(errorCount.ToString());
                        eArray[k].SubItems.Add(deviceName);
                        if (MainWindow.Language_flag)
                        {
                            strError = "[" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "]中,功能[" + dr["function"].ToString() + "]的[当值=1]调用命令被删除了";
                        }
                        else
                        {
                            strError = "In [" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "],the command[Value=1] of function [" + dr["function"].ToString() + "] is deleted";
                        }
                        eArray[k].SubItems.Add(strError);
                        k++;
                        errorCount++;
                    }
                    ErrorListForm.ErrorListAddRange(eArray);
                }
            }

            k = 0;
            dt = ird.ExecuteInquire("DeviceAndScene0", new object[] { deviceName, mainCmd });
            if (dt != null)
            {
                rows = dt.Select();
                if (rows.Length > 0)
                {
                    IsDelete = true;
                    eArray = new ListViewItem[rows.Length];
                    foreach (DataRow dr in rows)
                    {
                        eArray[k] = new ListViewItem(dr["ID"].ToString());
                        eArray[k].SubItems.Add(mainCmd.ToString());
                        eArray[k].SubItems.Add(dr["channel"].ToString());//控制通道
                        eArray[k].SubItems.Add(errorCount.ToString());
                        eArray[k].SubItems.Add(deviceName);
                        if (MainWindow.Language_flag)
                        {
                            strError = "[" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "]中,功能[" + dr["function"].ToString() + "]的[当值=0]调用命令被删除了";
                        }
                        else
                        {
                            strError = "In [" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "],the command[Value=0] of function [" + dr["function"].ToString() + "] is deleted";
                        }
                        eArray[k].SubItems.Add(strError);
                        k++;
                        errorCount++;
                    }
                    ErrorListForm.ErrorListAddRange(eArray);
                }
            }

            #region 搜索附属命令
            // The attached-command scan matches numbers exactly as in the other builders and adds
            // one entry per command row.
            dt = ird.ExecuteInquire("DeviceAndAttached", new object[] { deviceName });
            if (dt != null)
            {
                rows = dt.Select();
                foreach (DataRow dr in rows)
                {
                    string str_temp = dr["attachcmd"].ToString();
                    char[] s = { ',' };
                    string[] AttachArray = str_temp.Split(s);
                    foreach (string str in AttachArray)
                    {
                        if (str == mainCmd.ToString())
                        {
                            IsDelete = true;
                            ListViewItem item = new ListViewItem(dr["ID"].ToString());
                            item.SubItems.Add(mainCmd.ToString());
                            item.SubItems.Add("4");
                            item.SubItems.Add(errorCount.ToString());
                            item.SubItems.Add(deviceName);
                            if (MainWindow.Language_flag)
                            {
                                strError = "设备命令{ " + dr["CmdFunction"].ToString() + " }中，附属命令号为[ C" + (mainCmd / 64 + 1).ToString() + " / S" + (mainCmd % 64 + 1).ToString() + " ]被删除了";
                            }
                            else
                            {
                                strError = "In device command{ " + dr["CmdFunction"].ToString() + " },the attached command number [ C" + (mainCmd / 64 + 1).ToString() + " / S" + (mainCmd % 64 + 1).ToString() + " ] is deleted";
                            }
                            item.SubItems.Add(strError);
                            errorCount++;
                            ErrorListForm.ErrorListAdd(item);
                            break;
                        }
                    }
                }
                // MainWindow.ErrorList is called only when some reference was found, and only
                // inside this branch, so it also needs the attached-command query to return a
                // table.
                if (IsDelete)
                {
                    MainWindow.ErrorList();
                }
            }
            #endregion
        }

        /// <summary>
        /// Same three scans, numbering and window logic as NoCommandError. Only the wording differs
        /// ("modified" instead of "deleted"); it is used when the scene number stays the same and
        /// the command itself was edited.
        /// </summary>
        private void ChangeCommandWarning(int mainCmd, string deviceName)
        {
            bool IsDelete = false;
            DataRow[] rows = null;
            ListViewItem[] eArray = null;
            string strError = string.Empty;
            int k = 0;
            // Numbering restarts at 1, matching the clear done after the first query.
            int errorCount = 1;
            IRConfigDataBase ird = new IRConfigDataBase("IRConfig");//建立IR数据库类实体
            //搜索场景号
            DataTable dt = ird.ExecuteInquire("DeviceAndScene1", new object[] { deviceName, mainCmd });
            if (dt != null)
            {
                rows = dt.Select();
                ErrorListForm.ErrorListClear();//清空错误链表
                if (rows.Length > 0)
                {
                    IsDelete = true;
                    eArray = new ListViewItem[rows.Length];
                    foreach (DataRow dr in rows)
                    {
                        eArray[k] = new ListViewItem(dr["ID"].ToString());
                        eArray[k].SubItems.Add(mainCmd.ToString());
                        eArray[k].SubItems.Add(dr["channel"].ToString());//控制通道
                        eArray[k].SubItems.Add(errorCount.ToString());
                        eArray[k].SubItems.Add(deviceName);
                        if (MainWindow.Language_flag)
                        {
                            // Chinese text when Language_flag is true and English otherwise, the
                            // same convention MessageBoxClass.Show follows with its paired
                            // strings.
                            strError = "[" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "]中,功能[" + dr["function"].ToString() + "]的[当值=1]调用命令被修改了";
                        }
                        else
                        {
                            strError = "In [" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "],the command[Value=1] of function [" + dr["function"].ToString() + "] is modified";
                        }
                        eArray[k].SubItems.Add(strError);
                        k++;
                        errorCount++;
                    }
                    ErrorListForm.ErrorListAddRange(eArray);
                }
            }

            k = 0;
            dt = ird.ExecuteInquire("DeviceAndScene0", new object[] { deviceName, mainCmd });
            if (dt != null)
            {
                rows = dt.Select();
                if (rows.Length > 0)
                {
                    IsDelete = true;
                    eArray = new ListViewItem[rows.Length];
                    foreach (DataRow dr in rows)
                    {
                        eArray[k] = new ListViewItem(dr["ID"].ToString());
                        eArray[k].SubItems.Add(mainCmd.ToString());
                        eArray[k].SubItems.Add(dr["channel"].ToString());//控制通道
                        eArray[k].SubItems.Add(errorCount.ToString());
                        eArray[k].SubItems.Add(deviceName);
                        if (MainWindow.Language_flag)
                        {
                            strError = "[" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "]中,功能[" + dr["function"].ToString() + "]的[当值=0]调用命令被修改了";
                        }
                        else
                        {
                            strError = "In [" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "],the command[Value=0] of function [" + dr["function"].ToString() + "] is modified";
                        }
                        eArray[k].SubItems.Add(strError);
                        k++;
                        errorCount++;
                    }
                    ErrorListForm.ErrorListAddRange(eArray);
                }
            }

            #region 搜索附属命令
            // Each attached-command list that contains mainCmd produces one "modified" entry with
            // channel 4.
            dt = ird.ExecuteInquire("DeviceAndAttached", new object[] { deviceName });
            if (dt != null)
            {
                rows = dt.Select();
                foreach (DataRow dr in rows)
                {
                    string str_temp = dr["attachcmd"].ToString();
                    char[] s = { ',' };
                    string[] AttachArray = str_temp.Split(s);
                    foreach (string str in AttachArray)
                    {
                        if (str == mainCmd.ToString())
                        {
                            IsDelete = true;
                            ListViewItem item = new ListViewItem(dr["ID"].ToString());
                            item.SubItems.Add(mainCmd.ToString());
                            item.SubItems.Add("4");
                            item.SubItems.Add(errorCount.ToString());
                            item.SubItems.Add(deviceName);
                            if (MainWindow.Language_flag)
                            {
                                strError = "设备命令{ " + dr["CmdFunction"].ToString() + " }中，附属命令号为[ C" + (mainCmd / 64 + 1).ToString() + " / S" + (mainCmd % 64 + 1).ToString() + " ]被修改了";
                            }
                            else
                            {
                                strError = "In device command{ " + dr["CmdFunction"].ToString() + " },the attached command number [ C" + (mainCmd / 64 + 1).ToString() + " / S" + (mainCmd % 64 + 1).ToString() + " ] is modified";
                            }
                            item.SubItems.Add(strError);
                            errorCount++;
                            ErrorListForm.ErrorListAdd(item);
                            break;
                        }
                    }
                }
                if (IsDelete)
                {
                    MainWindow.ErrorList();
                }
            }
            #endregion
        }
        #endregion

        #region 删除命令前指定：一定要被删除的命令，如果将要删除会出错则存储错误
        /// <summary>
        /// Reports what deleting the command for mainCmd would break, in future tense, and returns
        /// true if any reference exists. It appends to the existing list and opens no window,
        /// leaving that to the caller.
        /// </summary>
        private bool BeforeDeleteCommandError(int mainCmd, string deviceName)
        {
            bool IsDelete = false;
            DataRow[] rows = null;
            ListViewItem[] eArray = null;
            string strError = string.Empty;
            int k = 0;
            // Continues the numbering of entries already listed instead of restarting, so it can
            // follow earlier entries in the same list.
            int errorCount = ErrorListForm.ErrorStaticlistView.Items.Count+1;
            IRConfigDataBase ird = new IRConfigDataBase("IRConfig");//建立IR数据库类实体
            #region 搜索场景号
            DataTable dt = ird.ExecuteInquire("DeviceAndScene1", new object[] { deviceName, mainCmd });
            if (dt != null)
            {
                rows = dt.Select();
                if (rows.Length > 0)
                {
                    eArray = new ListViewItem[rows.Length];
                    foreach (DataRow dr in rows)
                    {
                        eArray[k] = new ListViewItem(dr["ID"].ToString());
                        eArray[k].SubItems.Add(mainCmd.ToString());
                        eArray[k].SubItems.Add(dr["channel"].ToString());//控制通道
                        eArray[k].SubItems.Add(errorCount.ToString());
                        eArray[k].SubItems.Add(deviceName);
                        if (MainWindow.Language_flag)
                        {
                            strError = "[" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "]中,功能[" + dr["function"].ToString() + "]的[当值=1]调用命令即将被删除了";
                        }
                        else
                        {
                            strError = "In [" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "],the command[Value=1] of function [" + dr["function"].ToString() + "] will be deleted";
                        }
                        eArray[k].SubItems.Add(strError);
                        k++;
                        errorCount++;
                    }
                    ErrorListForm.ErrorListAddRange(eArray);
                    // Set only when the query found rows; a null table or an empty result leaves
                    // the flag as it was.
                    IsDelete = true;
                }
            }
            #endregion
            #region 搜索系统场景号
            k = 0;
            dt = ird.ExecuteInquire("DeviceAndScene0", new object[] { deviceName, mainCmd });
            if (dt != null)
            {
                rows = dt.Select();
                if (rows.Length > 0)
                {
                    eArray = new ListViewItem[rows.Length];
                    foreach (DataRow dr in rows)
                    {
                        eArray[k] = new ListViewItem(dr["ID"].ToString());
                        eArray[k].SubItems.Add(mainCmd.ToString());
                        eArray[k].SubItems.Add(dr["channel"].ToString());//控制通道
                        eArray[k].SubItems.Add(errorCount.ToString());
                        eArray[k].SubItems.Add(deviceName);
                        if (MainWindow.Language_flag)
                        {
                            strError = "[" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "]中,功能[" + dr["function"].ToString() + "]的[当值=0]调用命令即将被删除了";
                        }
                        else
                        {
                            strError = "In [" + ChannelIntToStr(System.Convert.ToInt32(dr["channel"])) + "],the command[Value=0] of function [" + dr["function"].ToString() + "] will be deleted";
                        }
                        eArray[k].SubItems.Add(strError);
                        k++;
                        errorCount++;
                    }
                    ErrorListForm.ErrorListAddRange(eArray);
                    IsDelete = true;
                }
            }
            #endregion

            #region 搜索附属命令
            dt = ird.ExecuteInquire("DeviceAndAttached", new object[] { deviceName });
            if (dt != null)
            {
                rows = dt.Select();
                // Each command whose attached list contains mainCmd sets the flag, even when no
                // scene rows were found above.
                foreach (DataRow dr in rows)
                {
                    string str_temp = dr["attachcmd"].ToString();
                    char[] s = { ',' };
                    string[] AttachArray = str_temp.Split(s);
                    foreach (string str in AttachArray)
                    {
                        if (str == mainCmd.ToString())
                        {
                            ListViewItem item = new ListViewItem(dr["ID"].ToString());
                            item.SubItems.Add(mainCmd.ToString());
                            item.SubItems.Add("4");
                            item.SubItems.Add(errorCount.ToString());
                            item.SubItems.Add(deviceName);
                            if (MainWindow.Language_flag)
                            {
                                strError = "设备命令{ " + dr["CmdFunction"].ToString() + " }中，附属命令号为[ C" + (mainCmd / 64 + 1).ToString() + " / S" + (mainCmd % 64 + 1).ToString() + " ]即将被删除了";
                            }
                            else
                            {
                                strError = "In device command{ " + dr["CmdFunction"].ToString() + " },the attached command number [ C" + (mainCmd / 64 + 1).ToString() + " / S" + (mainCmd % 64 + 1).ToString() + " ] will be deleted";
                            }
                            item.SubItems.Add(strError);
                            errorCount++;
                            ErrorListForm.ErrorListAdd(item);
                            IsDelete = true;
                            break;
                        }
                    }

                }
            }
            #endregion
            // false means neither the scene queries nor the attached-command lists reference
            // mainCmd.
            return IsDelete;
        }

        #endregion
        /// <summary>
        /// 增加配置文件错误项
        /// </summary>
        /// <param name="id">数据库的ID</param>
        /// <param name="mainCmd">场景主命令</param>
        /// <param name="channelIndex">通道索引</param>
        /// <param name="device">设备名称</param>
        /// <param name="errorString">错误描述</param>
        public void AddIRConfigError(long id, int mainCmd, int channelIndex, string device, string errorString)
        {
            // The new entry is numbered one past the current count, so it follows the existing
            // entries. channelIndex is stored unchanged so JumpToWrong can route it: 0–3 for
            // channel grids, 4 for the library grid.
            int errorCount = ErrorListForm.ErrorStaticlistView.Items.Count + 1;
            ListViewItem item = new ListViewItem(id.ToString());
            item.SubItems.Add(mainCmd.ToString());
            item.SubItems.Add(channelIndex.ToString());
            item.SubItems.Add(errorCount.ToString());
            item.SubItems.Add(device);
            item.SubItems.Add(errorString);
            ErrorListForm.ErrorListAdd(item);
        }
        /// <summary>
        /// 跳转到错误条目
        /// </summary>
        /// <param name="channelInt">错误通道</param>
        /// <param name="id">错误ID</param>
        public void JumpToWrong(int channelInt, long id)
        {
            // Selects the tab first, then looks for the row whose first cell equals id. Values
            // outside 0–4 only switch the tab and reach neither search.
            int i = 0;
            this.IRGroupConfigtabcontrol.SelectedIndex = channelInt;
            int count = 0;
            // Channels 0–3 index the ChanneldataGridView array, one grid per channel.
            if (channelInt < 4 && channelInt >= 0)
            {
                count = ChanneldataGridView[channelInt].Rows.Count;
                i = 0;
                for (; i < count; i++)
                {
                    // Column 0 holds the database ID, compared as Int64. The cell that is selected
                    // is column 1, not the ID column.
                    if (Convert.ToInt64(ChanneldataGridView[channelInt].Rows[i].Cells[0].Value) == id)
                    {
                        // Setting CurrentCell moves the grid's selection to that row; the search
                        // ends at the first match.
                        ChanneldataGridView[channelInt].CurrentCell = ChanneldataGridView[channelInt].Rows[i].Cells[1];
                        break;
                    }
                }
            }
            // Channel 4 is the value the attached-command entries carry, so those entries land in
            // the command library grid.
            if (channelInt == 4)
            {
                count = IRCommandLibrarydataGridView.Rows.Count;
                i = 0;
                for (; i < count; i++)
                {
                    if (Convert.ToInt64(IRCommandLibrarydataGridView.Rows[i].Cells[0].Value) == id)
                    {
                        IRCommandLibrarydataGridView.CurrentCell = IRCommandLibrarydataGridView.Rows[i].Cells[1];
                        // Returning here ends the method just as the break does in the channel
                        // search; the first match wins.
                        return;
                    }
                }
            }
        }
        #endregion
        #region===================将电器功能带入添加功能窗口================================
        private void EEFunctionlistView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click is handled by the test menu action, with the same sender and
            // arguments passed on.
            TestIRCodetoolStripMenuItem_Click(sender,e);
        }

        private void EEFunctionlistView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.EEFunctionlistView.SelectedItems.Count < 1)
                {
                    return;
                }
                // Sub-items hold ID, function name and appliance name in that order. CurrentEEFID
                // is what ModifyFunctionCommand checks to choose the full update over the
                // command-only update.
                this.CurrentEEFID = Convert.ToInt64(this.EEFunctionlistView.SelectedItems[0].SubItems[0].Text);
                this.CurrentEEFtextBox.Text = this.EEFunctionlistView.SelectedItems[0].SubItems[1].Text;
                this.CurrentEEtextBox.Text = this.EEFunctionlistView.SelectedItems[0].SubItems[2].Text;
                this.AddCommandbutton.Enabled = true;
                // isNew is set true after a successful modify, so this block runs when the form
                // may still be in modify mode from that edit.
                if (isNew)//如果是第一次选中
                {
                    // Both language variants are compared because the button text depends on
                    // Language_flag.
                    if (AddCommandbutton.Text == "修改命令" || AddCommandbutton.Text == "Modify CMD")
                    {
                        AddCommandbutton.Text = MessageString._String(MainWindow.Language_flag,"添加命令","Add command");
                        //清空场景输出列表的值
                        if (LSList.Items.Count > 0)
                        {
                            LSList.Items.Clear();
                        }
                        SendTimenumericUpDown.Value = 1;
                        DelayTimenumericUpDown.Value = 0;
                        LSChannel.SelectedIndex = 0;
                        LSScene.SelectedIndex = 0;
                    }
                }
                // Auto-naming example: function "Power", appliance "TV", LMChannel index 0 and
                // LMScene index 2 give "Power[TV]_C1/S3".
                if(this.AutomaticNameCmdcheckBox.Checked)
                    this.DeviceFunctiontextBox.Text = this.CurrentEEFtextBox.Text + "[" + this.CurrentEEtextBox.Text + "]_C" + (this.LMChannel.SelectedIndex + 1).ToString() + "/S" + (this.LMScene.SelectedIndex + 1).ToString();
            }
            catch (Exception ex)
            {
                // Exceptions are written to the diary file and not rethrown; for example, a
                // non-numeric ID makes Convert.ToInt64 throw and is logged here.
                AddToKBusAbnormalDiaryTxt("EEFunctionlistView_MouseClick:" + ex.ToString());
            }
        }
        #endregion
    }
}
