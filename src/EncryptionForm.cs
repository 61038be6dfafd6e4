/*
 * A password dialog for the open IR config file. The public constructor builds the new and confirm
 * fields, and the protected one with changePassword true also adds an old-password field. On OK
 * the config path must be non-empty, the old password (when its field exists) must load the file,
 * and the new password must pass PasswordValid; only then is ModifyPassword called. The dialog
 * closes only when that call succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 给打开的红外配置文件设置密码，密码规则与新建配置文件相同。修改密码时先检查旧密码。
    /// </summary>
    public class EncryptionForm : Form
    {
        /// <summary>
        /// OldPassword_textBox stays null unless the form was built for changing a password, and
        /// Okbutton_Click uses that null to skip the old-password check.
        /// </summary>
        private TextBox OldPassword_textBox, NewPassword_textBox, NewPasswordAgain_textBox;
        private TableLayoutPanel Table;

        public EncryptionForm() : this(false)
        {
        }

        protected EncryptionForm(bool changePassword)
        {
            bool ch = MainWindow.Language_flag;
            Text = changePassword ? MessageString._String(ch, "修改密码", "Change password") : MessageString._String(ch, "加密", "Encryption");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // The table has two columns: AddRow puts each label in the first and its text box in
            // the second, filling the table row by row.
            Table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            if (changePassword)
            {
                OldPassword_textBox = AddRow("OldPassword_textBox", MessageString._String(ch, "旧密码：", "Old password:"));
            }
            NewPassword_textBox = AddRow("NewPassword_textBox", MessageString._String(ch, "新密码：", "New password:"));
            NewPasswordAgain_textBox = AddRow("NewPasswordAgain_textBox", MessageString._String(ch, "确认密码：", "Confirm password:"));
            // Right-to-left flow puts the first-added Cancel button at the right, with OK to its
            // left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            Button cancel = new Button { Name = "Cancelbutton", Text = MessageString._String(ch, "取消", "Cancel"), DialogResult = DialogResult.Cancel };
            Button ok = new Button { Name = "Okbutton", Text = MessageString._String(ch, "确定", "OK") };
            ok.Click += Okbutton_Click;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Table.Controls.Add(buttons);
            Table.SetColumnSpan(buttons, 2);
            Controls.Add(Table);
            // Enter runs OK's validation, while Escape, like the Cancel button with its Cancel
            // result, closes the dialog.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private TextBox AddRow(string name, string label)
        {
            TextBox box = new TextBox { Name = name, UseSystemPasswordChar = true, Width = 200 };
            Table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            Table.Controls.Add(box);
            return box;
        }

        private void Okbutton_Click(object sender, EventArgs e)
        {
            bool ch = MainWindow.Language_flag;
            string password = NewPassword_textBox.Text;
            if (IRConfigDataBase.IRConfigPath == string.Empty)
            {
                MessageBoxClass.Show(ch, "请先打开红外配置文件！", "Please open an IR config file first!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // isExists is passed by reference as LoadFileIRConfig requires, but its value is not
            // read afterwards.
            bool isExists = true;
            // The old password is accepted only if the open file loads with it. This check runs
            // before the new password's rules.
            if (OldPassword_textBox != null && !IRConfigDataBase.LoadFileIRConfig(IRConfigDataBase.IRConfigPath, OldPassword_textBox.Text, ref isExists))
            {
                MessageBoxClass.Show(ch, "旧密码错误，请重新输入！", "The old password is wrong,please enter it again!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!PasswordValid(ch, password, NewPasswordAgain_textBox.Text))
            {
                return;
            }
            // The IRConfig alias points FullPath at the open configuration file just before the change.
            if (new IRConfigDataBase("IRConfig").ModifyPassword(password))
            {
                MessageBoxClass.Show(ch, "密码设置成功！", "The password has been set!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The dialog closes only on success; if ModifyPassword returns false it stays open
                // with the fields as entered.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 新建配置文件的密码规则：6到20个字符，不含空格，确认密码相同。不符合时显示原因。
        /// </summary>
        internal static bool PasswordValid(bool ch, string password, string again)
        {
            // For example, a 5-character password is rejected here, while a 20-character one
            // passes on to the space test.
            if (password.Length < 6 || password.Length > 20)
            {
                MessageBoxClass.Show(ch, "密码长度为6到20个字符，请重新输入密码！", "Password length is 6 to 20 characters,Please reset your password!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // A false result from DatabaseName_StringTest with the single-space pattern is taken
            // to mean the password contains a space.
            if (!StringManipulationClass.DatabaseName_StringTest(password, @"[ ]"))
            {
                MessageBoxClass.Show(ch, "文件密码不能包含空格键，请重新设置！", "File password cannot contain the blank space key,Please reset!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The confirmation is compared last, so a too-short or spaced password is reported
            // even when both entries match.
            if (again != password)
            {
                MessageBoxClass.Show(ch, "你输入的确认密码不争取，请重新设置！", "The password and confirm password is not the same,Please reset!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}
