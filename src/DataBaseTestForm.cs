/*
 * A dockable database test view. The top bar picks a file alias and a table; Show loads that table
 * into the current grid and empties the reference grid; a double-clicked row is handed to a reused
 * UpdateForm. Both grids are also published through static fields, so the static setters, whoever
 * calls them, fill the grids of the most recently constructed instance.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 数据库测试窗口：选择文件和表格后在当前表格中显示；选中一行时把它的列和值交给更新配置窗口（UpdateForm），
    /// 由它查询、更新或删除，参照表显示操作前的数据。
    /// </summary>
    public class DataBaseTestForm : DockContent
    {
        /// <summary>
        /// Static handles to the grids of the last constructed instance. The static setters below
        /// write through them, so a form must have been created before they are called.
        /// </summary>
        private static DataGridView PublicdataGridView = null, ContrastdataGridView = null;
        private ComboBox File_comboBox, Table_comboBox;
        private DataGridView Publicgrid, Contrastgrid;
        private UpdateForm _UpdateForm;

        private Label File_label, Table_label;
        private Button Showbutton;
        private GroupBox Public_groupBox, Contrast_groupBox;

        public DataBaseTestForm()
        {
            Text = "DataBase";
            HideOnClose = true;
            DockStateChanged += new EventHandler(DataBaseTestForm_DockStateChanged);

            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            File_label = new Label { AutoSize = true, Margin = new Padding(3, 7, 0, 0) };
            bar.Controls.Add(File_label);
            File_comboBox = new ComboBox { Name = "File_comboBox", DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            File_comboBox.Items.AddRange(new object[] { "IRConfig", "IRCode", "SoftwareConfig", "DebugConfig" });
            File_comboBox.SelectedIndex = 0;
            bar.Controls.Add(File_comboBox);
            Table_label = new Label { AutoSize = true, Margin = new Padding(3, 7, 0, 0) };
            bar.Controls.Add(Table_label);
            Table_comboBox = new ComboBox { Name = "Table_comboBox", DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
            Table_comboBox.Items.AddRange(new object[] { "IRDevicestable", "Grouptable", "DeviceCommandtable", "Commandtable", "ElectronicEquipmenttable",
                "RecentFilestable", "LastConfigtable", "GroupTelegramTable" });
            Table_comboBox.SelectedIndex = 0;
            bar.Controls.Add(Table_comboBox);
            Showbutton = new Button { Name = "Showbutton" };
            Showbutton.Click += Showbutton_Click;
            bar.Controls.Add(Showbutton);

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            // Values edited in the current table are what a chosen row hands to UpdateForm.
            Publicgrid = NewGrid("Publicgrid", false);
            // The reference grid is read-only and shows only data placed there through
            // SetContrastdataGridViewDataSource.
            Contrastgrid = NewGrid("Contrastgrid", true);
            Publicgrid.CellDoubleClick += Publicgrid_CellDoubleClick;
            Public_groupBox = Captioned(Publicgrid);
            Contrast_groupBox = Captioned(Contrastgrid);
            split.Panel1.Controls.Add(Public_groupBox);
            split.Panel2.Controls.Add(Contrast_groupBox);
            Controls.Add(split);
            // The top bar is added after the fill split because docking handles the last-added
            // control first, so the bar takes the top edge and the split gets only the remaining
            // space.
            Controls.Add(bar);
            PublicdataGridView = Publicgrid;
            ContrastdataGridView = Contrastgrid;
        }

        /// <summary>
        /// 窗口在语言读出之前创建，所以在显示时才设置文字。
        /// </summary>
        private void DataBaseTestForm_DockStateChanged(object sender, EventArgs e)
        {
            bool ch = MainWindow.Language_flag;
            TabText = MessageString._String(ch, "数据库", "Database");
            File_label.Text = MessageString._String(ch, "文件", "File");
            Table_label.Text = MessageString._String(ch, "表格", "Table");
            Showbutton.Text = MessageString._String(ch, "显示", "Show");
            Public_groupBox.Text = MessageString._String(ch, "当前表格", "Current table");
            Contrast_groupBox.Text = MessageString._String(ch, "参照表", "Reference table");
        }

        private static DataGridView NewGrid(string name, bool readOnly)
        {
            // Single full-row selection and no placeholder new row keep the grid to the rows of
            // its data source.
            return new DataGridView { Name = name, Dock = DockStyle.Fill, ReadOnly = readOnly, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        }

        private static GroupBox Captioned(DataGridView grid)
        {
            GroupBox box = new GroupBox { Dock = DockStyle.Fill };
            box.Controls.Add(grid);
            return box;
        }

        public static void SetPublicdataGridViewDataSource(DataTable table)
        {
            PublicdataGridView.DataSource = table;
        }

        public static void SetContrastdataGridViewDataSource(DataTable table)
        {
            ContrastdataGridView.DataSource = table;
        }

        private void Showbutton_Click(object sender, EventArgs e)
        {
            // The file alias goes to the IRConfigDataBase constructor and the table name to
            // ExecuteInquire. The returned DataTable replaces whatever the current grid showed.
            SetPublicdataGridViewDataSource(new IRConfigDataBase(File_comboBox.Text).ExecuteInquire(Table_comboBox.Text));
            // Clearing the reference grid keeps data from an earlier table from appearing beside a
            // new one.
            SetContrastdataGridViewDataSource(null);
        }

        /// <summary>
        /// 把选中行的列名和值交给更新配置窗口。
        /// </summary>
        private void Publicgrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header row has index -1, and a row not bound to a DataRowView yields null. Both
            // cases end the handler without opening anything.
            DataRowView row = e.RowIndex < 0 ? null : Publicgrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (row == null)
            {
                return;
            }
            // One UpdateForm is reused across double-clicks and is rebuilt only after it has been
            // closed and disposed.
            if (_UpdateForm == null || _UpdateForm.IsDisposed)
            {
                _UpdateForm = new UpdateForm();
            }
            // Column names are read from the row's table in column order, so they line up by
            // position with ItemArray, the row's values passed next.
            string[] columns = row.Row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            _UpdateForm.RefreshInf(File_comboBox.Text, Table_comboBox.Text, columns, row.Row.ItemArray);
            // Showing with this form as owner ties the update window to it, and Activate brings an
            // already open one to the front.
            _UpdateForm.Show(this);
            _UpdateForm.Activate();
        }
    }
}
