/*
 * Opens a document in the system's default viewer, branching on the platform that
 * Environment.OSVersion reports.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace test_program_for_Falcon
{
    public partial class MainWindow
    {
        /// <summary>
        /// 用系统的阅读器打开文档。Linux 上的 Mono 不能用 Process.Start(path) 打开文档，所以交给 xdg-open；
        /// 文件不存在时与 Process.Start 一样抛出异常。
        /// </summary>
        private static void OpenDocument(string path)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                Process.Start(path);
                return;
            }
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(path);
            }
            // Backslashes become forward slashes, and the path is quoted so that spaces keep it a
            // single argument.
            Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
        }
    }
}
