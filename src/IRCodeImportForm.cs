/*
 * Specializes the database load form for .IRCode files, loading each file through
 * IRConfigDataBase.LoadFileIRCode and doing nothing further once a path has loaded.
 */
namespace test_program_for_Falcon
{
    /// <summary>
    /// 打开要导入的红外编码文件：先用默认密码，不成功时用用户输入的密码。
    /// </summary>
    public class IRCodeImportForm : IRDatabaseLoadForm
    {
        public IRCodeImportForm() : base(".IRCode", IRConfigDataBase.LoadFileIRCode, null)
        {
        }

        protected override void Loaded(string path)
        {
        }
    }
}
