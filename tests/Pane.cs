using System.Linq;
using System.Windows.Forms;

namespace test_program_for_Falcon.Tests
{
    /// <summary>
    /// The IRConfig pane as a user works it: tree nodes selected, menu items clicked, grid cells
    /// edited, with the grid's own events raised so the pane's handlers run as wired.
    /// </summary>
    public static class Pane
    {
        public static IRConfigFrom Irc { get { return MainWindow._IRConfigFrom; } }

        public static T Get<T>(string field) { return Ui.Field<T>(Irc, field); }

        public static void Click(string item)
        {
            ToolStripItem menu = Get<ToolStripItem>(item);
            Ui.Run(() => menu.PerformClick());
        }

        public static TreeView DeviceTree { get { return Get<TreeView>("DevicetreeView"); } }

        public static TreeNode Root { get { return Ui.Run(() => DeviceTree.Nodes[0]); } }

        public static TreeNode Device(int i) { return Ui.Run(() => DeviceTree.Nodes[0].Nodes[i]); }

        public static void Select(TreeNode node) { Ui.Run(() => DeviceTree.SelectedNode = node); }

        /// <summary>Adds a device from the device manager's menu and returns its node.</summary>
        public static TreeNode NewDevice()
        {
            Select(Root);
            Click("NewDeviceToolStripMenuItem");
            return Ui.Run(() => DeviceTree.SelectedNode);
        }

        public static DataGridView Grid(int channel) { return IRConfigFrom.ChanneldataGridView[channel]; }

        public static void Raise(object control, string method, params object[] args) { Ui.Run(() => Ui.Call(control, method, args)); }

        public static void ShowChannel(int channel)
        {
            TabControl tabs = Get<TabControl>("IRGroupConfigtabcontrol");
            Ui.Run(() => tabs.SelectedIndex = channel);
        }

        /// <summary>Double-clicks a row into edit mode and types its values.</summary>
        public static void EditRow(int channel, int row, params object[] values)
        {
            ShowChannel(channel);
            DataGridView grid = Grid(channel);
            Ui.Run(() => grid.CurrentCell = grid.Rows[row].Cells[2]);
            Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, row));
            Ui.Run(() =>
            {
                grid.EndEdit();
                for (int i = 0; i < values.Length; i++)
                    if (values[i] != null) grid.Rows[row].Cells[2 + i].Value = values[i];
            });
        }

        /// <summary>Clicks the row's Save button.</summary>
        public static void SaveRow(int channel, int row)
        {
            Raise(Grid(channel), "OnCellContentClick", new DataGridViewCellEventArgs(8, row));
        }

        public static string Cell(int channel, int row, int column)
        {
            return Ui.Run(() => (Grid(channel).Rows[row].Cells[column].Value ?? "").ToString());
        }

        public static string[] Children(TreeNode node) { return Ui.Run(() => node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()); }
    }
}
