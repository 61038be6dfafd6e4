namespace test_program_for_Falcon
{
    /// <summary>
    /// 中英文字符串选择
    /// </summary>
    public static class MessageString
    {
        /// <summary>
        /// chinese 为 true 时返回中文，否则返回英文。
        /// </summary>
        public static string _String(bool chinese, string zh, string en)
        {
            return chinese ? zh : en;
        }
    }
}
