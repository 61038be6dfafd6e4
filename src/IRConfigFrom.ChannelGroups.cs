using System;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using test_program_for_Falcon;

namespace test_program_for_Falcon
{
  public partial class IRConfigFrom : DockContent
  {
    private void SavetoolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        object[] objArray = null;
        int DgvCurrentCellRowIndex;
        // Saving works on exactly one selected row; a multi-selection or no selection does
        // nothing.
        if (IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows.Count != 1)
          return;
        DgvCurrentCellRowIndex = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedCells[0].RowIndex;
        bool flag1 = false;
        bool flag2 = false;
        long num2 = 0;
        bool flag3 = false;
        IRConfigDataBase irConfigDataBaseDataBase = new IRConfigDataBase("IRConfig");
        string str = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value.ToString();
        flag2 = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[9].Value);
        flag1 = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value);
        // Only a row in edit mode is saved; otherwise the menu item does nothing.
        if (!flag1)
          return;
        objArray = new object[6]
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[2].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[3].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[4].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[5].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[6].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[7].Value
        };
        if (flag2)
        {
          // The id is read as the cell-click path reads it, with ToInt64.
          num2 = Convert.ToInt64(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[0].Value);
          // ConfigValueValiding reports two things: its return value, and through flag3 whether
          // the values differ from LastConfigValue. A false return with flag3 set means the
          // changed values were rejected, so the row stays in edit mode. A false return with flag3
          // clear means nothing changed, and the row is just marked saved without a database
          // write.
          if (!this.ConfigValueValiding(this.LastConfigValue, objArray, num2, ref flag3) && flag3)
            return;
          if (!flag3)
          {
            if (MainWindow.Language_flag)
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = (object) "已保存";
            else
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = (object) "Saved";
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value = (object) false;
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].ReadOnly = true;
          }
          else
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value = (object) false;
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].ReadOnly = true;
            // The row id goes last, after the six grid values, which follow grid order with the
            // address, data type and scenes converted.
            irConfigDataBaseDataBase.ExecuteUpdate("GroupConfig", new object[7]
            {
              objArray[0],
              (object) this.GroupAddressStrToInt(objArray[1].ToString()),
              (object) this.DptStringToInt(objArray[2].ToString()),
              (object) this.GetScene(objArray[3].ToString()),
              (object) this.GetScene(objArray[4].ToString()),
              objArray[5],
              (object) num2
            });
            // The device modification date is updated after every successful write to the device's
            // rows.
            irConfigDataBaseDataBase.ExecuteUpdate("DevModificationDate", new object[2]
            {
              (object) DateTime.Now,
              (object) this.CurrentDeviceID
            });
            // The device manager view gets the name and group address so that its node matches the
            // stored row.
            this.UpdateDeviceManager(this.CurrentChannelStr, num2.ToString(), objArray[0].ToString(), objArray[1].ToString());
            if (MainWindow.Language_flag)
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = (object) "已保存";
            else
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = (object) "Saved";
          }
        }
        else
        {
          if (!this.ConfigValueValiding(objArray))
            return;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value = (object) false;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].ReadOnly = true;
          // Insert parameters come in table order, not grid order: channel, group address, data
          // type, two scenes, then name (column 2), device name, column 7 and device id.
          irConfigDataBaseDataBase.ExecuteInsert("Grouptable", new object[9]
          {
            (object) this.CurrentChannelInt,
            (object) this.GroupAddressStrToInt(objArray[1].ToString()),
            (object) this.DptStringToInt(objArray[2].ToString()),
            (object) this.GetScene(objArray[3].ToString()),
            (object) this.GetScene(objArray[4].ToString()),
            objArray[0],
            (object) IRConfigFrom.CurrentDeviceName,
            objArray[5],
            (object) this.CurrentDeviceID
          });
          irConfigDataBaseDataBase.ExecuteUpdate("DevModificationDate", new object[2]
          {
            (object) DateTime.Now,
            (object) this.CurrentDeviceID
          });
          // The new row's id is looked up by device name, channel and function name (column 2),
          // not returned by the insert. It therefore relies on that combination being unique
          // within a channel.
          num2 = irConfigDataBaseDataBase.ExecuteInquireID("DevChanGroup", new object[3]
          {
            (object) IRConfigFrom.CurrentDeviceName,
            (object) this.CurrentChannelInt,
            objArray[0]
          });
          // Storing the id and setting column 9 switches the row from "new" to "saved in
          // database". Later saves of this row then take the update branch.
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[0].Value = (object) num2;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[9].Value = (object) true;
          if (MainWindow.Language_flag)
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = (object) "已保存";
          else
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = (object) "Saved";
          // The device manager node for the new row takes the id just read back, so it can be
          // updated or deleted later.
          this.InsertDeviceManager(this.CurrentChannelStr, num2.ToString(), objArray[0].ToString(), IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[3].Value.ToString());
          int count = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Count;
          // Each channel holds at most 16 rows. After a successful insert, a blank row is appended
          // only while there is room. For example, with 15 rows the new one gets number 16, and
          // with 16 rows nothing is added.
          if (count >= 16)
            return;
          if (MainWindow.Language_flag)
          {
            // The blank row's cells are id null, number count + 1, six empty values, the button
            // text, not saved in the database (column 9) and not in edit mode (column 10).
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add((object) null, (object) (count + 1), (object) null, (object) null, (object) null, (object) null, (object) null, (object) null, (object) "保存", (object) false, (object) false);
          }
          else
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add((object) null, (object) (count + 1), (object) null, (object) null, (object) null, (object) null, (object) null, (object) null, (object) "Save", (object) false, (object) false);
          }
        }
      }
      catch (Exception ex)
      {
        // Every failure in this handler is only written to the log. The grid may be left with the
        // flags set before the exception.
        this.AddToKBusAbnormalDiaryTxt("SavetoolStripMenuItem_Click:" + ex.ToString());
      }
    }

    private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        if (MessageBoxClass.Show(MainWindow.Language_flag, "你确定删除选中的功能吗？", "Are you sure to delete the selected function ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
          return;
        IRConfigDataBase irConfigDataBaseDataBase = new IRConfigDataBase("IRConfig");
        long num1 = 0;
        object objA1 = (object) null;
        object objA2 = (object) null;
        string DgvColumn2Value = string.Empty;
        int count = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows.Count;
        // The edit snapshot is cleared before the deletes, so the RowValidating triggered by the
        // refresh does not compare against values from a deleted row.
        for (int index1 = 0; index1 < 6; ++index1)
          this.LastConfigValue[index1] = (object) null;
        if (count == 0)
          return;
        for (int index1 = 0; index1 < count; ++index1)
        {
          objA1 = (object) IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows[index1].Cells[0].Value;
          objA2 = (object) IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows[index1].Cells[9].Value;
          // Leaving edit mode first keeps RowValidating from prompting to save a row that is being
          // deleted.
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows[index1].Cells[10].Value = (object) false;
          // An empty id cell keeps the previous row's num1, but such a row is never saved and so
          // never reaches the delete.
          if (objA1 != null)
            num1 = Convert.ToInt64(objA1);
          // Rows never saved to the database only disappear through the refresh below; only saved
          // rows issue a delete.
          if (Convert.ToBoolean(objA2))
          {
            DgvColumn2Value = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows[index1].Cells[2].Value.ToString();
            if (irConfigDataBaseDataBase.ExecuteDelete("IDdeleteGroupConfig", new object[1]
            {
              (object) num1
            }) >= 1)
              this.DeleteDeviceManager(this.CurrentChannelStr, num1.ToString(), DgvColumn2Value);
          }
        }
        // Reloading from the database rebuilds the grid, which drops deleted and unsaved rows and
        // renumbers the rest.
        this.RefreshFunctionConfigList(IRConfigFrom.CurrentDeviceName, this.CurrentChannelInt);
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("DeleteToolStripMenuItem_Click:" + ex.ToString());
      }
    }

    private void EditToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        string text = string.Empty;
        if (IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows.Count != 1)
          return;
        int DgvCurrentCellRowIndex = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedCells[0].RowIndex;
        // A negative index means the selected cell is not in a data row.
        if (DgvCurrentCellRowIndex < 0)
          return;
        text = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value.ToString();
        bool flag1 = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[9].Value);
        bool flag2 = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value);
        // A saved row that is not in edit mode enters edit mode. Its six values are copied into
        // LastConfigValue, so later comparison or rollback has a baseline.
        if (flag1 && !flag2)
        {
          if (MainWindow.Language_flag)
            text = "保存";
          else
            text = "Save";
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value = (object) true;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].ReadOnly = false;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = (object) text;
          this.LastConfigValue[0] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[2].Value;
          this.LastConfigValue[1] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[3].Value;
          this.LastConfigValue[2] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[4].Value;
          this.LastConfigValue[3] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[5].Value;
          this.LastConfigValue[4] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[6].Value;
          this.LastConfigValue[5] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[7].Value;
        }
        else if (!flag1 && !flag2)
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value = (object) true;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].ReadOnly = false;
          for (int index = 0; index < 6; ++index)
            this.LastConfigValue[index] = (object) null;
        }
        // This starts editing the current cell at once, with its text selected.
        IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].BeginEdit(true);
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("EditToolStripMenuItem_Click:" + ex.ToString());
      }
    }

    private void ChanneldataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        int rowIndex = e.RowIndex;
        int columnIndex = e.ColumnIndex;
        if (rowIndex < 0)
          return;
        // Changing the data type (column 4) rebuilds the scene choices for that row. A null value
        // is skipped to avoid a call with no type.
        if (columnIndex == 4 && IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value != null)
          this.ChangeSceneComboBox(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value.ToString(), this.CurrentChannelInt, rowIndex);
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("ChanneldataGridView_CellValueChanged:" + ex.ToString());
      }
    }

    private void ChanneldataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      try
      {
        int rowIndex = e.RowIndex;
        if (rowIndex < 0)
          return;
        string text = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value.ToString();
        bool flag = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value);
        this.DeleteToolStripMenuItem.Enabled = true;
        IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
        // The button text doubles as row state, so both language variants are checked. Text in any
        // other form leaves the menu items as they were.
        if (text == "已保存" || text == "Saved")
        {
          this.SavetoolStripMenuItem.Enabled = false;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
        }
        else
        {
          if (!(text == "保存") && !(text == "Save"))
            return;
          this.SavetoolStripMenuItem.Enabled = true;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = false;
          // Delete stays enabled for rows in the database; an unsaved new row has nothing to
          // delete.
          if (flag)
            return;
          this.DeleteToolStripMenuItem.Enabled = false;
        }
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("ChanneldataGridView_CellMouseClick:" + ex.ToString());
      }
    }

    private void ChanneldataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        string text = string.Empty;
        bool flag1 = false;
        bool flag2 = false;
        int rowIndex = e.RowIndex;
        int columnIndex = e.ColumnIndex;
        if (rowIndex < 0 || columnIndex < 2 || columnIndex > 7)
          return;
        text = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value.ToString();
        flag1 = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value);
        flag2 = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value);
        // Double-click follows the same edit-mode rules as the Edit menu item, but only on the
        // value columns 2 to 7.
        if (flag1 && !flag2)
        {
          if (MainWindow.Language_flag)
            text = "保存";
          else
            text = "Save";
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = (object) true;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = false;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) text;
          this.LastConfigValue[0] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[2].Value;
          this.LastConfigValue[1] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value;
          this.LastConfigValue[2] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value;
          this.LastConfigValue[3] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[5].Value;
          this.LastConfigValue[4] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[6].Value;
          this.LastConfigValue[5] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[7].Value;
        }
        else if (!flag1 && !flag2)
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = (object) true;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = false;
          for (int index = 0; index < 6; ++index)
            this.LastConfigValue[index] = (object) null;
        }
        IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].BeginEdit(true);
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("ChanneldataGridView_CellDoubleClick:" + ex.ToString());
      }
    }

    private void ChanneldataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        object[] objArray = (object[]) null;
        int rowIndex = e.RowIndex;
        int columnIndex = e.ColumnIndex;
        bool flag1 = false;
        bool flag2 = false;
        long num1 = 0;
        bool flag3 = false;
        IRConfigDataBase irConfigDataBaseDataBase = new IRConfigDataBase("IRConfig");
        if (rowIndex < 0 || columnIndex != 8)
          return;
        string text = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value.ToString();
        flag1 = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value);
        flag2 = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value);
        // Only a row in edit mode (column 10 true) reaches the save logic; clicking the button
        // cell of a row not being edited does nothing.
        if (!flag2 && !flag1 || !flag2 && flag1)
          return;
        objArray = new object[6]
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[2].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[5].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[6].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[7].Value
        };
        if (flag1)
        {
          num1 = Convert.ToInt64(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[0].Value);
          // ConfigValueValiding reports two things: its return value, and through flag3 whether
          // the values differ from LastConfigValue. A false return with flag3 set means the
          // changed values were rejected, so the row stays in edit mode. A false return with flag3
          // clear means nothing changed, and the row is just marked saved without a database
          // write.
          if (!this.ConfigValueValiding(this.LastConfigValue, objArray, num1, ref flag3) && flag3)
            return;
          if (!flag3)
          {
            if (MainWindow.Language_flag)
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "已保存";
            else
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "Saved";
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = (object) false;
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
          }
          else
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = (object) false;
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
            irConfigDataBaseDataBase.ExecuteUpdate("GroupConfig", new object[7]
            {
              objArray[0],
              (object) this.GroupAddressStrToInt(objArray[1].ToString()),
              (object) this.DptStringToInt(objArray[2].ToString()),
              (object) this.GetScene(objArray[3].ToString()),
              (object) this.GetScene(objArray[4].ToString()),
              objArray[5],
              (object) num1
            });
            irConfigDataBaseDataBase.ExecuteUpdate("DevModificationDate", new object[2]
            {
              (object) DateTime.Now,
              (object) this.CurrentDeviceID
            });
            this.UpdateDeviceManager(this.CurrentChannelStr, num1.ToString(), objArray[0].ToString(), objArray[1].ToString());
            if (MainWindow.Language_flag)
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "已保存";
            else
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "Saved";
          }
        }
        else
        {
          if (!this.ConfigValueValiding(objArray))
            return;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = (object) false;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
          // Insert parameters come in table order, not grid order: channel, group address, data
          // type, two scenes, then name (column 2), device name, column 7 and device id.
          irConfigDataBaseDataBase.ExecuteInsert("Grouptable", new object[9]
          {
            (object) this.CurrentChannelInt,
            (object) this.GroupAddressStrToInt(objArray[1].ToString()),
            (object) this.DptStringToInt(objArray[2].ToString()),
            (object) this.GetScene(objArray[3].ToString()),
            (object) this.GetScene(objArray[4].ToString()),
            objArray[0],
            (object) IRConfigFrom.CurrentDeviceName,
            objArray[5],
            (object) this.CurrentDeviceID
          });
          irConfigDataBaseDataBase.ExecuteUpdate("DevModificationDate", new object[2]
          {
            (object) DateTime.Now,
            (object) this.CurrentDeviceID
          });
          // The new row's id is looked up by device name, channel and function name (column 2), so
          // that combination has to be unique within a channel.
          num1 = irConfigDataBaseDataBase.ExecuteInquireID("DevChanGroup", new object[3]
          {
            (object) IRConfigFrom.CurrentDeviceName,
            (object) this.CurrentChannelInt,
            objArray[0]
          });
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[0].Value = (object) num1;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value = (object) true;
          if (MainWindow.Language_flag)
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "已保存";
          else
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "Saved";
          this.InsertDeviceManager(this.CurrentChannelStr, num1.ToString(), objArray[0].ToString(), IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value.ToString());
          int count = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Count;
          // Same 16-row limit as in the menu save: a blank row is appended only while the channel
          // has fewer than 16 rows.
          if (count >= 16)
            return;
          if (MainWindow.Language_flag)
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add((object) null, (object) (count + 1), (object) null, (object) null, (object) null, (object) null, (object) null, (object) null, (object) "保存", (object) false, (object) false);
          }
          else
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add((object) null, (object) (count + 1), (object) null, (object) null, (object) null, (object) null, (object) null, (object) null, (object) "Save", (object) false, (object) false);
          }
        }
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("ChanneldataGridView_CellContentClick:" + ex.ToString());
      }
    }

    private void ChanneldataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
    {
      try
      {
        object[] objArray = (object[]) null;
        int rowIndex = e.RowIndex;
        string text = string.Empty;
        bool flag1 = false;
        bool flag2 = false;
        bool flag3 = false;
        long num1 = 0;
        // Column 10 is the edit-mode flag, column 9 marks a row stored in the database, and column
        // 8 holds the Save/Saved button text.
        flag1 = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value);
        flag2 = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value);
        text = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value.ToString();
        IRConfigDataBase irConfigDataBaseDataBase = new IRConfigDataBase("IRConfig");
        // Leaving a row that is not in edit mode never blocks focus.
        if (!flag1)
        {
          e.Cancel = false;
        }
        else
        {
          objArray = new object[6]
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[2].Value,
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value,
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value,
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[5].Value,
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[6].Value,
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[7].Value
          };
          int index2;
          for (index2 = 0; index2 < 6; ++index2)
          {
            // Values are compared with Equals, so an equal value typed again counts as unchanged.
            if (!Equals(this.LastConfigValue[index2], objArray[index2]))
              break;
          }
          // No value changed, so the row leaves edit mode without asking. Only a row already in
          // the database gets "Saved" back on its button, and a new row keeps "Save".
          if (index2 == 6)
          {
            e.Cancel = false;
            if (flag2)
            {
              if (MainWindow.Language_flag)
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "已保存";
              else
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "Saved";
            }
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = (object) false;
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
          }
          else
          {
            // Answering No rolls the cells back to the snapshot and lets focus move. For a new row
            // the snapshot is null, so its values are cleared.
            if (MessageBoxClass.Show(MainWindow.Language_flag, "保存当前功能的更改吗？", "Save the current function changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
              e.Cancel = false;
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[2].Value = this.LastConfigValue[0];
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value = this.LastConfigValue[1];
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value = this.LastConfigValue[2];
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[5].Value = this.LastConfigValue[3];
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[6].Value = this.LastConfigValue[4];
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[7].Value = this.LastConfigValue[5];
              if (flag2)
              {
                if (MainWindow.Language_flag)
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "已保存";
                else
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "Saved";
              }
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = (object) false;
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
            }
            else if (flag2)
            {
              num1 = Convert.ToInt64(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[0].Value);
              // A false return with flag3 set means the changed values were rejected; cancelling
              // keeps the focus on this row. A false return with flag3 clear means nothing
              // changed, so the row is only marked saved.
              if (!this.ConfigValueValiding(this.LastConfigValue, objArray, num1, ref flag3))
              {
                if (flag3)
                {
                  // Cancel keeps the focus on the row so invalid values can be corrected.
                  e.Cancel = true;
                }
                else
                {
                  e.Cancel = false;
                  if (MainWindow.Language_flag)
                    IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "已保存";
                  else
                    IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "Saved";
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = (object) false;
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
                }
              }
              else
              {
                irConfigDataBaseDataBase.ExecuteUpdate("GroupConfig", new object[7]
                {
                  objArray[0],
                  (object) this.GroupAddressStrToInt(objArray[1].ToString()),
                  (object) this.DptStringToInt(objArray[2].ToString()),
                  (object) this.GetScene(objArray[3].ToString()),
                  (object) this.GetScene(objArray[4].ToString()),
                  objArray[5],
                  (object) num1
                });
                irConfigDataBaseDataBase.ExecuteUpdate("DevModificationDate", new object[2]
                {
                  (object) DateTime.Now,
                  (object) this.CurrentDeviceID
                });
                this.UpdateDeviceManager(this.CurrentChannelStr, num1.ToString(), objArray[0].ToString(), objArray[1].ToString());
                e.Cancel = false;
                if (MainWindow.Language_flag)
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "已保存";
                else
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "Saved";
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = (object) false;
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
              }
            }
            else if (!this.ConfigValueValiding(objArray))
            {
              // An invalid new row keeps focus until it is corrected or the user declines to save.
              e.Cancel = true;
            }
            else
            {
              irConfigDataBaseDataBase.ExecuteInsert("Grouptable", new object[9]
              {
                (object) this.CurrentChannelInt,
                (object) this.GroupAddressStrToInt(objArray[1].ToString()),
                (object) this.DptStringToInt(objArray[2].ToString()),
                (object) this.GetScene(objArray[3].ToString()),
                (object) this.GetScene(objArray[4].ToString()),
                objArray[0],
                (object) IRConfigFrom.CurrentDeviceName,
                objArray[5],
                (object) this.CurrentDeviceID
              });
              irConfigDataBaseDataBase.ExecuteUpdate("DevModificationDate", new object[2]
              {
                (object) DateTime.Now,
                (object) this.CurrentDeviceID
              });
              // The new row's id is looked up by device name, channel and function name (column
              // 2), so that combination has to be unique within a channel.
              num1 = irConfigDataBaseDataBase.ExecuteInquireID("DevChanGroup", new object[3]
              {
                (object) IRConfigFrom.CurrentDeviceName,
                (object) this.CurrentChannelInt,
                objArray[0]
              });
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[0].Value = (object) num1;
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value = (object) true;
              if (MainWindow.Language_flag)
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "已保存";
              else
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = (object) "Saved";
              this.InsertDeviceManager(this.CurrentChannelStr, num1.ToString(), objArray[0].ToString(), IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value.ToString());
              e.Cancel = false;
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = (object) false;
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
            }
          }
        }
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("ChanneldataGridView_RowValidating:" + ex.ToString());
      }
    }

    private void NewtoolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        int count = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Count;
        // A new blank row is allowed only when the last row is already in the database, so there
        // is never more than one unsaved row at the end. With no rows at all, Rows[count - 1]
        // throws and the catch just logs it.
        if (!Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[count - 1].Cells[9].Value) || count >= 16)
          return;
        if (MainWindow.Language_flag)
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add((object) null, (object) (count + 1), (object) null, (object) null, (object) null, (object) null, (object) null, (object) null, (object) "保存", (object) false, (object) false);
        }
        else
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add((object) null, (object) (count + 1), (object) null, (object) null, (object) null, (object) null, (object) null, (object) null, (object) "Save", (object) false, (object) false);
        }
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("NewtoolStripMenuItem_Click: " + ex.ToString());
      }
    }
  }
}
