using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 给打开的配置文件加密
    /// </summary>
    public class EncryptionForm : Form
    {
    }
}
