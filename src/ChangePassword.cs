using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 修改配置文件的密码
    /// </summary>
    public class ChangePassword : Form
    {
    }
}
