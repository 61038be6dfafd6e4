using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 新建电器
    /// </summary>
    public class NewElectronicEquipment : Form
    {
        public bool IsOk = false;
        public string EEName = string.Empty;

        public NewElectronicEquipment(bool chinese)
        {
        }
    }
}
