using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 组报文列表
    /// </summary>
    public class GroupAdrListDlg : Form
    {
        public int GroupTelegramListIndex;
        public ListView.ListViewItemCollection[] ListViewItemCC;

        public GroupAdrListDlg(ListView.ListViewItemCollection[] lists, int listIndex, bool isRead)
        {
            ListViewItemCC = lists;
            GroupTelegramListIndex = listIndex;
        }
    }
}
