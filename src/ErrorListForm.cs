/*
 * A dockable error list shared through a static ListView. Other code clears and fills it through
 * the static methods, and a double-click on an entry passes its channel and ID to
 * MainWindow.JumpToIRGroupWrongRow.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 错误列表窗口。每一项的子项为：[0]ID [1]主命令 [2]通道(0-3 为通道表，4 为命令库) [3]序号 [4]设备 [5]错误信息。
    /// 双击一项跳到出错的行。
    /// </summary>
    public class ErrorListForm : DockContent
    {
        /// <summary>
        /// 错误列表，供其他窗口使用
        /// </summary>
        public static ListView ErrorStaticlistView = null;

        private ListView ErrorlistView;

        public ErrorListForm()
        {
            ErrorlistView = new ListView();
            ErrorlistView.Dock = DockStyle.Fill;
            ErrorlistView.View = View.Details;
            ErrorlistView.FullRowSelect = true;
            ErrorlistView.GridLines = true;
            ErrorlistView.MultiSelect = false;
            // Zero widths hide the ID, main-command and channel columns, which hold the data the
            // jump needs but are not shown.
            foreach (int width in new int[] { 0, 0, 0, 50, 150, 600 })
            {
                ErrorlistView.Columns.Add("", width);
            }
            ErrorlistView.MouseDoubleClick += new MouseEventHandler(ErrorlistView_MouseDoubleClick);
            Controls.Add(ErrorlistView);

            Text = "ErrorList";
            HideOnClose = true;
            DockAreas = DockAreas.Float | DockAreas.DockBottom | DockAreas.DockTop | DockAreas.Document;
            DockStateChanged += new EventHandler(ErrorListForm_DockStateChanged);
            // The static field points at the last constructed list, so a form must exist before
            // the static methods are called.
            ErrorStaticlistView = ErrorlistView;
        }

        /// <summary>
        /// 窗口在语言读出之前创建，所以在显示时才设置文字。
        /// </summary>
        private void ErrorListForm_DockStateChanged(object sender, EventArgs e)
        {
            // Only the three visible columns get captions.
            TabText = MessageString._String(MainWindow.Language_flag, "错误列表", "Error List");
            ErrorlistView.Columns[3].Text = MessageString._String(MainWindow.Language_flag, "序号", "No.");
            ErrorlistView.Columns[4].Text = MessageString._String(MainWindow.Language_flag, "设备", "Device");
            ErrorlistView.Columns[5].Text = MessageString._String(MainWindow.Language_flag, "说明", "Description");
        }

        public static void ErrorListClear()
        {
            ErrorStaticlistView.Items.Clear();
        }

        public static void ErrorListAdd(ListViewItem item)
        {
            ErrorStaticlistView.Items.Add(item);
        }

        public static void ErrorListAddRange(ListViewItem[] items)
        {
            ErrorStaticlistView.Items.AddRange(items);
        }

        private void ErrorlistView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null when the click lands on empty space below the items, and
            // nothing happens then.
            ListViewItem item = ErrorlistView.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                // Sub-items 2 and 0 must hold integer text, channel then ID, because int.Parse
                // throws otherwise.
                MainWindow.JumpToIRGroupWrongRow(int.Parse(item.SubItems[2].Text), int.Parse(item.SubItems[0].Text));
            }
        }
    }
}
