/*
 * Collects a folder, a file name and an optional password, checks them, and creates a new
 * .IRConfig file through IRConfigDataBase. The OK handler runs its checks in a fixed order and
 * returns at the first failure, after showing a Chinese or English message chosen by
 * MainWindow.Language_flag. Only when every check passes does it create the file, record it with
 * MainWindow.UpdateRecentFiles, set DatabaseCreating and close the form. On load the UI culture is
 * switched and the resources are reapplied, and Return and Escape are routed to the OK and Cancel
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace test_program_for_Falcon
{
    public partial class NewIRConfigDatabaseForm : Form
    {
        // Define variables
        public string databaseName = string.Empty;
        /// <summary>
        /// Set by the folder browser, but read again from Path_textBox in the OK handler, so a path
        /// typed into the box wins over a browsed one.
        /// </summary>
        public string Path = string.Empty;
        /// <summary>
        /// Built as Path + "\" + name + ".IRConfig", so folder D:\Data and name cfg give
        /// D:\Data\cfg.IRConfig.
        /// </summary>
        public string FullPath = string.Empty;
        /// <summary>
        /// Holds either the fixed default password or the password the user confirmed.
        /// </summary>
        public string Password = string.Empty;
        /// <summary>
        /// Becomes true only after CreateFileIRConfig returns without throwing; the Cancel handler
        /// sets it to false.
        /// </summary>
        public bool DatabaseCreating;

        public NewIRConfigDatabaseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each check shows an error and returns, leaving the form open so the user can correct the
        /// input.
        /// </summary>
        private void Okbutton_Click(object sender, EventArgs e)
        {
            // Get choosen path
            try
            {
                // Display text only; the actual matching uses the regex pattern on the next line.
                String StringEx = "\\ / : * ? < > |";
                // The character class covers ? : * \ / < > |; when the test returns false, the
                // name is rejected.
                String DatabaseName_pattern = @"[?:*\\\\/<>|]";       //过滤红外配置文件名称
                // Trimming turns " cfg " into "cfg", and a name of only spaces into an empty
                // string, which the empty-name check below catches.
                databaseName = DatabaseName_textBox.Text.Trim();
                bool DatabaseCreating_flag = false;
                // file path
                Path = Path_textBox.Text.Trim();

                // Discern the database name whether is valid, 过滤红外配置文件名称
                if (!StringManipulationClass.DatabaseName_StringTest(databaseName, DatabaseName_pattern))
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "文件名称不能包含以下字符：" + StringEx + " ！",
                                        "File name cannot contain the following character:" + StringEx + " !",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (Path == string.Empty)
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "请选择文件保存路径!", "Please select the path of the file storage!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (databaseName == string.Empty)
                {
                    MessageBoxClass.Show(MainWindow.Language_flag, "文件名称不能为空！", "File name cannot be empty!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //路径中的文件是否存在
                if (System.IO.Directory.GetFiles(Path, databaseName + ".IRConfig").Length > 0)
                {
                    // Reached when GetFiles finds a matching file. A folder that does not exist
                    // makes GetFiles throw instead, and the catch block reports that error.
                    FullPath = Path + "\\" + databaseName + ".IRConfig";
                    MessageBoxClass.Show(MainWindow.Language_flag, "文件:" + FullPath + " 已经存在,请重新命名！",
                        "File:" + FullPath + " already exists,please rename!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                FullPath = Path + "\\" + databaseName + ".IRConfig";

                if (!SetPassword_checkBox.Checked)
                {
                    // Used when no password is requested; the length and space checks below are
                    // skipped.
                    Password = "<config-file-password>";//默认的文件密码
                    DatabaseCreating_flag = true;
                }
                else
                {
                    // Bounds are inclusive: 5 characters are rejected, while 6 and 20 are
                    // accepted.
                    if (NewPassword_maskedTextBox.Text.Length < 6 || NewPassword_maskedTextBox.Text.Length > 20)
                    {
                        MessageBoxClass.Show(MainWindow.Language_flag, "密码长度为6到20个字符，请重新输入密码！", 
                            "Password length is 6 to 20 characters,Please reset your password!", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Reuses the same test with a single-space class, so any password that
                    // contains a space is rejected.
                    DatabaseName_pattern = @"[ ]";
                    //过滤密码
                    if (!StringManipulationClass.DatabaseName_StringTest( NewPassword_maskedTextBox.Text, DatabaseName_pattern))
                    {
                        MessageBoxClass.Show(MainWindow.Language_flag, "文件密码不能包含空格键，请重新设置！",
                            "File password cannot contain the blank space key,Please reset!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (NewPasswordAgain__maskedTextBox.Text == NewPassword_maskedTextBox.Text)
                    {
                        Password = NewPasswordAgain__maskedTextBox.Text;
                        DatabaseCreating_flag = true;
                    }
                    else
                    {
                        MessageBoxClass.Show(MainWindow.Language_flag, "你输入的确认密码不争取，请重新设置！",
                            "The password and confirm password is not the same,Please reset!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Every branch that reaches this line has set the flag; all other paths have
                // already returned.
                if (DatabaseCreating_flag)
                {
                    // If creation throws, the catch shows the message and the form stays open with
                    // DatabaseCreating unchanged.
                    IRConfigDataBase.CreateFileIRConfig(FullPath, Password);
                    DatabaseCreating = true;
                    MainWindow.UpdateRecentFiles(FullPath, DateTime.Now);
                    this.Close();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Also called from the Escape key handler.
        /// </summary>
        private void Cancelbutton_Click(object sender, EventArgs e)
        {
            DatabaseCreating = false;
            this.Close();
        }
        #region languages
        public void Switchlanguages()
        {
            string cultureinfoName = "en-US";

            // When Language_flag is true the form uses zh-CN; otherwise it uses en-US.
            if (MainWindow.Language_flag == true)
                cultureinfoName = "zh-CN";
            else
                cultureinfoName = "en-US";
            // Changes the UI culture of the whole current thread, so later resource lookups on
            // this thread use this language too.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(cultureinfoName);
            ApplyResource();
        }

        private void ApplyResource()
        {
            System.ComponentModel.ComponentResourceManager resources 
                = new System.ComponentModel.ComponentResourceManager(typeof(NewIRConfigDatabaseForm));
            // Only reaches top-level controls; Okbutton and Cancelbutton sit inside groupBox1, so
            // the explicit calls below are what localise them.
            foreach (Control c in this.Controls)
            {
                resources.ApplyResources(c, c.Name);
            }
            // "$this" is the resource key the designer uses for the form's own properties.
            resources.ApplyResources(this, "$this");

            resources.ApplyResources(this.DatabaseName_label, this.DatabaseName_label.Name);
            resources.ApplyResources(this.DatabaseName_textBox, this.DatabaseName_textBox.Name);
            resources.ApplyResources(this.SetPassword_checkBox, this.SetPassword_checkBox.Name);
            resources.ApplyResources(this.NewPassword_label, this.NewPassword_label.Name);
            resources.ApplyResources(this.NewPassword_maskedTextBox, this.NewPassword_maskedTextBox.Name);
            resources.ApplyResources(this.NewPasswordAgain_label, this.NewPasswordAgain_label.Name);
            resources.ApplyResources(this.NewPasswordAgain__maskedTextBox, this.NewPasswordAgain__maskedTextBox.Name);
            resources.ApplyResources(this.Okbutton, this.Okbutton.Name);
            resources.ApplyResources(this.Cancelbutton, this.Cancelbutton.Name);
            resources.ApplyResources(this.label1, this.label1.Name);
            resources.ApplyResources(this.Path_textBox, this.Path_textBox.Name);
            resources.ApplyResources(this.groupBox1, this.groupBox1.Name);
            resources.ApplyResources(this.Path_button, this.Path_button.Name);
            resources.ApplyResources(this.label2, this.label2.Name);
        }
        #endregion
        private void SetPassword_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Password boxes are editable only while a password is requested; the OK handler reads
            // them only when the box is checked.
            if (SetPassword_checkBox.Checked)
            {
                NewPasswordAgain__maskedTextBox.Enabled = true;
                NewPassword_maskedTextBox.Enabled = true;
            }
            else
            {
                NewPasswordAgain__maskedTextBox.Enabled = false;
                NewPassword_maskedTextBox.Enabled = false;
            }


        }

        private void Path_button_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog.Description = MessageString._String(MainWindow.Language_flag,
                                                   "创建红外配置文件", "New IR Config File");
            FolderBrowserDialog.ShowNewFolderButton = true;
            // Cancelling the dialog leaves Path and the text box as they were.
            if (FolderBrowserDialog.ShowDialog() != DialogResult.OK)
                return;

            Path = FolderBrowserDialog.SelectedPath.Trim();
            Path_textBox.Text = Path;

        }

        private void NewIRConfigDatabaseForm_Load(object sender, EventArgs e)
        {
            Switchlanguages();
            // Subscribed here rather than in the designer, so it is attached each time Load runs.
            this.KeyDown += new KeyEventHandler(NewIRConfigDatabaseForm_KeyDown);
        }

        private void NewIRConfigDatabaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return follows exactly the same validation path as clicking OK.
                Okbutton_Click(sender, e);
            }
            if (e.KeyCode == Keys.Escape)
            {
                Cancelbutton_Click(sender,e);
            }
        }






    }
}
