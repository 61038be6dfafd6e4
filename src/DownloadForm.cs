using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace test_program_for_Falcon
{
    /// <summary>
    /// 下载窗口
    /// </summary>
    public class DownloadForm : DockContent
    {
        private bool DownloadBusy = false;

        public DownloadForm()
        {
            Text = "Download";
            TabText = MessageString._String(MainWindow.Language_flag, "下载", "Download");
            HideOnClose = true;
            DockAreas = DockAreas.Float | DockAreas.DockRight | DockAreas.DockLeft | DockAreas.Document;
        }

        public bool IsDownloadBusy()
        {
            return DownloadBusy;
        }

        public void DownloadPhyAddress(string device, string phyAddress)
        {
        }

        public void DownloadApplication(string device, string phyAddress, int[,] applicationData, int length)
        {
        }

        public void DownloadAll(string device, string phyAddress, int[,] applicationData, int length)
        {
        }
    }
}
