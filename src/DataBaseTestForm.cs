using System;
using System.Data;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 数据库测试窗口：当前表格与参照表
    /// </summary>
    public class DataBaseTestForm : DockContent
    {
        private static DataGridView PublicdataGridView = null, ContrastdataGridView = null;
        private DataGridView Publicgrid, Contrastgrid;

        public DataBaseTestForm()
        {
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            Publicgrid = new DataGridView();
            Publicgrid.Dock = DockStyle.Fill;
            Contrastgrid = new DataGridView();
            Contrastgrid.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(Publicgrid);
            split.Panel2.Controls.Add(Contrastgrid);
            Controls.Add(split);
            Text = "DataBase";
            TabText = MessageString._String(MainWindow.Language_flag, "数据库", "Database");
            HideOnClose = true;
            PublicdataGridView = Publicgrid;
            ContrastdataGridView = Contrastgrid;
        }

        public static void SetPublicdataGridViewDataSource(DataTable table)
        {
            PublicdataGridView.DataSource = table;
        }

        public static void SetContrastdataGridViewDataSource(DataTable table)
        {
            ContrastdataGridView.DataSource = table;
        }
    }
}
