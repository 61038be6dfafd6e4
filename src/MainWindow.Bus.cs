/*
 * Connects the main window to the bus through the Falcon interop library and tears the link down
 * again. Connecting builds a connection and wires a group-data object's six indication and
 * confirmation events to the window's handlers. It then opens the connection and only afterwards
 * publishes it in the shared fields and connectflag. Disconnecting reverses this. Both paths end
 * in ShowConnection, which refreshes the status icons and text.
 */
using System;
using System.Windows.Forms;
using EIBA.Interop.Falcon;

namespace test_program_for_Falcon
{
    public partial class MainWindow
    {
        /// <summary>
        /// Static, so code outside this window can reach the open connection; it is null while
        /// disconnected.
        /// </summary>
        public static IConnectionCustom _ptrConnection;

        /// <summary>
        /// 连接总线：创建连接，挂上总线事件，打开连接。
        /// </summary>
        private void ConnectKBusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // connectflag keeps a second connection from being opened over the first.
            if (connectflag) return;
            // CreateConnection shows its own message and returns null when it fails.
            IConnectionCustom connection = CreateConnection();
            if (connection == null) return;
            try
            {
                _ptrGroupData = new GroupDataClass();
                // Events are attached before Open, so events raised as soon as the connection
                // opens reach the handlers.
                _ptrGroupData.Connection = connection;
                _ptrGroupData.GroupDataIndicationWrite += OnGroupDataIndicationWrite;
                _ptrGroupData.GroupDataIndicationRead += OnGroupDataIndicationRead;
                _ptrGroupData.GroupDataIndicationResponse += OnGroupDataIndicationResponse;
                _ptrGroupData.GroupDataConfirmationWrite += OnGroupDataConfirmationWrite;
                _ptrGroupData.GroupDataConfirmationRead += OnGroupDataConfirmationRead;
                _ptrGroupData.GroupDataConfirmationResponse += OnGroupDataConfirmationResponse;
                connection.Status += OnStatus;
                connection.Open();
                // These fields are set only after Open returns, so a failed open leaves them as
                // they were.
                _ptrConnection = connection;
                _ptrGroupDataTransfer = _ptrGroupData;
                _ptrMemoryAccess = new MemoryAccessClass { Connection = connection };
                connectflag = true;
                ShowConnection(true);
            }
            catch (Exception ex)
            {
                // Drops the group-data object built for the failed attempt; the other fields were
                // not assigned on this path.
                _ptrGroupData = null;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 断开总线，下载时不能断开。
        /// </summary>
        private void DisConnectKBusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!connectflag) return;
            // Disconnecting during a download is refused; the user must retry once the download
            // form no longer reports busy.
            if (_DownloadForm.IsDownloadBusy())
            {
                MessageBoxClass.Show(Language_flag, "下载正在进行，请稍后再试!", "Download is ongoing, please try again later！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DisconnectBus();
        }

        private void DisconnectBus()
        {
            // Detaching first stops OnStatus from receiving any further status events from this
            // connection.
            _ptrConnection.Status -= OnStatus;
            _ptrConnection.Close();
            _ptrConnection = null;
            _ptrGroupDataTransfer = null;
            _ptrMemoryAccess = null;
            _ptrGroupData = null;
            connectflag = false;
            ShowConnection(false);
        }

        private void ShowConnection(bool connected)
        {
            // One image drives the status label, the toolbar button and the menu item, so all
            // three always agree.
            System.Drawing.Image image = connected ? Properties.Resources.Connection : Properties.Resources.Disconnect;
            KBusConnectionStatus.Image = image;
            KBusConnectiontoolStripButton.Image = image;
            CommunicateToolStripMenuItem.Image = image;
            KBusConnectionStatus.Text = connected ? MessageString._String(Language_flag, "已连接", "Connected") : MessageString._String(Language_flag, "未连接", "Disconnected");
        }
    }
}
