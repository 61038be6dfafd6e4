using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 红外编码的导入与导出
    /// </summary>
    public class ImportExportForm : Form
    {
        public ImportExportForm()
        {
        }

        public ImportExportForm(TreeNode node)
        {
        }
    }
}
