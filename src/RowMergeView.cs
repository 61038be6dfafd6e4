using System.Drawing;
using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 设备命令库表格
    /// </summary>
    public class RowMergeView : DataGridView
    {
        /// <summary>
        /// 合并列标题的背景色
        /// </summary>
        public Color MergeColumnHeaderBackColor { get; set; }
    }
}
