/*
 * Turns a Falcon bus priority into its English display name: System, High, Alarm and Low map to
 * their names, and any other value gives "Unknown".
 */
using EIBA.Interop.Falcon;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 总线数据的显示文本
    /// </summary>
    public class FalconDemoHelper
    {
        //获取优先级文本，与测试窗口的优先级文本相同
        public string GetBusPriorityText(Priority Prio)
        {
            switch (Prio)
            {
                case Priority.System: return "System";
                case Priority.High: return "High";
                case Priority.Alarm: return "Alarm";
                case Priority.Low: return "Low";
                default: return "Unknown";
            }
        }
    }
}
