/*
 * Builds a small modal dialog that asks for a new appliance name and checks it against the
 * IRConfig database before accepting it. The caller reads IsOk and EEName after the dialog closes.
 * Both change only when OK passes both checks; the cancel button or Esc leaves them false and
 * empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 新建电器：输入电器名称，名称不能为空，也不能与配置文件中已有的电器重名
    /// </summary>
    public class NewElectronicEquipment : Form
    {
        /// <summary>
        /// Stays false unless a name was accepted, so the caller can tell acceptance apart from
        /// simply closing the window.
        /// </summary>
        public bool IsOk = false;
        public string EEName = string.Empty;
        /// <summary>
        /// The language chosen at construction, reused for the validation messages.
        /// </summary>
        private bool Chinese;
        private TextBox EENametextBox = new TextBox();

        public NewElectronicEquipment(bool chinese)
        {
            Chinese = chinese;
            Label EENamelabel = new Label { AutoSize = true, Location = new Point(12, 18), Text = MessageString._String(chinese, "电器名称：", "Appliance name:") };
            EENametextBox.SetBounds(110, 15, 200, 21);
            Button Okbutton = new Button { Location = new Point(154, 50), Text = MessageString._String(chinese, "确定", "OK") };
            Button Cancelbutton = new Button { Location = new Point(235, 50), Text = MessageString._String(chinese, "取消", "Cancel"), DialogResult = DialogResult.Cancel };
            Okbutton.Click += Okbutton_Click;
            Controls.AddRange(new Control[] { EENamelabel, EENametextBox, Okbutton, Cancelbutton });
            AcceptButton = Okbutton;
            CancelButton = Cancelbutton;
            ClientSize = new Size(325, 85);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = MessageString._String(chinese, "新建电器", "New Appliance");
        }

        /// <summary>
        /// 确定：名称为空或已存在时提示，否则保存名称并关闭
        /// </summary>
        private void Okbutton_Click(object sender, EventArgs e)
        {
            // Trimmed first, so a name of only spaces counts as empty and a stored name carries no
            // outer spaces.
            string name = EENametextBox.Text.Trim();
            if (name == string.Empty)
            {
                MessageBoxClass.Show(Chinese, "请输入电器名称！", "Please enter an appliance name!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Uniqueness is checked against the IRConfig database at the moment OK is pressed.
            if (new IRConfigDataBase("IRConfig").IsItemExist("ElectronicEquipment", name))
            {
                MessageBoxClass.Show(Chinese, "电器“" + name + "”已存在，请重新命名！", "The appliance \"" + name + "\" already exists, please rename!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            EEName = name;
            IsOk = true;
            Close();
        }
    }
}
