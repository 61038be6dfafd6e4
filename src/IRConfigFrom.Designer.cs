namespace test_program_for_Falcon
{
    partial class IRConfigFrom
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IRConfigFrom));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.IRsplitContainer4 = new System.Windows.Forms.SplitContainer();
            this.EEFunctionlistView = new System.Windows.Forms.ListView();
            this.IDcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.EEFunctioncolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.EEcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.FrequencycolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PulsecolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.NewOldFlagcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.IRCodeListcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TestIRCodetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AutomaticNameCmdcheckBox = new System.Windows.Forms.CheckBox();
            this.CancelModifybutton = new System.Windows.Forms.Button();
            this.CmdSigngroupBox = new System.Windows.Forms.GroupBox();
            this.DeviceFunctiontextBox = new System.Windows.Forms.TextBox();
            this.DevicetextBox = new System.Windows.Forms.TextBox();
            this.Devicelabel1 = new System.Windows.Forms.Label();
            this.DevFunctionlabel = new System.Windows.Forms.Label();
            this.AddCommandbutton = new System.Windows.Forms.Button();
            this.CurrentEEFGroupBox = new System.Windows.Forms.GroupBox();
            this.CurrentEEFtextBox = new System.Windows.Forms.TextBox();
            this.CurrentEEtextBox = new System.Windows.Forms.TextBox();
            this.CurrentEEFlabel1 = new System.Windows.Forms.Label();
            this.CurrentEElabel1 = new System.Windows.Forms.Label();
            this.SlaveScenegroupBox = new System.Windows.Forms.GroupBox();
            this.RemoveSlavebutton = new System.Windows.Forms.Button();
            this.LSScene = new System.Windows.Forms.ComboBox();
            this.LSChannel = new System.Windows.Forms.ComboBox();
            this.SlaveScenelabel = new System.Windows.Forms.Label();
            this.SlaveChannellabel = new System.Windows.Forms.Label();
            this.LSList = new System.Windows.Forms.ListBox();
            this.LSListcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DeleteAttachCmdtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddSlavebutton = new System.Windows.Forms.Button();
            this.MainScenegroupBox = new System.Windows.Forms.GroupBox();
            this.DelayTimenumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SendTimenumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SendTimelabel = new System.Windows.Forms.Label();
            this.MainChanellabel = new System.Windows.Forms.Label();
            this.SendDelaylabel = new System.Windows.Forms.Label();
            this.Detectlabel = new System.Windows.Forms.Label();
            this.MainScenelabel = new System.Windows.Forms.Label();
            this.LMChannel = new System.Windows.Forms.ComboBox();
            this.DelayUnitlabel = new System.Windows.Forms.Label();
            this.DetectcomboBox = new System.Windows.Forms.ComboBox();
            this.LMScene = new System.Windows.Forms.ComboBox();
            this.IRsplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.IRsplitContainer2 = new System.Windows.Forms.SplitContainer();
            this.DevicetreeView = new System.Windows.Forms.TreeView();
            this.DevicecontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenCommandlibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PhyAddrDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ApplicationDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AllDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DebugtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DPropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RefreshDeviceManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeviceimageList = new System.Windows.Forms.ImageList(this.components);
            this.IRGroupConfigtabcontrol = new System.Windows.Forms.TabControl();
            this.ChannelAtabpage = new System.Windows.Forms.TabPage();
            this.Channel_A_dataGridView = new System.Windows.Forms.DataGridView();
            this.ChanelConfigcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SavetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChannelBtabpage = new System.Windows.Forms.TabPage();
            this.Channel_B_dataGridView = new System.Windows.Forms.DataGridView();
            this.ChannelCtabpage = new System.Windows.Forms.TabPage();
            this.Channel_C_dataGridView = new System.Windows.Forms.DataGridView();
            this.ChannelDtabpage = new System.Windows.Forms.TabPage();
            this.Channel_D_dataGridView = new System.Windows.Forms.DataGridView();
            this.IRCommandLibrarytabPage = new System.Windows.Forms.TabPage();
            this.IRCommandLibrarydataGridView = new test_program_for_Falcon.RowMergeView();
            this.DIV_ID_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainScene_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Appliances_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EEF_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AttachedScene_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frequency_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SendTime_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Delay_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PluseCount_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Detect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceCommandcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ModifyCommandtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TestCommandCodetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteCommandtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IRsplitContainer3 = new System.Windows.Forms.SplitContainer();
            this.ElectricaltreeView = new System.Windows.Forms.TreeView();
            this.ElectricalcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EEtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewEEFunctiontoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ModifyEFunctiontoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ERenametoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EDeletetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ImportIRCodetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EmportIRcodetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DisplayAlltoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RefreshEEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EEimageList = new System.Windows.Forms.ImageList(this.components);
            this.ID_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.number_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.function_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Groupadr_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datastyle_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.value1_A_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.value0_A_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.functionDiscr_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State_A_Column = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SaveState_A_Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsEdittingA = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_B_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.number_B_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.function_B_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Groupadr_B_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datastyle_B_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.value1_B_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.value0_B_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.functionDiscr_B_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State_B_Column = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SaveState_B_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsEdittingB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_C_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.number_C_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.function_C_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Groupadr_C_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datastyle_C_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.value1_C_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.value0_C_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.functionDiscr_C_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State_C_Column = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SaveState_C_Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsEdittingC = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_D_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.number_D_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.function_D_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Groupadr_D_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datastyle_D_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.value1_D_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.value0_D_Column = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.functionDiscr_D_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State_D_Column = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SaveState_D_Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IsEdittingD = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IRsplitContainer4.Panel1.SuspendLayout();
            this.IRsplitContainer4.Panel2.SuspendLayout();
            this.IRsplitContainer4.SuspendLayout();
            this.IRCodeListcontextMenuStrip.SuspendLayout();
            this.CmdSigngroupBox.SuspendLayout();
            this.CurrentEEFGroupBox.SuspendLayout();
            this.SlaveScenegroupBox.SuspendLayout();
            this.LSListcontextMenuStrip.SuspendLayout();
            this.MainScenegroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimenumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendTimenumericUpDown)).BeginInit();
            this.IRsplitContainer1.Panel1.SuspendLayout();
            this.IRsplitContainer1.Panel2.SuspendLayout();
            this.IRsplitContainer1.SuspendLayout();
            this.IRsplitContainer2.Panel1.SuspendLayout();
            this.IRsplitContainer2.Panel2.SuspendLayout();
            this.IRsplitContainer2.SuspendLayout();
            this.DevicecontextMenuStrip.SuspendLayout();
            this.IRGroupConfigtabcontrol.SuspendLayout();
            this.ChannelAtabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Channel_A_dataGridView)).BeginInit();
            this.ChanelConfigcontextMenuStrip.SuspendLayout();
            this.ChannelBtabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Channel_B_dataGridView)).BeginInit();
            this.ChannelCtabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Channel_C_dataGridView)).BeginInit();
            this.ChannelDtabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Channel_D_dataGridView)).BeginInit();
            this.IRCommandLibrarytabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IRCommandLibrarydataGridView)).BeginInit();
            this.DeviceCommandcontextMenuStrip.SuspendLayout();
            this.IRsplitContainer3.Panel1.SuspendLayout();
            this.IRsplitContainer3.Panel2.SuspendLayout();
            this.IRsplitContainer3.SuspendLayout();
            this.ElectricalcontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // IRsplitContainer4
            // 
            this.IRsplitContainer4.AccessibleDescription = null;
            this.IRsplitContainer4.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer4, "IRsplitContainer4");
            this.IRsplitContainer4.BackgroundImage = null;
            this.IRsplitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IRsplitContainer4.Font = null;
            this.IRsplitContainer4.Name = "IRsplitContainer4";
            // 
            // IRsplitContainer4.Panel1
            // 
            this.IRsplitContainer4.Panel1.AccessibleDescription = null;
            this.IRsplitContainer4.Panel1.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer4.Panel1, "IRsplitContainer4.Panel1");
            this.IRsplitContainer4.Panel1.BackgroundImage = null;
            this.IRsplitContainer4.Panel1.Controls.Add(this.EEFunctionlistView);
            this.IRsplitContainer4.Panel1.Font = null;
            // 
            // IRsplitContainer4.Panel2
            // 
            this.IRsplitContainer4.Panel2.AccessibleDescription = null;
            this.IRsplitContainer4.Panel2.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer4.Panel2, "IRsplitContainer4.Panel2");
            this.IRsplitContainer4.Panel2.BackgroundImage = null;
            this.IRsplitContainer4.Panel2.Controls.Add(this.AutomaticNameCmdcheckBox);
            this.IRsplitContainer4.Panel2.Controls.Add(this.CancelModifybutton);
            this.IRsplitContainer4.Panel2.Controls.Add(this.CmdSigngroupBox);
            this.IRsplitContainer4.Panel2.Controls.Add(this.AddCommandbutton);
            this.IRsplitContainer4.Panel2.Controls.Add(this.CurrentEEFGroupBox);
            this.IRsplitContainer4.Panel2.Controls.Add(this.SlaveScenegroupBox);
            this.IRsplitContainer4.Panel2.Controls.Add(this.MainScenegroupBox);
            this.IRsplitContainer4.Panel2.Font = null;
            // 
            // EEFunctionlistView
            // 
            this.EEFunctionlistView.AccessibleDescription = null;
            this.EEFunctionlistView.AccessibleName = null;
            resources.ApplyResources(this.EEFunctionlistView, "EEFunctionlistView");
            this.EEFunctionlistView.BackgroundImage = null;
            this.EEFunctionlistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.IDcolumnHeader,
            this.EEFunctioncolumnHeader,
            this.EEcolumnHeader,
            this.FrequencycolumnHeader,
            this.PulsecolumnHeader,
            this.NewOldFlagcolumnHeader});
            this.EEFunctionlistView.ContextMenuStrip = this.IRCodeListcontextMenuStrip;
            this.EEFunctionlistView.Font = null;
            this.EEFunctionlistView.FullRowSelect = true;
            this.EEFunctionlistView.GridLines = true;
            this.EEFunctionlistView.MultiSelect = false;
            this.EEFunctionlistView.Name = "EEFunctionlistView";
            this.EEFunctionlistView.UseCompatibleStateImageBehavior = false;
            this.EEFunctionlistView.View = System.Windows.Forms.View.Details;
            this.EEFunctionlistView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.EEFunctionlistView_ColumnWidthChanged);
            // 
            // IDcolumnHeader
            // 
            resources.ApplyResources(this.IDcolumnHeader, "IDcolumnHeader");
            // 
            // EEFunctioncolumnHeader
            // 
            resources.ApplyResources(this.EEFunctioncolumnHeader, "EEFunctioncolumnHeader");
            // 
            // EEcolumnHeader
            // 
            resources.ApplyResources(this.EEcolumnHeader, "EEcolumnHeader");
            // 
            // FrequencycolumnHeader
            // 
            resources.ApplyResources(this.FrequencycolumnHeader, "FrequencycolumnHeader");
            // 
            // PulsecolumnHeader
            // 
            resources.ApplyResources(this.PulsecolumnHeader, "PulsecolumnHeader");
            // 
            // NewOldFlagcolumnHeader
            // 
            resources.ApplyResources(this.NewOldFlagcolumnHeader, "NewOldFlagcolumnHeader");
            // 
            // IRCodeListcontextMenuStrip
            // 
            this.IRCodeListcontextMenuStrip.AccessibleDescription = null;
            this.IRCodeListcontextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.IRCodeListcontextMenuStrip, "IRCodeListcontextMenuStrip");
            this.IRCodeListcontextMenuStrip.BackgroundImage = null;
            this.IRCodeListcontextMenuStrip.Font = null;
            this.IRCodeListcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TestIRCodetoolStripMenuItem});
            this.IRCodeListcontextMenuStrip.Name = "ChanelConfigcontextMenuStrip";
            // 
            // TestIRCodetoolStripMenuItem
            // 
            this.TestIRCodetoolStripMenuItem.AccessibleDescription = null;
            this.TestIRCodetoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.TestIRCodetoolStripMenuItem, "TestIRCodetoolStripMenuItem");
            this.TestIRCodetoolStripMenuItem.BackgroundImage = null;
            this.TestIRCodetoolStripMenuItem.Name = "TestIRCodetoolStripMenuItem";
            this.TestIRCodetoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.TestIRCodetoolStripMenuItem.Click += new System.EventHandler(this.TestIRCodetoolStripMenuItem_Click);
            // 
            // AutomaticNameCmdcheckBox
            // 
            this.AutomaticNameCmdcheckBox.AccessibleDescription = null;
            this.AutomaticNameCmdcheckBox.AccessibleName = null;
            resources.ApplyResources(this.AutomaticNameCmdcheckBox, "AutomaticNameCmdcheckBox");
            this.AutomaticNameCmdcheckBox.BackgroundImage = null;
            this.AutomaticNameCmdcheckBox.Checked = true;
            this.AutomaticNameCmdcheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutomaticNameCmdcheckBox.Font = null;
            this.AutomaticNameCmdcheckBox.Name = "AutomaticNameCmdcheckBox";
            this.AutomaticNameCmdcheckBox.UseVisualStyleBackColor = true;
            // 
            // CancelModifybutton
            // 
            this.CancelModifybutton.AccessibleDescription = null;
            this.CancelModifybutton.AccessibleName = null;
            resources.ApplyResources(this.CancelModifybutton, "CancelModifybutton");
            this.CancelModifybutton.BackColor = System.Drawing.Color.Transparent;
            this.CancelModifybutton.BackgroundImage = null;
            this.CancelModifybutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CancelModifybutton.Font = null;
            this.CancelModifybutton.Name = "CancelModifybutton";
            this.CancelModifybutton.UseVisualStyleBackColor = false;
            this.CancelModifybutton.Click += new System.EventHandler(this.CancelModifybutton_Click);
            // 
            // CmdSigngroupBox
            // 
            this.CmdSigngroupBox.AccessibleDescription = null;
            this.CmdSigngroupBox.AccessibleName = null;
            resources.ApplyResources(this.CmdSigngroupBox, "CmdSigngroupBox");
            this.CmdSigngroupBox.BackgroundImage = null;
            this.CmdSigngroupBox.Controls.Add(this.DeviceFunctiontextBox);
            this.CmdSigngroupBox.Controls.Add(this.DevicetextBox);
            this.CmdSigngroupBox.Controls.Add(this.Devicelabel1);
            this.CmdSigngroupBox.Controls.Add(this.DevFunctionlabel);
            this.CmdSigngroupBox.Font = null;
            this.CmdSigngroupBox.Name = "CmdSigngroupBox";
            this.CmdSigngroupBox.TabStop = false;
            // 
            // DeviceFunctiontextBox
            // 
            this.DeviceFunctiontextBox.AccessibleDescription = null;
            this.DeviceFunctiontextBox.AccessibleName = null;
            resources.ApplyResources(this.DeviceFunctiontextBox, "DeviceFunctiontextBox");
            this.DeviceFunctiontextBox.BackgroundImage = null;
            this.DeviceFunctiontextBox.Font = null;
            this.DeviceFunctiontextBox.Name = "DeviceFunctiontextBox";
            // 
            // DevicetextBox
            // 
            this.DevicetextBox.AccessibleDescription = null;
            this.DevicetextBox.AccessibleName = null;
            resources.ApplyResources(this.DevicetextBox, "DevicetextBox");
            this.DevicetextBox.BackgroundImage = null;
            this.DevicetextBox.Font = null;
            this.DevicetextBox.Name = "DevicetextBox";
            this.DevicetextBox.ReadOnly = true;
            // 
            // Devicelabel1
            // 
            this.Devicelabel1.AccessibleDescription = null;
            this.Devicelabel1.AccessibleName = null;
            resources.ApplyResources(this.Devicelabel1, "Devicelabel1");
            this.Devicelabel1.Font = null;
            this.Devicelabel1.Name = "Devicelabel1";
            // 
            // DevFunctionlabel
            // 
            this.DevFunctionlabel.AccessibleDescription = null;
            this.DevFunctionlabel.AccessibleName = null;
            resources.ApplyResources(this.DevFunctionlabel, "DevFunctionlabel");
            this.DevFunctionlabel.Font = null;
            this.DevFunctionlabel.Name = "DevFunctionlabel";
            // 
            // AddCommandbutton
            // 
            this.AddCommandbutton.AccessibleDescription = null;
            this.AddCommandbutton.AccessibleName = null;
            resources.ApplyResources(this.AddCommandbutton, "AddCommandbutton");
            this.AddCommandbutton.BackColor = System.Drawing.Color.Transparent;
            this.AddCommandbutton.BackgroundImage = null;
            this.AddCommandbutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AddCommandbutton.Font = null;
            this.AddCommandbutton.Name = "AddCommandbutton";
            this.AddCommandbutton.UseVisualStyleBackColor = false;
            this.AddCommandbutton.Click += new System.EventHandler(this.AddCommandbutton_Click);
            // 
            // CurrentEEFGroupBox
            // 
            this.CurrentEEFGroupBox.AccessibleDescription = null;
            this.CurrentEEFGroupBox.AccessibleName = null;
            resources.ApplyResources(this.CurrentEEFGroupBox, "CurrentEEFGroupBox");
            this.CurrentEEFGroupBox.BackgroundImage = null;
            this.CurrentEEFGroupBox.Controls.Add(this.CurrentEEFtextBox);
            this.CurrentEEFGroupBox.Controls.Add(this.CurrentEEtextBox);
            this.CurrentEEFGroupBox.Controls.Add(this.CurrentEEFlabel1);
            this.CurrentEEFGroupBox.Controls.Add(this.CurrentEElabel1);
            this.CurrentEEFGroupBox.Font = null;
            this.CurrentEEFGroupBox.Name = "CurrentEEFGroupBox";
            this.CurrentEEFGroupBox.TabStop = false;
            // 
            // CurrentEEFtextBox
            // 
            this.CurrentEEFtextBox.AccessibleDescription = null;
            this.CurrentEEFtextBox.AccessibleName = null;
            resources.ApplyResources(this.CurrentEEFtextBox, "CurrentEEFtextBox");
            this.CurrentEEFtextBox.BackgroundImage = null;
            this.CurrentEEFtextBox.Font = null;
            this.CurrentEEFtextBox.Name = "CurrentEEFtextBox";
            this.CurrentEEFtextBox.ReadOnly = true;
            // 
            // CurrentEEtextBox
            // 
            this.CurrentEEtextBox.AccessibleDescription = null;
            this.CurrentEEtextBox.AccessibleName = null;
            resources.ApplyResources(this.CurrentEEtextBox, "CurrentEEtextBox");
            this.CurrentEEtextBox.BackgroundImage = null;
            this.CurrentEEtextBox.Font = null;
            this.CurrentEEtextBox.Name = "CurrentEEtextBox";
            this.CurrentEEtextBox.ReadOnly = true;
            // 
            // CurrentEEFlabel1
            // 
            this.CurrentEEFlabel1.AccessibleDescription = null;
            this.CurrentEEFlabel1.AccessibleName = null;
            resources.ApplyResources(this.CurrentEEFlabel1, "CurrentEEFlabel1");
            this.CurrentEEFlabel1.BackColor = System.Drawing.Color.Transparent;
            this.CurrentEEFlabel1.Font = null;
            this.CurrentEEFlabel1.Name = "CurrentEEFlabel1";
            // 
            // CurrentEElabel1
            // 
            this.CurrentEElabel1.AccessibleDescription = null;
            this.CurrentEElabel1.AccessibleName = null;
            resources.ApplyResources(this.CurrentEElabel1, "CurrentEElabel1");
            this.CurrentEElabel1.BackColor = System.Drawing.Color.Transparent;
            this.CurrentEElabel1.Font = null;
            this.CurrentEElabel1.Name = "CurrentEElabel1";
            // 
            // SlaveScenegroupBox
            // 
            this.SlaveScenegroupBox.AccessibleDescription = null;
            this.SlaveScenegroupBox.AccessibleName = null;
            resources.ApplyResources(this.SlaveScenegroupBox, "SlaveScenegroupBox");
            this.SlaveScenegroupBox.BackgroundImage = null;
            this.SlaveScenegroupBox.Controls.Add(this.RemoveSlavebutton);
            this.SlaveScenegroupBox.Controls.Add(this.LSScene);
            this.SlaveScenegroupBox.Controls.Add(this.LSChannel);
            this.SlaveScenegroupBox.Controls.Add(this.SlaveScenelabel);
            this.SlaveScenegroupBox.Controls.Add(this.SlaveChannellabel);
            this.SlaveScenegroupBox.Controls.Add(this.LSList);
            this.SlaveScenegroupBox.Controls.Add(this.AddSlavebutton);
            this.SlaveScenegroupBox.Font = null;
            this.SlaveScenegroupBox.Name = "SlaveScenegroupBox";
            this.SlaveScenegroupBox.TabStop = false;
            // 
            // RemoveSlavebutton
            // 
            this.RemoveSlavebutton.AccessibleDescription = null;
            this.RemoveSlavebutton.AccessibleName = null;
            resources.ApplyResources(this.RemoveSlavebutton, "RemoveSlavebutton");
            this.RemoveSlavebutton.BackColor = System.Drawing.Color.Transparent;
            this.RemoveSlavebutton.BackgroundImage = null;
            this.RemoveSlavebutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RemoveSlavebutton.Font = null;
            this.RemoveSlavebutton.Name = "RemoveSlavebutton";
            this.RemoveSlavebutton.UseVisualStyleBackColor = false;
            this.RemoveSlavebutton.Click += new System.EventHandler(this.RemoveSlavebutton_Click);
            // 
            // LSScene
            // 
            this.LSScene.AccessibleDescription = null;
            this.LSScene.AccessibleName = null;
            resources.ApplyResources(this.LSScene, "LSScene");
            this.LSScene.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LSScene.BackgroundImage = null;
            this.LSScene.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LSScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LSScene.Font = null;
            this.LSScene.FormattingEnabled = true;
            this.LSScene.Name = "LSScene";
            // 
            // LSChannel
            // 
            this.LSChannel.AccessibleDescription = null;
            this.LSChannel.AccessibleName = null;
            resources.ApplyResources(this.LSChannel, "LSChannel");
            this.LSChannel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LSChannel.BackgroundImage = null;
            this.LSChannel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LSChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LSChannel.Font = null;
            this.LSChannel.FormattingEnabled = true;
            this.LSChannel.Name = "LSChannel";
            // 
            // SlaveScenelabel
            // 
            this.SlaveScenelabel.AccessibleDescription = null;
            this.SlaveScenelabel.AccessibleName = null;
            resources.ApplyResources(this.SlaveScenelabel, "SlaveScenelabel");
            this.SlaveScenelabel.BackColor = System.Drawing.Color.Transparent;
            this.SlaveScenelabel.Font = null;
            this.SlaveScenelabel.Name = "SlaveScenelabel";
            // 
            // SlaveChannellabel
            // 
            this.SlaveChannellabel.AccessibleDescription = null;
            this.SlaveChannellabel.AccessibleName = null;
            resources.ApplyResources(this.SlaveChannellabel, "SlaveChannellabel");
            this.SlaveChannellabel.BackColor = System.Drawing.Color.Transparent;
            this.SlaveChannellabel.Font = null;
            this.SlaveChannellabel.Name = "SlaveChannellabel";
            // 
            // LSList
            // 
            this.LSList.AccessibleDescription = null;
            this.LSList.AccessibleName = null;
            resources.ApplyResources(this.LSList, "LSList");
            this.LSList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LSList.BackgroundImage = null;
            this.LSList.ContextMenuStrip = this.LSListcontextMenuStrip;
            this.LSList.Font = null;
            this.LSList.FormattingEnabled = true;
            this.LSList.Name = "LSList";
            // 
            // LSListcontextMenuStrip
            // 
            this.LSListcontextMenuStrip.AccessibleDescription = null;
            this.LSListcontextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.LSListcontextMenuStrip, "LSListcontextMenuStrip");
            this.LSListcontextMenuStrip.BackgroundImage = null;
            this.LSListcontextMenuStrip.Font = null;
            this.LSListcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteAttachCmdtoolStripMenuItem});
            this.LSListcontextMenuStrip.Name = "DevicecontextMenuStrip";
            // 
            // DeleteAttachCmdtoolStripMenuItem
            // 
            this.DeleteAttachCmdtoolStripMenuItem.AccessibleDescription = null;
            this.DeleteAttachCmdtoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.DeleteAttachCmdtoolStripMenuItem, "DeleteAttachCmdtoolStripMenuItem");
            this.DeleteAttachCmdtoolStripMenuItem.BackgroundImage = null;
            this.DeleteAttachCmdtoolStripMenuItem.Name = "DeleteAttachCmdtoolStripMenuItem";
            this.DeleteAttachCmdtoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.DeleteAttachCmdtoolStripMenuItem.Click += new System.EventHandler(this.DeleteAttachCmdtoolStripMenuItem_Click);
            // 
            // AddSlavebutton
            // 
            this.AddSlavebutton.AccessibleDescription = null;
            this.AddSlavebutton.AccessibleName = null;
            resources.ApplyResources(this.AddSlavebutton, "AddSlavebutton");
            this.AddSlavebutton.BackColor = System.Drawing.Color.Transparent;
            this.AddSlavebutton.BackgroundImage = null;
            this.AddSlavebutton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AddSlavebutton.Font = null;
            this.AddSlavebutton.Name = "AddSlavebutton";
            this.AddSlavebutton.UseVisualStyleBackColor = false;
            this.AddSlavebutton.Click += new System.EventHandler(this.AddSlavebutton_Click);
            // 
            // MainScenegroupBox
            // 
            this.MainScenegroupBox.AccessibleDescription = null;
            this.MainScenegroupBox.AccessibleName = null;
            resources.ApplyResources(this.MainScenegroupBox, "MainScenegroupBox");
            this.MainScenegroupBox.BackgroundImage = null;
            this.MainScenegroupBox.Controls.Add(this.DelayTimenumericUpDown);
            this.MainScenegroupBox.Controls.Add(this.SendTimenumericUpDown);
            this.MainScenegroupBox.Controls.Add(this.SendTimelabel);
            this.MainScenegroupBox.Controls.Add(this.MainChanellabel);
            this.MainScenegroupBox.Controls.Add(this.SendDelaylabel);
            this.MainScenegroupBox.Controls.Add(this.Detectlabel);
            this.MainScenegroupBox.Controls.Add(this.MainScenelabel);
            this.MainScenegroupBox.Controls.Add(this.LMChannel);
            this.MainScenegroupBox.Controls.Add(this.DelayUnitlabel);
            this.MainScenegroupBox.Controls.Add(this.DetectcomboBox);
            this.MainScenegroupBox.Controls.Add(this.LMScene);
            this.MainScenegroupBox.Font = null;
            this.MainScenegroupBox.Name = "MainScenegroupBox";
            this.MainScenegroupBox.TabStop = false;
            // 
            // DelayTimenumericUpDown
            // 
            this.DelayTimenumericUpDown.AccessibleDescription = null;
            this.DelayTimenumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.DelayTimenumericUpDown, "DelayTimenumericUpDown");
            this.DelayTimenumericUpDown.Font = null;
            this.DelayTimenumericUpDown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.DelayTimenumericUpDown.Name = "DelayTimenumericUpDown";
            // 
            // SendTimenumericUpDown
            // 
            this.SendTimenumericUpDown.AccessibleDescription = null;
            this.SendTimenumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.SendTimenumericUpDown, "SendTimenumericUpDown");
            this.SendTimenumericUpDown.Font = null;
            this.SendTimenumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SendTimenumericUpDown.Name = "SendTimenumericUpDown";
            this.SendTimenumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // SendTimelabel
            // 
            this.SendTimelabel.AccessibleDescription = null;
            this.SendTimelabel.AccessibleName = null;
            resources.ApplyResources(this.SendTimelabel, "SendTimelabel");
            this.SendTimelabel.BackColor = System.Drawing.Color.Transparent;
            this.SendTimelabel.Font = null;
            this.SendTimelabel.Name = "SendTimelabel";
            // 
            // MainChanellabel
            // 
            this.MainChanellabel.AccessibleDescription = null;
            this.MainChanellabel.AccessibleName = null;
            resources.ApplyResources(this.MainChanellabel, "MainChanellabel");
            this.MainChanellabel.BackColor = System.Drawing.Color.Transparent;
            this.MainChanellabel.Font = null;
            this.MainChanellabel.Name = "MainChanellabel";
            // 
            // SendDelaylabel
            // 
            this.SendDelaylabel.AccessibleDescription = null;
            this.SendDelaylabel.AccessibleName = null;
            resources.ApplyResources(this.SendDelaylabel, "SendDelaylabel");
            this.SendDelaylabel.BackColor = System.Drawing.Color.Transparent;
            this.SendDelaylabel.Font = null;
            this.SendDelaylabel.Name = "SendDelaylabel";
            // 
            // Detectlabel
            // 
            this.Detectlabel.AccessibleDescription = null;
            this.Detectlabel.AccessibleName = null;
            resources.ApplyResources(this.Detectlabel, "Detectlabel");
            this.Detectlabel.BackColor = System.Drawing.Color.Transparent;
            this.Detectlabel.Font = null;
            this.Detectlabel.Name = "Detectlabel";
            // 
            // MainScenelabel
            // 
            this.MainScenelabel.AccessibleDescription = null;
            this.MainScenelabel.AccessibleName = null;
            resources.ApplyResources(this.MainScenelabel, "MainScenelabel");
            this.MainScenelabel.BackColor = System.Drawing.Color.Transparent;
            this.MainScenelabel.Font = null;
            this.MainScenelabel.Name = "MainScenelabel";
            // 
            // LMChannel
            // 
            this.LMChannel.AccessibleDescription = null;
            this.LMChannel.AccessibleName = null;
            resources.ApplyResources(this.LMChannel, "LMChannel");
            this.LMChannel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LMChannel.BackgroundImage = null;
            this.LMChannel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LMChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LMChannel.Font = null;
            this.LMChannel.FormattingEnabled = true;
            this.LMChannel.Name = "LMChannel";
            this.LMChannel.SelectedIndexChanged += new System.EventHandler(this.LMChannel_SelectedIndexChanged);
            // 
            // DelayUnitlabel
            // 
            this.DelayUnitlabel.AccessibleDescription = null;
            this.DelayUnitlabel.AccessibleName = null;
            resources.ApplyResources(this.DelayUnitlabel, "DelayUnitlabel");
            this.DelayUnitlabel.BackColor = System.Drawing.Color.Transparent;
            this.DelayUnitlabel.Font = null;
            this.DelayUnitlabel.Name = "DelayUnitlabel";
            // 
            // DetectcomboBox
            // 
            this.DetectcomboBox.AccessibleDescription = null;
            this.DetectcomboBox.AccessibleName = null;
            resources.ApplyResources(this.DetectcomboBox, "DetectcomboBox");
            this.DetectcomboBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.DetectcomboBox.BackgroundImage = null;
            this.DetectcomboBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DetectcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DetectcomboBox.Font = null;
            this.DetectcomboBox.FormattingEnabled = true;
            this.DetectcomboBox.Items.AddRange(new object[] {
            resources.GetString("DetectcomboBox.Items"),
            resources.GetString("DetectcomboBox.Items1"),
            resources.GetString("DetectcomboBox.Items2")});
            this.DetectcomboBox.Name = "DetectcomboBox";
            this.DetectcomboBox.SelectedIndexChanged += new System.EventHandler(this.LMScene_SelectedIndexChanged);
            // 
            // LMScene
            // 
            this.LMScene.AccessibleDescription = null;
            this.LMScene.AccessibleName = null;
            resources.ApplyResources(this.LMScene, "LMScene");
            this.LMScene.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LMScene.BackgroundImage = null;
            this.LMScene.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LMScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LMScene.Font = null;
            this.LMScene.FormattingEnabled = true;
            this.LMScene.Name = "LMScene";
            this.LMScene.SelectedIndexChanged += new System.EventHandler(this.LMScene_SelectedIndexChanged);
            // 
            // IRsplitContainer1
            // 
            this.IRsplitContainer1.AccessibleDescription = null;
            this.IRsplitContainer1.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer1, "IRsplitContainer1");
            this.IRsplitContainer1.BackgroundImage = null;
            this.IRsplitContainer1.Font = null;
            this.IRsplitContainer1.Name = "IRsplitContainer1";
            // 
            // IRsplitContainer1.Panel1
            // 
            this.IRsplitContainer1.Panel1.AccessibleDescription = null;
            this.IRsplitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer1.Panel1, "IRsplitContainer1.Panel1");
            this.IRsplitContainer1.Panel1.BackgroundImage = null;
            this.IRsplitContainer1.Panel1.Controls.Add(this.IRsplitContainer2);
            this.IRsplitContainer1.Panel1.Font = null;
            // 
            // IRsplitContainer1.Panel2
            // 
            this.IRsplitContainer1.Panel2.AccessibleDescription = null;
            this.IRsplitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer1.Panel2, "IRsplitContainer1.Panel2");
            this.IRsplitContainer1.Panel2.BackgroundImage = null;
            this.IRsplitContainer1.Panel2.Controls.Add(this.IRsplitContainer3);
            this.IRsplitContainer1.Panel2.Font = null;
            // 
            // IRsplitContainer2
            // 
            this.IRsplitContainer2.AccessibleDescription = null;
            this.IRsplitContainer2.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer2, "IRsplitContainer2");
            this.IRsplitContainer2.BackgroundImage = null;
            this.IRsplitContainer2.Font = null;
            this.IRsplitContainer2.Name = "IRsplitContainer2";
            // 
            // IRsplitContainer2.Panel1
            // 
            this.IRsplitContainer2.Panel1.AccessibleDescription = null;
            this.IRsplitContainer2.Panel1.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer2.Panel1, "IRsplitContainer2.Panel1");
            this.IRsplitContainer2.Panel1.BackgroundImage = null;
            this.IRsplitContainer2.Panel1.Controls.Add(this.DevicetreeView);
            this.IRsplitContainer2.Panel1.Font = null;
            // 
            // IRsplitContainer2.Panel2
            // 
            this.IRsplitContainer2.Panel2.AccessibleDescription = null;
            this.IRsplitContainer2.Panel2.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer2.Panel2, "IRsplitContainer2.Panel2");
            this.IRsplitContainer2.Panel2.BackgroundImage = null;
            this.IRsplitContainer2.Panel2.Controls.Add(this.IRGroupConfigtabcontrol);
            this.IRsplitContainer2.Panel2.Font = null;
            // 
            // DevicetreeView
            // 
            this.DevicetreeView.AccessibleDescription = null;
            this.DevicetreeView.AccessibleName = null;
            resources.ApplyResources(this.DevicetreeView, "DevicetreeView");
            this.DevicetreeView.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.DevicetreeView.BackgroundImage = null;
            this.DevicetreeView.ContextMenuStrip = this.DevicecontextMenuStrip;
            this.DevicetreeView.FullRowSelect = true;
            this.DevicetreeView.ImageList = this.DeviceimageList;
            this.DevicetreeView.LineColor = System.Drawing.Color.IndianRed;
            this.DevicetreeView.Name = "DevicetreeView";
            this.DevicetreeView.ShowRootLines = false;
            this.DevicetreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DevicetreeView_AfterSelect);
            // 
            // DevicecontextMenuStrip
            // 
            this.DevicecontextMenuStrip.AccessibleDescription = null;
            this.DevicecontextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.DevicecontextMenuStrip, "DevicecontextMenuStrip");
            this.DevicecontextMenuStrip.BackgroundImage = null;
            this.DevicecontextMenuStrip.Font = null;
            this.DevicecontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewDeviceToolStripMenuItem,
            this.OpenCommandlibraryToolStripMenuItem,
            this.DDeleteToolStripMenuItem,
            this.DownloadToolStripMenuItem,
            this.DebugtoolStripMenuItem,
            this.DPropertyToolStripMenuItem,
            this.RefreshDeviceManagerToolStripMenuItem});
            this.DevicecontextMenuStrip.Name = "DevicecontextMenuStrip";
            // 
            // NewDeviceToolStripMenuItem
            // 
            this.NewDeviceToolStripMenuItem.AccessibleDescription = null;
            this.NewDeviceToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.NewDeviceToolStripMenuItem, "NewDeviceToolStripMenuItem");
            this.NewDeviceToolStripMenuItem.BackgroundImage = null;
            this.NewDeviceToolStripMenuItem.Name = "NewDeviceToolStripMenuItem";
            this.NewDeviceToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.NewDeviceToolStripMenuItem.Click += new System.EventHandler(this.NewDeviceToolStripMenuItem_Click);
            // 
            // OpenCommandlibraryToolStripMenuItem
            // 
            this.OpenCommandlibraryToolStripMenuItem.AccessibleDescription = null;
            this.OpenCommandlibraryToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.OpenCommandlibraryToolStripMenuItem, "OpenCommandlibraryToolStripMenuItem");
            this.OpenCommandlibraryToolStripMenuItem.BackgroundImage = null;
            this.OpenCommandlibraryToolStripMenuItem.Name = "OpenCommandlibraryToolStripMenuItem";
            this.OpenCommandlibraryToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.OpenCommandlibraryToolStripMenuItem.Click += new System.EventHandler(this.OpenCommandlibraryToolStripMenuItem_Click);
            // 
            // DDeleteToolStripMenuItem
            // 
            this.DDeleteToolStripMenuItem.AccessibleDescription = null;
            this.DDeleteToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.DDeleteToolStripMenuItem, "DDeleteToolStripMenuItem");
            this.DDeleteToolStripMenuItem.BackgroundImage = null;
            this.DDeleteToolStripMenuItem.Name = "DDeleteToolStripMenuItem";
            this.DDeleteToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.DDeleteToolStripMenuItem.Click += new System.EventHandler(this.DDeleteToolStripMenuItem_Click);
            // 
            // DownloadToolStripMenuItem
            // 
            this.DownloadToolStripMenuItem.AccessibleDescription = null;
            this.DownloadToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.DownloadToolStripMenuItem, "DownloadToolStripMenuItem");
            this.DownloadToolStripMenuItem.BackgroundImage = null;
            this.DownloadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PhyAddrDownloadToolStripMenuItem,
            this.ApplicationDownloadToolStripMenuItem,
            this.AllDownloadToolStripMenuItem});
            this.DownloadToolStripMenuItem.Name = "DownloadToolStripMenuItem";
            this.DownloadToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // PhyAddrDownloadToolStripMenuItem
            // 
            this.PhyAddrDownloadToolStripMenuItem.AccessibleDescription = null;
            this.PhyAddrDownloadToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.PhyAddrDownloadToolStripMenuItem, "PhyAddrDownloadToolStripMenuItem");
            this.PhyAddrDownloadToolStripMenuItem.BackgroundImage = null;
            this.PhyAddrDownloadToolStripMenuItem.Name = "PhyAddrDownloadToolStripMenuItem";
            this.PhyAddrDownloadToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.PhyAddrDownloadToolStripMenuItem.Click += new System.EventHandler(this.PhyAddrDownloadToolStripMenuItem_Click);
            // 
            // ApplicationDownloadToolStripMenuItem
            // 
            this.ApplicationDownloadToolStripMenuItem.AccessibleDescription = null;
            this.ApplicationDownloadToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ApplicationDownloadToolStripMenuItem, "ApplicationDownloadToolStripMenuItem");
            this.ApplicationDownloadToolStripMenuItem.BackgroundImage = null;
            this.ApplicationDownloadToolStripMenuItem.Name = "ApplicationDownloadToolStripMenuItem";
            this.ApplicationDownloadToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ApplicationDownloadToolStripMenuItem.Click += new System.EventHandler(this.ApplicationDownloadToolStripMenuItem_Click);
            // 
            // AllDownloadToolStripMenuItem
            // 
            this.AllDownloadToolStripMenuItem.AccessibleDescription = null;
            this.AllDownloadToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.AllDownloadToolStripMenuItem, "AllDownloadToolStripMenuItem");
            this.AllDownloadToolStripMenuItem.BackgroundImage = null;
            this.AllDownloadToolStripMenuItem.Name = "AllDownloadToolStripMenuItem";
            this.AllDownloadToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.AllDownloadToolStripMenuItem.Click += new System.EventHandler(this.AllDownloadToolStripMenuItem_Click);
            // 
            // DebugtoolStripMenuItem
            // 
            this.DebugtoolStripMenuItem.AccessibleDescription = null;
            this.DebugtoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.DebugtoolStripMenuItem, "DebugtoolStripMenuItem");
            this.DebugtoolStripMenuItem.BackgroundImage = null;
            this.DebugtoolStripMenuItem.Name = "DebugtoolStripMenuItem";
            this.DebugtoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.DebugtoolStripMenuItem.Click += new System.EventHandler(this.DebugtoolStripMenuItem_Click);
            // 
            // DPropertyToolStripMenuItem
            // 
            this.DPropertyToolStripMenuItem.AccessibleDescription = null;
            this.DPropertyToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.DPropertyToolStripMenuItem, "DPropertyToolStripMenuItem");
            this.DPropertyToolStripMenuItem.BackgroundImage = null;
            this.DPropertyToolStripMenuItem.Name = "DPropertyToolStripMenuItem";
            this.DPropertyToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.DPropertyToolStripMenuItem.Click += new System.EventHandler(this.DPropertyToolStripMenuItem_Click);
            // 
            // RefreshDeviceManagerToolStripMenuItem
            // 
            this.RefreshDeviceManagerToolStripMenuItem.AccessibleDescription = null;
            this.RefreshDeviceManagerToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.RefreshDeviceManagerToolStripMenuItem, "RefreshDeviceManagerToolStripMenuItem");
            this.RefreshDeviceManagerToolStripMenuItem.BackgroundImage = null;
            this.RefreshDeviceManagerToolStripMenuItem.Name = "RefreshDeviceManagerToolStripMenuItem";
            this.RefreshDeviceManagerToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.RefreshDeviceManagerToolStripMenuItem.Click += new System.EventHandler(this.RefreshDeviceManagerToolStripMenuItem_Click);
            // 
            // DeviceimageList
            // 
            this.DeviceimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DeviceimageList.ImageStream")));
            this.DeviceimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.DeviceimageList.Images.SetKeyName(0, "IRDeviceSelected.png");
            this.DeviceimageList.Images.SetKeyName(1, "IRCChannel.png");
            this.DeviceimageList.Images.SetKeyName(2, "IRCFunction.png");
            this.DeviceimageList.Images.SetKeyName(3, "IRDevice.png");
            this.DeviceimageList.Images.SetKeyName(4, "Manager.png");
            // 
            // IRGroupConfigtabcontrol
            // 
            this.IRGroupConfigtabcontrol.AccessibleDescription = null;
            this.IRGroupConfigtabcontrol.AccessibleName = null;
            resources.ApplyResources(this.IRGroupConfigtabcontrol, "IRGroupConfigtabcontrol");
            this.IRGroupConfigtabcontrol.BackgroundImage = null;
            this.IRGroupConfigtabcontrol.Controls.Add(this.ChannelAtabpage);
            this.IRGroupConfigtabcontrol.Controls.Add(this.ChannelBtabpage);
            this.IRGroupConfigtabcontrol.Controls.Add(this.ChannelCtabpage);
            this.IRGroupConfigtabcontrol.Controls.Add(this.ChannelDtabpage);
            this.IRGroupConfigtabcontrol.Controls.Add(this.IRCommandLibrarytabPage);
            this.IRGroupConfigtabcontrol.Name = "IRGroupConfigtabcontrol";
            this.IRGroupConfigtabcontrol.SelectedIndex = 0;
            // 
            // ChannelAtabpage
            // 
            this.ChannelAtabpage.AccessibleDescription = null;
            this.ChannelAtabpage.AccessibleName = null;
            resources.ApplyResources(this.ChannelAtabpage, "ChannelAtabpage");
            this.ChannelAtabpage.BackgroundImage = null;
            this.ChannelAtabpage.Controls.Add(this.Channel_A_dataGridView);
            this.ChannelAtabpage.Font = null;
            this.ChannelAtabpage.Name = "ChannelAtabpage";
            this.ChannelAtabpage.UseVisualStyleBackColor = true;
            // 
            // Channel_A_dataGridView
            // 
            this.Channel_A_dataGridView.AccessibleDescription = null;
            this.Channel_A_dataGridView.AccessibleName = null;
            this.Channel_A_dataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this.Channel_A_dataGridView, "Channel_A_dataGridView");
            this.Channel_A_dataGridView.BackgroundImage = null;
            this.Channel_A_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Channel_A_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Channel_A_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_Column,
            this.number_Column,
            this.function_Column,
            this.Groupadr_Column,
            this.datastyle_Column,
            this.value1_A_Column,
            this.value0_A_Column,
            this.functionDiscr_Column,
            this.State_A_Column,
            this.SaveState_A_Column,
            this.IsEdittingA});
            this.Channel_A_dataGridView.ContextMenuStrip = this.ChanelConfigcontextMenuStrip;
            this.Channel_A_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Channel_A_dataGridView.Font = null;
            this.Channel_A_dataGridView.Name = "Channel_A_dataGridView";
            this.Channel_A_dataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
            this.Channel_A_dataGridView.RowTemplate.Height = 23;
            this.Channel_A_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Channel_A_dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChanneldataGridView_CellContentClick);
            // 
            // ChanelConfigcontextMenuStrip
            // 
            this.ChanelConfigcontextMenuStrip.AccessibleDescription = null;
            this.ChanelConfigcontextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.ChanelConfigcontextMenuStrip, "ChanelConfigcontextMenuStrip");
            this.ChanelConfigcontextMenuStrip.BackgroundImage = null;
            this.ChanelConfigcontextMenuStrip.Font = null;
            this.ChanelConfigcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewtoolStripMenuItem,
            this.SavetoolStripMenuItem,
            this.EditToolStripMenuItem,
            this.DeleteToolStripMenuItem});
            this.ChanelConfigcontextMenuStrip.Name = "ChanelConfigcontextMenuStrip";
            // 
            // NewtoolStripMenuItem
            // 
            this.NewtoolStripMenuItem.AccessibleDescription = null;
            this.NewtoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.NewtoolStripMenuItem, "NewtoolStripMenuItem");
            this.NewtoolStripMenuItem.BackgroundImage = null;
            this.NewtoolStripMenuItem.Name = "NewtoolStripMenuItem";
            this.NewtoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.NewtoolStripMenuItem.Click += new System.EventHandler(this.NewtoolStripMenuItem_Click);
            // 
            // SavetoolStripMenuItem
            // 
            this.SavetoolStripMenuItem.AccessibleDescription = null;
            this.SavetoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.SavetoolStripMenuItem, "SavetoolStripMenuItem");
            this.SavetoolStripMenuItem.BackgroundImage = null;
            this.SavetoolStripMenuItem.Name = "SavetoolStripMenuItem";
            this.SavetoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.SavetoolStripMenuItem.Click += new System.EventHandler(this.SavetoolStripMenuItem_Click);
            // 
            // EditToolStripMenuItem
            // 
            this.EditToolStripMenuItem.AccessibleDescription = null;
            this.EditToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.EditToolStripMenuItem, "EditToolStripMenuItem");
            this.EditToolStripMenuItem.BackgroundImage = null;
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            this.EditToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.EditToolStripMenuItem.Click += new System.EventHandler(this.EditToolStripMenuItem_Click);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.AccessibleDescription = null;
            this.DeleteToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.DeleteToolStripMenuItem, "DeleteToolStripMenuItem");
            this.DeleteToolStripMenuItem.BackgroundImage = null;
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // ChannelBtabpage
            // 
            this.ChannelBtabpage.AccessibleDescription = null;
            this.ChannelBtabpage.AccessibleName = null;
            resources.ApplyResources(this.ChannelBtabpage, "ChannelBtabpage");
            this.ChannelBtabpage.BackgroundImage = null;
            this.ChannelBtabpage.Controls.Add(this.Channel_B_dataGridView);
            this.ChannelBtabpage.Font = null;
            this.ChannelBtabpage.Name = "ChannelBtabpage";
            this.ChannelBtabpage.UseVisualStyleBackColor = true;
            // 
            // Channel_B_dataGridView
            // 
            this.Channel_B_dataGridView.AccessibleDescription = null;
            this.Channel_B_dataGridView.AccessibleName = null;
            this.Channel_B_dataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this.Channel_B_dataGridView, "Channel_B_dataGridView");
            this.Channel_B_dataGridView.BackgroundImage = null;
            this.Channel_B_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Channel_B_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Channel_B_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_B_Column,
            this.number_B_Column,
            this.function_B_Column,
            this.Groupadr_B_Column,
            this.datastyle_B_Column,
            this.value1_B_Column,
            this.value0_B_Column,
            this.functionDiscr_B_Column,
            this.State_B_Column,
            this.SaveState_B_Column,
            this.IsEdittingB});
            this.Channel_B_dataGridView.ContextMenuStrip = this.ChanelConfigcontextMenuStrip;
            this.Channel_B_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Channel_B_dataGridView.Font = null;
            this.Channel_B_dataGridView.Name = "Channel_B_dataGridView";
            this.Channel_B_dataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
            this.Channel_B_dataGridView.RowTemplate.Height = 23;
            this.Channel_B_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Channel_B_dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChanneldataGridView_CellContentClick);
            // 
            // ChannelCtabpage
            // 
            this.ChannelCtabpage.AccessibleDescription = null;
            this.ChannelCtabpage.AccessibleName = null;
            resources.ApplyResources(this.ChannelCtabpage, "ChannelCtabpage");
            this.ChannelCtabpage.BackgroundImage = null;
            this.ChannelCtabpage.Controls.Add(this.Channel_C_dataGridView);
            this.ChannelCtabpage.Font = null;
            this.ChannelCtabpage.Name = "ChannelCtabpage";
            this.ChannelCtabpage.UseVisualStyleBackColor = true;
            // 
            // Channel_C_dataGridView
            // 
            this.Channel_C_dataGridView.AccessibleDescription = null;
            this.Channel_C_dataGridView.AccessibleName = null;
            this.Channel_C_dataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this.Channel_C_dataGridView, "Channel_C_dataGridView");
            this.Channel_C_dataGridView.BackgroundImage = null;
            this.Channel_C_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Channel_C_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Channel_C_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_C_Column,
            this.number_C_Column,
            this.function_C_Column,
            this.Groupadr_C_Column,
            this.datastyle_C_Column,
            this.value1_C_Column,
            this.value0_C_Column,
            this.functionDiscr_C_Column,
            this.State_C_Column,
            this.SaveState_C_Column,
            this.IsEdittingC});
            this.Channel_C_dataGridView.ContextMenuStrip = this.ChanelConfigcontextMenuStrip;
            this.Channel_C_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Channel_C_dataGridView.Font = null;
            this.Channel_C_dataGridView.Name = "Channel_C_dataGridView";
            this.Channel_C_dataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
            this.Channel_C_dataGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.Channel_C_dataGridView.RowTemplate.Height = 23;
            this.Channel_C_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Channel_C_dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChanneldataGridView_CellContentClick);
            // 
            // ChannelDtabpage
            // 
            this.ChannelDtabpage.AccessibleDescription = null;
            this.ChannelDtabpage.AccessibleName = null;
            resources.ApplyResources(this.ChannelDtabpage, "ChannelDtabpage");
            this.ChannelDtabpage.BackgroundImage = null;
            this.ChannelDtabpage.Controls.Add(this.Channel_D_dataGridView);
            this.ChannelDtabpage.Font = null;
            this.ChannelDtabpage.Name = "ChannelDtabpage";
            this.ChannelDtabpage.UseVisualStyleBackColor = true;
            // 
            // Channel_D_dataGridView
            // 
            this.Channel_D_dataGridView.AccessibleDescription = null;
            this.Channel_D_dataGridView.AccessibleName = null;
            this.Channel_D_dataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this.Channel_D_dataGridView, "Channel_D_dataGridView");
            this.Channel_D_dataGridView.BackgroundImage = null;
            this.Channel_D_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Channel_D_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.Channel_D_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Channel_D_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_D_Column,
            this.number_D_Column,
            this.function_D_Column,
            this.Groupadr_D_Column,
            this.datastyle_D_Column,
            this.value1_D_Column,
            this.value0_D_Column,
            this.functionDiscr_D_Column,
            this.State_D_Column,
            this.SaveState_D_Column,
            this.IsEdittingD});
            this.Channel_D_dataGridView.ContextMenuStrip = this.ChanelConfigcontextMenuStrip;
            this.Channel_D_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Channel_D_dataGridView.Font = null;
            this.Channel_D_dataGridView.Name = "Channel_D_dataGridView";
            this.Channel_D_dataGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
            this.Channel_D_dataGridView.RowTemplate.Height = 23;
            this.Channel_D_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Channel_D_dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ChanneldataGridView_CellContentClick);
            // 
            // IRCommandLibrarytabPage
            // 
            this.IRCommandLibrarytabPage.AccessibleDescription = null;
            this.IRCommandLibrarytabPage.AccessibleName = null;
            resources.ApplyResources(this.IRCommandLibrarytabPage, "IRCommandLibrarytabPage");
            this.IRCommandLibrarytabPage.BackgroundImage = null;
            this.IRCommandLibrarytabPage.Controls.Add(this.IRCommandLibrarydataGridView);
            this.IRCommandLibrarytabPage.Font = null;
            this.IRCommandLibrarytabPage.Name = "IRCommandLibrarytabPage";
            this.IRCommandLibrarytabPage.UseVisualStyleBackColor = true;
            // 
            // IRCommandLibrarydataGridView
            // 
            this.IRCommandLibrarydataGridView.AccessibleDescription = null;
            this.IRCommandLibrarydataGridView.AccessibleName = null;
            this.IRCommandLibrarydataGridView.AllowUserToAddRows = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IRCommandLibrarydataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.IRCommandLibrarydataGridView, "IRCommandLibrarydataGridView");
            this.IRCommandLibrarydataGridView.BackgroundImage = null;
            this.IRCommandLibrarydataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.IRCommandLibrarydataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.IRCommandLibrarydataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.IRCommandLibrarydataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DIV_ID_Column,
            this.NumberColumn,
            this.FunctionColumn,
            this.MainScene_Column,
            this.Appliances_Column,
            this.EEF_Column,
            this.AttachedScene_Column,
            this.Frequency_Column,
            this.SendTime_Column,
            this.Delay_Column,
            this.PluseCount_Column,
            this.Column_Detect});
            this.IRCommandLibrarydataGridView.ContextMenuStrip = this.DeviceCommandcontextMenuStrip;
            this.IRCommandLibrarydataGridView.Font = null;
            this.IRCommandLibrarydataGridView.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.IRCommandLibrarydataGridView.Name = "IRCommandLibrarydataGridView";
            this.IRCommandLibrarydataGridView.ReadOnly = true;
            this.IRCommandLibrarydataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.IRCommandLibrarydataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.IRCommandLibrarydataGridView.RowTemplate.Height = 23;
            this.IRCommandLibrarydataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.IRCommandLibrarydataGridView.MouseEnter += new System.EventHandler(this.IRCommandLibrarydataGridView_MouseEnter);
            // 
            // DIV_ID_Column
            // 
            this.DIV_ID_Column.FillWeight = 85F;
            resources.ApplyResources(this.DIV_ID_Column, "DIV_ID_Column");
            this.DIV_ID_Column.Name = "DIV_ID_Column";
            this.DIV_ID_Column.ReadOnly = true;
            this.DIV_ID_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // NumberColumn
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NumberColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.NumberColumn.FillWeight = 55F;
            resources.ApplyResources(this.NumberColumn, "NumberColumn");
            this.NumberColumn.Name = "NumberColumn";
            this.NumberColumn.ReadOnly = true;
            this.NumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // FunctionColumn
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FunctionColumn.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.FunctionColumn, "FunctionColumn");
            this.FunctionColumn.Name = "FunctionColumn";
            this.FunctionColumn.ReadOnly = true;
            this.FunctionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // MainScene_Column
            // 
            this.MainScene_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MainScene_Column.DefaultCellStyle = dataGridViewCellStyle13;
            this.MainScene_Column.FillWeight = 80F;
            resources.ApplyResources(this.MainScene_Column, "MainScene_Column");
            this.MainScene_Column.Name = "MainScene_Column";
            this.MainScene_Column.ReadOnly = true;
            this.MainScene_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Appliances_Column
            // 
            this.Appliances_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Appliances_Column.DefaultCellStyle = dataGridViewCellStyle14;
            this.Appliances_Column.FillWeight = 150F;
            resources.ApplyResources(this.Appliances_Column, "Appliances_Column");
            this.Appliances_Column.Name = "Appliances_Column";
            this.Appliances_Column.ReadOnly = true;
            this.Appliances_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // EEF_Column
            // 
            this.EEF_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.EEF_Column.DefaultCellStyle = dataGridViewCellStyle16;
            this.EEF_Column.FillWeight = 65F;
            resources.ApplyResources(this.EEF_Column, "EEF_Column");
            this.EEF_Column.Name = "EEF_Column";
            this.EEF_Column.ReadOnly = true;
            this.EEF_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // AttachedScene_Column
            // 
            this.AttachedScene_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AttachedScene_Column.DefaultCellStyle = dataGridViewCellStyle17;
            this.AttachedScene_Column.FillWeight = 80F;
            resources.ApplyResources(this.AttachedScene_Column, "AttachedScene_Column");
            this.AttachedScene_Column.Name = "AttachedScene_Column";
            this.AttachedScene_Column.ReadOnly = true;
            this.AttachedScene_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Frequency_Column
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Frequency_Column.DefaultCellStyle = dataGridViewCellStyle18;
            this.Frequency_Column.FillWeight = 65F;
            resources.ApplyResources(this.Frequency_Column, "Frequency_Column");
            this.Frequency_Column.Name = "Frequency_Column";
            this.Frequency_Column.ReadOnly = true;
            this.Frequency_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // SendTime_Column
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SendTime_Column.DefaultCellStyle = dataGridViewCellStyle19;
            this.SendTime_Column.FillWeight = 80F;
            resources.ApplyResources(this.SendTime_Column, "SendTime_Column");
            this.SendTime_Column.Name = "SendTime_Column";
            this.SendTime_Column.ReadOnly = true;
            this.SendTime_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Delay_Column
            // 
            this.Delay_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Delay_Column.DefaultCellStyle = dataGridViewCellStyle20;
            this.Delay_Column.FillWeight = 75F;
            resources.ApplyResources(this.Delay_Column, "Delay_Column");
            this.Delay_Column.Name = "Delay_Column";
            this.Delay_Column.ReadOnly = true;
            this.Delay_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // PluseCount_Column
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PluseCount_Column.DefaultCellStyle = dataGridViewCellStyle21;
            this.PluseCount_Column.FillWeight = 80F;
            resources.ApplyResources(this.PluseCount_Column, "PluseCount_Column");
            this.PluseCount_Column.Name = "PluseCount_Column";
            this.PluseCount_Column.ReadOnly = true;
            this.PluseCount_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Column_Detect
            // 
            this.Column_Detect.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            this.Column_Detect.DefaultCellStyle = dataGridViewCellStyle22;
            resources.ApplyResources(this.Column_Detect, "Column_Detect");
            this.Column_Detect.Name = "Column_Detect";
            this.Column_Detect.ReadOnly = true;
            this.Column_Detect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DeviceCommandcontextMenuStrip
            // 
            this.DeviceCommandcontextMenuStrip.AccessibleDescription = null;
            this.DeviceCommandcontextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.DeviceCommandcontextMenuStrip, "DeviceCommandcontextMenuStrip");
            this.DeviceCommandcontextMenuStrip.BackgroundImage = null;
            this.DeviceCommandcontextMenuStrip.Font = null;
            this.DeviceCommandcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ModifyCommandtoolStripMenuItem,
            this.TestCommandCodetoolStripMenuItem,
            this.DeleteCommandtoolStripMenuItem});
            this.DeviceCommandcontextMenuStrip.Name = "ChanelConfigcontextMenuStrip";
            // 
            // ModifyCommandtoolStripMenuItem
            // 
            this.ModifyCommandtoolStripMenuItem.AccessibleDescription = null;
            this.ModifyCommandtoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ModifyCommandtoolStripMenuItem, "ModifyCommandtoolStripMenuItem");
            this.ModifyCommandtoolStripMenuItem.BackgroundImage = null;
            this.ModifyCommandtoolStripMenuItem.Name = "ModifyCommandtoolStripMenuItem";
            this.ModifyCommandtoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ModifyCommandtoolStripMenuItem.Click += new System.EventHandler(this.ModifyCommandtoolStripMenuItem_Click);
            // 
            // TestCommandCodetoolStripMenuItem
            // 
            this.TestCommandCodetoolStripMenuItem.AccessibleDescription = null;
            this.TestCommandCodetoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.TestCommandCodetoolStripMenuItem, "TestCommandCodetoolStripMenuItem");
            this.TestCommandCodetoolStripMenuItem.BackgroundImage = null;
            this.TestCommandCodetoolStripMenuItem.Name = "TestCommandCodetoolStripMenuItem";
            this.TestCommandCodetoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.TestCommandCodetoolStripMenuItem.Click += new System.EventHandler(this.TestCommandCodetoolStripMenuItem_Click);
            // 
            // DeleteCommandtoolStripMenuItem
            // 
            this.DeleteCommandtoolStripMenuItem.AccessibleDescription = null;
            this.DeleteCommandtoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.DeleteCommandtoolStripMenuItem, "DeleteCommandtoolStripMenuItem");
            this.DeleteCommandtoolStripMenuItem.BackgroundImage = null;
            this.DeleteCommandtoolStripMenuItem.Name = "DeleteCommandtoolStripMenuItem";
            this.DeleteCommandtoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.DeleteCommandtoolStripMenuItem.Click += new System.EventHandler(this.DeleteCommandtoolStripMenuItem_Click);
            // 
            // IRsplitContainer3
            // 
            this.IRsplitContainer3.AccessibleDescription = null;
            this.IRsplitContainer3.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer3, "IRsplitContainer3");
            this.IRsplitContainer3.BackgroundImage = null;
            this.IRsplitContainer3.Font = null;
            this.IRsplitContainer3.Name = "IRsplitContainer3";
            // 
            // IRsplitContainer3.Panel1
            // 
            this.IRsplitContainer3.Panel1.AccessibleDescription = null;
            this.IRsplitContainer3.Panel1.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer3.Panel1, "IRsplitContainer3.Panel1");
            this.IRsplitContainer3.Panel1.BackgroundImage = null;
            this.IRsplitContainer3.Panel1.Controls.Add(this.ElectricaltreeView);
            this.IRsplitContainer3.Panel1.Font = null;
            // 
            // IRsplitContainer3.Panel2
            // 
            this.IRsplitContainer3.Panel2.AccessibleDescription = null;
            this.IRsplitContainer3.Panel2.AccessibleName = null;
            resources.ApplyResources(this.IRsplitContainer3.Panel2, "IRsplitContainer3.Panel2");
            this.IRsplitContainer3.Panel2.BackgroundImage = null;
            this.IRsplitContainer3.Panel2.Controls.Add(this.IRsplitContainer4);
            this.IRsplitContainer3.Panel2.Font = null;
            // 
            // ElectricaltreeView
            // 
            this.ElectricaltreeView.AccessibleDescription = null;
            this.ElectricaltreeView.AccessibleName = null;
            resources.ApplyResources(this.ElectricaltreeView, "ElectricaltreeView");
            this.ElectricaltreeView.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ElectricaltreeView.BackgroundImage = null;
            this.ElectricaltreeView.ContextMenuStrip = this.ElectricalcontextMenuStrip;
            this.ElectricaltreeView.ImageList = this.EEimageList;
            this.ElectricaltreeView.LineColor = System.Drawing.Color.IndianRed;
            this.ElectricaltreeView.Name = "ElectricaltreeView";
            this.ElectricaltreeView.ShowRootLines = false;
            this.ElectricaltreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ElectricaltreeView_AfterSelect);
            // 
            // ElectricalcontextMenuStrip
            // 
            this.ElectricalcontextMenuStrip.AccessibleDescription = null;
            this.ElectricalcontextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.ElectricalcontextMenuStrip, "ElectricalcontextMenuStrip");
            this.ElectricalcontextMenuStrip.BackgroundImage = null;
            this.ElectricalcontextMenuStrip.Font = null;
            this.ElectricalcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EEtoolStripMenuItem,
            this.NewEEFunctiontoolStripMenuItem,
            this.ModifyEFunctiontoolStripMenuItem,
            this.ERenametoolStripMenuItem,
            this.EDeletetoolStripMenuItem,
            this.ImportIRCodetoolStripMenuItem,
            this.EmportIRcodetoolStripMenuItem,
            this.DisplayAlltoolStripMenuItem,
            this.RefreshEEToolStripMenuItem});
            this.ElectricalcontextMenuStrip.Name = "DevicecontextMenuStrip";
            // 
            // EEtoolStripMenuItem
            // 
            this.EEtoolStripMenuItem.AccessibleDescription = null;
            this.EEtoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.EEtoolStripMenuItem, "EEtoolStripMenuItem");
            this.EEtoolStripMenuItem.BackgroundImage = null;
            this.EEtoolStripMenuItem.Name = "EEtoolStripMenuItem";
            this.EEtoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.EEtoolStripMenuItem.Click += new System.EventHandler(this.ElectricaltoolStripMenuItem_Click);
            // 
            // NewEEFunctiontoolStripMenuItem
            // 
            this.NewEEFunctiontoolStripMenuItem.AccessibleDescription = null;
            this.NewEEFunctiontoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.NewEEFunctiontoolStripMenuItem, "NewEEFunctiontoolStripMenuItem");
            this.NewEEFunctiontoolStripMenuItem.BackgroundImage = null;
            this.NewEEFunctiontoolStripMenuItem.Name = "NewEEFunctiontoolStripMenuItem";
            this.NewEEFunctiontoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.NewEEFunctiontoolStripMenuItem.Click += new System.EventHandler(this.NewEEFunctiontoolStripMenuItem_Click);
            // 
            // ModifyEFunctiontoolStripMenuItem
            // 
            this.ModifyEFunctiontoolStripMenuItem.AccessibleDescription = null;
            this.ModifyEFunctiontoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ModifyEFunctiontoolStripMenuItem, "ModifyEFunctiontoolStripMenuItem");
            this.ModifyEFunctiontoolStripMenuItem.BackgroundImage = null;
            this.ModifyEFunctiontoolStripMenuItem.Name = "ModifyEFunctiontoolStripMenuItem";
            this.ModifyEFunctiontoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ModifyEFunctiontoolStripMenuItem.Click += new System.EventHandler(this.ModifyEFunctiontoolStripMenuItem_Click);
            // 
            // ERenametoolStripMenuItem
            // 
            this.ERenametoolStripMenuItem.AccessibleDescription = null;
            this.ERenametoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ERenametoolStripMenuItem, "ERenametoolStripMenuItem");
            this.ERenametoolStripMenuItem.BackgroundImage = null;
            this.ERenametoolStripMenuItem.Name = "ERenametoolStripMenuItem";
            this.ERenametoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ERenametoolStripMenuItem.Click += new System.EventHandler(this.ERenametoolStripMenuItem_Click);
            // 
            // EDeletetoolStripMenuItem
            // 
            this.EDeletetoolStripMenuItem.AccessibleDescription = null;
            this.EDeletetoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.EDeletetoolStripMenuItem, "EDeletetoolStripMenuItem");
            this.EDeletetoolStripMenuItem.BackgroundImage = null;
            this.EDeletetoolStripMenuItem.Name = "EDeletetoolStripMenuItem";
            this.EDeletetoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.EDeletetoolStripMenuItem.Click += new System.EventHandler(this.EDeletetoolStripMenuItem_Click);
            // 
            // ImportIRCodetoolStripMenuItem
            // 
            this.ImportIRCodetoolStripMenuItem.AccessibleDescription = null;
            this.ImportIRCodetoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.ImportIRCodetoolStripMenuItem, "ImportIRCodetoolStripMenuItem");
            this.ImportIRCodetoolStripMenuItem.BackgroundImage = null;
            this.ImportIRCodetoolStripMenuItem.Name = "ImportIRCodetoolStripMenuItem";
            this.ImportIRCodetoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.ImportIRCodetoolStripMenuItem.Click += new System.EventHandler(this.ImportIRCodetoolStripMenuItem_Click);
            // 
            // EmportIRcodetoolStripMenuItem
            // 
            this.EmportIRcodetoolStripMenuItem.AccessibleDescription = null;
            this.EmportIRcodetoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.EmportIRcodetoolStripMenuItem, "EmportIRcodetoolStripMenuItem");
            this.EmportIRcodetoolStripMenuItem.BackgroundImage = null;
            this.EmportIRcodetoolStripMenuItem.Name = "EmportIRcodetoolStripMenuItem";
            this.EmportIRcodetoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.EmportIRcodetoolStripMenuItem.Click += new System.EventHandler(this.EmportIRcodetoolStripMenuItem_Click);
            // 
            // DisplayAlltoolStripMenuItem
            // 
            this.DisplayAlltoolStripMenuItem.AccessibleDescription = null;
            this.DisplayAlltoolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.DisplayAlltoolStripMenuItem, "DisplayAlltoolStripMenuItem");
            this.DisplayAlltoolStripMenuItem.BackgroundImage = null;
            this.DisplayAlltoolStripMenuItem.Name = "DisplayAlltoolStripMenuItem";
            this.DisplayAlltoolStripMenuItem.ShortcutKeyDisplayString = null;
            this.DisplayAlltoolStripMenuItem.Click += new System.EventHandler(this.DisplayAlltoolStripMenuItem_Click);
            // 
            // RefreshEEToolStripMenuItem
            // 
            this.RefreshEEToolStripMenuItem.AccessibleDescription = null;
            this.RefreshEEToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.RefreshEEToolStripMenuItem, "RefreshEEToolStripMenuItem");
            this.RefreshEEToolStripMenuItem.BackgroundImage = null;
            this.RefreshEEToolStripMenuItem.Name = "RefreshEEToolStripMenuItem";
            this.RefreshEEToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.RefreshEEToolStripMenuItem.Click += new System.EventHandler(this.RefreshToolStripMenuItem_Click);
            // 
            // EEimageList
            // 
            this.EEimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("EEimageList.ImageStream")));
            this.EEimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.EEimageList.Images.SetKeyName(0, "EEFunction.png");
            this.EEimageList.Images.SetKeyName(1, "Manager.png");
            this.EEimageList.Images.SetKeyName(2, "EE.png");
            // 
            // ID_Column
            // 
            dataGridViewCellStyle23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ID_Column.DefaultCellStyle = dataGridViewCellStyle23;
            this.ID_Column.FillWeight = 50F;
            resources.ApplyResources(this.ID_Column, "ID_Column");
            this.ID_Column.Name = "ID_Column";
            this.ID_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // number_Column
            // 
            dataGridViewCellStyle24.Font = new System.Drawing.Font("宋体", 9F);
            this.number_Column.DefaultCellStyle = dataGridViewCellStyle24;
            this.number_Column.FillWeight = 60F;
            resources.ApplyResources(this.number_Column, "number_Column");
            this.number_Column.Name = "number_Column";
            this.number_Column.ReadOnly = true;
            this.number_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // function_Column
            // 
            this.function_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle25.NullValue = null;
            this.function_Column.DefaultCellStyle = dataGridViewCellStyle25;
            this.function_Column.FillWeight = 81.25002F;
            resources.ApplyResources(this.function_Column, "function_Column");
            this.function_Column.Name = "function_Column";
            this.function_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.function_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Groupadr_Column
            // 
            this.Groupadr_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle26.NullValue = null;
            this.Groupadr_Column.DefaultCellStyle = dataGridViewCellStyle26;
            this.Groupadr_Column.FillWeight = 80.98637F;
            resources.ApplyResources(this.Groupadr_Column, "Groupadr_Column");
            this.Groupadr_Column.Name = "Groupadr_Column";
            this.Groupadr_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Groupadr_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // datastyle_Column
            // 
            this.datastyle_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle27.NullValue = null;
            this.datastyle_Column.DefaultCellStyle = dataGridViewCellStyle27;
            this.datastyle_Column.FillWeight = 99.94932F;
            resources.ApplyResources(this.datastyle_Column, "datastyle_Column");
            this.datastyle_Column.Items.AddRange(new object[] {
            "1Bit",
            "1Byte",
            "4Bit"});
            this.datastyle_Column.Name = "datastyle_Column";
            this.datastyle_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.datastyle_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // value1_A_Column
            // 
            this.value1_A_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle28.NullValue = null;
            this.value1_A_Column.DefaultCellStyle = dataGridViewCellStyle28;
            this.value1_A_Column.FillWeight = 101.5816F;
            resources.ApplyResources(this.value1_A_Column, "value1_A_Column");
            this.value1_A_Column.Name = "value1_A_Column";
            this.value1_A_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.value1_A_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // value0_A_Column
            // 
            this.value0_A_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle31.NullValue = null;
            this.value0_A_Column.DefaultCellStyle = dataGridViewCellStyle31;
            this.value0_A_Column.FillWeight = 84.65127F;
            resources.ApplyResources(this.value0_A_Column, "value0_A_Column");
            this.value0_A_Column.Name = "value0_A_Column";
            this.value0_A_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.value0_A_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // functionDiscr_Column
            // 
            this.functionDiscr_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("宋体", 9F);
            this.functionDiscr_Column.DefaultCellStyle = dataGridViewCellStyle32;
            this.functionDiscr_Column.FillWeight = 101.5816F;
            resources.ApplyResources(this.functionDiscr_Column, "functionDiscr_Column");
            this.functionDiscr_Column.Name = "functionDiscr_Column";
            this.functionDiscr_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // State_A_Column
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("宋体", 9F);
            this.State_A_Column.DefaultCellStyle = dataGridViewCellStyle33;
            this.State_A_Column.FillWeight = 65F;
            resources.ApplyResources(this.State_A_Column, "State_A_Column");
            this.State_A_Column.Name = "State_A_Column";
            this.State_A_Column.ReadOnly = true;
            this.State_A_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // SaveState_A_Column
            // 
            resources.ApplyResources(this.SaveState_A_Column, "SaveState_A_Column");
            this.SaveState_A_Column.Name = "SaveState_A_Column";
            this.SaveState_A_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // IsEdittingA
            // 
            resources.ApplyResources(this.IsEdittingA, "IsEdittingA");
            this.IsEdittingA.Name = "IsEdittingA";
            this.IsEdittingA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsEdittingA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ID_B_Column
            // 
            this.ID_B_Column.FillWeight = 50F;
            resources.ApplyResources(this.ID_B_Column, "ID_B_Column");
            this.ID_B_Column.Name = "ID_B_Column";
            this.ID_B_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_B_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // number_B_Column
            // 
            dataGridViewCellStyle34.Font = new System.Drawing.Font("宋体", 9F);
            this.number_B_Column.DefaultCellStyle = dataGridViewCellStyle34;
            this.number_B_Column.FillWeight = 60F;
            resources.ApplyResources(this.number_B_Column, "number_B_Column");
            this.number_B_Column.Name = "number_B_Column";
            this.number_B_Column.ReadOnly = true;
            this.number_B_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // function_B_Column
            // 
            this.function_B_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F);
            this.function_B_Column.DefaultCellStyle = dataGridViewCellStyle15;
            this.function_B_Column.FillWeight = 81.25002F;
            resources.ApplyResources(this.function_B_Column, "function_B_Column");
            this.function_B_Column.Name = "function_B_Column";
            this.function_B_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.function_B_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Groupadr_B_Column
            // 
            this.Groupadr_B_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("宋体", 9F);
            this.Groupadr_B_Column.DefaultCellStyle = dataGridViewCellStyle35;
            this.Groupadr_B_Column.FillWeight = 80.98637F;
            resources.ApplyResources(this.Groupadr_B_Column, "Groupadr_B_Column");
            this.Groupadr_B_Column.Name = "Groupadr_B_Column";
            this.Groupadr_B_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Groupadr_B_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // datastyle_B_Column
            // 
            this.datastyle_B_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("宋体", 9F);
            this.datastyle_B_Column.DefaultCellStyle = dataGridViewCellStyle36;
            this.datastyle_B_Column.FillWeight = 99.94932F;
            resources.ApplyResources(this.datastyle_B_Column, "datastyle_B_Column");
            this.datastyle_B_Column.Items.AddRange(new object[] {
            "1Bit",
            "1Byte",
            "4Bit"});
            this.datastyle_B_Column.Name = "datastyle_B_Column";
            this.datastyle_B_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.datastyle_B_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // value1_B_Column
            // 
            this.value1_B_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle37.NullValue = null;
            this.value1_B_Column.DefaultCellStyle = dataGridViewCellStyle37;
            this.value1_B_Column.FillWeight = 101.5816F;
            resources.ApplyResources(this.value1_B_Column, "value1_B_Column");
            this.value1_B_Column.Items.AddRange(new object[] {
            ""});
            this.value1_B_Column.Name = "value1_B_Column";
            this.value1_B_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.value1_B_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // value0_B_Column
            // 
            this.value0_B_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("宋体", 9F);
            this.value0_B_Column.DefaultCellStyle = dataGridViewCellStyle38;
            this.value0_B_Column.FillWeight = 84.65127F;
            resources.ApplyResources(this.value0_B_Column, "value0_B_Column");
            this.value0_B_Column.Name = "value0_B_Column";
            this.value0_B_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.value0_B_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // functionDiscr_B_Column
            // 
            this.functionDiscr_B_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("宋体", 9F);
            this.functionDiscr_B_Column.DefaultCellStyle = dataGridViewCellStyle39;
            this.functionDiscr_B_Column.FillWeight = 101.5816F;
            resources.ApplyResources(this.functionDiscr_B_Column, "functionDiscr_B_Column");
            this.functionDiscr_B_Column.Name = "functionDiscr_B_Column";
            this.functionDiscr_B_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // State_B_Column
            // 
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("宋体", 9F);
            this.State_B_Column.DefaultCellStyle = dataGridViewCellStyle40;
            this.State_B_Column.FillWeight = 65F;
            resources.ApplyResources(this.State_B_Column, "State_B_Column");
            this.State_B_Column.Name = "State_B_Column";
            this.State_B_Column.ReadOnly = true;
            this.State_B_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // SaveState_B_Column
            // 
            resources.ApplyResources(this.SaveState_B_Column, "SaveState_B_Column");
            this.SaveState_B_Column.Name = "SaveState_B_Column";
            this.SaveState_B_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // IsEdittingB
            // 
            resources.ApplyResources(this.IsEdittingB, "IsEdittingB");
            this.IsEdittingB.Name = "IsEdittingB";
            this.IsEdittingB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ID_C_Column
            // 
            this.ID_C_Column.FillWeight = 50F;
            resources.ApplyResources(this.ID_C_Column, "ID_C_Column");
            this.ID_C_Column.Name = "ID_C_Column";
            this.ID_C_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // number_C_Column
            // 
            dataGridViewCellStyle41.Font = new System.Drawing.Font("宋体", 9F);
            this.number_C_Column.DefaultCellStyle = dataGridViewCellStyle41;
            this.number_C_Column.FillWeight = 60F;
            resources.ApplyResources(this.number_C_Column, "number_C_Column");
            this.number_C_Column.Name = "number_C_Column";
            this.number_C_Column.ReadOnly = true;
            this.number_C_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // function_C_Column
            // 
            this.function_C_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("宋体", 9F);
            this.function_C_Column.DefaultCellStyle = dataGridViewCellStyle42;
            this.function_C_Column.FillWeight = 81.25002F;
            resources.ApplyResources(this.function_C_Column, "function_C_Column");
            this.function_C_Column.Name = "function_C_Column";
            this.function_C_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.function_C_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Groupadr_C_Column
            // 
            this.Groupadr_C_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("宋体", 9F);
            this.Groupadr_C_Column.DefaultCellStyle = dataGridViewCellStyle43;
            this.Groupadr_C_Column.FillWeight = 80.98637F;
            resources.ApplyResources(this.Groupadr_C_Column, "Groupadr_C_Column");
            this.Groupadr_C_Column.Name = "Groupadr_C_Column";
            this.Groupadr_C_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Groupadr_C_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // datastyle_C_Column
            // 
            this.datastyle_C_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("宋体", 9F);
            this.datastyle_C_Column.DefaultCellStyle = dataGridViewCellStyle44;
            this.datastyle_C_Column.FillWeight = 99.94932F;
            resources.ApplyResources(this.datastyle_C_Column, "datastyle_C_Column");
            this.datastyle_C_Column.Items.AddRange(new object[] {
            "1Bit",
            "1Byte",
            "4Bit"});
            this.datastyle_C_Column.Name = "datastyle_C_Column";
            this.datastyle_C_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.datastyle_C_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // value1_C_Column
            // 
            this.value1_C_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("宋体", 9F);
            this.value1_C_Column.DefaultCellStyle = dataGridViewCellStyle45;
            this.value1_C_Column.FillWeight = 101.5816F;
            resources.ApplyResources(this.value1_C_Column, "value1_C_Column");
            this.value1_C_Column.Name = "value1_C_Column";
            this.value1_C_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.value1_C_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // value0_C_Column
            // 
            this.value0_C_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle46.Font = new System.Drawing.Font("宋体", 9F);
            this.value0_C_Column.DefaultCellStyle = dataGridViewCellStyle46;
            this.value0_C_Column.FillWeight = 84.65127F;
            resources.ApplyResources(this.value0_C_Column, "value0_C_Column");
            this.value0_C_Column.Name = "value0_C_Column";
            this.value0_C_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.value0_C_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // functionDiscr_C_Column
            // 
            this.functionDiscr_C_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle47.Font = new System.Drawing.Font("宋体", 9F);
            this.functionDiscr_C_Column.DefaultCellStyle = dataGridViewCellStyle47;
            this.functionDiscr_C_Column.FillWeight = 101.5816F;
            resources.ApplyResources(this.functionDiscr_C_Column, "functionDiscr_C_Column");
            this.functionDiscr_C_Column.Name = "functionDiscr_C_Column";
            this.functionDiscr_C_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // State_C_Column
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("宋体", 9F);
            this.State_C_Column.DefaultCellStyle = dataGridViewCellStyle29;
            this.State_C_Column.FillWeight = 65F;
            resources.ApplyResources(this.State_C_Column, "State_C_Column");
            this.State_C_Column.Name = "State_C_Column";
            this.State_C_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // SaveState_C_Column
            // 
            resources.ApplyResources(this.SaveState_C_Column, "SaveState_C_Column");
            this.SaveState_C_Column.Name = "SaveState_C_Column";
            this.SaveState_C_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SaveState_C_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // IsEdittingC
            // 
            resources.ApplyResources(this.IsEdittingC, "IsEdittingC");
            this.IsEdittingC.Name = "IsEdittingC";
            this.IsEdittingC.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsEdittingC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ID_D_Column
            // 
            this.ID_D_Column.FillWeight = 50F;
            resources.ApplyResources(this.ID_D_Column, "ID_D_Column");
            this.ID_D_Column.Name = "ID_D_Column";
            this.ID_D_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // number_D_Column
            // 
            this.number_D_Column.FillWeight = 60F;
            resources.ApplyResources(this.number_D_Column, "number_D_Column");
            this.number_D_Column.Name = "number_D_Column";
            this.number_D_Column.ReadOnly = true;
            this.number_D_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // function_D_Column
            // 
            this.function_D_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.function_D_Column.DefaultCellStyle = dataGridViewCellStyle30;
            this.function_D_Column.FillWeight = 81.25002F;
            resources.ApplyResources(this.function_D_Column, "function_D_Column");
            this.function_D_Column.Name = "function_D_Column";
            this.function_D_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.function_D_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Groupadr_D_Column
            // 
            this.Groupadr_D_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Groupadr_D_Column.FillWeight = 80.98637F;
            resources.ApplyResources(this.Groupadr_D_Column, "Groupadr_D_Column");
            this.Groupadr_D_Column.Name = "Groupadr_D_Column";
            this.Groupadr_D_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Groupadr_D_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // datastyle_D_Column
            // 
            this.datastyle_D_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.datastyle_D_Column.FillWeight = 99.94932F;
            resources.ApplyResources(this.datastyle_D_Column, "datastyle_D_Column");
            this.datastyle_D_Column.Items.AddRange(new object[] {
            "1Bit",
            "1Byte",
            "4Bit"});
            this.datastyle_D_Column.Name = "datastyle_D_Column";
            this.datastyle_D_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.datastyle_D_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // value1_D_Column
            // 
            this.value1_D_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.value1_D_Column.FillWeight = 101.5816F;
            resources.ApplyResources(this.value1_D_Column, "value1_D_Column");
            this.value1_D_Column.Name = "value1_D_Column";
            this.value1_D_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.value1_D_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // value0_D_Column
            // 
            this.value0_D_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.value0_D_Column.FillWeight = 84.65127F;
            resources.ApplyResources(this.value0_D_Column, "value0_D_Column");
            this.value0_D_Column.Name = "value0_D_Column";
            this.value0_D_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.value0_D_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // functionDiscr_D_Column
            // 
            this.functionDiscr_D_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.functionDiscr_D_Column.FillWeight = 101.5816F;
            resources.ApplyResources(this.functionDiscr_D_Column, "functionDiscr_D_Column");
            this.functionDiscr_D_Column.Name = "functionDiscr_D_Column";
            this.functionDiscr_D_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // State_D_Column
            // 
            this.State_D_Column.FillWeight = 65F;
            resources.ApplyResources(this.State_D_Column, "State_D_Column");
            this.State_D_Column.Name = "State_D_Column";
            this.State_D_Column.ReadOnly = true;
            this.State_D_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.State_D_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // SaveState_D_Column
            // 
            resources.ApplyResources(this.SaveState_D_Column, "SaveState_D_Column");
            this.SaveState_D_Column.Name = "SaveState_D_Column";
            this.SaveState_D_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // IsEdittingD
            // 
            resources.ApplyResources(this.IsEdittingD, "IsEdittingD");
            this.IsEdittingD.Name = "IsEdittingD";
            this.IsEdittingD.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsEdittingD.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // IRConfigFrom
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.IRsplitContainer1);
            this.Font = null;
            this.HideOnClose = true;
            this.Name = "IRConfigFrom";
            this.ToolTipText = null;
            this.Load += new System.EventHandler(this.IRConfigFrom_Load);
            this.IRsplitContainer4.Panel1.ResumeLayout(false);
            this.IRsplitContainer4.Panel2.ResumeLayout(false);
            this.IRsplitContainer4.Panel2.PerformLayout();
            this.IRsplitContainer4.ResumeLayout(false);
            this.IRCodeListcontextMenuStrip.ResumeLayout(false);
            this.CmdSigngroupBox.ResumeLayout(false);
            this.CmdSigngroupBox.PerformLayout();
            this.CurrentEEFGroupBox.ResumeLayout(false);
            this.CurrentEEFGroupBox.PerformLayout();
            this.SlaveScenegroupBox.ResumeLayout(false);
            this.SlaveScenegroupBox.PerformLayout();
            this.LSListcontextMenuStrip.ResumeLayout(false);
            this.MainScenegroupBox.ResumeLayout(false);
            this.MainScenegroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DelayTimenumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendTimenumericUpDown)).EndInit();
            this.IRsplitContainer1.Panel1.ResumeLayout(false);
            this.IRsplitContainer1.Panel2.ResumeLayout(false);
            this.IRsplitContainer1.ResumeLayout(false);
            this.IRsplitContainer2.Panel1.ResumeLayout(false);
            this.IRsplitContainer2.Panel2.ResumeLayout(false);
            this.IRsplitContainer2.ResumeLayout(false);
            this.DevicecontextMenuStrip.ResumeLayout(false);
            this.IRGroupConfigtabcontrol.ResumeLayout(false);
            this.ChannelAtabpage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Channel_A_dataGridView)).EndInit();
            this.ChanelConfigcontextMenuStrip.ResumeLayout(false);
            this.ChannelBtabpage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Channel_B_dataGridView)).EndInit();
            this.ChannelCtabpage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Channel_C_dataGridView)).EndInit();
            this.ChannelDtabpage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Channel_D_dataGridView)).EndInit();
            this.IRCommandLibrarytabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IRCommandLibrarydataGridView)).EndInit();
            this.DeviceCommandcontextMenuStrip.ResumeLayout(false);
            this.IRsplitContainer3.Panel1.ResumeLayout(false);
            this.IRsplitContainer3.Panel2.ResumeLayout(false);
            this.IRsplitContainer3.ResumeLayout(false);
            this.ElectricalcontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer IRsplitContainer4;
        private System.Windows.Forms.ListView EEFunctionlistView;
        private System.Windows.Forms.ColumnHeader IDcolumnHeader;
        private System.Windows.Forms.ColumnHeader EEFunctioncolumnHeader;
        private System.Windows.Forms.ColumnHeader EEcolumnHeader;
        private System.Windows.Forms.ColumnHeader FrequencycolumnHeader;
        private System.Windows.Forms.ColumnHeader PulsecolumnHeader;
        private System.Windows.Forms.ColumnHeader NewOldFlagcolumnHeader;
        private System.Windows.Forms.ContextMenuStrip IRCodeListcontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem TestIRCodetoolStripMenuItem;
        private System.Windows.Forms.CheckBox AutomaticNameCmdcheckBox;
        private System.Windows.Forms.Button CancelModifybutton;
        private System.Windows.Forms.GroupBox CmdSigngroupBox;
        private System.Windows.Forms.TextBox DeviceFunctiontextBox;
        private System.Windows.Forms.TextBox DevicetextBox;
        private System.Windows.Forms.Label Devicelabel1;
        private System.Windows.Forms.Label DevFunctionlabel;
        private System.Windows.Forms.Button AddCommandbutton;
        private System.Windows.Forms.GroupBox CurrentEEFGroupBox;
        private System.Windows.Forms.TextBox CurrentEEFtextBox;
        private System.Windows.Forms.TextBox CurrentEEtextBox;
        private System.Windows.Forms.Label CurrentEEFlabel1;
        private System.Windows.Forms.Label CurrentEElabel1;
        private System.Windows.Forms.GroupBox SlaveScenegroupBox;
        private System.Windows.Forms.Button RemoveSlavebutton;
        private System.Windows.Forms.ComboBox LSScene;
        private System.Windows.Forms.ComboBox LSChannel;
        private System.Windows.Forms.Label SlaveScenelabel;
        private System.Windows.Forms.Label SlaveChannellabel;
        private System.Windows.Forms.ListBox LSList;
        private System.Windows.Forms.ContextMenuStrip LSListcontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem DeleteAttachCmdtoolStripMenuItem;
        private System.Windows.Forms.Button AddSlavebutton;
        private System.Windows.Forms.GroupBox MainScenegroupBox;
        private System.Windows.Forms.NumericUpDown DelayTimenumericUpDown;
        private System.Windows.Forms.NumericUpDown SendTimenumericUpDown;
        private System.Windows.Forms.Label SendTimelabel;
        private System.Windows.Forms.Label MainChanellabel;
        private System.Windows.Forms.Label SendDelaylabel;
        private System.Windows.Forms.Label Detectlabel;
        private System.Windows.Forms.Label MainScenelabel;
        private System.Windows.Forms.ComboBox LMChannel;
        private System.Windows.Forms.Label DelayUnitlabel;
        private System.Windows.Forms.ComboBox DetectcomboBox;
        private System.Windows.Forms.ComboBox LMScene;
        private System.Windows.Forms.SplitContainer IRsplitContainer1;
        private System.Windows.Forms.SplitContainer IRsplitContainer2;
        private System.Windows.Forms.TreeView DevicetreeView;
        private System.Windows.Forms.ContextMenuStrip DevicecontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem NewDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenCommandlibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PhyAddrDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ApplicationDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AllDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DebugtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DPropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RefreshDeviceManagerToolStripMenuItem;
        private System.Windows.Forms.ImageList DeviceimageList;
        private System.Windows.Forms.TabControl IRGroupConfigtabcontrol;
        private System.Windows.Forms.TabPage ChannelAtabpage;
        private System.Windows.Forms.DataGridView Channel_A_dataGridView;
        private System.Windows.Forms.ContextMenuStrip ChanelConfigcontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem NewtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SavetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        private System.Windows.Forms.TabPage ChannelBtabpage;
        private System.Windows.Forms.DataGridView Channel_B_dataGridView;
        private System.Windows.Forms.TabPage ChannelCtabpage;
        private System.Windows.Forms.DataGridView Channel_C_dataGridView;
        private System.Windows.Forms.TabPage ChannelDtabpage;
        private System.Windows.Forms.DataGridView Channel_D_dataGridView;
        private System.Windows.Forms.TabPage IRCommandLibrarytabPage;
        private test_program_for_Falcon.RowMergeView IRCommandLibrarydataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIV_ID_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn NumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MainScene_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Appliances_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn EEF_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn AttachedScene_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Frequency_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn SendTime_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Delay_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn PluseCount_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Detect;
        private System.Windows.Forms.ContextMenuStrip DeviceCommandcontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ModifyCommandtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TestCommandCodetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteCommandtoolStripMenuItem;
        private System.Windows.Forms.SplitContainer IRsplitContainer3;
        private System.Windows.Forms.TreeView ElectricaltreeView;
        private System.Windows.Forms.ContextMenuStrip ElectricalcontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem EEtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewEEFunctiontoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ModifyEFunctiontoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ERenametoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EDeletetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ImportIRCodetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EmportIRcodetoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DisplayAlltoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RefreshEEToolStripMenuItem;
        private System.Windows.Forms.ImageList EEimageList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn number_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn function_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Groupadr_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn datastyle_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn value1_A_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn value0_A_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn functionDiscr_Column;
        private System.Windows.Forms.DataGridViewButtonColumn State_A_Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SaveState_A_Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsEdittingA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_B_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn number_B_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn function_B_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Groupadr_B_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn datastyle_B_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn value1_B_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn value0_B_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn functionDiscr_B_Column;
        private System.Windows.Forms.DataGridViewButtonColumn State_B_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaveState_B_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn IsEdittingB;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_C_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn number_C_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn function_C_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Groupadr_C_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn datastyle_C_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn value1_C_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn value0_C_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn functionDiscr_C_Column;
        private System.Windows.Forms.DataGridViewButtonColumn State_C_Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SaveState_C_Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsEdittingC;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_D_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn number_D_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn function_D_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Groupadr_D_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn datastyle_D_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn value1_D_Column;
        private System.Windows.Forms.DataGridViewComboBoxColumn value0_D_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn functionDiscr_D_Column;
        private System.Windows.Forms.DataGridViewButtonColumn State_D_Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SaveState_D_Column;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsEdittingD;
    }
}
