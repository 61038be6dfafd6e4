/*
 * Lets the user split one row's columns into match columns and columns to overwrite, then query,
 * update or delete that table through IRConfigDataBase, showing before and after results in the
 * two grids of DataBaseTestForm. RefreshInf must supply the columns and values first; both checked
 * lists get the same names, so index i in either list stands for Column[i] and Value[i]. The two
 * ItemCheck handlers keep a column from being checked in both lists and copy the checked values
 * into the value list boxes. Each button builds parallel name and value arrays from the checked
 * indices and compares row counts to word the message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace test_program_for_Falcon
{
    public partial class UpdateForm : Form
    {
        private String ConfigFile = String.Empty;
        private String Table;
        /// <summary>
        /// Column and Value are parallel: Value[i] is the value sent for Column[i].
        /// </summary>
        private String[] Column;
        private object[] Value;
        /// <summary>
        /// Per-index copies of each list's check state, kept because CheckedItems has not changed
        /// yet while ItemCheck is running.
        /// </summary>
        private bool[] InquireChecked;
        private bool[] UpdateChecked;
        public UpdateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lists are emptied before the arrays are nulled, so no item is left whose check could
        /// reach the null arrays; any exception is swallowed.
        /// </summary>
        public void RefreshInf()
        {
            try
            {
                this.InquireBasecheckedListBox.Items.Clear();
                this.UpdateObjectcheckedListBox.Items.Clear();
                this.InquireBaseValuelistBox.Items.Clear();
                this.UpdateValuelistBox.Items.Clear();
                ConfigFile = String.Empty;
                Table = String.Empty;
                Column = null;
                Value = null;
                InquireChecked = null;
                UpdateChecked = null;
            }
            catch { }
        }
        /// <summary>
        /// value needs at least as many entries as column, because the handlers index Value by list
        /// position; a null column throws at AddRange and the catch leaves the lists empty.
        /// </summary>
        public void RefreshInf(String configFile, String table, String[] column, object[] value)
        {
            try
            {
                this.InquireBasecheckedListBox.Items.Clear();
                this.UpdateObjectcheckedListBox.Items.Clear();
                this.InquireBaseValuelistBox.Items.Clear();
                this.UpdateValuelistBox.Items.Clear();
                ConfigFile = configFile;
                Table = table;
                Column = column;
                Value = value;
                this.UpdateObjectcheckedListBox.Items.AddRange(column);
                this.InquireBasecheckedListBox.Items.AddRange(column);
                InquireChecked = new bool[column.Length];
                UpdateChecked = new bool[column.Length];
                for (int i = 0; i < column.Length; i++)
                {
                    UpdateChecked[i] = false;
                    InquireChecked[i] = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Fills the contrast grid with the whole table and the main grid with the matching rows;
        /// for example, 10 rows of which 3 match gives the counts 3 and 10 in the message.
        /// </summary>
        private void Iquirebutton_Click(object sender, EventArgs e)
        {
            int contrastNum = 0;
            int publicNum = 0;
            int n = this.InquireBasecheckedListBox.CheckedItems.Count;
            String[] column = new String[n];
            Object[] value = new Object[n];
            for (int i = 0; i < n; i++)
            {
                column[i] = this.InquireBasecheckedListBox.CheckedItems[i].ToString();
                // CheckedIndices[i] and CheckedItems[i] refer to the same item, so each name is
                // paired with its own value.
                value[i] = Value[this.InquireBasecheckedListBox.CheckedIndices[i]];
            }
            IRConfigDataBase database = new IRConfigDataBase(ConfigFile);
            DataTable dtable = database.ExecuteInquire(Table);
            contrastNum = dtable.Select().Length;
            DataBaseTestForm.SetContrastdataGridViewDataSource(dtable);
            dtable = database.ExecuteInquire(Table, column, value);
            publicNum = dtable.Select().Length;
            DataBaseTestForm.SetPublicdataGridViewDataSource(dtable);
            this.Messagelabel.Text = "本次查询成功！当前表格显示的是[ " + publicNum + " ]条【查询后的数据】，参照表显示的是[ " + contrastNum + " ]条【查询前的数据】。";
        }

        /// <summary>
        /// Needs at least one match column and one column to overwrite; the new values come from
        /// the same row as the match values.
        /// </summary>
        private void Updatebutton_Click(object sender, EventArgs e)
        {
            int contrastNum = 0;
            int publicNum = 0;
            int n = this.InquireBasecheckedListBox.CheckedItems.Count;
            int m = this.UpdateObjectcheckedListBox.CheckedItems.Count;
            if (m <= 0 || n <= 0)
            {
                MessageBox.Show("在更新数据条的值时，查询根据和更新对象的均不能为空！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            String[] uColumns = new String[m];
            String[] iColumns = new String[n];
            Object[] uValue = new Object[m];
            Object[] iValue = new Object[n];
            for (int i = 0; i < m; i++)
            {
                uColumns[i] = this.UpdateObjectcheckedListBox.CheckedItems[i].ToString();
                uValue[i] = Value[this.UpdateObjectcheckedListBox.CheckedIndices[i]];
            }
            for (int i = 0; i < n; i++)
            {
                iColumns[i] = this.InquireBasecheckedListBox.CheckedItems[i].ToString();
                iValue[i] = Value[this.InquireBasecheckedListBox.CheckedIndices[i]];
            }
            IRConfigDataBase database = new IRConfigDataBase(ConfigFile);
            // Rows matching before the update go to the contrast grid; because the two lists never
            // share a column, updated rows still match and are queried again afterwards.
            DataTable dtable = database.ExecuteInquire(Table, iColumns, iValue);
            DataBaseTestForm.SetContrastdataGridViewDataSource(dtable);
            contrastNum = dtable.Select().Length;
            int sum = database.ExecuteUpdate(Table, uColumns, iColumns, uValue, iValue);
            dtable = database.ExecuteInquire(Table, iColumns, iValue);
            DataBaseTestForm.SetPublicdataGridViewDataSource(dtable);
            publicNum = dtable.Select().Length;
            // Success means the affected count equals the rows that match after the update, e.g. 2
            // rows updated and 2 found.
            if (sum == publicNum)
            {
                this.Messagelabel.Text = "更新成功！当前表格显示的是[ " + publicNum + " ]条【更新后的数据】，参照表显示的是[ " + contrastNum + " ]条【更新前的数据】。";
            }
            else
            {
                this.Messagelabel.Text = "在更新时出现错误！根据更新条件查询出的数据条数和被更新的数据条数不一致！！！！！";
            }
        }

        /// <summary>
        /// Matching rows go to the contrast grid before the delete, and the whole remaining table
        /// goes to the main grid after it.
        /// </summary>
        private void Deletebutton_Click(object sender, EventArgs e)
        {
            int contrastNum = 0;
            int publicNum = 0;
            int n = this.InquireBasecheckedListBox.CheckedItems.Count;
            String[] column = new String[n];
            Object[] value = new Object[n];
            for (int i = 0; i < n; i++)
            {
                column[i] = this.InquireBasecheckedListBox.CheckedItems[i].ToString();
                value[i] = Value[this.InquireBasecheckedListBox.CheckedIndices[i]];
            }
            IRConfigDataBase database = new IRConfigDataBase(ConfigFile);
            DataTable dtable = database.ExecuteInquire(Table);
            int sum = dtable.Select().Length;
            dtable = database.ExecuteInquire(Table, column, value);
            DataBaseTestForm.SetContrastdataGridViewDataSource(dtable);
            contrastNum = dtable.Select().Length;
            int resultNum = database.ExecuteDelete(Table, column, value);
            dtable = database.ExecuteInquire(Table);
            DataBaseTestForm.SetPublicdataGridViewDataSource(dtable);
            publicNum = dtable.Select().Length;
            // For example, with 10 rows and 3 matches, a delete count of 3 reports 7 remaining and
            // 3 deleted.
            if (resultNum == contrastNum)
            {
                this.Messagelabel.Text = "删除成功！当前表格显示[ " + publicNum + " ]条【删除后剩下的所有数据】," + "参照表显示[ " + contrastNum + " ]条【已被删除的数据】";

            }
            else
            {
                this.Messagelabel.Text = "在删除时出现错误！根据删除条件查询出的数据条数和被删除的数据条数不一致！！！！！";
            }
        }

        private void InquireBasecheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            // Checking a column here unchecks it in the update list, which fires that list's
            // ItemCheck with Unchecked and clears its flag.
            if (e.NewValue.ToString() == CheckState.Checked.ToString())
            {
                InquireChecked[e.Index] = true;
                if (UpdateChecked[e.Index])
                {
                    this.UpdateObjectcheckedListBox.SetItemChecked(e.Index, false);
                }
            }
            else
            {
                InquireChecked[e.Index] = false;
            }
            // The value box is rebuilt from the flags, listing values in column order.
            this.InquireBaseValuelistBox.Items.Clear();
            for (int i = 0; i < InquireChecked.Length; i++)
            {
                if (InquireChecked[i])
                {
                    InquireBaseValuelistBox.Items.Add(Value[i].ToString());
                }
            }
        }

        /// <summary>
        /// Mirrors the match-list handler: checking here unchecks the same index in the match list,
        /// and the update value box is rebuilt from UpdateChecked.
        /// </summary>
        private void UpdateObjectcheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            if (e.NewValue.ToString() == CheckState.Checked.ToString())
            {
                UpdateChecked[e.Index] = true;
                if (InquireChecked[e.Index])
                {
                    this.InquireBasecheckedListBox.SetItemChecked(e.Index, false);
                }
            }
            else
            {
                UpdateChecked[e.Index] = false;
            }
            this.UpdateValuelistBox.Items.Clear();
            for (int i = 0; i < UpdateChecked.Length; i++)
            {
                if (UpdateChecked[i])
                {
                    UpdateValuelistBox.Items.Add(Value[i].ToString());
                }
            }
        }

    }
}
