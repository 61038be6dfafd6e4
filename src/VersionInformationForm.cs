using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 关于
    /// </summary>
    public class VersionInformationForm : Form
    {
        public VersionInformationForm(bool chinese)
        {
        }
    }
}
