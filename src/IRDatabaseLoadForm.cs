using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 打开红外配置文件
    /// </summary>
    public class IRDatabaseLoadForm : Form
    {
        public bool LoadFlag = false;

        public IRDatabaseLoadForm()
        {
        }

        public IRDatabaseLoadForm(string path)
        {
        }
    }
}
