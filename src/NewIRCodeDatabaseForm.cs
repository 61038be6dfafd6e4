/*
 * Collects a name, a folder and an optional password, then creates a new .IRCode file through
 * IRConfigDataBase.CreateFileIRCode. Only the OK handler does real work. It validates the inputs
 * in turn and returns with a message at the first failure. It then builds FullPath, picks the
 * password and creates the file, closing only when the file then exists. Callers read
 * DatabaseCreating and FullPath afterwards; AddRow lays out each labelled text box.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 新建红外编码文件（.IRCode），检查与新建红外配置文件相同；不设密码时用默认密码。
    /// </summary>
    public class NewIRCodeDatabaseForm : Form
    {
        /// <summary>
        /// Set from File.Exists after creation, so it is true only when a file actually appeared at
        /// FullPath.
        /// </summary>
        public bool DatabaseCreating = false;
        /// <summary>
        /// Assigned before the existence check, so after a failed attempt it can hold a path while
        /// DatabaseCreating stays false.
        /// </summary>
        public string FullPath = string.Empty;

        private readonly bool Chinese;
        private TextBox DatabaseName_textBox, Path_textBox, NewPassword_textBox, NewPasswordAgain_textBox;
        private CheckBox SetPassword_checkBox;

        public NewIRCodeDatabaseForm(bool chinese)
        {
            Chinese = chinese;
            Text = MessageString._String(chinese, "导出红外学习码", "Export IR code");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(430, 200);

            DatabaseName_textBox = AddRow(MessageString._String(chinese, "文件名称：", "File name:"), "DatabaseName_textBox", 10);
            Path_textBox = AddRow(MessageString._String(chinese, "保存路径：", "Save path:"), "Path_textBox", 40);
            // Narrowed from AddRow's 310 to leave room for the browse button at x 350.
            Path_textBox.Width = 230;
            Button browse = new Button { Name = "Path_button", Text = MessageString._String(chinese, "浏览...", "Browse..."), Location = new Point(350, 38) };
            browse.Click += Path_button_Click;
            Controls.Add(browse);
            SetPassword_checkBox = new CheckBox { Name = "SetPassword_checkBox", Text = MessageString._String(chinese, "设置密码", "Set password"), Location = new Point(10, 68), AutoSize = true };
            Controls.Add(SetPassword_checkBox);
            NewPassword_textBox = AddRow(MessageString._String(chinese, "密码：", "Password:"), "NewPassword_textBox", 95);
            NewPasswordAgain_textBox = AddRow(MessageString._String(chinese, "确认密码：", "Confirm password:"), "NewPasswordAgain_textBox", 125);
            NewPassword_textBox.UseSystemPasswordChar = NewPasswordAgain_textBox.UseSystemPasswordChar = true;
            NewPassword_textBox.Enabled = NewPasswordAgain_textBox.Enabled = false;
            // The password boxes start disabled and follow the check box, so they are editable
            // only when a password is wanted.
            SetPassword_checkBox.CheckedChanged += (s, e) => NewPassword_textBox.Enabled = NewPasswordAgain_textBox.Enabled = SetPassword_checkBox.Checked;

            Button ok = new Button { Name = "Okbutton", Text = MessageString._String(chinese, "确定", "OK"), Location = new Point(260, 165) };
            ok.Click += Okbutton_Click;
            Button cancel = new Button { Name = "Cancelbutton", Text = MessageString._String(chinese, "取消", "Cancel"), Location = new Point(345, 165), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The label sits 4 pixels below the box top to line up with its text. For example, top 40
        /// puts the label at y 44 and the box at x 115, y 40.
        /// </summary>
        private TextBox AddRow(string label, string name, int top)
        {
            Controls.Add(new Label { Text = label, Location = new Point(10, top + 4), AutoSize = true });
            TextBox box = new TextBox { Name = name, Location = new Point(115, top), Width = 310 };
            Controls.Add(box);
            return box;
        }

        private void Path_button_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = MessageString._String(Chinese, "导出红外学习码", "Export IR code");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Path_textBox.Text = dialog.SelectedPath;
            }
        }

        private void Okbutton_Click(object sender, EventArgs e)
        {
            // Display text for the error messages only; the test itself uses the pattern passed
            // below.
            string StringEx = "\\ / : * ? < > |";
            string databaseName = DatabaseName_textBox.Text.Trim();
            string path = Path_textBox.Text.Trim();
            // Kept when the check box is off, so a file created without a chosen password uses the
            // shared default.
            string password = IRDatabaseLoadForm.DefaultPassword;
            // Runs first, so a bad character is reported even when the folder is also missing.
            if (!StringManipulationClass.DatabaseName_StringTest(databaseName, @"[?:*\\\\/<>|]"))
            {
                MessageBoxClass.Show(Chinese, "文件名称不能包含以下字符：" + StringEx + " ！", "File name cannot contain the following character:" + StringEx + " !", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (path == string.Empty)
            {
                MessageBoxClass.Show(Chinese, "请选择文件保存路径!", "Please select the path of the file storage!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (databaseName == string.Empty)
            {
                MessageBoxClass.Show(Chinese, "文件名称不能为空！", "File name cannot be empty!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The extension is always appended; for example, folder D:\Codes and name tv give
            // D:\Codes\tv.IRCode.
            FullPath = path + "\\" + databaseName + ".IRCode";
            if (File.Exists(FullPath))
            {
                MessageBoxClass.Show(Chinese, "文件:" + FullPath + " 已经存在,请重新命名！", "File:" + FullPath + " already exists,please rename!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (SetPassword_checkBox.Checked)
            {
                // On a false result the form stays open, and no further message is shown here.
                if (!EncryptionForm.PasswordValid(Chinese, NewPassword_textBox.Text, NewPasswordAgain_textBox.Text))
                {
                    return;
                }
                password = NewPassword_textBox.Text;
            }
            IRConfigDataBase.CreateFileIRCode(FullPath, password);
            // Success is judged by the file's presence rather than by any result from
            // CreateFileIRCode.
            DatabaseCreating = File.Exists(FullPath);
            if (DatabaseCreating)
            {
                // The form closes only on success, so a failed creation leaves the inputs in place
                // for another try.
                Close();
            }
        }
    }
}
