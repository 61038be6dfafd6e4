using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 打开红外编码文件
    /// </summary>
    public class IRCodeImportForm : Form
    {
        public bool LoadFlag = false;
    }
}
