/*
 * Builds a fixed-size About dialog in code. It shows the executing assembly's name in bold and its
 * version. Each caption passes the chinese flag with a Chinese and an English text to
 * MessageString._String.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 关于：程序名和程序集的版本
    /// </summary>
    public class VersionInformationForm : Form
    {
        public VersionInformationForm(bool chinese)
        {
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            Text = MessageString._String(chinese, "关于", "About");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 110);
            Controls.Add(new Label { Name = "Name_label", Text = assembly.Name, AutoSize = true, Location = new Point(20, 15), Font = new Font(Font, FontStyle.Bold) });
            Controls.Add(new Label { Name = "Version_label", Text = MessageString._String(chinese, "版本：", "Version: ") + assembly.Version, AutoSize = true, Location = new Point(20, 42) });
            // The button's DialogResult closes the dialog with OK. Setting it as both AcceptButton
            // and CancelButton makes Enter and Esc do the same.
            Button ok = new Button { Name = "Okbutton", Text = MessageString._String(chinese, "确定", "OK"), DialogResult = DialogResult.OK, Location = new Point(205, 75) };
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
