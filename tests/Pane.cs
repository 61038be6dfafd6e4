using System;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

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

        /// <summary>Device ▸ Property; the pane then slides out from its tab, as the mouse over the tab does.</summary>
        public static DockContent Property()
        {
            Click("DPropertyToolStripMenuItem");
            DockContent property = Ui.Field<DockContent>(typeof(MainWindow), "_PropertyForm");
            Xunit.Assert.False(Ui.Run(() => property.IsHidden));
            Ui.Run(() => property.DockPanel.ActiveAutoHideContent = property);
            Xunit.Assert.True(Ui.WaitFor(() => property.Visible));
            return property;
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

        /// <summary>Clicks a node of the learned-code manager.</summary>
        public static void ClickCode(TreeNode node)
        {
            Raise(CodeTree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// Adds an appliance in the learned-code manager and learns each function with the learner
        /// stand-in, which "receives" the code in the file.
        /// </summary>
        public static void LearnFunctions(string appliance, string code, params string[] functions)
        {
            Environment.SetEnvironmentVariable("IR_LEARNER_CODE", code);
            ClickCode(Ui.Run(() => CodeTree.Nodes[0]));
            Ui.Expect(f =>
            {
                f.Controls.OfType<TextBox>().First().Text = appliance;
                ((Button)f.AcceptButton).PerformClick();
            });
            Click("EEtoolStripMenuItem");
            ClickCode(Ui.Run(() => CodeTree.SelectedNode));
            // Learn, wait for the code, name it and save; then the next one; then close.
            Ui.Expect(f =>
            {
                LearnIR learn = (LearnIR)f;
                Button learnButton = Ui.Find<Button>(f, "Learnbutton");
                RichTextBox shown = Ui.Find<RichTextBox>(f, "RecBuf");
                int next = 0, done = 0;
                bool learning = false;
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    if (!learning)
                    {
                        learning = true;
                        done = 0;
                        Ui.Call(learnButton, "OnClick", EventArgs.Empty);
                    }
                    // The learner's thread shows the encoding last; one more tick lets it end.
                    else if (learn.AllModifyflag && shown.Text.Contains("Type count is") && ++done > 1)
                    {
                        Ui.Find<TextBox>(f, "Fname").Text = functions[next++];
                        Ui.Call(Ui.Find<Button>(f, "Okbutton"), "OnClick", EventArgs.Empty);
                        learning = false;
                        if (next == functions.Length)
                        {
                            timer.Dispose();
                            learn.Close();
                        }
                    }
                };
                timer.Start();
            });
            Click("NewEEFunctiontoolStripMenuItem");
            // The list shows the functions of the selected node: the appliance lists them all.
            LeftClick(CodeNode(appliance));
        }

        public static ListView Functions { get { return Get<ListView>("EEFunctionlistView"); } }

        /// <summary>Clicks a function in the learned-code list, which takes it into the command editor.</summary>
        public static void PickFunction(string function)
        {
            Ui.Run(() => Functions.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == function).Selected = true);
            Raise(Functions, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>Picks a combo item with the mouse: MouseDown first, as the editor keeps the last index then.</summary>
        public static void Choose(string combo, int index)
        {
            ComboBox box = Get<ComboBox>(combo);
            Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Under Mono the MouseDown drops the list down; the pick closes it.
            Ui.Run(() => { box.SelectedIndex = index; box.DroppedDown = false; });
        }

        public static void Press(string button) { Raise(Get<Button>(button), "OnClick", EventArgs.Empty); }

        /// <summary>Sets the main command C channel / S scene (1-based) and adds the attached ones.</summary>
        public static void SetCommand(int channel, int scene, params int[] attached)
        {
            Choose("LMChannel", channel - 1);
            Choose("LMScene", scene - 1);
            for (int i = 0; i + 1 < attached.Length; i += 2)
            {
                Choose("LSChannel", attached[i] - 1);
                Choose("LSScene", attached[i + 1] - 1);
                Press("AddSlavebutton");
            }
        }

        public static DataGridView Commands { get { return Get<DataGridView>("IRCommandLibrarydataGridView"); } }

        /// <summary>Clicks (or double-clicks) a row of the command library with the mouse.</summary>
        public static void ClickCommand(int row, bool twice = false)
        {
            ShowChannel(4);
            System.Drawing.Rectangle cell = Ui.Run(() => { Commands.Refresh(); return Commands.GetCellDisplayRectangle(2, row, false); });
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            Raise(Commands, "OnMouseDown", e);
            Raise(Commands, "OnMouseUp", e);
            if (twice) Raise(Commands, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, row));
        }

        public static string[] CommandRow(int row)
        {
            return Ui.Run(() => Commands.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString()).ToArray());
        }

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
        public static string[] FunctionRows()
        {
            ListView list = Get<ListView>("EEFunctionlistView");
            return Ui.Run(() => list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))).ToArray());
        }

        /// <summary>Does what opens a modal dialog without waiting for it to close, and returns the dialog.</summary>
        static volatile bool opened;

        public static T Opening<T>(System.Action open) where T : Form
        {
            T dialog = null;
            Ui.Expect(f => dialog = (T)f);
            opened = false;
            Ui.Run(() => Irc.BeginInvoke((System.Action)(() => { try { open(); } finally { opened = true; } })));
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
            Xunit.Assert.True(Ui.WaitFor(() => !dialog.Visible && opened), dialog.Text + " is still open");
        }
    }
}
