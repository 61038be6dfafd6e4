/*
 * Drives the per-channel function grid of IRConfigFrom. Menu items, cell clicks and row validation
 * move each row between an unsaved, an editing and a saved state, and saving writes the row's
 * values to the IRConfig database. Each row keeps its own state in its cells: column 0 holds the
 * database id, column 1 the row number, columns 2 to 7 the six values, column 8 the button text,
 * column 9 the saved flag and column 10 the editing flag. Entering edit mode on a saved row copies
 * columns 2 to 7 into LastConfigValue, and the later save or row-leave compares against that copy.
 * Every handler works on ChanneldataGridView[CurrentChannelInt] and logs any exception instead of
 * rethrowing it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using test_program_for_Falcon;

namespace test_program_for_Falcon
{
  public partial class IRConfigFrom : DockContent
  {
    /// <summary>
    /// Saves the single selected row when it is in edit mode. A row already saved (column 9) is
    /// updated in GroupConfig by its id, while an unsaved row is inserted into Grouptable and gets
    /// its new id written back. A selection other than exactly one row, or a row not in edit mode,
    /// is left untouched.
    /// </summary>
    private void SavetoolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        object[] configValues = null;
        int DgvCurrentCellRowIndex;
        if (IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows.Count != 1)
          return;
        DgvCurrentCellRowIndex = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedCells[0].RowIndex;
        bool isEditing = false;
        bool isSaved = false;
        long groupID = 0;
        bool valuesChanged = false;
        IRConfigDataBase database = new IRConfigDataBase("IRConfig");
        string str = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value.ToString();
        isSaved = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[9].Value);
        isEditing = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value);
        // Only a row whose column 10 editing flag is set has anything to save.
        if (!isEditing)
          return;
        // Values of the editable columns in grid order: index 0 is column 2 and index 5 is column
        // 7.
        configValues = new object[6]
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[2].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[3].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[4].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[5].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[6].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[7].Value
        };
        // A saved row already has its database id in column 0, so it is updated in place; an
        // unsaved row goes to the insert branch.
        if (isSaved)
        {
          // The id is read as the cell-click path reads it, with ToInt64.
          groupID = Convert.ToInt64(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[0].Value);
          // ConfigValueValiding reports two things: its return value, and through valuesChanged whether
          // the values differ from LastConfigValue. A false return with valuesChanged set means the
          // changed values were rejected, so the row stays in edit mode. A false return with valuesChanged
          // clear means nothing changed, and the row is just marked saved without a database
          // write.
          if (!this.ConfigValueValiding(this.LastConfigValue, configValues, groupID, ref valuesChanged) && valuesChanged)
            return;
          if (!valuesChanged)
          {
            // Language_flag picks the Chinese or the English label each time the button text is
            // written.
            if (MainWindow.Language_flag)
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = "已保存";
            else
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = "Saved";
            // Clearing the editing flag and locking the button cell returns the row to its saved
            // state without touching the database.
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value = false;
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].ReadOnly = true;
          }
          else
          {
            // The row leaves edit mode first; the button text switches to the saved label only
            // after the writes and the device manager update have all returned.
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value = false;
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].ReadOnly = true;
            // GroupConfig receives column 2 as it stands, columns 3 and 4 converted by
            // GroupAddressStrToInt and DptStringToInt, columns 5 and 6 by GetScene, column 7 as it
            // stands, and groupID last.
            database.ExecuteUpdate("GroupConfig", new object[7]
            {
              configValues[0],
              this.GroupAddressStrToInt(configValues[1].ToString()),
              this.DptStringToInt(configValues[2].ToString()),
              this.GetScene(configValues[3].ToString()),
              this.GetScene(configValues[4].ToString()),
              configValues[5],
              groupID
            });
            // Each change to a function also stamps the current device's modification time with
            // DateTime.Now.
            database.ExecuteUpdate("DevModificationDate", new object[2]
            {
              DateTime.Now,
              this.CurrentDeviceID
            });
            // The device manager entry for this id gets the new column 2 and column 3 text
            // together with the channel string.
            this.UpdateDeviceManager(this.CurrentChannelStr, groupID.ToString(), configValues[0].ToString(), configValues[1].ToString());
            if (MainWindow.Language_flag)
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = "已保存";
            else
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = "Saved";
          }
        }
        else
        {
          // A new row has no earlier values to compare, so only the one-argument validation runs;
          // a false result leaves the row in edit mode with the user's values still in place.
          if (!this.ConfigValueValiding(configValues))
            return;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value = false;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].ReadOnly = true;
          // The insert order differs from the GroupConfig update: channel first, converted columns
          // 3 to 6, then column 2, the device name, column 7 and the device id.
          database.ExecuteInsert("Grouptable", new object[9]
          {
            this.CurrentChannelInt,
            this.GroupAddressStrToInt(configValues[1].ToString()),
            this.DptStringToInt(configValues[2].ToString()),
            this.GetScene(configValues[3].ToString()),
            this.GetScene(configValues[4].ToString()),
            configValues[0],
            IRConfigFrom.CurrentDeviceName,
            configValues[5],
            this.CurrentDeviceID
          });
          database.ExecuteUpdate("DevModificationDate", new object[2]
          {
            DateTime.Now,
            this.CurrentDeviceID
          });
          // The new id is read back by device name, channel and column 2 value, then stored in
          // column 0 together with the saved flag, so later saves of this row take the update
          // path.
          groupID = database.ExecuteInquireID("DevChanGroup", new object[3]
          {
            IRConfigFrom.CurrentDeviceName,
            this.CurrentChannelInt,
            configValues[0]
          });
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[0].Value = groupID;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[9].Value = true;
          if (MainWindow.Language_flag)
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = "已保存";
          else
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = "Saved";
          // A device manager entry is added with the channel string, the new id and the column 2
          // and column 3 text.
          this.InsertDeviceManager(this.CurrentChannelStr, groupID.ToString(), configValues[0].ToString(), IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[3].Value.ToString());
          // After an insert, a blank row is appended while the channel has fewer than 16 rows. For
          // example, with 5 rows the new row gets number 6 in column 1, the Save label and both
          // flags false.
          int count = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Count;
          if (count >= 16)
            return;
          if (MainWindow.Language_flag)
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add(null, count + 1, null, null, null, null, null, null, "保存", false, false);
          }
          else
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add(null, count + 1, null, null, null, null, null, null, "Save", false, false);
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception, from a cell conversion or a database call, is logged with the handler
        // name, and the row keeps whatever state it reached.
        this.AddToKBusAbnormalDiaryTxt("SavetoolStripMenuItem_Click:" + ex.ToString());
      }
    }

    /// <summary>
    /// Deletes every selected row after a Yes answer: saved rows are deleted from the database by
    /// id, and RefreshFunctionConfigList is called once for the current device and channel after
    /// all rows are processed.
    /// </summary>
    private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        if (MessageBoxClass.Show(MainWindow.Language_flag, "你确定删除选中的功能吗？", "Are you sure to delete the selected function ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
          return;
        IRConfigDataBase database = new IRConfigDataBase("IRConfig");
        long groupID = 0;
        object idValue = null;
        object savedValue = null;
        string DgvColumn2Value = string.Empty;
        int count = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows.Count;
        // The edit copy is cleared before the empty-selection check, so even a delete with nothing
        // selected drops any pending copy.
        for (int i = 0; i < 6; ++i)
          this.LastConfigValue[i] = null;
        if (count == 0)
          return;
        for (int i = 0; i < count; ++i)
        {
          idValue = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows[i].Cells[0].Value;
          savedValue = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows[i].Cells[9].Value;
          // Each processed row has its editing flag cleared, whether it was saved or not.
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows[i].Cells[10].Value = false;
          // An empty id cell keeps the previous row's groupID, but such a row is never saved and so
          // never reaches the delete.
          if (idValue != null)
            groupID = Convert.ToInt64(idValue);
          // Unsaved rows have no database record, so nothing more is done for them.
          if (Convert.ToBoolean(savedValue))
          {
            DgvColumn2Value = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows[i].Cells[2].Value.ToString();
            // The device manager entry is removed only when the delete reports at least one
            // affected row, and it receives the channel string, the id and the column 2 text.
            if (database.ExecuteDelete("IDdeleteGroupConfig", new object[1]
            {
              groupID
            }) >= 1)
              this.DeleteDeviceManager(this.CurrentChannelStr, groupID.ToString(), DgvColumn2Value);
          }
        }
        // Runs only after the loop, so the selected rows are read before anything reloads the
        // grid.
        this.RefreshFunctionConfigList(IRConfigFrom.CurrentDeviceName, this.CurrentChannelInt);
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("DeleteToolStripMenuItem_Click:" + ex.ToString());
      }
    }

    /// <summary>
    /// Puts the single selected row into edit mode. A saved row gets its button text switched back
    /// to Save and its columns 2 to 7 copied into LastConfigValue for later comparison, while an
    /// unsaved row gets an all-null copy. A row already in edit mode keeps its copy, and only the
    /// cell edit is started.
    /// </summary>
    private void EditToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        string text = string.Empty;
        if (IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedRows.Count != 1)
          return;
        int DgvCurrentCellRowIndex = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].SelectedCells[0].RowIndex;
        // A negative index would mean a header cell, which has no row to edit.
        if (DgvCurrentCellRowIndex < 0)
          return;
        text = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value.ToString();
        bool isSaved = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[9].Value);
        bool isEditing = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value);
        if (isSaved && !isEditing)
        {
          if (MainWindow.Language_flag)
            text = "保存";
          else
            text = "Save";
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value = true;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].ReadOnly = false;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].Value = text;
          // This copy is what RowValidating and the save paths compare against to decide whether
          // anything changed.
          this.LastConfigValue[0] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[2].Value;
          this.LastConfigValue[1] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[3].Value;
          this.LastConfigValue[2] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[4].Value;
          this.LastConfigValue[3] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[5].Value;
          this.LastConfigValue[4] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[6].Value;
          this.LastConfigValue[5] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[7].Value;
        }
        else if (!isSaved && !isEditing)
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[10].Value = true;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[DgvCurrentCellRowIndex].Cells[8].ReadOnly = false;
          // With all six slots null, an untouched new row whose value cells are still empty
          // compares as unchanged when it is left.
          for (int index = 0; index < 6; ++index)
            this.LastConfigValue[index] = null;
        }
        // BeginEdit(true) opens the current cell for editing with its contents selected, in every
        // one of the three cases.
        IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].BeginEdit(true);
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("EditToolStripMenuItem_Click:" + ex.ToString());
      }
    }

    /// <summary>
    /// Reacts only to column 4: its new text is passed to ChangeSceneComboBox with the channel and
    /// the row. A null value is skipped, such as when RowValidating writes back an all-null copy.
    /// </summary>
    private void ChanneldataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        int rowIndex = e.RowIndex;
        int columnIndex = e.ColumnIndex;
        if (rowIndex < 0)
          return;
        if (columnIndex == 4 && IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value != null)
          this.ChangeSceneComboBox(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value.ToString(), this.CurrentChannelInt, rowIndex);
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("ChanneldataGridView_CellValueChanged:" + ex.ToString());
      }
    }

    /// <summary>
    /// Sets the Save and Delete menu items from the clicked row's button text. A row showing the
    /// saved label disables Save, a row showing Save enables it, and a row never saved also
    /// disables Delete because it has no database record.
    /// </summary>
    private void ChanneldataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
      try
      {
        int rowIndex = e.RowIndex;
        if (rowIndex < 0)
          return;
        string text = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value.ToString();
        bool isSaved = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value);
        // Delete is enabled and the button cell locked up front; the branches below adjust these,
        // and any other button text returns with these defaults.
        this.DeleteToolStripMenuItem.Enabled = true;
        IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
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
          // A saved row that is being edited keeps Delete enabled.
          if (isSaved)
            return;
          this.DeleteToolStripMenuItem.Enabled = false;
        }
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("ChanneldataGridView_CellMouseClick:" + ex.ToString());
      }
    }

    /// <summary>
    /// Double-clicking a value cell enters edit mode the same way EditToolStripMenuItem_Click does,
    /// but for the clicked row instead of the selection.
    /// </summary>
    private void ChanneldataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        string text = string.Empty;
        bool isSaved = false;
        bool isEditing = false;
        int rowIndex = e.RowIndex;
        int columnIndex = e.ColumnIndex;
        // Header clicks and the id, number, button and flag columns are ignored; only columns 2 to
        // 7 start an edit.
        if (rowIndex < 0 || columnIndex < 2 || columnIndex > 7)
          return;
        text = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value.ToString();
        isSaved = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value);
        isEditing = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value);
        // A saved row not in edit mode is switched back to the Save label and its current values
        // are copied as the comparison baseline.
        if (isSaved && !isEditing)
        {
          if (MainWindow.Language_flag)
            text = "保存";
          else
            text = "Save";
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = true;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = false;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = text;
          this.LastConfigValue[0] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[2].Value;
          this.LastConfigValue[1] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value;
          this.LastConfigValue[2] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value;
          this.LastConfigValue[3] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[5].Value;
          this.LastConfigValue[4] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[6].Value;
          this.LastConfigValue[5] = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[7].Value;
        }
        else if (!isSaved && !isEditing)
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = true;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = false;
          for (int index = 0; index < 6; ++index)
            this.LastConfigValue[index] = null;
        }
        IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].BeginEdit(true);
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("ChanneldataGridView_CellDoubleClick:" + ex.ToString());
      }
    }

    /// <summary>
    /// Clicking the button cell in column 8 saves the row the same way SavetoolStripMenuItem_Click
    /// does, acting on the clicked row instead of the selected one.
    /// </summary>
    private void ChanneldataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        object[] configValues = null;
        int rowIndex = e.RowIndex;
        int columnIndex = e.ColumnIndex;
        bool isSaved = false;
        bool isEditing = false;
        long groupID = 0;
        bool valuesChanged = false;
        IRConfigDataBase database = new IRConfigDataBase("IRConfig");
        if (rowIndex < 0 || columnIndex != 8)
          return;
        string text = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value.ToString();
        isSaved = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value);
        isEditing = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value);
        // Both halves come down to the row not being in edit mode, so a click on a saved label
        // does nothing.
        if (!isEditing && !isSaved || !isEditing && isSaved)
          return;
        configValues = new object[6]
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[2].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[5].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[6].Value,
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[7].Value
        };
        if (isSaved)
        {
          // A saved row's id in column 0 identifies the GroupConfig record to update.
          groupID = Convert.ToInt64(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[0].Value);
          // ConfigValueValiding reports two things: its return value, and through valuesChanged whether
          // the values differ from LastConfigValue. A false return with valuesChanged set means the
          // changed values were rejected, so the row stays in edit mode. A false return with valuesChanged
          // clear means nothing changed, and the row is just marked saved without a database
          // write.
          if (!this.ConfigValueValiding(this.LastConfigValue, configValues, groupID, ref valuesChanged) && valuesChanged)
            return;
          if (!valuesChanged)
          {
            if (MainWindow.Language_flag)
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "已保存";
            else
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "Saved";
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = false;
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
          }
          else
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = false;
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
            // Same update, date stamp and device manager call as in the menu save path, using the
            // clicked row.
            database.ExecuteUpdate("GroupConfig", new object[7]
            {
              configValues[0],
              this.GroupAddressStrToInt(configValues[1].ToString()),
              this.DptStringToInt(configValues[2].ToString()),
              this.GetScene(configValues[3].ToString()),
              this.GetScene(configValues[4].ToString()),
              configValues[5],
              groupID
            });
            database.ExecuteUpdate("DevModificationDate", new object[2]
            {
              DateTime.Now,
              this.CurrentDeviceID
            });
            this.UpdateDeviceManager(this.CurrentChannelStr, groupID.ToString(), configValues[0].ToString(), configValues[1].ToString());
            if (MainWindow.Language_flag)
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "已保存";
            else
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "Saved";
          }
        }
        else
        {
          if (!this.ConfigValueValiding(configValues))
            return;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = false;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
          // Same Grouptable insert and id read-back as in the menu save path.
          database.ExecuteInsert("Grouptable", new object[9]
          {
            this.CurrentChannelInt,
            this.GroupAddressStrToInt(configValues[1].ToString()),
            this.DptStringToInt(configValues[2].ToString()),
            this.GetScene(configValues[3].ToString()),
            this.GetScene(configValues[4].ToString()),
            configValues[0],
            IRConfigFrom.CurrentDeviceName,
            configValues[5],
            this.CurrentDeviceID
          });
          database.ExecuteUpdate("DevModificationDate", new object[2]
          {
            DateTime.Now,
            this.CurrentDeviceID
          });
          groupID = database.ExecuteInquireID("DevChanGroup", new object[3]
          {
            IRConfigFrom.CurrentDeviceName,
            this.CurrentChannelInt,
            configValues[0]
          });
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[0].Value = groupID;
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value = true;
          if (MainWindow.Language_flag)
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "已保存";
          else
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "Saved";
          this.InsertDeviceManager(this.CurrentChannelStr, groupID.ToString(), configValues[0].ToString(), IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value.ToString());
          // As in the menu save, the 16-row limit counts the row just saved before a new blank row
          // is added.
          int count = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Count;
          if (count >= 16)
            return;
          if (MainWindow.Language_flag)
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add(null, count + 1, null, null, null, null, null, null, "保存", false, false);
          }
          else
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add(null, count + 1, null, null, null, null, null, null, "Save", false, false);
          }
        }
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("ChanneldataGridView_CellContentClick:" + ex.ToString());
      }
    }

    /// <summary>
    /// Runs when focus leaves a row. A row not in edit mode leaves freely. An edited row is
    /// compared with LastConfigValue, and if anything differs the user is asked whether to save: No
    /// writes the copy back, Yes updates or inserts as the save paths do, and e.Cancel set to true
    /// keeps focus on the row when validation fails.
    /// </summary>
    private void ChanneldataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
    {
      try
      {
        object[] configValues = null;
        int rowIndex = e.RowIndex;
        string text = string.Empty;
        bool isEditing = false;
        bool isSaved = false;
        bool valuesChanged = false;
        long groupID = 0;
        // The flags and button text are read before any branch, so the row's cells must already
        // hold values here.
        isEditing = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value);
        isSaved = Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value);
        text = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value.ToString();
        IRConfigDataBase database = new IRConfigDataBase("IRConfig");
        if (!isEditing)
        {
          e.Cancel = false;
        }
        else
        {
          configValues = new object[6]
          {
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[2].Value,
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value,
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value,
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[5].Value,
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[6].Value,
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[7].Value
          };
          // valueIndex reaches 6 only when all six values match the copy; the first difference
          // ends the loop early.
          int valueIndex;
          for (valueIndex = 0; valueIndex < 6; ++valueIndex)
          {
            // Values are compared with Equals, so an equal value typed again counts as unchanged.
            if (!Equals(this.LastConfigValue[valueIndex], configValues[valueIndex]))
              break;
          }
          // No change: the row leaves edit mode. A saved row gets its saved label back, while an
          // unsaved row keeps Save. For example, a new row left untouched has six null cells and a
          // null copy, so it matches here and stays unsaved.
          if (valueIndex == 6)
          {
            e.Cancel = false;
            if (isSaved)
            {
              if (MainWindow.Language_flag)
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "已保存";
              else
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "Saved";
            }
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = false;
            IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
          }
          else
          {
            // Answering No discards the edits by writing the copy back into columns 2 to 7; for a
            // row never saved the copy is all null, so its cells are emptied.
            if (MessageBoxClass.Show(MainWindow.Language_flag, "保存当前功能的更改吗？", "Save the current function changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
              e.Cancel = false;
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[2].Value = this.LastConfigValue[0];
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value = this.LastConfigValue[1];
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[4].Value = this.LastConfigValue[2];
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[5].Value = this.LastConfigValue[3];
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[6].Value = this.LastConfigValue[4];
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[7].Value = this.LastConfigValue[5];
              if (isSaved)
              {
                if (MainWindow.Language_flag)
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "已保存";
                else
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "Saved";
              }
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = false;
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
            }
            else if (isSaved)
            {
              // Saved row with changes the user wants kept: it is checked against the copy before
              // any write.
              groupID = Convert.ToInt64(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[0].Value);
              // A false return with valuesChanged set means the changed values were rejected; cancelling
              // keeps the focus on this row. A false return with valuesChanged clear means nothing
              // changed, so the row is only marked saved.
              if (!this.ConfigValueValiding(this.LastConfigValue, configValues, groupID, ref valuesChanged))
              {
                if (valuesChanged)
                {
                  e.Cancel = true;
                }
                else
                {
                  e.Cancel = false;
                  if (MainWindow.Language_flag)
                    IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "已保存";
                  else
                    IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "Saved";
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = false;
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
                }
              }
              else
              {
                // Validation passed with real changes, so the GroupConfig update, the modification
                // date and the device manager update run as in the other save paths, and focus may
                // leave.
                database.ExecuteUpdate("GroupConfig", new object[7]
                {
                  configValues[0],
                  this.GroupAddressStrToInt(configValues[1].ToString()),
                  this.DptStringToInt(configValues[2].ToString()),
                  this.GetScene(configValues[3].ToString()),
                  this.GetScene(configValues[4].ToString()),
                  configValues[5],
                  groupID
                });
                database.ExecuteUpdate("DevModificationDate", new object[2]
                {
                  DateTime.Now,
                  this.CurrentDeviceID
                });
                this.UpdateDeviceManager(this.CurrentChannelStr, groupID.ToString(), configValues[0].ToString(), configValues[1].ToString());
                e.Cancel = false;
                if (MainWindow.Language_flag)
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "已保存";
                else
                  IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "Saved";
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = false;
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].ReadOnly = true;
              }
            }
            else if (!this.ConfigValueValiding(configValues))
            {
              // An unsaved row that fails validation keeps the focus, with the user's values still
              // in its cells.
              e.Cancel = true;
            }
            else
            {
              // A valid new row is inserted and given its id as in the other save paths, but this
              // path appends no new blank row.
              database.ExecuteInsert("Grouptable", new object[9]
              {
                this.CurrentChannelInt,
                this.GroupAddressStrToInt(configValues[1].ToString()),
                this.DptStringToInt(configValues[2].ToString()),
                this.GetScene(configValues[3].ToString()),
                this.GetScene(configValues[4].ToString()),
                configValues[0],
                IRConfigFrom.CurrentDeviceName,
                configValues[5],
                this.CurrentDeviceID
              });
              database.ExecuteUpdate("DevModificationDate", new object[2]
              {
                DateTime.Now,
                this.CurrentDeviceID
              });
              groupID = database.ExecuteInquireID("DevChanGroup", new object[3]
              {
                IRConfigFrom.CurrentDeviceName,
                this.CurrentChannelInt,
                configValues[0]
              });
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[0].Value = groupID;
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[9].Value = true;
              if (MainWindow.Language_flag)
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "已保存";
              else
                IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[8].Value = "Saved";
              this.InsertDeviceManager(this.CurrentChannelStr, groupID.ToString(), configValues[0].ToString(), IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[3].Value.ToString());
              e.Cancel = false;
              IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[rowIndex].Cells[10].Value = false;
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

    /// <summary>
    /// Adds a blank row only when the last row is already saved and the channel has fewer than 16
    /// rows.
    /// </summary>
    private void NewtoolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        int count = IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Count;
        // With an empty grid, Rows[count - 1] throws and the catch below only logs it.
        if (!Convert.ToBoolean(IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows[count - 1].Cells[9].Value) || count >= 16)
          return;
        if (MainWindow.Language_flag)
        {
          // The new row is numbered count + 1 in column 1, carries the Save label and has both
          // flags false, so it starts out neither saved nor editing.
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add(null, count + 1, null, null, null, null, null, null, "保存", false, false);
        }
        else
        {
          IRConfigFrom.ChanneldataGridView[this.CurrentChannelInt].Rows.Add(null, count + 1, null, null, null, null, null, null, "Save", false, false);
        }
      }
      catch (Exception ex)
      {
        this.AddToKBusAbnormalDiaryTxt("NewtoolStripMenuItem_Click: " + ex.ToString());
      }
    }
  }
}
