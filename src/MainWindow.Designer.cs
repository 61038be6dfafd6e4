namespace test_program_for_Falcon
{
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.ToolBoxListtoolStrip = new System.Windows.Forms.ToolStrip();
            this.NewFiletoolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.NewIRConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFiletoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.KBusConnectiontoolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.ConnectKBus2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DisConnectKBus2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.IRConfigViewtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DownloadViewtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DebugViewtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ErrorLisetoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IRConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpentoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EncryptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CommunicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConnectKBusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DisConnectKBusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RecentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file9ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.QuitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IRConfigFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DownLoadFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ErrorListtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DebugFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UserManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SimplifiedChineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewButtonColumn3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn9 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn8 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn7 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.Status_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Action_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Action_toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.Location_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Knx_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.OprationStatusStrip = new System.Windows.Forms.StatusStrip();
            this.OprationStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ActivetoolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.OprationProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.OprationProgressBar2 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.KBusConnectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.ToolBoxListtoolStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.OprationStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.TopToolStripPanel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.ToolBoxListtoolStrip);
            // 
            // ToolBoxListtoolStrip
            // 
            resources.ApplyResources(this.ToolBoxListtoolStrip, "ToolBoxListtoolStrip");
            this.ToolBoxListtoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewFiletoolStripDropDownButton,
            this.OpenFiletoolStripButton,
            this.toolStripSeparator3,
            this.KBusConnectiontoolStripButton,
            this.toolStripSeparator2,
            this.IRConfigViewtoolStripButton,
            this.DownloadViewtoolStripButton,
            this.DebugViewtoolStripButton,
            this.ErrorLisetoolStripButton});
            this.ToolBoxListtoolStrip.Name = "ToolBoxListtoolStrip";
            // 
            // NewFiletoolStripDropDownButton
            // 
            this.NewFiletoolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NewFiletoolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewIRConfigToolStripMenuItem});
            resources.ApplyResources(this.NewFiletoolStripDropDownButton, "NewFiletoolStripDropDownButton");
            this.NewFiletoolStripDropDownButton.Name = "NewFiletoolStripDropDownButton";
            // 
            // NewIRConfigToolStripMenuItem
            // 
            this.NewIRConfigToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.IRC;
            this.NewIRConfigToolStripMenuItem.Name = "NewIRConfigToolStripMenuItem";
            resources.ApplyResources(this.NewIRConfigToolStripMenuItem, "NewIRConfigToolStripMenuItem");
            this.NewIRConfigToolStripMenuItem.Click += new System.EventHandler(this.NewIRConfigToolStripMenuItem_Click);
            // 
            // OpenFiletoolStripButton
            // 
            this.OpenFiletoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OpenFiletoolStripButton.Image = global::test_program_for_Falcon.Properties.Resources.OpenFile;
            resources.ApplyResources(this.OpenFiletoolStripButton, "OpenFiletoolStripButton");
            this.OpenFiletoolStripButton.Name = "OpenFiletoolStripButton";
            this.OpenFiletoolStripButton.Click += new System.EventHandler(this.OpenFiletoolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // KBusConnectiontoolStripButton
            // 
            this.KBusConnectiontoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.KBusConnectiontoolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConnectKBus2ToolStripMenuItem,
            this.DisConnectKBus2ToolStripMenuItem});
            this.KBusConnectiontoolStripButton.Image = global::test_program_for_Falcon.Properties.Resources.Disconnect;
            resources.ApplyResources(this.KBusConnectiontoolStripButton, "KBusConnectiontoolStripButton");
            this.KBusConnectiontoolStripButton.Name = "KBusConnectiontoolStripButton";
            // 
            // ConnectKBus2ToolStripMenuItem
            // 
            this.ConnectKBus2ToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.Connection;
            this.ConnectKBus2ToolStripMenuItem.Name = "ConnectKBus2ToolStripMenuItem";
            resources.ApplyResources(this.ConnectKBus2ToolStripMenuItem, "ConnectKBus2ToolStripMenuItem");
            this.ConnectKBus2ToolStripMenuItem.Click += new System.EventHandler(this.ConnectKBus2ToolStripMenuItem_Click);
            // 
            // DisConnectKBus2ToolStripMenuItem
            // 
            this.DisConnectKBus2ToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.Disconnect;
            this.DisConnectKBus2ToolStripMenuItem.Name = "DisConnectKBus2ToolStripMenuItem";
            resources.ApplyResources(this.DisConnectKBus2ToolStripMenuItem, "DisConnectKBus2ToolStripMenuItem");
            this.DisConnectKBus2ToolStripMenuItem.Click += new System.EventHandler(this.DisConnectKBus2ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // IRConfigViewtoolStripButton
            // 
            this.IRConfigViewtoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.IRConfigViewtoolStripButton.Image = global::test_program_for_Falcon.Properties.Resources.IRC;
            resources.ApplyResources(this.IRConfigViewtoolStripButton, "IRConfigViewtoolStripButton");
            this.IRConfigViewtoolStripButton.Name = "IRConfigViewtoolStripButton";
            this.IRConfigViewtoolStripButton.Click += new System.EventHandler(this.IRConfigViewtoolStripButton_Click);
            // 
            // DownloadViewtoolStripButton
            // 
            this.DownloadViewtoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DownloadViewtoolStripButton.Image = global::test_program_for_Falcon.Properties.Resources.Download;
            resources.ApplyResources(this.DownloadViewtoolStripButton, "DownloadViewtoolStripButton");
            this.DownloadViewtoolStripButton.Name = "DownloadViewtoolStripButton";
            this.DownloadViewtoolStripButton.Click += new System.EventHandler(this.DownloadViewtoolStripButton_Click);
            // 
            // DebugViewtoolStripButton
            // 
            this.DebugViewtoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DebugViewtoolStripButton.Image = global::test_program_for_Falcon.Properties.Resources.Test;
            resources.ApplyResources(this.DebugViewtoolStripButton, "DebugViewtoolStripButton");
            this.DebugViewtoolStripButton.Name = "DebugViewtoolStripButton";
            this.DebugViewtoolStripButton.Click += new System.EventHandler(this.DebugViewtoolStripButton_Click);
            // 
            // ErrorLisetoolStripButton
            // 
            this.ErrorLisetoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ErrorLisetoolStripButton.Image = global::test_program_for_Falcon.Properties.Resources.ErrorOrDelete;
            resources.ApplyResources(this.ErrorLisetoolStripButton, "ErrorLisetoolStripButton");
            this.ErrorLisetoolStripButton.Name = "ErrorLisetoolStripButton";
            this.ErrorLisetoolStripButton.Click += new System.EventHandler(this.ErrorLisetoolStripButton_Click);
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.ViewToolStripMenuItem,
            this.HelpToolStripMenuItem,
            this.LanguageToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewConfigToolStripMenuItem,
            this.OpentoolStripMenuItem,
            this.ModtoolStripMenuItem,
            this.CommunicateToolStripMenuItem,
            this.RecentFilesToolStripMenuItem,
            this.QuitToolStripMenuItem});
            resources.ApplyResources(this.FileToolStripMenuItem, "FileToolStripMenuItem");
            this.FileToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.File;
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            // 
            // NewConfigToolStripMenuItem
            // 
            this.NewConfigToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IRConfigToolStripMenuItem});
            resources.ApplyResources(this.NewConfigToolStripMenuItem, "NewConfigToolStripMenuItem");
            this.NewConfigToolStripMenuItem.Name = "NewConfigToolStripMenuItem";
            // 
            // IRConfigToolStripMenuItem
            // 
            this.IRConfigToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.IRC;
            this.IRConfigToolStripMenuItem.Name = "IRConfigToolStripMenuItem";
            resources.ApplyResources(this.IRConfigToolStripMenuItem, "IRConfigToolStripMenuItem");
            this.IRConfigToolStripMenuItem.Click += new System.EventHandler(this.IRConfigToolStripMenuItem_Click);
            // 
            // OpentoolStripMenuItem
            // 
            this.OpentoolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.OpenFile;
            this.OpentoolStripMenuItem.Name = "OpentoolStripMenuItem";
            resources.ApplyResources(this.OpentoolStripMenuItem, "OpentoolStripMenuItem");
            this.OpentoolStripMenuItem.Click += new System.EventHandler(this.OpentoolStripMenuItem_Click);
            // 
            // ModtoolStripMenuItem
            // 
            this.ModtoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EncryptionToolStripMenuItem,
            this.ChangePasswordToolStripMenuItem});
            this.ModtoolStripMenuItem.Name = "ModtoolStripMenuItem";
            resources.ApplyResources(this.ModtoolStripMenuItem, "ModtoolStripMenuItem");
            // 
            // EncryptionToolStripMenuItem
            // 
            this.EncryptionToolStripMenuItem.Name = "EncryptionToolStripMenuItem";
            resources.ApplyResources(this.EncryptionToolStripMenuItem, "EncryptionToolStripMenuItem");
            this.EncryptionToolStripMenuItem.Click += new System.EventHandler(this.EncryptionToolStripMenuItem_Click);
            // 
            // ChangePasswordToolStripMenuItem
            // 
            this.ChangePasswordToolStripMenuItem.Name = "ChangePasswordToolStripMenuItem";
            resources.ApplyResources(this.ChangePasswordToolStripMenuItem, "ChangePasswordToolStripMenuItem");
            this.ChangePasswordToolStripMenuItem.Click += new System.EventHandler(this.ChangePasswordToolStripMenuItem_Click);
            // 
            // CommunicateToolStripMenuItem
            // 
            this.CommunicateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConnectKBusToolStripMenuItem,
            this.DisConnectKBusToolStripMenuItem});
            this.CommunicateToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.Disconnect;
            this.CommunicateToolStripMenuItem.Name = "CommunicateToolStripMenuItem";
            resources.ApplyResources(this.CommunicateToolStripMenuItem, "CommunicateToolStripMenuItem");
            // 
            // ConnectKBusToolStripMenuItem
            // 
            this.ConnectKBusToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.Connection;
            this.ConnectKBusToolStripMenuItem.Name = "ConnectKBusToolStripMenuItem";
            resources.ApplyResources(this.ConnectKBusToolStripMenuItem, "ConnectKBusToolStripMenuItem");
            this.ConnectKBusToolStripMenuItem.Click += new System.EventHandler(this.ConnectKBusToolStripMenuItem_Click);
            // 
            // DisConnectKBusToolStripMenuItem
            // 
            this.DisConnectKBusToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.Disconnect;
            this.DisConnectKBusToolStripMenuItem.Name = "DisConnectKBusToolStripMenuItem";
            resources.ApplyResources(this.DisConnectKBusToolStripMenuItem, "DisConnectKBusToolStripMenuItem");
            this.DisConnectKBusToolStripMenuItem.Click += new System.EventHandler(this.DisConnectKBusToolStripMenuItem_Click);
            // 
            // RecentFilesToolStripMenuItem
            // 
            this.RecentFilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.file0ToolStripMenuItem,
            this.file1ToolStripMenuItem,
            this.file2ToolStripMenuItem,
            this.file3ToolStripMenuItem,
            this.file4ToolStripMenuItem,
            this.file5ToolStripMenuItem,
            this.file6ToolStripMenuItem,
            this.file7ToolStripMenuItem,
            this.file8ToolStripMenuItem,
            this.file9ToolStripMenuItem});
            this.RecentFilesToolStripMenuItem.Name = "RecentFilesToolStripMenuItem";
            resources.ApplyResources(this.RecentFilesToolStripMenuItem, "RecentFilesToolStripMenuItem");
            // 
            // file0ToolStripMenuItem
            // 
            resources.ApplyResources(this.file0ToolStripMenuItem, "file0ToolStripMenuItem");
            this.file0ToolStripMenuItem.Name = "file0ToolStripMenuItem";
            this.file0ToolStripMenuItem.Click += new System.EventHandler(this.file0ToolStripMenuItem_Click);
            // 
            // file1ToolStripMenuItem
            // 
            resources.ApplyResources(this.file1ToolStripMenuItem, "file1ToolStripMenuItem");
            this.file1ToolStripMenuItem.Name = "file1ToolStripMenuItem";
            this.file1ToolStripMenuItem.Click += new System.EventHandler(this.file1ToolStripMenuItem_Click);
            // 
            // file2ToolStripMenuItem
            // 
            resources.ApplyResources(this.file2ToolStripMenuItem, "file2ToolStripMenuItem");
            this.file2ToolStripMenuItem.Name = "file2ToolStripMenuItem";
            this.file2ToolStripMenuItem.Click += new System.EventHandler(this.file2ToolStripMenuItem_Click);
            // 
            // file3ToolStripMenuItem
            // 
            resources.ApplyResources(this.file3ToolStripMenuItem, "file3ToolStripMenuItem");
            this.file3ToolStripMenuItem.Name = "file3ToolStripMenuItem";
            this.file3ToolStripMenuItem.Click += new System.EventHandler(this.file3ToolStripMenuItem_Click);
            // 
            // file4ToolStripMenuItem
            // 
            resources.ApplyResources(this.file4ToolStripMenuItem, "file4ToolStripMenuItem");
            this.file4ToolStripMenuItem.Name = "file4ToolStripMenuItem";
            this.file4ToolStripMenuItem.Click += new System.EventHandler(this.file4ToolStripMenuItem_Click);
            // 
            // file5ToolStripMenuItem
            // 
            resources.ApplyResources(this.file5ToolStripMenuItem, "file5ToolStripMenuItem");
            this.file5ToolStripMenuItem.Name = "file5ToolStripMenuItem";
            this.file5ToolStripMenuItem.Click += new System.EventHandler(this.file5ToolStripMenuItem_Click);
            // 
            // file6ToolStripMenuItem
            // 
            resources.ApplyResources(this.file6ToolStripMenuItem, "file6ToolStripMenuItem");
            this.file6ToolStripMenuItem.Name = "file6ToolStripMenuItem";
            this.file6ToolStripMenuItem.Click += new System.EventHandler(this.file6ToolStripMenuItem_Click);
            // 
            // file7ToolStripMenuItem
            // 
            resources.ApplyResources(this.file7ToolStripMenuItem, "file7ToolStripMenuItem");
            this.file7ToolStripMenuItem.Name = "file7ToolStripMenuItem";
            this.file7ToolStripMenuItem.Click += new System.EventHandler(this.file7ToolStripMenuItem_Click);
            // 
            // file8ToolStripMenuItem
            // 
            resources.ApplyResources(this.file8ToolStripMenuItem, "file8ToolStripMenuItem");
            this.file8ToolStripMenuItem.Name = "file8ToolStripMenuItem";
            this.file8ToolStripMenuItem.Click += new System.EventHandler(this.file8ToolStripMenuItem_Click);
            // 
            // file9ToolStripMenuItem
            // 
            resources.ApplyResources(this.file9ToolStripMenuItem, "file9ToolStripMenuItem");
            this.file9ToolStripMenuItem.Name = "file9ToolStripMenuItem";
            this.file9ToolStripMenuItem.Click += new System.EventHandler(this.file9ToolStripMenuItem_Click);
            // 
            // QuitToolStripMenuItem
            // 
            this.QuitToolStripMenuItem.Name = "QuitToolStripMenuItem";
            resources.ApplyResources(this.QuitToolStripMenuItem, "QuitToolStripMenuItem");
            this.QuitToolStripMenuItem.Click += new System.EventHandler(this.QuitToolStripMenuItem_Click);
            // 
            // ViewToolStripMenuItem
            // 
            this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IRConfigFormToolStripMenuItem,
            this.DownLoadFormToolStripMenuItem,
            this.ErrorListtoolStripMenuItem,
            this.DebugFormToolStripMenuItem,
            this.ToolBoxToolStripMenuItem,
            this.databaseToolStripMenuItem});
            resources.ApplyResources(this.ViewToolStripMenuItem, "ViewToolStripMenuItem");
            this.ViewToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.View;
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            // 
            // IRConfigFormToolStripMenuItem
            // 
            this.IRConfigFormToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.IRC;
            this.IRConfigFormToolStripMenuItem.Name = "IRConfigFormToolStripMenuItem";
            resources.ApplyResources(this.IRConfigFormToolStripMenuItem, "IRConfigFormToolStripMenuItem");
            this.IRConfigFormToolStripMenuItem.Click += new System.EventHandler(this.红外配置ToolStripMenuItem1_Click);
            // 
            // DownLoadFormToolStripMenuItem
            // 
            this.DownLoadFormToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.Download;
            this.DownLoadFormToolStripMenuItem.Name = "DownLoadFormToolStripMenuItem";
            resources.ApplyResources(this.DownLoadFormToolStripMenuItem, "DownLoadFormToolStripMenuItem");
            this.DownLoadFormToolStripMenuItem.Click += new System.EventHandler(this.下载历史ToolStripMenuItem_Click);
            // 
            // ErrorListtoolStripMenuItem
            // 
            this.ErrorListtoolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.ErrorOrDelete;
            this.ErrorListtoolStripMenuItem.Name = "ErrorListtoolStripMenuItem";
            resources.ApplyResources(this.ErrorListtoolStripMenuItem, "ErrorListtoolStripMenuItem");
            this.ErrorListtoolStripMenuItem.Click += new System.EventHandler(this.ErrorListtoolStripMenuItem_Click);
            // 
            // DebugFormToolStripMenuItem
            // 
            this.DebugFormToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.Test;
            this.DebugFormToolStripMenuItem.Name = "DebugFormToolStripMenuItem";
            resources.ApplyResources(this.DebugFormToolStripMenuItem, "DebugFormToolStripMenuItem");
            this.DebugFormToolStripMenuItem.Click += new System.EventHandler(this.测试窗口ToolStripMenuItem_Click);
            // 
            // ToolBoxToolStripMenuItem
            // 
            this.ToolBoxToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.ToolBar;
            this.ToolBoxToolStripMenuItem.Name = "ToolBoxToolStripMenuItem";
            resources.ApplyResources(this.ToolBoxToolStripMenuItem, "ToolBoxToolStripMenuItem");
            this.ToolBoxToolStripMenuItem.Click += new System.EventHandler(this.工具栏ToolStripMenuItem_Click);
            // 
            // databaseToolStripMenuItem
            // 
            this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            resources.ApplyResources(this.databaseToolStripMenuItem, "databaseToolStripMenuItem");
            this.databaseToolStripMenuItem.Click += new System.EventHandler(this.databaseToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutToolStripMenuItem,
            this.UserManualToolStripMenuItem});
            resources.ApplyResources(this.HelpToolStripMenuItem, "HelpToolStripMenuItem");
            this.HelpToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.Help;
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            resources.ApplyResources(this.AboutToolStripMenuItem, "AboutToolStripMenuItem");
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // UserManualToolStripMenuItem
            // 
            this.UserManualToolStripMenuItem.Name = "UserManualToolStripMenuItem";
            resources.ApplyResources(this.UserManualToolStripMenuItem, "UserManualToolStripMenuItem");
            this.UserManualToolStripMenuItem.Click += new System.EventHandler(this.UserManualToolStripMenuItem_Click);
            // 
            // LanguageToolStripMenuItem
            // 
            this.LanguageToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SimplifiedChineseToolStripMenuItem,
            this.EnglishToolStripMenuItem});
            resources.ApplyResources(this.LanguageToolStripMenuItem, "LanguageToolStripMenuItem");
            this.LanguageToolStripMenuItem.Image = global::test_program_for_Falcon.Properties.Resources.CHAT;
            this.LanguageToolStripMenuItem.Name = "LanguageToolStripMenuItem";
            // 
            // SimplifiedChineseToolStripMenuItem
            // 
            this.SimplifiedChineseToolStripMenuItem.Checked = true;
            this.SimplifiedChineseToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SimplifiedChineseToolStripMenuItem.Name = "SimplifiedChineseToolStripMenuItem";
            resources.ApplyResources(this.SimplifiedChineseToolStripMenuItem, "SimplifiedChineseToolStripMenuItem");
            this.SimplifiedChineseToolStripMenuItem.Click += new System.EventHandler(this.SimplifiedChineseToolStripMenuItem_Click);
            // 
            // EnglishToolStripMenuItem
            // 
            this.EnglishToolStripMenuItem.Name = "EnglishToolStripMenuItem";
            resources.ApplyResources(this.EnglishToolStripMenuItem, "EnglishToolStripMenuItem");
            this.EnglishToolStripMenuItem.Click += new System.EventHandler(this.EnglishToolStripMenuItem_Click);
            // 
            // dataGridViewButtonColumn3
            // 
            this.dataGridViewButtonColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewButtonColumn3.FillWeight = 60F;
            resources.ApplyResources(this.dataGridViewButtonColumn3, "dataGridViewButtonColumn3");
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewButtonColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn21.FillWeight = 120F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn21, "dataGridViewTextBoxColumn21");
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            // 
            // dataGridViewComboBoxColumn9
            // 
            this.dataGridViewComboBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewComboBoxColumn9, "dataGridViewComboBoxColumn9");
            this.dataGridViewComboBoxColumn9.Name = "dataGridViewComboBoxColumn9";
            this.dataGridViewComboBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewComboBoxColumn8
            // 
            this.dataGridViewComboBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewComboBoxColumn8.FillWeight = 120F;
            resources.ApplyResources(this.dataGridViewComboBoxColumn8, "dataGridViewComboBoxColumn8");
            this.dataGridViewComboBoxColumn8.Name = "dataGridViewComboBoxColumn8";
            this.dataGridViewComboBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewComboBoxColumn7
            // 
            this.dataGridViewComboBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewComboBoxColumn7.FillWeight = 80F;
            resources.ApplyResources(this.dataGridViewComboBoxColumn7, "dataGridViewComboBoxColumn7");
            this.dataGridViewComboBoxColumn7.Items.AddRange(new object[] {
            "1Bit",
            "1Byte"});
            this.dataGridViewComboBoxColumn7.Name = "dataGridViewComboBoxColumn7";
            this.dataGridViewComboBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn20.FillWeight = 65F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn20, "dataGridViewTextBoxColumn20");
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn19.FillWeight = 65F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn19, "dataGridViewTextBoxColumn19");
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            this.dataGridViewTextBoxColumn19.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.FillWeight = 60F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn18, "dataGridViewTextBoxColumn18");
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.FillWeight = 60F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn17, "dataGridViewTextBoxColumn17");
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.FillWeight = 50F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn16, "dataGridViewTextBoxColumn16");
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.FillWeight = 50F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn15, "dataGridViewTextBoxColumn15");
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            // 
            // dockPanel1
            // 
            this.dockPanel1.ActiveAutoHideContent = null;
            resources.ApplyResources(this.dockPanel1, "dockPanel1");
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.ActiveContentChanged += new System.EventHandler(this.dockPanel1_ActiveContentChanged);
            // 
            // Status_toolStripStatusLabel
            // 
            this.Status_toolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.Status_toolStripStatusLabel.Name = "Status_toolStripStatusLabel";
            resources.ApplyResources(this.Status_toolStripStatusLabel, "Status_toolStripStatusLabel");
            this.Status_toolStripStatusLabel.Spring = true;
            // 
            // Action_toolStripStatusLabel
            // 
            this.Action_toolStripStatusLabel.Name = "Action_toolStripStatusLabel";
            resources.ApplyResources(this.Action_toolStripStatusLabel, "Action_toolStripStatusLabel");
            // 
            // Action_toolStripProgressBar
            // 
            this.Action_toolStripProgressBar.Name = "Action_toolStripProgressBar";
            resources.ApplyResources(this.Action_toolStripProgressBar, "Action_toolStripProgressBar");
            // 
            // Location_toolStripStatusLabel
            // 
            this.Location_toolStripStatusLabel.Name = "Location_toolStripStatusLabel";
            resources.ApplyResources(this.Location_toolStripStatusLabel, "Location_toolStripStatusLabel");
            this.Location_toolStripStatusLabel.Spring = true;
            // 
            // Knx_toolStripStatusLabel
            // 
            this.Knx_toolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.Knx_toolStripStatusLabel.Name = "Knx_toolStripStatusLabel";
            resources.ApplyResources(this.Knx_toolStripStatusLabel, "Knx_toolStripStatusLabel");
            // 
            // OprationStatusStrip
            // 
            this.OprationStatusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.OprationStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OprationStatus,
            this.ActivetoolStripStatusLabel,
            this.OprationProgressBar1,
            this.OprationProgressBar2,
            this.toolStripSplitButton1,
            this.KBusConnectionStatus});
            resources.ApplyResources(this.OprationStatusStrip, "OprationStatusStrip");
            this.OprationStatusStrip.Name = "OprationStatusStrip";
            // 
            // OprationStatus
            // 
            this.OprationStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.OprationStatus.Name = "OprationStatus";
            resources.ApplyResources(this.OprationStatus, "OprationStatus");
            this.OprationStatus.Spring = true;
            // 
            // ActivetoolStripStatusLabel
            // 
            this.ActivetoolStripStatusLabel.Name = "ActivetoolStripStatusLabel";
            resources.ApplyResources(this.ActivetoolStripStatusLabel, "ActivetoolStripStatusLabel");
            // 
            // OprationProgressBar1
            // 
            this.OprationProgressBar1.Name = "OprationProgressBar1";
            resources.ApplyResources(this.OprationProgressBar1, "OprationProgressBar1");
            // 
            // OprationProgressBar2
            // 
            this.OprationProgressBar2.Maximum = 10;
            this.OprationProgressBar2.Name = "OprationProgressBar2";
            resources.ApplyResources(this.OprationProgressBar2, "OprationProgressBar2");
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DropDownButtonWidth = 1;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            resources.ApplyResources(this.toolStripSplitButton1, "toolStripSplitButton1");
            // 
            // KBusConnectionStatus
            // 
            this.KBusConnectionStatus.BorderStyle = System.Windows.Forms.Border3DStyle.RaisedInner;
            this.KBusConnectionStatus.Image = global::test_program_for_Falcon.Properties.Resources.Disconnect;
            resources.ApplyResources(this.KBusConnectionStatus, "KBusConnectionStatus");
            this.KBusConnectionStatus.Name = "KBusConnectionStatus";
            // 
            // MainWindow
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OprationStatusStrip);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.dockPanel1);
            this.DoubleBuffered = true;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainWindow";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.ToolBoxListtoolStrip.ResumeLayout(false);
            this.ToolBoxListtoolStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.OprationStatusStrip.ResumeLayout(false);
            this.OprationStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn9;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn8;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripMenuItem CommunicateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RecentFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ConnectKBusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DisConnectKBusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpentoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UserManualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem QuitToolStripMenuItem;
        private System.Windows.Forms.ToolStrip ToolBoxListtoolStrip;
        private System.Windows.Forms.ToolStripDropDownButton NewFiletoolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem NewIRConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem IRConfigFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownLoadFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DebugFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton IRConfigViewtoolStripButton;
        private System.Windows.Forms.ToolStripButton DownloadViewtoolStripButton;
        private System.Windows.Forms.ToolStripButton DebugViewtoolStripButton;
        private System.Windows.Forms.ToolStripMenuItem ToolBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LanguageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel Status_toolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel Action_toolStripStatusLabel;
        public System.Windows.Forms.ToolStripProgressBar Action_toolStripProgressBar;
        public System.Windows.Forms.ToolStripStatusLabel Location_toolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel Knx_toolStripStatusLabel;
        private System.Windows.Forms.StatusStrip OprationStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel OprationStatus;
        public System.Windows.Forms.ToolStripProgressBar OprationProgressBar2;
        private System.Windows.Forms.ToolStripStatusLabel KBusConnectionStatus;
        private System.Windows.Forms.ToolStripMenuItem IRConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton KBusConnectiontoolStripButton;
        private System.Windows.Forms.ToolStripMenuItem ConnectKBus2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DisConnectKBus2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton ErrorLisetoolStripButton;
        private System.Windows.Forms.ToolStripMenuItem ErrorListtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file9ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ModtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EncryptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChangePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton OpenFiletoolStripButton;
        private System.Windows.Forms.ToolStripProgressBar OprationProgressBar1;
        private System.Windows.Forms.ToolStripMenuItem SimplifiedChineseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EnglishToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel ActivetoolStripStatusLabel;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
    }
}
