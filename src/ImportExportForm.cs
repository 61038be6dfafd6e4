/*
 * Copies infrared learning codes between two databases opened by name through IRConfigDataBase;
 * which constructor is used fixes the direction. The private constructor reads appliances from
 * ElectronicEquipmenttable in Source. For each appliance the tree-node filter keeps, it reads the
 * code rows through the EE inquiry, stores them in Codes and lists them in the view. Pressing OK
 * walks Codes: it creates each appliance in Target when absent, looks up its ID and inserts every
 * code row whose function that appliance does not already have.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 红外学习码的导入与导出。ImportExportForm(node) 把学习码管理器中选中的部分（全部、一个电器或一个功能）
    /// 从打开的红外配置文件复制到新建的红外编码文件；ImportExportForm() 把打开的红外编码文件中的全部电器和学习码
    /// 复制到红外配置文件。已有的电器和同名功能不重复添加。
    /// </summary>
    public class ImportExportForm : Form
    {
        /// <summary>
        /// Database names passed to IRConfigDataBase. Swapping "IRCode" and "IRConfig" reverses the
        /// direction, and Target also chooses the window title.
        /// </summary>
        private readonly string Source, Target;
        /// <summary>
        /// 要复制的电器名和它们的学习码（Commandtable 的行）
        /// </summary>
        private readonly Dictionary<string, List<DataRow>> Codes = new Dictionary<string, List<DataRow>>();
        private ListView Codelist;

        public ImportExportForm() : this("IRCode", "IRConfig", null)
        {
        }

        public ImportExportForm(TreeNode node) : this("IRConfig", "IRCode", node)
        {
        }

        private ImportExportForm(string source, string target, TreeNode node)
        {
            bool ch = MainWindow.Language_flag;
            Source = source;
            Target = target;
            Text = target == "IRCode" ? MessageString._String(ch, "导出红外学习码", "Export IR code") : MessageString._String(ch, "导入红外学习码", "Import IR code");
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new Size(420, 320);
            Codelist = new ListView { Name = "Codelist", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            Codelist.Columns.Add(MessageString._String(ch, "电器", "Appliance"), 180);
            Codelist.Columns.Add(MessageString._String(ch, "功能", "Function"), 200);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Name = "Cancelbutton", Text = MessageString._String(ch, "取消", "Cancel"), DialogResult = DialogResult.Cancel };
            Button ok = new Button { Name = "Okbutton", Text = MessageString._String(ch, "确定", "OK") };
            ok.Click += Okbutton_Click;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(Codelist);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;

            // A function node copies that function, an appliance node the appliance, anything else everything.
            string appliance = node == null || node.Level == 0 ? null : node.Level == 1 ? node.Text : node.Parent.Text;
            // function is set only for a level-2 node. A level-1 node "TV" gives appliance "TV"
            // and a null function, so every TV code is copied. Its child "Power" gives appliance
            // "TV" and function "Power".
            string function = node != null && node.Level == 2 ? node.Text : null;
            // A fresh IRConfigDataBase is built for every query rather than stored in a field.
            foreach (DataRow ee in new IRConfigDataBase(Source).ExecuteInquire("ElectronicEquipmenttable", null).Select())
            {
                string name = ee["ElectronicEquipment"].ToString();
                if (appliance != null && name != appliance)
                {
                    continue;
                }
                // Each kept appliance gets an entry even when no code matches, so OK still creates
                // that appliance in Target.
                Codes[name] = new List<DataRow>();
                foreach (DataRow code in new IRConfigDataBase(Source).ExecuteInquire("EE", name).Select())
                {
                    if (function == null || code["function"].ToString() == function)
                    {
                        Codes[name].Add(code);
                        Codelist.Items.Add(new ListViewItem(new string[] { name, code["function"].ToString() }));
                    }
                }
                // An appliance with no matching codes still shows one row with an empty function,
                // so the user sees that it will be copied.
                if (Codes[name].Count == 0)
                {
                    Codelist.Items.Add(new ListViewItem(new string[] { name, string.Empty }));
                }
            }
        }

        private void Okbutton_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, List<DataRow>> ee in Codes)
            {
                // Existence is checked by name, so an appliance already in Target is reused rather
                // than added again.
                if (!new IRConfigDataBase(Target).IsItemExist("ElectronicEquipment", ee.Key))
                {
                    // The new appliance row holds the name plus the current time twice.
                    new IRConfigDataBase(Target).ExecuteInsert("ElectronicEquipmenttable", new object[] { ee.Key, DateTime.Now, DateTime.Now });
                }
                // The ID is read after the possible insert, so it refers to the existing row or
                // the one just created.
                long eeID = new IRConfigDataBase(Target).ExecuteInquireID("EESelectEEtable", new object[] { ee.Key });
                foreach (DataRow code in ee.Value)
                {
                    // Skips a function this appliance already has in Target.
                    if (new IRConfigDataBase(Target).IsItemExist("EEFunction", ee.Key, code["function"]))
                    {
                        continue;
                    }
                    // Code columns are copied in this order, followed by the appliance name and
                    // its Target ID, which ties each code to the appliance row found above.
                    new IRConfigDataBase(Target).ExecuteInsert("Commandtable", new object[] { code["frequency"], code["CommpressAvaildLen"], code["AvaildCount"],
                        code["frequencystm"], code["pulsecount"], code["function"], code["availabledata"], code["compressperiod"], code["compressdata"], ee.Key, eeID });
                }
            }
            // The OK result tells the caller the copy ran; cancelling leaves DialogResult.Cancel
            // from the cancel button.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
