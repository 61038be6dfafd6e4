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

        public static TreeView CodeTree { get { return Get<TreeView>("ElectricaltreeView"); } }

        /// <summary>A node of the learning-code manager by its path of texts; no path gives the root.</summary>
        public static TreeNode CodeNode(params string[] path)
        {
            return Ui.Run(() => path.Aggregate(CodeTree.Nodes[0], (n, text) => n.Nodes.Cast<TreeNode>().Single(c => c.Text == text)));
        }

        /// <summary>Right-clicks a node of the learning-code manager; returns an item of the menu it shows.</summary>
        public static ToolStripItem RightClick(TreeNode node, string item)
        {
            Raise(CodeTree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 0, 0));
            ToolStripItem menu = Get<ToolStripItem>(item);
            Xunit.Assert.True(Ui.Run(() => menu.Available), item + " is not in the menu");
            return menu;
        }

        /// <summary>Right-clicks a node and clicks the menu item; dialogs go to the handlers queued with Ui.Expect.</summary>
        public static void Menu(TreeNode node, string item)
        {
            ToolStripItem menu = RightClick(node, item);
            Ui.Run(() => menu.PerformClick());
        }

        /// <summary>Right-clicks a node and clicks the menu item that opens a modal dialog; returns the open dialog.</summary>
        public static T MenuOpening<T>(TreeNode node, string item) where T : Form
        {
            ToolStripItem menu = RightClick(node, item);
            return Opening<T>(() => menu.PerformClick());
        }

        /// <summary>Left-clicks a node: as on Windows, the tree selects it before it reports the click.</summary>
        public static void LeftClick(TreeNode node)
        {
            Ui.Run(() => CodeTree.SelectedNode = node);
            Raise(CodeTree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>The function list: "function appliance frequency pulses" per row.</summary>
        public static string[] Functions()
        {
            ListView list = Get<ListView>("EEFunctionlistView");
            return Ui.Run(() => list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))).ToArray());
        }

        /// <summary>Does what opens a modal dialog without waiting for it to close, and returns the dialog.</summary>
        public static T Opening<T>(System.Action open) where T : Form
        {
            T dialog = null;
            Ui.Expect(f => dialog = (T)f);
            Ui.Run(() => Irc.BeginInvoke(open));
            Xunit.Assert.True(Ui.WaitFor(() => dialog != null), "no dialog opened");
            return dialog;
        }

        /// <summary>Clicks a button of a dialog.</summary>
        public static void Press(Form dialog, string button)
        {
            Button b = Ui.Find<Button>(dialog, button);
            Ui.Run(() => Ui.Call(b, "OnClick", System.EventArgs.Empty));
        }

        /// <summary>Waits until a dialog opened with Opening has closed and what opened it has ended.</summary>
        public static void Closed(Form dialog)
        {
            Xunit.Assert.True(Ui.WaitFor(() => !dialog.Visible), dialog.Text + " is still open");
            Ui.Run(() => { });
        }
    }
}
