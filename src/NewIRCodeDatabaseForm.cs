using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 新建红外编码文件
    /// </summary>
    public class NewIRCodeDatabaseForm : Form
    {
        public bool DatabaseCreating = false;

        public NewIRCodeDatabaseForm(bool chinese)
        {
        }
    }
}
