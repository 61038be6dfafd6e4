/*
 * Wraps MessageBox.Show in overloads that either show the given text or pick Chinese or English
 * text and caption through MessageString._String, returning the button pressed.
 */
using System.Windows.Forms;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 中英文消息框
    /// </summary>
    public static class MessageBoxClass
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(bool chinese, string zh, string en)
        {
            return MessageBox.Show(MessageString._String(chinese, zh, en), MessageString._String(chinese, "提示", "Message"));
        }

        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Uses an empty caption, unlike the bilingual overloads.
            return MessageBox.Show(text, "", buttons, icon);
        }

        public static DialogResult Show(bool chinese, string zh, string en, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(MessageString._String(chinese, zh, en), MessageString._String(chinese, "提示", "Message"), buttons, icon);
        }
    }
}
