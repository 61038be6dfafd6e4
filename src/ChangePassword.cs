/*
 * Builds the password dialog in change mode, which adds an old-password check.
 */
namespace test_program_for_Falcon
{
    /// <summary>
    /// 修改打开的红外配置文件的密码：先检查旧密码，再设置新密码。
    /// </summary>
    public class ChangePassword : EncryptionForm
    {
        public ChangePassword() : base(true)
        {
        }
    }
}
