namespace test_program_for_Falcon
{
    partial class DebugForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Value_panel = new System.Windows.Forms.Panel();
            this.GroudValueBYTEStextBox = new System.Windows.Forms.TextBox();
            this.OnOffbutton = new System.Windows.Forms.Button();
            this.MoreGroupAdrbutton = new System.Windows.Forms.Button();
            this.Status_label = new System.Windows.Forms.Label();
            this.Status_button = new System.Windows.Forms.Button();
            this.Cycle_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Cycle_label = new System.Windows.Forms.Label();
            this.AddGroupList_button = new System.Windows.Forms.Button();
            this.SendMode_comboBox = new System.Windows.Forms.ComboBox();
            this.SendMode_label = new System.Windows.Forms.Label();
            this.Read_button = new System.Windows.Forms.Button();
            this.SendGrouddata_button = new System.Windows.Forms.Button();
            this.Sendvalue_label = new System.Windows.Forms.Label();
            this.DataType_comboBox = new System.Windows.Forms.ComboBox();
            this.DataTypelabel = new System.Windows.Forms.Label();
            this.Prio_label = new System.Windows.Forms.Label();
            this.Prio_comboBox = new System.Windows.Forms.ComboBox();
            this.GroupAddresscomboBox = new System.Windows.Forms.ComboBox();
            this.GroupAddresslabel = new System.Windows.Forms.Label();
            this.Delaylabel = new System.Windows.Forms.Label();
            this.DelaynumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Eyesee_dataGridView = new System.Windows.Forms.DataGridView();
            this.Number_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Direction_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Priority_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupAddress_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhysicalAddress_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoutingCount_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Eyesee_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoopWrite_timer = new System.Windows.Forms.Timer(this.components);
            this.SendDelay_timer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.Value_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cycle_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelaynumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Eyesee_dataGridView)).BeginInit();
            this.Eyesee_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.Eyesee_dataGridView);
            this.splitContainer1.Panel2.Font = null;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.Value_panel, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.MoreGroupAdrbutton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Status_label, 12, 0);
            this.tableLayoutPanel1.Controls.Add(this.Status_button, 12, 1);
            this.tableLayoutPanel1.Controls.Add(this.Cycle_numericUpDown, 10, 1);
            this.tableLayoutPanel1.Controls.Add(this.Cycle_label, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.AddGroupList_button, 9, 1);
            this.tableLayoutPanel1.Controls.Add(this.SendMode_comboBox, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.SendMode_label, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.Read_button, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.SendGrouddata_button, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.Sendvalue_label, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.DataType_comboBox, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.DataTypelabel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.Prio_label, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.Prio_comboBox, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.GroupAddresscomboBox, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.GroupAddresslabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Delaylabel, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.DelaynumericUpDown, 7, 1);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // Value_panel
            // 
            this.Value_panel.AccessibleDescription = null;
            this.Value_panel.AccessibleName = null;
            resources.ApplyResources(this.Value_panel, "Value_panel");
            this.Value_panel.BackgroundImage = null;
            this.Value_panel.Controls.Add(this.GroudValueBYTEStextBox);
            this.Value_panel.Controls.Add(this.OnOffbutton);
            this.Value_panel.Font = null;
            this.Value_panel.Name = "Value_panel";
            // 
            // GroudValueBYTEStextBox
            // 
            this.GroudValueBYTEStextBox.AccessibleDescription = null;
            this.GroudValueBYTEStextBox.AccessibleName = null;
            resources.ApplyResources(this.GroudValueBYTEStextBox, "GroudValueBYTEStextBox");
            this.GroudValueBYTEStextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroudValueBYTEStextBox.BackgroundImage = null;
            this.GroudValueBYTEStextBox.Font = null;
            this.GroudValueBYTEStextBox.Name = "GroudValueBYTEStextBox";
            // 
            // OnOffbutton
            // 
            this.OnOffbutton.AccessibleDescription = null;
            this.OnOffbutton.AccessibleName = null;
            resources.ApplyResources(this.OnOffbutton, "OnOffbutton");
            this.OnOffbutton.BackgroundImage = null;
            this.OnOffbutton.Font = null;
            this.OnOffbutton.Name = "OnOffbutton";
            this.OnOffbutton.UseVisualStyleBackColor = true;
            this.OnOffbutton.Click += new System.EventHandler(this.OnOffbutton_Click);
            // 
            // MoreGroupAdrbutton
            // 
            this.MoreGroupAdrbutton.AccessibleDescription = null;
            this.MoreGroupAdrbutton.AccessibleName = null;
            resources.ApplyResources(this.MoreGroupAdrbutton, "MoreGroupAdrbutton");
            this.MoreGroupAdrbutton.BackgroundImage = null;
            this.MoreGroupAdrbutton.Font = null;
            this.MoreGroupAdrbutton.Name = "MoreGroupAdrbutton";
            this.MoreGroupAdrbutton.UseVisualStyleBackColor = true;
            this.MoreGroupAdrbutton.Click += new System.EventHandler(this.MoreGroupAdrbutton_Click);
            // 
            // Status_label
            // 
            this.Status_label.AccessibleDescription = null;
            this.Status_label.AccessibleName = null;
            resources.ApplyResources(this.Status_label, "Status_label");
            this.Status_label.Font = null;
            this.Status_label.Name = "Status_label";
            // 
            // Status_button
            // 
            this.Status_button.AccessibleDescription = null;
            this.Status_button.AccessibleName = null;
            resources.ApplyResources(this.Status_button, "Status_button");
            this.Status_button.BackgroundImage = null;
            this.Status_button.Font = null;
            this.Status_button.Name = "Status_button";
            this.Status_button.UseVisualStyleBackColor = true;
            this.Status_button.Click += new System.EventHandler(this.Status_button_Click);
            // 
            // Cycle_numericUpDown
            // 
            this.Cycle_numericUpDown.AccessibleDescription = null;
            this.Cycle_numericUpDown.AccessibleName = null;
            resources.ApplyResources(this.Cycle_numericUpDown, "Cycle_numericUpDown");
            this.Cycle_numericUpDown.Font = null;
            this.Cycle_numericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.Cycle_numericUpDown.Name = "Cycle_numericUpDown";
            this.Cycle_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Cycle_label
            // 
            this.Cycle_label.AccessibleDescription = null;
            this.Cycle_label.AccessibleName = null;
            resources.ApplyResources(this.Cycle_label, "Cycle_label");
            this.Cycle_label.Font = null;
            this.Cycle_label.Name = "Cycle_label";
            // 
            // AddGroupList_button
            // 
            this.AddGroupList_button.AccessibleDescription = null;
            this.AddGroupList_button.AccessibleName = null;
            resources.ApplyResources(this.AddGroupList_button, "AddGroupList_button");
            this.AddGroupList_button.BackgroundImage = null;
            this.AddGroupList_button.Font = null;
            this.AddGroupList_button.Name = "AddGroupList_button";
            this.AddGroupList_button.UseVisualStyleBackColor = true;
            this.AddGroupList_button.Click += new System.EventHandler(this.AddGroupList_button_Click);
            // 
            // SendMode_comboBox
            // 
            this.SendMode_comboBox.AccessibleDescription = null;
            this.SendMode_comboBox.AccessibleName = null;
            resources.ApplyResources(this.SendMode_comboBox, "SendMode_comboBox");
            this.SendMode_comboBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.SendMode_comboBox.BackgroundImage = null;
            this.SendMode_comboBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SendMode_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SendMode_comboBox.Font = null;
            this.SendMode_comboBox.FormattingEnabled = true;
            this.SendMode_comboBox.Items.AddRange(new object[] {
            resources.GetString("SendMode_comboBox.Items"),
            resources.GetString("SendMode_comboBox.Items1"),
            resources.GetString("SendMode_comboBox.Items2")});
            this.SendMode_comboBox.Name = "SendMode_comboBox";
            this.SendMode_comboBox.SelectedIndexChanged += new System.EventHandler(this.SendMode_comboBox_SelectedIndexChanged);
            // 
            // SendMode_label
            // 
            this.SendMode_label.AccessibleDescription = null;
            this.SendMode_label.AccessibleName = null;
            resources.ApplyResources(this.SendMode_label, "SendMode_label");
            this.SendMode_label.Font = null;
            this.SendMode_label.Name = "SendMode_label";
            // 
            // Read_button
            // 
            this.Read_button.AccessibleDescription = null;
            this.Read_button.AccessibleName = null;
            resources.ApplyResources(this.Read_button, "Read_button");
            this.Read_button.BackgroundImage = null;
            this.Read_button.Font = null;
            this.Read_button.Name = "Read_button";
            this.Read_button.UseVisualStyleBackColor = true;
            this.Read_button.Click += new System.EventHandler(this.Read_button_Click);
            // 
            // SendGrouddata_button
            // 
            this.SendGrouddata_button.AccessibleDescription = null;
            this.SendGrouddata_button.AccessibleName = null;
            resources.ApplyResources(this.SendGrouddata_button, "SendGrouddata_button");
            this.SendGrouddata_button.BackColor = System.Drawing.Color.Transparent;
            this.SendGrouddata_button.BackgroundImage = null;
            this.SendGrouddata_button.Font = null;
            this.SendGrouddata_button.Name = "SendGrouddata_button";
            this.SendGrouddata_button.UseVisualStyleBackColor = false;
            this.SendGrouddata_button.Click += new System.EventHandler(this.SendGrouddata_button_Click);
            // 
            // Sendvalue_label
            // 
            this.Sendvalue_label.AccessibleDescription = null;
            this.Sendvalue_label.AccessibleName = null;
            resources.ApplyResources(this.Sendvalue_label, "Sendvalue_label");
            this.Sendvalue_label.Font = null;
            this.Sendvalue_label.Name = "Sendvalue_label";
            // 
            // DataType_comboBox
            // 
            this.DataType_comboBox.AccessibleDescription = null;
            this.DataType_comboBox.AccessibleName = null;
            resources.ApplyResources(this.DataType_comboBox, "DataType_comboBox");
            this.DataType_comboBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.DataType_comboBox.BackgroundImage = null;
            this.DataType_comboBox.Font = null;
            this.DataType_comboBox.Items.AddRange(new object[] {
            resources.GetString("DataType_comboBox.Items"),
            resources.GetString("DataType_comboBox.Items1"),
            resources.GetString("DataType_comboBox.Items2")});
            this.DataType_comboBox.Name = "DataType_comboBox";
            this.DataType_comboBox.SelectedIndexChanged += new System.EventHandler(this.DataType_comboBox_SelectedIndexChanged);
            // 
            // DataTypelabel
            // 
            this.DataTypelabel.AccessibleDescription = null;
            this.DataTypelabel.AccessibleName = null;
            resources.ApplyResources(this.DataTypelabel, "DataTypelabel");
            this.DataTypelabel.BackColor = System.Drawing.Color.Transparent;
            this.DataTypelabel.Font = null;
            this.DataTypelabel.Name = "DataTypelabel";
            // 
            // Prio_label
            // 
            this.Prio_label.AccessibleDescription = null;
            this.Prio_label.AccessibleName = null;
            resources.ApplyResources(this.Prio_label, "Prio_label");
            this.Prio_label.Font = null;
            this.Prio_label.Name = "Prio_label";
            // 
            // Prio_comboBox
            // 
            this.Prio_comboBox.AccessibleDescription = null;
            this.Prio_comboBox.AccessibleName = null;
            resources.ApplyResources(this.Prio_comboBox, "Prio_comboBox");
            this.Prio_comboBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Prio_comboBox.BackgroundImage = null;
            this.Prio_comboBox.Font = null;
            this.Prio_comboBox.Items.AddRange(new object[] {
            resources.GetString("Prio_comboBox.Items"),
            resources.GetString("Prio_comboBox.Items1"),
            resources.GetString("Prio_comboBox.Items2"),
            resources.GetString("Prio_comboBox.Items3")});
            this.Prio_comboBox.Name = "Prio_comboBox";
            // 
            // GroupAddresscomboBox
            // 
            this.GroupAddresscomboBox.AccessibleDescription = null;
            this.GroupAddresscomboBox.AccessibleName = null;
            resources.ApplyResources(this.GroupAddresscomboBox, "GroupAddresscomboBox");
            this.GroupAddresscomboBox.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("GroupAddresscomboBox.AutoCompleteCustomSource"),
            resources.GetString("GroupAddresscomboBox.AutoCompleteCustomSource1"),
            resources.GetString("GroupAddresscomboBox.AutoCompleteCustomSource2")});
            this.GroupAddresscomboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.GroupAddresscomboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.GroupAddresscomboBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupAddresscomboBox.BackgroundImage = null;
            this.GroupAddresscomboBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GroupAddresscomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.GroupAddresscomboBox.Font = null;
            this.GroupAddresscomboBox.FormattingEnabled = true;
            this.GroupAddresscomboBox.Name = "GroupAddresscomboBox";
            // 
            // GroupAddresslabel
            // 
            this.GroupAddresslabel.AccessibleDescription = null;
            this.GroupAddresslabel.AccessibleName = null;
            resources.ApplyResources(this.GroupAddresslabel, "GroupAddresslabel");
            this.GroupAddresslabel.Font = null;
            this.GroupAddresslabel.Name = "GroupAddresslabel";
            // 
            // Delaylabel
            // 
            this.Delaylabel.AccessibleDescription = null;
            this.Delaylabel.AccessibleName = null;
            resources.ApplyResources(this.Delaylabel, "Delaylabel");
            this.Delaylabel.Font = null;
            this.Delaylabel.Name = "Delaylabel";
            // 
            // DelaynumericUpDown
            // 
            this.DelaynumericUpDown.AccessibleDescription = null;
            this.DelaynumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.DelaynumericUpDown, "DelaynumericUpDown");
            this.DelaynumericUpDown.Font = null;
            this.DelaynumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.DelaynumericUpDown.Name = "DelaynumericUpDown";
            // 
            // Eyesee_dataGridView
            // 
            this.Eyesee_dataGridView.AccessibleDescription = null;
            this.Eyesee_dataGridView.AccessibleName = null;
            this.Eyesee_dataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this.Eyesee_dataGridView, "Eyesee_dataGridView");
            this.Eyesee_dataGridView.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Eyesee_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Eyesee_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Eyesee_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number_Column,
            this.Time_Column,
            this.Direction_Column,
            this.Priority_Column,
            this.GroupAddress_Column,
            this.PhysicalAddress_Column,
            this.Value_Column,
            this.RoutingCount_Column});
            this.Eyesee_dataGridView.ContextMenuStrip = this.Eyesee_contextMenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Eyesee_dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.Eyesee_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Eyesee_dataGridView.Font = null;
            this.Eyesee_dataGridView.Name = "Eyesee_dataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Eyesee_dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Eyesee_dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.Eyesee_dataGridView.RowTemplate.Height = 23;
            this.Eyesee_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Eyesee_dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Eyesee_dataGridView_CellContentClick);
            // 
            // Number_Column
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.DarkGray;
            this.Number_Column.DefaultCellStyle = dataGridViewCellStyle5;
            this.Number_Column.FillWeight = 65F;
            resources.ApplyResources(this.Number_Column, "Number_Column");
            this.Number_Column.Name = "Number_Column";
            this.Number_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Time_Column
            // 
            this.Time_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DarkGray;
            this.Time_Column.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Time_Column, "Time_Column");
            this.Time_Column.Name = "Time_Column";
            this.Time_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Time_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Direction_Column
            // 
            this.Direction_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Gainsboro;
            this.Direction_Column.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Direction_Column, "Direction_Column");
            this.Direction_Column.Name = "Direction_Column";
            this.Direction_Column.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Direction_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Priority_Column
            // 
            this.Priority_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DarkGray;
            this.Priority_Column.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.Priority_Column, "Priority_Column");
            this.Priority_Column.Name = "Priority_Column";
            this.Priority_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // GroupAddress_Column
            // 
            this.GroupAddress_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Gray;
            this.GroupAddress_Column.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.GroupAddress_Column, "GroupAddress_Column");
            this.GroupAddress_Column.Name = "GroupAddress_Column";
            this.GroupAddress_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // PhysicalAddress_Column
            // 
            this.PhysicalAddress_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Gray;
            this.PhysicalAddress_Column.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.PhysicalAddress_Column, "PhysicalAddress_Column");
            this.PhysicalAddress_Column.Name = "PhysicalAddress_Column";
            this.PhysicalAddress_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Value_Column
            // 
            this.Value_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Gray;
            this.Value_Column.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.Value_Column, "Value_Column");
            this.Value_Column.Name = "Value_Column";
            this.Value_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // RoutingCount_Column
            // 
            this.RoutingCount_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.Gray;
            this.RoutingCount_Column.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.RoutingCount_Column, "RoutingCount_Column");
            this.RoutingCount_Column.Name = "RoutingCount_Column";
            this.RoutingCount_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Eyesee_contextMenuStrip
            // 
            this.Eyesee_contextMenuStrip.AccessibleDescription = null;
            this.Eyesee_contextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.Eyesee_contextMenuStrip, "Eyesee_contextMenuStrip");
            this.Eyesee_contextMenuStrip.BackgroundImage = null;
            this.Eyesee_contextMenuStrip.Font = null;
            this.Eyesee_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.Eyesee_contextMenuStrip.Name = "Eyesee_contextMenuStrip";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.AccessibleDescription = null;
            this.deleteToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.BackgroundImage = null;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // LoopWrite_timer
            // 
            this.LoopWrite_timer.Interval = 500;
            this.LoopWrite_timer.Tick += new System.EventHandler(this.LoopWrite_timer_Tick);
            // 
            // SendDelay_timer
            // 
            this.SendDelay_timer.Interval = 1000;
            this.SendDelay_timer.Tick += new System.EventHandler(this.SendDelay_timer_Tick);
            // 
            // DebugForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainer1);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)
                        | WeifenLuo.WinFormsUI.Docking.DockAreas.Document)));
            this.Font = null;
            this.HideOnClose = true;
            this.Name = "DebugForm";
            this.ToolTipText = null;
            this.Load += new System.EventHandler(this.DebugForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.Value_panel.ResumeLayout(false);
            this.Value_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cycle_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelaynumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Eyesee_dataGridView)).EndInit();
            this.Eyesee_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button MoreGroupAdrbutton;
        private System.Windows.Forms.Label GroupAddresslabel;
        private System.Windows.Forms.Label Status_label;
        private System.Windows.Forms.Button Status_button;
        private System.Windows.Forms.NumericUpDown Cycle_numericUpDown;
        private System.Windows.Forms.Label Cycle_label;
        private System.Windows.Forms.Button AddGroupList_button;
        private System.Windows.Forms.ComboBox SendMode_comboBox;
        private System.Windows.Forms.Label SendMode_label;
        private System.Windows.Forms.Button Read_button;
        private System.Windows.Forms.Button SendGrouddata_button;
        private System.Windows.Forms.Label Sendvalue_label;
        private System.Windows.Forms.Panel Value_panel;
        private System.Windows.Forms.TextBox GroudValueBYTEStextBox;
        private System.Windows.Forms.Button OnOffbutton;
        private System.Windows.Forms.ComboBox DataType_comboBox;
        private System.Windows.Forms.Label DataTypelabel;
        private System.Windows.Forms.Label Prio_label;
        private System.Windows.Forms.ComboBox Prio_comboBox;
        private System.Windows.Forms.DataGridView Eyesee_dataGridView;
        private System.Windows.Forms.ComboBox GroupAddresscomboBox;
        private System.Windows.Forms.Timer LoopWrite_timer;
        private System.Windows.Forms.ContextMenuStrip Eyesee_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label Delaylabel;
        private System.Windows.Forms.NumericUpDown DelaynumericUpDown;
        private System.Windows.Forms.Timer SendDelay_timer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Direction_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Priority_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupAddress_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn PhysicalAddress_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value_Column;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoutingCount_Column;
    }
}
