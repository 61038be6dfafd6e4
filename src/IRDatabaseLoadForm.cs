/*
 * Builds a modal dialog that takes a file path and a password and hands them to a loader delegate.
 * The delegate reports success and can report a missing file through a ref flag. Both public
 * constructors bind the loader to IRConfigDataBase.LoadFileIRConfig and the .IRConfig extension. A
 * null path puts the form in pick-file mode with a browse button; otherwise the path is fixed and
 * read-only. Pressing OK drives all the work: it calls the loader, sets LoadFlag on success and,
 * only in pick-file mode, calls the virtual Loaded hook before closing.
 */
using System;
using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 打开红外配置文件。IRDatabaseLoadForm() 让用户选择文件，先用默认密码打开，不成功时用用户输入的密码；
    /// IRDatabaseLoadForm(path) 只询问已加密文件的密码。成功时 LoadFlag 为 true。
    /// </summary>
    public class IRDatabaseLoadForm : Form
    {
        /// <summary>
        /// 没有设置密码的文件所用的默认密码
        /// </summary>
        public const string DefaultPassword = "<config-file-password>";

        /// <summary>
        /// Returns true when the file opens with the password, and may clear isExists to report
        /// that the file is missing.
        /// </summary>
        protected delegate bool FileLoader(string path, string password, ref bool isExists);

        /// <summary>
        /// Read by the caller after the dialog closes; it stays false on cancel or on any failed
        /// attempt.
        /// </summary>
        public bool LoadFlag = false;
        private readonly FileLoader Loader;
        private readonly string Extension;
        /// <summary>
        /// True when no path was given. It decides whether the default password is tried, whether
        /// the path box is editable and whether Loaded runs.
        /// </summary>
        private readonly bool PickFile;
        private TextBox Path_textBox, Password_textBox;

        public IRDatabaseLoadForm() : this(".IRConfig", IRConfigDataBase.LoadFileIRConfig, null)
        {
        }

        public IRDatabaseLoadForm(string path) : this(".IRConfig", IRConfigDataBase.LoadFileIRConfig, path)
        {
        }

        /// <summary>
        /// Protected, so a derived form can reuse the dialog with another extension and loader.
        /// </summary>
        protected IRDatabaseLoadForm(string extension, FileLoader loader, string path)
        {
            bool ch = MainWindow.Language_flag;
            Extension = extension;
            Loader = loader;
            PickFile = path == null;
            Text = MessageString._String(ch, "打开文件", "Open file");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(460, 110);

            Controls.Add(new Label { Text = MessageString._String(ch, "文件：", "File:"), Location = new System.Drawing.Point(10, 14), AutoSize = true });
            // In fixed-path mode the box is read-only and widened into the space the browse button
            // would use.
            Path_textBox = new TextBox { Name = "Path_textBox", Text = path ?? string.Empty, ReadOnly = !PickFile, Location = new System.Drawing.Point(90, 10), Width = PickFile ? 320 : 360 };
            Controls.Add(Path_textBox);
            if (PickFile)
            {
                Button browse = new Button { Name = "Browse_button", Text = "...", Location = new System.Drawing.Point(415, 9), Width = 35 };
                browse.Click += Browse_button_Click;
                Controls.Add(browse);
            }
            Controls.Add(new Label { Text = MessageString._String(ch, "密码：", "Password:"), Location = new System.Drawing.Point(10, 44), AutoSize = true });
            Password_textBox = new TextBox { Name = "Password_textBox", UseSystemPasswordChar = true, Location = new System.Drawing.Point(90, 40), Width = 200 };
            Controls.Add(Password_textBox);
            Button ok = new Button { Name = "Okbutton", Text = MessageString._String(ch, "确定", "OK"), Location = new System.Drawing.Point(290, 75) };
            ok.Click += Okbutton_Click;
            // The DialogResult on the cancel button closes the form without a click handler,
            // leaving LoadFlag false.
            Button cancel = new Button { Name = "Cancelbutton", Text = MessageString._String(ch, "取消", "Cancel"), Location = new System.Drawing.Point(375, 75), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Browse_button_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The same pattern serves as display text and as match, for example
            // "*.IRConfig|*.IRConfig".
            dialog.Filter = "*" + Extension + "|*" + Extension;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Path_textBox.Text = dialog.FileName;
            }
        }

        private void Okbutton_Click(object sender, EventArgs e)
        {
            bool ch = MainWindow.Language_flag;
            string path = Path_textBox.Text.Trim();
            string password = Password_textBox.Text;
            // Starts true, so a loader that never clears it leaves the file counted as present.
            bool isExists = true;
            if (path == string.Empty)
            {
                MessageBoxClass.Show(ch, "请选择文件！", "Please select a file!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A picked file is tried with the default password first; the (path) form is only asked
            // for files that the default password did not open.
            if ((PickFile && Loader(path, DefaultPassword, ref isExists)) || (isExists && password != string.Empty && Loader(path, password, ref isExists)))
            {
                // Reached when either attempt succeeded. In pick-file mode with an empty password
                // box, the default attempt alone can succeed, because the typed password is only
                // tried when it is non-empty.
                LoadFlag = true;
                if (PickFile)
                {
                    Loaded(path);
                }
                Close();
            }
            else if (!isExists)
            {
                // isExists is false only when a loader call cleared it, so a missing file takes
                // precedence over the password messages.
                MessageBoxClass.Show(ch, "文件不存在!", "The file does not exist!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (password == string.Empty)
            {
                // The file exists but did not open with what was tried, and no password was typed,
                // so nothing else could be attempted.
                MessageBoxClass.Show(ch, "文件已经加密，请输入密码！", "The file is encrypted,please enter the password!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // A typed password was tried and rejected; the form stays open for another
                // attempt.
                MessageBoxClass.Show(ch, "密码错误，请重新输入！", "The password is wrong,please enter it again!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 选择的文件打开后放到最近文件列表的最前面
        /// </summary>
        protected virtual void Loaded(string path)
        {
            // Records the path with the current time; a derived form can override this to record
            // the file differently or not at all.
            MainWindow.UpdateRecentFiles(path, DateTime.Now);
        }
    }
}
