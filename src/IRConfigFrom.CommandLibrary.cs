/*
 * Handles the IR command library grid and the function-configuration helpers of a docked form:
 * selecting, modifying, deleting and testing stored IR commands, converting channel and
 * group-address text to numbers and back, validating function settings against the database, and
 * rebuilding the device tree. Grid handlers read cell 0 as the command ID, cell 2 as its name and
 * cell 3 as channel/group text, then set the shared fields isNew, CurrentEEFID, CurrentDevCommadID
 * and LastDeviceCommandName before calling the refresh methods. Validators return bool and build
 * bilingual error text, and a group address "a/b/c" packs to a*2048+b*256+c. Handler exceptions
 * are caught and written to AddToKBusAbnormalDiaryTxt.
 */
using System;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using System.Data;

namespace test_program_for_Falcon {
	/// <summary>
	/// Summary description for IRConfigFrom.
	/// </summary>
	public partial class IRConfigFrom : DockContent {
		
		#region //Event
		/// <summary>
		/// Puts the editor into modify mode for the first selected row only: isNew false, the add
		/// button relabelled and enabled, the cancel button shown, then the appliance list is
		/// reloaded for that command ID.
		/// </summary>
		private void ModifyCommandtoolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				if(IRCommandLibrarydataGridView.SelectedRows.Count < 1) {
					return;
				}
				if(IRCommandLibrarydataGridView.SelectedRows[0].Cells[0].Value != null) {
					isNew = false;
					AddCommandbutton.Enabled = true;
					CancelModifybutton.Visible = true;
					AddCommandbutton.Text = MessageString._String(MainWindow.Language_flag, "修改命令", "Modify CMD");
					CurrentEEFID = -1;
					CurrentDevCommadID = Convert.ToInt32(IRCommandLibrarydataGridView.SelectedRows[0].Cells[0].Value);
					// Keeps the command's name before editing; a null name cell throws here and
					// the exception is only logged.
					LastDeviceCommandName = IRCommandLibrarydataGridView.SelectedRows[0].Cells[2].Value.ToString();
					RefreshApplianceslist(CurrentDevCommadID);
				}
			}
			catch(Exception exc) {
				AddToKBusAbnormalDiaryTxt("ModifyCommandtoolStripMenuItem_Click: " + exc.ToString());
			}
		}
		
		/// <summary>
		/// Works in two passes over the selected rows: the first only checks whether each command
		/// is still used and picks the confirmation text from that, the second deletes each row and
		/// reports what lost its command.
		/// </summary>
		private void DeleteCommandtoolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				bool CommandInUse=false;
				if(IRCommandLibrarydataGridView.SelectedRows.Count < 1) {
					return;
				}
				ErrorListForm.ErrorListClear();
				for(int i=0; i<IRCommandLibrarydataGridView.SelectedRows.Count; i++) {
					IRConfigDataBase DataBase=new IRConfigDataBase("IRConfig");
					if(IRCommandLibrarydataGridView.SelectedRows[i].Cells[0].Value != null) {
						string[] channelstr, groupstr;
						// For a cell text such as "C2 S5", splitting on ' ' then 'C' gives "2",
						// and splitting on 'S' gives "5", so GroupAddress = (2-1)*64 + 5 - 1 = 68;
						// channels and groups count from 1, with 64 groups per channel.
						string tempstr=IRCommandLibrarydataGridView.SelectedRows[i].Cells[3].Value.ToString();
						channelstr=tempstr.Split(' ');
						channelstr=channelstr[0].Split('C');
						groupstr=tempstr.Split('S');
						int GroupAddress=(Convert.ToInt32(channelstr[1])-1)*64+Convert.ToInt32(groupstr[1])-1;
						if(BeforeDeleteCommandError(GroupAddress, CurrentDeviceName)) {
							CommandInUse=true;
						}
					}
				}
				if(CommandInUse) {
					MainWindow.ErrorList();
				}
				// bool.ToString yields "False" or "True", so the comparisons below choose the
				// plain or the warning prompt.
				string str1=CommandInUse.ToString();

				// Anything but Yes returns before any row is deleted.
				if(MessageBoxClass.Show(MainWindow.Language_flag, str1=="False"?"你确定删除选中的命令吗？":"删除选中项可能会影响组配置或其他命令，你确定删除选中的命令吗？\r\n\r\n注意： 详细信息请查看错误列表", str1=="False"?"Are you sure to delete the selected command ?":"Delete the selected item may affect the group configuration or other command,are you sure to delete the selected command ?\r\n\r\nNote: Detailed information please check the error list", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
					return;
				}

				// The error list is cleared again so only the entries added during deletion are
				// shown afterwards.
				ErrorListForm.ErrorListClear();

				for(int i=0; i<IRCommandLibrarydataGridView.SelectedRows.Count; i++) {
					IRConfigDataBase DataBase=new IRConfigDataBase("IRConfig");
					if(IRCommandLibrarydataGridView.SelectedRows[i].Cells[0].Value != null) {
						DataBase.ExecuteDelete("IDFromDeviceCommandtable", new object[]{ IRCommandLibrarydataGridView.SelectedRows[i].Cells[0].Value });

						string[] channelstr, groupstr;
						string tempstr=IRCommandLibrarydataGridView.SelectedRows[i].Cells[3].Value.ToString();
						channelstr=tempstr.Split(' ');
						channelstr=channelstr[0].Split('C');
						groupstr=tempstr.Split('S');
						int GroupAddress=(Convert.ToInt32(channelstr[1])-1)*64+Convert.ToInt32(groupstr[1])-1;

						// Called only after the database row is deleted, with the same
						// group-address arithmetic as the first pass.
						NoCommandError2(GroupAddress, CurrentDeviceName);
					}
				}
				RefreshFunctionCommandList(CurrentDeviceName);
				RefreshSceneComboBox(CurrentDeviceName);
				if(CommandInUse) {
					MainWindow.ErrorList();
				}
				// Reloads the configuration list of each of the four channels, indices 0 to 3.
				for(int i=0; i<4; i++) {
					RefreshFunctionConfigList(CurrentDeviceName, i);
				}
			}
			catch(Exception E) {
				AddToKBusAbnormalDiaryTxt("DeleteCommandtoolStripMenuItem_Click: " + E.ToString());
			}
		}
		
		/// <summary>
		/// Same steps as the modify menu item, so a double-click opens the first selected command
		/// for editing.
		/// </summary>
		private void IRFunctiondataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {			
			try {
				if(IRCommandLibrarydataGridView.SelectedRows.Count < 1) {
					return;
				}
				if(IRCommandLibrarydataGridView.SelectedRows[0].Cells[0].Value != null) {
					isNew = false;
					AddCommandbutton.Enabled = true;
					CancelModifybutton.Visible = true;
					AddCommandbutton.Text = MessageString._String(MainWindow.Language_flag, "修改命令", "Modify CMD");
					CurrentEEFID = -1;
					CurrentDevCommadID = Convert.ToInt32(IRCommandLibrarydataGridView.SelectedRows[0].Cells[0].Value);
					LastDeviceCommandName = IRCommandLibrarydataGridView.SelectedRows[0].Cells[2].Value.ToString();
					RefreshApplianceslist(CurrentDevCommadID);
				}
			}
			catch(Exception exc) {
				AddToKBusAbnormalDiaryTxt("IRFunctiondataGridView_CellDoubleClick: " + exc.ToString());
			}
		}
		
		/// <summary>
		/// Shows the clicked command without entering edit mode: isNew true, the add button
		/// disabled and the cancel button hidden; LastDeviceCommandName is left as it was.
		/// </summary>
		private void IRFunctiondataGridView_CellClick(object sender, DataGridViewCellEventArgs e) {			
			try {
				// Mono raises CellClick before the clicked row is selected, so the row is taken from e.
				if(e.RowIndex < 0) {
					// A negative row index means the header row was clicked.
					return;
				}
				if(IRCommandLibrarydataGridView.Rows[e.RowIndex].Cells[0].Value != null) {
					isNew = true;
					CancelModifybutton.Visible = false;
					AddCommandbutton.Enabled = false;
					AddCommandbutton.Text = MessageString._String(MainWindow.Language_flag, "修改命令", "Modify CMD");
					CurrentEEFID = -1;
					CurrentDevCommadID = Convert.ToInt32(IRCommandLibrarydataGridView.Rows[e.RowIndex].Cells[0].Value);
						RefreshApplianceslist(CurrentDevCommadID);
				}
			}
			catch(Exception exc) {
				AddToKBusAbnormalDiaryTxt("IRFunctiondataGridView_CellClick: " + exc.ToString());
			}
		}
		
		/// <summary>
		/// Handled is always set, so the grid's own comparison is never used; SortResult is only
		/// forced to 1 when the second row is the new-row placeholder, keeping that row after the
		/// others, and otherwise left unchanged.
		/// </summary>
		private void IRFunctiondataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e) {
			try {
				if(IRCommandLibrarydataGridView.Rows[e.RowIndex2].IsNewRow  == true ) {
					e.SortResult = 1;
				}
				e.Handled = true;
			}
			catch(Exception exc) {
				AddToKBusAbnormalDiaryTxt("IRFunctiondataGridView_SortCompare:" + exc.ToString());
			}
		}
		
		/// <summary>
		/// Loads the selected command by ID and opens LearnIR modally in "TestIRCode" mode with its
		/// stored timing, frequency and data strings.
		/// </summary>
		private void TestCommandCodetoolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				if(IRCommandLibrarydataGridView.SelectedRows.Count < 1) {
					return;
				}
				if(IRCommandLibrarydataGridView.SelectedRows[0].Cells[0].Value == null) {
					return;
				}
				object[] value = null;
				DataTable testIrCommandT = null;
				DataRow[] rows = null;
				LearnIR learnIR=new LearnIR();
				IRConfigDataBase dataBase = new IRConfigDataBase("IRConfig");
				learnIR.OpMode = "TestIRCode";
				value = new object[]{ IRCommandLibrarydataGridView.SelectedRows[0].Cells[0].Value };
				testIrCommandT = dataBase.ExecuteInquire("IDSelectCommandT", value);
				// A null table means the command was not found, and the user is told to refresh
				// instead of the dialog opening.
				if(testIrCommandT == null) {
					MessageBoxClass.Show(MainWindow.Language_flag, "请刷新设备管理器", "Please refresh the device manager", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// An empty result throws on rows[0]; the exception is caught and logged below.
				rows = testIrCommandT.Select();				
				learnIR.EEName = rows[0]["ElectronicEquipment"].ToString();
				learnIR.FunctionName = rows[0]["function"].ToString();
				// Convert.ToInt16 throws OverflowException for stored values outside the short
				// range, which is also logged.
				learnIR.TestPulseCount = Convert.ToInt16(rows[0]["pulsecount"]  );
				learnIR.FrequencySTM32 = Convert.ToInt16(rows[0]["frequencystm"]);
				learnIR.Frequency = Convert.ToInt16(rows[0]["frequency"]     );
				learnIR.FunctionName = rows[0]["function"].ToString();
				// Only slots 0, 2 and 3 of AvailableDatastr are filled here; slot 1 keeps whatever
				// LearnIR holds.
				learnIR.AvailableDatastr[0] = rows[0]["availabledata"].ToString();
				learnIR.AvailableDatastr[2] = rows[0]["compressperiod"].ToString();
				learnIR.AvailableDatastr[3] = rows[0]["compressdata"].ToString();				
				learnIR.ShowDialog();
			}
			catch(Exception exc) {
				AddToKBusAbnormalDiaryTxt("TestCommandCodetoolStripMenuItem_Click:" + exc.ToString());
			}
		}
		
		/// <summary>
		/// Removes the selected attached command from LSList by its text, then selects the first
		/// remaining item so a selection stays available.
		/// </summary>
		private void DeleteAttachCmdtoolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				if(LSList.Items.Count == 0) {
					return;
				}
				// With items but no selection, SelectedItem is null and ToString throws, which
				// ends in the log.
				LSList.Items.Remove(LSList.SelectedItem.ToString());
				if(LSList.Items.Count > 0) {
					LSList.SelectedIndex = 0;
				}
			}
			catch(Exception exc) {
				AddToKBusAbnormalDiaryTxt("DeleteAttachCmdtoolStripMenuItem_Click:" + exc.ToString());
			}
		}
		#endregion 
		#region //Function
		//channel
		private int ChannelStrToInt(string channelStr) {
			// Maps a channel label to 0 to 3 using only the current language's labels; an unknown
			// label, or one in the other language, gives 0.
			int lastChannelInt = 0;
				if(MainWindow.Language_flag == false) {
					switch(channelStr) {
						case "Channel A" :
							lastChannelInt = 0;
							break;
						case "Channel B" :
							lastChannelInt = 1;
							break;
						case "Channel C" :
							lastChannelInt = 2;
							break;
						case "Channel D" :
							lastChannelInt = 3;
							break;
					}
				}
				else {
					switch(channelStr) {
						case "通道 A" :
							lastChannelInt = 0;
							break;
						case "通道 B" :
							lastChannelInt = 1;
							break;
						case "通道 C" :
							lastChannelInt = 2;
							break;
						case "通道 D" :
							lastChannelInt = 3;
							break;
					}
				}
			return lastChannelInt;
		}
		
		private string ChannelIntToStr(int channelInt) {
			string lastChannelStr = "";
			// Numbers outside 0 to 3 return the empty string.
			switch(channelInt) {
				case 0 :
					lastChannelStr = MessageString._String(MainWindow.Language_flag, "通道 A", "Channel A");
					break;
				case 1 :
					lastChannelStr = MessageString._String(MainWindow.Language_flag, "通道 B", "Channel B");
					break;
				case 2 :
					lastChannelStr = MessageString._String(MainWindow.Language_flag, "通道 C", "Channel C");
					break;
				case 3 :
					lastChannelStr = MessageString._String(MainWindow.Language_flag, "通道 D", "Channel D");
					break;
			}
			return lastChannelStr;
		}
		
		//group address
		public string GroupAddressIntToStr(int groupAdrInt) {
			// Unpacks the integer into "a/b/c": for 2310, 2310/8/256 = 1, (2310 & 0x7FF)/256 =
			// 262/256 = 1, 2310 & 0xFF = 6, giving "1/1/6"; the first part is not masked, so
			// values of 16384 or more give a first part of 8 or more.
			string[] groupStr = new string[3];
			groupStr[0] = (groupAdrInt/8/256).ToString();
			groupStr[1] = ((groupAdrInt&0x7FF)/256).ToString();
			groupStr[2] = (groupAdrInt&0xFF).ToString();
			return groupStr[0] + "/" + groupStr[1] + "/" + groupStr[2];
		}
		
		/// <summary>
		/// Accepts only three '/'-separated non-negative numbers with a &lt; 8, b &lt; 8 and c &lt;
		/// 256 and a nonzero result, returning a*2048 + b*256 + c or -1 with a localized reason in
		/// errorStr; "1/1/6" gives 2310 and "0/0/0" is rejected as zero.
		/// </summary>
		private int GroupAddressStrToInt(string groupaddress, ref string errorStr) {
			int lasttempInt=0;
			try {
				string[] tempstrArr = new string[3];
				int numbercount = 0;
				int[] arrayvalue = new int[3];
				tempstrArr = groupaddress.Split('/');
				numbercount = tempstrArr.Length;
				for(int i=0; i<numbercount; i++) {
					// More than three parts index past arrayvalue and fall into the catch as a
					// format error; an empty part or a negative number gives -1 or less and is
					// reported as non-numeric.
					arrayvalue[i] = IsNumeric(tempstrArr[i]);
					if(arrayvalue[i] <= -1) {
						if(MainWindow.Language_flag == true) {
							errorStr = "组地址含有非数字字符";
						}
						else {
							errorStr = "The group addresses containing non-numeric characters";
						}
						return -1;
					}
				}
				if(numbercount == 3) {
					if((arrayvalue[0] < 8) && (arrayvalue[1] < 8) && (arrayvalue[2] < 256)) {
						lasttempInt = arrayvalue[0] * 8 * 256 + arrayvalue[1] * 256 + arrayvalue[2];
					}
					else {
						if(MainWindow.Language_flag == true) {
							errorStr = "组地址超出值的范围";
						}
						else {
							errorStr = "Group address out of the range of values";
						}
						return -1;
					}
				}
				else {
					if(MainWindow.Language_flag == true) {
						errorStr = "组地址格式不正确";
					}
					else {
						errorStr = "The group address format is incorrect";
					}
					return -1;
				}
				if(numbercount == 1) {
					if(MainWindow.Language_flag == true) {
						errorStr = "组地址格式不正确";
					}
					else {
						errorStr = "The group address format is incorrect";
					}
					return -1;
				}
				if(lasttempInt == 0) {
					if(MainWindow.Language_flag == true) {
						errorStr = "组地址值为零";
					}
					else {
						errorStr = "Group address value is zero";
					}					
					return -1;					
				}
			}
			catch {
				if(MainWindow.Language_flag == true) {
					errorStr = "组地址格式不正确";
				}
				else {
					errorStr = "The group address format is incorrect";
				}
				return -1;
			}
			return lasttempInt;
		}
		
		/// <summary>
		/// Tries the separators in order and uses the first one that splits the text into at least
		/// two parts, so "1.1.6" and "1/1/6" both give 2310, while a mixed "1.1/6" splits on '.'
		/// into "1" and "1/6" and returns -1.
		/// </summary>
		private int GroupAddressStrToInt(string groupaddress) {
			try {
				char[] separators = {'.', '/', '.', '/'};
				int tempint = 0;
				string[] tempstrArr = new string[3];
				int numbercount = 0;
				int[] arrayvalue = new int[3];
				for(int i=0; i<4; i++) {
					tempstrArr = groupaddress.Split(separators[i]);
					numbercount = tempstrArr.Length;
					if(numbercount >= 2) {
						//判断是否为数字
						for(int j=0; j<numbercount; j++) {
							arrayvalue[j] = IsNumeric(tempstrArr[j]);
							if(arrayvalue[j] <= -1) {
								return -1;
							}
						}
						//根据个数进行运算
						if(numbercount == 3) {
							if((arrayvalue[0] < 8) && (arrayvalue[1] < 8) && (arrayvalue[2] < 256)) {
								tempint = arrayvalue[0] * 8 * 256 + arrayvalue[1] * 256 + arrayvalue[2];
								break;
							}
							else {
								return -1;
							}
						}
						else {
							return -1;
						}
					}
				}
				// A text holding no separator at all leaves one part and returns -1.
				if(numbercount == 1) {
					return -1;
				}
				if(tempint == 0) {
					return -1;
				}
				return tempint;
			}
			catch {
				return -1;
			}
		}
		
		/// <summary>
		/// Returns the parsed value for an optional minus sign followed by digits, otherwise -1;
		/// digit strings too large for int make int.Parse throw and also yield -1, and "-1" itself
		/// is indistinguishable from a failure.
		/// </summary>
		private int IsNumeric(string str) {
			try {
				if(str != null && System.Text.RegularExpressions.Regex.IsMatch(str, @"^-?\d+$"))
					return int.Parse(str);
				else
					return -1;
			}
			catch {
				return -1;
			}
		}
		
		/// <summary>
		/// Returns the maincmd of the DeviceCmdTable row whose CmdFunction equals the name, or -1
		/// for "Any Command" or when no table is loaded.
		/// </summary>
		private int GetScene(string cmdFunction) {
			DataRow[] rows = null;
			if(cmdFunction != "Any Command") {
				if(DeviceCmdTable == null) {
					return -1;
				}
				else {
					// Single quotes are doubled so the name stays one literal in the Select
					// filter; a name with no matching row makes rows[0] throw to the caller.
					rows = DeviceCmdTable.Select("CmdFunction='" + (cmdFunction ?? string.Empty).Replace("'", "''") + "'");
					return Convert.ToInt16(rows[0]["maincmd"]);
				}
			}
			else {
				return -1;
			}
		}
		//DPT
		private int DptStringToInt(string modeStr) {
			if(modeStr == "1Byte") {
				return 1;
			}
			else if(modeStr == "1Bit") {
				return 0;
			}
			else {
				return 2;
			}
		}
		
		private void UpdateDeviceManager(string channelName, string groupID, string functionName, string groupAddress) {
			TreeNode channelNode = null;
			TreeNode functionNode = null;
			// The channel node is found by its key, the localized channel label, searching all
			// levels below the current device; more than one match leaves the tree unchanged.
			TreeNode[] nodes = IRCCurrentDeviceNode.Nodes.Find(channelName, true);
			if(nodes.Length == 1) {
				channelNode = nodes[0];
			}
			else if(nodes.Length > 1) {
				return;
			}
			// When no channel matched, channelNode is still null and this call throws to the
			// caller.
			nodes = channelNode.Nodes.Find(groupID.ToString(), true);
			if(nodes.Length == 1) {
				functionNode = nodes[0];
				// The node text is rebuilt as function name plus group address, the same form used
				// when the tree is built.
				functionNode.Text = functionName + " " + groupAddress;
			}
		}
		
		private void DeleteDeviceManager(string channelName, string groupID, string functionName) {
			TreeNode channelNode = null;
			TreeNode functionNode = null;
			// Same two-step lookup as the update method; the function node is removed only on a
			// single match for its group ID key.
			TreeNode[] nodes = IRCCurrentDeviceNode.Nodes.Find(channelName, true);
			if(nodes.Length == 1) {
				channelNode = nodes[0];
			}
			else if(nodes.Length > 1) {
				return;
			}
			nodes = channelNode.Nodes.Find(groupID.ToString(), true);
			if(nodes.Length == 1) {
				functionNode = nodes[0];
				functionNode.Remove();
			}
		}
		
		private void InsertDeviceManager(string channelName, string grouoID, string functionName, string groupAddress) {
			TreeNode channelNode = null;
			// A node is added only when exactly one channel matches; otherwise nothing changes and
			// no error is raised.
			TreeNode[] nodes = IRCCurrentDeviceNode.Nodes.Find(channelName, true);
			if(nodes.Length == 1) {
				channelNode = nodes[0];
				channelNode.Nodes.Add(grouoID, functionName + " " + groupAddress, "IRCFunction.png", "IRCFunction.png");
				channelNode.Expand();
			}
		}
		
		/// <summary>
		/// Validates an edited function against the stored values, skipping checks for unchanged
		/// fields. The values are compared with Equals, so an equal value typed again counts as
		/// unchanged. groupID is passed to the checks so the record being edited does not conflict
		/// with itself.
		/// </summary>
		private bool ConfigValueValiding(object[] lastValue, object[] currentValue, long groupID, ref bool changeFlag) {
			string errorString=string.Empty;
			string returnErrString=string.Empty;
			int num=0;
			bool[] validateFlag=new bool[]{true, true, true};
			//第一步验证是否与以前的值相等
			int k=0;
			// Compares entries 0 to 5; a null current entry counts as changed so the checks below
			// run and report the empty field.
			for(k=0; k<6; k++) {
				if(!Equals(lastValue[k], currentValue[k]) || currentValue[k]==null) {
					break;
				}
			}
			// All six unchanged: changeFlag false and false returned with no message, so callers
			// must read changeFlag to tell "nothing to save" from "invalid".
			if(k == 6) {
				changeFlag=false;
				return false;
			}
			changeFlag=true;
			// Index 0 is the function name, 1 the group address, 2 the data type, 3 and 4 the two
			// scene commands.
			if(!Equals(lastValue[0], currentValue[0]) || currentValue[0]==null) {
				validateFlag[0]=ConfigFunctionNameValiding(currentValue[0], groupID, ref errorString);
				if(validateFlag[0]==false) {
					// errorString is overwritten by each check, so it is appended at once,
					// numbered from 1 in the order of failure.
					returnErrString=returnErrString + "\r\n" + (++num).ToString() + " . " + errorString + ";\r\n";
				}
			}
			// A data-type change also rechecks the group address, because the address conflict
			// test depends on the type.
			if(!Equals(lastValue[1], currentValue[1]) || !Equals(lastValue[2], currentValue[2])||currentValue[1]==null) {
				validateFlag[1]=GroupAddressValiding(currentValue[1], currentValue[2], groupID, ref errorString);
				if(validateFlag[1]==false) {
					returnErrString=returnErrString + "\r\n" + (++num).ToString() + " . " + errorString + ";\r\n";
				}
			}
			// When the address check was skipped, validateFlag[1] stays true and the 1-byte repeat
			// check below still runs.
			if(!Equals(lastValue[2], currentValue[2]) || !Equals(lastValue[3], currentValue[3]) || !Equals(lastValue[4], currentValue[4])||currentValue[2]==null||currentValue[3]==null||currentValue[4]==null) {
				validateFlag[2]=DptAndSceneValiding(currentValue[2], currentValue[3], currentValue[4], currentValue[1], validateFlag[1], groupID, ref errorString);
				if(validateFlag[2]==false) {
					returnErrString=returnErrString + "\r\n" + (++num).ToString() + " . " + errorString + ";\r\n";
				}
			}
			if(validateFlag[0]==false || validateFlag[1]==false || validateFlag[2]==false) {
				MessageBoxClass.Show(MainWindow.Language_flag,"错误信息:\r\n\r\n" + returnErrString,"Error message:\r\n\r\n" + returnErrString, MessageBoxButtons.OK, MessageBoxIcon.Error);				
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Runs all three checks unconditionally, passing -1 as groupID in place of an existing
		/// record's ID.
		/// </summary>
		private bool ConfigValueValiding(object[] currentValue) {
			string errorString=string.Empty;
			string returnErrString=string.Empty;
			int num=0;
			bool[] validateFlag=new bool[]{true, true, true};			
			//验证功能名
			validateFlag[0]=ConfigFunctionNameValiding(currentValue[0], -1, ref errorString);
			if(validateFlag[0]==false) {
				returnErrString=returnErrString + "\r\n" + (++num).ToString() + " . " + errorString + ";\r\n";
			}
			//验证组地址
			validateFlag[1]=GroupAddressValiding(currentValue[1], currentValue[2], -1, ref errorString);
			if(validateFlag[1]==false) {
				returnErrString=returnErrString + "\r\n" + (++num).ToString() + " . " + errorString + ";\r\n";
			}
			//验证DPT类型和场景值
			validateFlag[2]=DptAndSceneValiding(currentValue[2], currentValue[3], currentValue[4], currentValue[1], validateFlag[1], -1, ref errorString);
			if(validateFlag[2]==false) {
				returnErrString=returnErrString + "\r\n" + (++num).ToString() + " . " + errorString + ";\r\n";
			}
			if(validateFlag[0]==false || validateFlag[1]==false || validateFlag[2]==false) {
				MessageBoxClass.Show(MainWindow.Language_flag,"错误信息:\r\n\r\n" + returnErrString,"Error message:\r\n\r\n" +  returnErrString,MessageBoxButtons.OK, MessageBoxIcon.Error);				
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// A null data type counts as 0 (1-bit); a null address becomes "", which splits into one
		/// empty part and is reported as non-numeric.
		/// </summary>
		private bool GroupAddressValiding(object groupAddress, object dpt, long groupID, ref string errorString) {
			IRConfigDataBase dataBase = new IRConfigDataBase("IRConfig");
			int dptint=0;
			if(dpt != null) {
				dptint=DptStringToInt(dpt.ToString());
			}
			string grpAddress2=string.Empty;
			if(groupAddress != null) {
				grpAddress2=groupAddress.ToString();
			} else {
				grpAddress2=string.Empty;
			}
			int tempgrpAddress=GroupAddressStrToInt(grpAddress2, ref errorString);
			if(tempgrpAddress==-1) {
				return false;
			}
			// Fails when the same device already uses this address with a different data type,
			// excluding the record groupID.
			if(dataBase.IsItemExist("DevGroupAddrDifferentType", new object[]{ CurrentDeviceName, dptint, tempgrpAddress, groupID })) {
				if(MainWindow.Language_flag == true) {
					errorString = "该组地址已经被其它数据类型的功能配置！";
				}
				else {
					errorString = "This group address has been configured by other data types function!";
				}
				return false;
			}
			return true;
		}
		
		private bool ConfigFunctionNameValiding(object functionName, long groupID, ref string errorString) {
			bool flag = false;
			IRConfigDataBase dataBase = new IRConfigDataBase("IRConfig");
			if(functionName == null) {
				flag = false;
				if(MainWindow.Language_flag == true) {
					errorString = "功能名为空";
				}
				else {
					errorString = "Function name is empty";
				}
			}
			else {
				// The name must be unique per device and current channel, excluding the record
				// identified by groupID.
				if(dataBase.IsItemExist("DeviceAndFunctionAndChannel", new object[]{ CurrentDeviceName, functionName.ToString(), CurrentChannelInt, groupID })) {
					flag = false;
					if(MainWindow.Language_flag == true) {
						errorString = "功能名已经存在于该通道";
					} else {
						errorString = "The function name already exists in the channel";
					}
				} else {
					flag = true;
				}
			}
			return flag;
		}
		
		/// <summary>
		/// 1-bit and 4-bit modes require two concrete scene commands and reject duplicates of the
		/// scene pair on the channel; 1-byte mode only checks the address, and returns true when
		/// the address already failed so that error is not reported twice.
		/// </summary>
		private bool DptAndSceneValiding(object dpt, object scen1, object scen0, object groupAddress, bool isGroupAddressOk, long groupID, ref string errorString) {
			int DPTInt = 0;
			int Scen0Int = 0;
			int Scen1Int = 0;
			IRConfigDataBase dataBase = new IRConfigDataBase("IRConfig");
			if(dpt == null) {
				if(MainWindow.Language_flag == true) {
					errorString = "数据格式为空";
				}
				else {
					errorString = "Data format is empty";
				}
				return false;
			}
			DPTInt = DptStringToInt(dpt.ToString());
			if(DPTInt == 0) {
				if((scen1 == null) || (scen0 == null)) {
					if(MainWindow.Language_flag == true) {
						errorString = "值调用命令为空";
					} else{
						errorString = "Call-by-value command is empty";
					}
					return false;
				}

				if((scen1.ToString() == "Any Command") || (scen0.ToString() == "Any Command")) {
					if(MainWindow.Language_flag == true) {
						errorString = "1bit模式下，值调用命令不能选择“Any Command”命令";
					}
					else {
						errorString = "Under the 1Bit mode call-by-value command can not be 'Any Command'";
					}
					return false;
				}
				// GetScene throws when a scene name is missing from DeviceCmdTable, and the
				// exception leaves this method.
				Scen1Int = GetScene( scen1.ToString());
				Scen0Int = GetScene( scen0.ToString() );
				if(dataBase.IsItemExist("DevChannel1BitRepeat", new object[]{ CurrentDeviceName, DPTInt, CurrentChannelInt, Scen1Int, Scen0Int, groupID })) {
					if(MainWindow.Language_flag == true) {
						errorString = "功能配置重复";
					}
					else {
						errorString = "Repeat the configuration";
					}
					return false;
				}
			}
			else if(DPTInt == 1 && isGroupAddressOk) {
				// 1-byte mode checks for repeats by group address instead of by scene pair, once
				// the address has passed its own check.
				if(dataBase.IsItemExist("DevChannel1BytRepeat", new object[]{ CurrentDeviceName, DPTInt, CurrentChannelInt, GroupAddressStrToInt(groupAddress.ToString()), groupID })) {
					if(MainWindow.Language_flag == true) {
						errorString = "功能配置重复";
					}
					else {
						errorString = "Repeat the configuration";
					}					
					return false;
				}
			}
			else if(DPTInt == 2) {
				if((scen1 == null) || (scen0 == null)) {
					if(MainWindow.Language_flag == true) {
						errorString = "值调用命令为空";
					} else{
						errorString = "Call-by-value command is empty";
					}
					return false;
				}
				if((scen1.ToString() == "Any Command") || (scen0.ToString() == "Any Command")) {
					if(MainWindow.Language_flag == true) {
						errorString = "4bit模式下，值调用命令不能选择“Any Command”命令";
					}
					else {
						errorString = "Under the 4Bit mode call-by-value command can not be 'Any Command'";
					}
					return false;
				}
				Scen1Int = GetScene(scen1.ToString() );
				Scen0Int = GetScene(scen0.ToString() );
				if(dataBase.IsItemExist("DevChannel4BitRepeat", new object[]{ CurrentDeviceName, DPTInt, CurrentChannelInt, Scen1Int, Scen0Int, groupID })) {
					if(MainWindow.Language_flag == true) {
						errorString = "功能配置重复";
					}
					else {
						errorString = "Repeat the configuration";
					}
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Rebuilds the whole tree from the database: a root, one node per device keyed by its ID,
		/// four channel nodes each, and one node per configured function keyed by its record ID,
		/// then clears the current device selection and its lists.
		/// </summary>
		private void RefreshDeviceManager() {
			string IRCGroupAddress = string.Empty;			
			TreeNode DeviceNode = null, ChannelNode = null;
			IRConfigDataBase DataBase = new IRConfigDataBase("IRConfig");
			DataTable IRdeviceTable = null, GroupTable = null;
			DataRow[] IRDevicerows = null, Grouprows = null;
			//刷新IRC device manager
			DevicetreeView.Nodes.Clear();
			IRDeviceManagerNode = DevicetreeView.Nodes.Add("根节点", MessageString._String(MainWindow.Language_flag, "红外设备管理器", "IR Device Manager"), "Manager.png", "Manager.png");
			IRdeviceTable = DataBase.ExecuteInquire("IRDevicestable", null);	
			// A null device table returns here with only the root node, skipping the state reset
			// below.
			if(IRdeviceTable == null) {
				return;
			}
			IRDevicerows = IRdeviceTable.Select();
			foreach(DataRow IRDevicerow in IRDevicerows) {				
				DeviceNode = IRDeviceManagerNode.Nodes.Add(IRDevicerow["ID"].ToString(), IRDevicerow["Phyaddress"].ToString() + " " + IRDevicerow["Device"].ToString(), "IRDevice.png", "IRDeviceSelected.png");
				//calculation channel name and function name with group address
				for(int i=0; i<4; i++) {									
					// Channel nodes use the localized label as both key and text, which is what
					// the update, delete and insert methods search for, so their channel names
					// must match the current language.
					ChannelNode = DeviceNode.Nodes.Add(ChannelIntToStr(i), ChannelIntToStr(i), "IRCChannel.png", "IRCChannel.png");					
					GroupTable = DataBase.ExecuteInquire("DeviceAndChannel", new object[]{IRDevicerow["Device"], i});
					if(GroupTable != null) {
						Grouprows = GroupTable.Select();
						foreach(DataRow Grouprow in Grouprows) {
							// The stored integer is shown as "a/b/c", e.g. 2310 as "1/1/6".
							IRCGroupAddress = GroupAddressIntToStr(Convert.ToInt32(Grouprow["groupaddress"]));
							ChannelNode.Nodes.Add(Grouprow["ID"].ToString(), Grouprow["function"].ToString() + " " +IRCGroupAddress, "IRCFunction.png", "IRCFunction.png");
						}
					}
				}
			}
			IRDeviceManagerNode.Expand();
			// Editing is disabled and every current-device field cleared, so no device counts as
			// selected after a rebuild.
			EnableConfig(false);			
			LastDeviceName=string.Empty;
			IRCCurrentDeviceNode=null;
			IRCCurrentNode=null;			
			CurrentDeviceName=string.Empty;
			PropertyForm.RefrushForm();			
			RefreshFunctionCommandList(string.Empty);
			RefreshSceneComboBox(string.Empty);
			
			for(int i=0; i<4; i++) {
				ChanneldataGridView[i].Rows.Clear();							
			}			
			// All context menu items are hidden and only the refresh item is shown again, since no
			// device is selected.
			foreach(ToolStripMenuItem tmpMenuItem in DevicecontextMenuStrip.Items){
				tmpMenuItem.Visible=false;
			}
			RefreshDeviceManagerToolStripMenuItem.Visible=true;			
		}
		#endregion
	}
}
