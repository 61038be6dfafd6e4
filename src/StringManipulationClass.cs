using System.Text.RegularExpressions;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 字符串检查
    /// </summary>
    public static class StringManipulationClass
    {
        /// <summary>
        /// 名字中没有 pattern 所列的字符时返回 true。
        /// </summary>
        public static bool DatabaseName_StringTest(string name, string pattern)
        {
            return !Regex.IsMatch(name, pattern);
        }

        /// <summary>
        /// value 与 pattern 匹配时返回 true。
        /// </summary>
        public static bool IsContain(string value, string pattern)
        {
            return Regex.IsMatch(value, pattern);
        }
    }
}
