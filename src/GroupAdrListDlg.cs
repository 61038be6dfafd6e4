/*
 * Edits ten group telegram lists of one kind, read or write, in a dialog that stacks ten ListViews
 * and shows only the one picked in List_comboBox. The constructor copies the incoming items. Add
 * validates the edit fields into a new numbered item, Delete removes items and renumbers, and OK
 * rewrites all ten lists to the software config database. ListViewItemCC and
 * GroupTelegramListIndex are the public results: after Cancel they hold the incoming lists and
 * index, and after OK the edited lists and the list selected then.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 组报文序列：编辑十个读序列或十个写序列（组地址、优先级、数据类型、值、延时），确定时保存到软件配置文件的 GroupTelegramTable。
    /// 每一项的子项为 [0]"" [1]序号 [2]组地址 [3]优先级 [4]数据类型 [5]值 [6]延时(秒)。
    /// </summary>
    public class GroupAdrListDlg : Form
    {
        public int GroupTelegramListIndex;
        /// <summary>
        /// After Cancel each slot holds the collection passed in, or an empty one, and after OK it
        /// holds the Items of this dialog's own list views.
        /// </summary>
        public ListView.ListViewItemCollection[] ListViewItemCC = new ListView.ListViewItemCollection[10];

        private readonly bool IsRead;
        private readonly ListView[] Lists = new ListView[10];
        private ComboBox List_comboBox, Prio_comboBox, DataType_comboBox;
        private TextBox GroupAddress_textBox;
        private NumericUpDown Value_numericUpDown, Delay_numericUpDown;

        /// <summary>
        /// lists must have at least ten slots, and listIndex must be 0 to 9, since it becomes both
        /// the visible list and List_comboBox's selection.
        /// </summary>
        public GroupAdrListDlg(ListView.ListViewItemCollection[] lists, int listIndex, bool isRead)
        {
            bool ch = MainWindow.Language_flag;
            IsRead = isRead;
            GroupTelegramListIndex = listIndex;
            Text = isRead ? MessageString._String(ch, "读序列", "Read list") : MessageString._String(ch, "写序列", "Write list");
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(560, 360);

            Panel listPanel = new Panel { Dock = DockStyle.Fill };
            for (int i = 0; i < 10; i++)
            {
                // All ten lists fill the same panel, and visibility alone decides which one shows.
                ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true, Visible = i == listIndex };
                // A zero-width first column matches the empty item text, so the visible data
                // starts at sub-item 1.
                list.Columns.Add("", 0);
                list.Columns.Add(MessageString._String(ch, "序号", "No."), 45);
                list.Columns.Add(MessageString._String(ch, "组地址", "Group address"), 110);
                list.Columns.Add(MessageString._String(ch, "优先级", "Priority"), 80);
                list.Columns.Add(MessageString._String(ch, "数据类型", "Data type"), 80);
                list.Columns.Add(MessageString._String(ch, "值", "Value"), 60);
                // The delay column is hidden for read lists, whose items store a delay of 0.
                list.Columns.Add(MessageString._String(ch, "延时(秒)", "Delay(s)"), isRead ? 0 : 70);
                if (lists[i] != null)
                {
                    foreach (ListViewItem item in lists[i])
                    {
                        // A fresh item: under Mono a clone of an item built in a list never shown draws its sub-items out of place.
                        list.Items.Add(new ListViewItem(item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()));
                    }
                }
                Lists[i] = list;
                // Cancel hands back the lists as they came, with no slot left null.
                ListViewItemCC[i] = lists[i] ?? new ListView().Items;
                listPanel.Controls.Add(list);
            }

            FlowLayoutPanel edit = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
            List_comboBox = AddCombo(edit, MessageString._String(ch, "序列", "List"), 70);
            for (int i = 1; i <= 10; i++)
            {
                List_comboBox.Items.Add(i.ToString());
            }
            // The selection is set before the handler is attached, so it does not rerun the
            // visibility loop the constructor already applied.
            List_comboBox.SelectedIndex = listIndex;
            List_comboBox.SelectedIndexChanged += List_comboBox_SelectedIndexChanged;
            edit.SetFlowBreak(List_comboBox, true);
            edit.Controls.Add(new Label { Text = MessageString._String(ch, "组地址", "Group address"), AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            GroupAddress_textBox = new TextBox { Name = "GroupAddress_textBox", Text = "0/0/1", Width = 70 };
            edit.Controls.Add(GroupAddress_textBox);
            Prio_comboBox = AddCombo(edit, MessageString._String(ch, "优先级", "Priority"), 70);
            Prio_comboBox.Items.AddRange(new object[] { "System", "High", "Alarm", "Low" });
            // Index 3 selects Low as the default priority.
            Prio_comboBox.SelectedIndex = 3;
            DataType_comboBox = AddCombo(edit, MessageString._String(ch, "数据类型", "Data type"), 70);
            DataType_comboBox.Items.AddRange(new object[] { "On/Off", "4Bit", "Byte" });
            DataType_comboBox.SelectedIndex = 0;
            edit.Controls.Add(new Label { Text = MessageString._String(ch, "值", "Value"), AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            // The spinner allows 0 to 255, and Addbutton_Click narrows that range by data type.
            Value_numericUpDown = new NumericUpDown { Name = "Value_numericUpDown", Maximum = 255, Width = 55 };
            edit.Controls.Add(Value_numericUpDown);
            if (!isRead)
            {
                edit.Controls.Add(new Label { Text = MessageString._String(ch, "延时(秒)", "Delay(s)"), AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
                // Created only for write lists; Addbutton_Click reads it only when IsRead is
                // false.
                Delay_numericUpDown = new NumericUpDown { Name = "Delay_numericUpDown", Maximum = 10000, Width = 60 };
                edit.Controls.Add(Delay_numericUpDown);
            }

            // Right-to-left flow shows the buttons in reverse order of adding: Add, Delete, OK,
            // Cancel from left to right.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            AddButton(buttons, "Cancelbutton", MessageString._String(ch, "取消", "Cancel"), (s, e) => Close());
            AddButton(buttons, "Okbutton", MessageString._String(ch, "确定", "OK"), Okbutton_Click);
            AddButton(buttons, "Deletebutton", MessageString._String(ch, "删除", "Delete"), Deletebutton_Click);
            AddButton(buttons, "Addbutton", MessageString._String(ch, "添加", "Add"), Addbutton_Click);

            // The fill panel is added first and the top and bottom bars after it, so the bars take
            // their edges and the lists get the rest.
            Controls.Add(listPanel);
            Controls.Add(edit);
            Controls.Add(buttons);
        }

        private static ComboBox AddCombo(Control parent, string label, int width)
        {
            parent.Controls.Add(new Label { Text = label, AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = width };
            parent.Controls.Add(box);
            return box;
        }

        private static void AddButton(Control parent, string name, string text, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text };
            button.Click += click;
            parent.Controls.Add(button);
        }

        /// <summary>
        /// This is the list shown now, chosen by List_comboBox's index, and both Add and Delete
        /// work on it.
        /// </summary>
        private ListView CurrentList { get { return Lists[List_comboBox.SelectedIndex]; } }

        private void List_comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                Lists[i].Visible = i == List_comboBox.SelectedIndex;
            }
        }

        private void Addbutton_Click(object sender, EventArgs e)
        {
            bool ch = MainWindow.Language_flag;
            string[] parts = GroupAddress_textBox.Text.Trim().Split('/');
            int main, middle, sub;
            // The ranges are main 0-31, middle 0-7 and sub 0-255. For example, " 01/2/3 " is
            // trimmed, parsed and stored as "1/2/3", while "32/0/1" is rejected.
            if (parts.Length != 3 || !int.TryParse(parts[0], out main) || !int.TryParse(parts[1], out middle) || !int.TryParse(parts[2], out sub)
                || main < 0 || main > 31 || middle < 0 || middle > 7 || sub < 0 || sub > 255)
            {
                MessageBoxClass.Show(ch, "组地址格式为 主/中/子 (0-31/0-7/0-255)！", "The group address format is main/middle/sub (0-31/0-7/0-255)!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // On/Off allows 0-1, 4Bit 0-15 and Byte 0-255; for example, 4Bit with a value of 20 is
            // rejected.
            int max = DataType_comboBox.SelectedIndex == 0 ? 1 : DataType_comboBox.SelectedIndex == 1 ? 15 : 255;
            if (Value_numericUpDown.Value > max)
            {
                MessageBoxClass.Show(ch, "值的范围为0到" + max + "!", "The range of values from 0 to " + max + "!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ListViewItem item = new ListViewItem("");
            // Numbering continues from the current count, so a list of 3 items gets item No. 4.
            item.SubItems.Add((CurrentList.Items.Count + 1).ToString());
            item.SubItems.Add(main + "/" + middle + "/" + sub);
            item.SubItems.Add(Prio_comboBox.Text);
            item.SubItems.Add(DataType_comboBox.Text);
            item.SubItems.Add(((int)Value_numericUpDown.Value).ToString());
            // Read lists store a delay of 0 because they have no delay spinner.
            item.SubItems.Add(IsRead ? "0" : ((int)Delay_numericUpDown.Value).ToString());
            CurrentList.Items.Add(item);
        }

        private void Deletebutton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in CurrentList.SelectedItems)
            {
                CurrentList.Items.Remove(item);
            }
            // Renumbering keeps No. equal to position after removal: deleting No. 2 from 1, 2, 3
            // leaves 1, 2.
            for (int i = 0; i < CurrentList.Items.Count; i++)
            {
                CurrentList.Items[i].SubItems[1].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// 保存十个序列并返回选中的序列。
        /// </summary>
        private void Okbutton_Click(object sender, EventArgs e)
        {
            string opCmd = IsRead ? "Read" : "Write";
            IRConfigDataBase database = new IRConfigDataBase("SoftwareConfig");
            for (int i = 0; i < 10; i++)
            {
                // Each list is saved by first calling ExecuteDelete with the operation and list
                // index as keys, then inserting one row per item. Empty lists still get the delete
                // call.
                database.ExecuteDelete("GroupTelegramTableData", new object[] { opCmd, i });
                foreach (ListViewItem item in Lists[i].Items)
                {
                    // Value and delay are converted to int, so sub-items 5 and 6 must hold integer
                    // text, and items copied from the incoming lists need at least seven
                    // sub-items.
                    database.ExecuteInsert("GroupTelegramTable", new object[] { opCmd, i, item.SubItems[2].Text, item.SubItems[3].Text,
                        item.SubItems[4].Text, Convert.ToInt32(item.SubItems[5].Text), Convert.ToInt32(item.SubItems[6].Text) });
                }
                // The results now point at this dialog's own collections rather than the ones
                // passed in.
                ListViewItemCC[i] = Lists[i].Items;
            }
            // The index recorded is the list selected at OK, not the one the dialog opened with.
            GroupTelegramListIndex = List_comboBox.SelectedIndex;
            Close();
        }
    }
}
