namespace test_program_for_Falcon
{
    partial class UpdateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.UpdateObjectcheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.InquireBasecheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Iquirebutton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Messagelabel = new System.Windows.Forms.Label();
            this.Deletebutton = new System.Windows.Forms.Button();
            this.Updatebutton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.InquireBaseValuelistBox = new System.Windows.Forms.ListBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.UpdateValuelistBox = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateObjectcheckedListBox
            // 
            this.UpdateObjectcheckedListBox.CheckOnClick = true;
            this.UpdateObjectcheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UpdateObjectcheckedListBox.FormattingEnabled = true;
            this.UpdateObjectcheckedListBox.Location = new System.Drawing.Point(3, 16);
            this.UpdateObjectcheckedListBox.Name = "UpdateObjectcheckedListBox";
            this.UpdateObjectcheckedListBox.Size = new System.Drawing.Size(153, 319);
            this.UpdateObjectcheckedListBox.TabIndex = 0;
            this.UpdateObjectcheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.UpdateObjectcheckedListBox_ItemCheck);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.UpdateObjectcheckedListBox);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Location = new System.Drawing.Point(347, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(159, 347);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "更新对象";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(39, 159);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(80, 17);
            this.checkBox2.TabIndex = 12;
            this.checkBox2.Text = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.InquireBasecheckedListBox);
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Location = new System.Drawing.Point(4, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(156, 347);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "查询根据";
            // 
            // InquireBasecheckedListBox
            // 
            this.InquireBasecheckedListBox.CheckOnClick = true;
            this.InquireBasecheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InquireBasecheckedListBox.FormattingEnabled = true;
            this.InquireBasecheckedListBox.Location = new System.Drawing.Point(3, 16);
            this.InquireBasecheckedListBox.Name = "InquireBasecheckedListBox";
            this.InquireBasecheckedListBox.Size = new System.Drawing.Size(150, 319);
            this.InquireBasecheckedListBox.TabIndex = 0;
            this.InquireBasecheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.InquireBasecheckedListBox_ItemCheck);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(43, 196);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // Iquirebutton
            // 
            this.Iquirebutton.Location = new System.Drawing.Point(408, 41);
            this.Iquirebutton.Name = "Iquirebutton";
            this.Iquirebutton.Size = new System.Drawing.Size(75, 23);
            this.Iquirebutton.TabIndex = 7;
            this.Iquirebutton.Text = "查询";
            this.Iquirebutton.UseVisualStyleBackColor = true;
            this.Iquirebutton.Click += new System.EventHandler(this.Iquirebutton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Messagelabel);
            this.groupBox2.Controls.Add(this.Deletebutton);
            this.groupBox2.Controls.Add(this.Updatebutton);
            this.groupBox2.Controls.Add(this.Iquirebutton);
            this.groupBox2.Location = new System.Drawing.Point(7, 365);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(700, 74);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            // 
            // Messagelabel
            // 
            this.Messagelabel.AutoSize = true;
            this.Messagelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Messagelabel.Location = new System.Drawing.Point(5, 11);
            this.Messagelabel.Name = "Messagelabel";
            this.Messagelabel.Size = new System.Drawing.Size(58, 15);
            this.Messagelabel.TabIndex = 11;
            this.Messagelabel.Text = "Message";
            // 
            // Deletebutton
            // 
            this.Deletebutton.Location = new System.Drawing.Point(600, 41);
            this.Deletebutton.Name = "Deletebutton";
            this.Deletebutton.Size = new System.Drawing.Size(75, 23);
            this.Deletebutton.TabIndex = 9;
            this.Deletebutton.Text = "删除";
            this.Deletebutton.UseVisualStyleBackColor = true;
            this.Deletebutton.Click += new System.EventHandler(this.Deletebutton_Click);
            // 
            // Updatebutton
            // 
            this.Updatebutton.Location = new System.Drawing.Point(504, 41);
            this.Updatebutton.Name = "Updatebutton";
            this.Updatebutton.Size = new System.Drawing.Size(75, 23);
            this.Updatebutton.TabIndex = 8;
            this.Updatebutton.Text = "更新";
            this.Updatebutton.UseVisualStyleBackColor = true;
            this.Updatebutton.Click += new System.EventHandler(this.Updatebutton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.InquireBaseValuelistBox);
            this.groupBox4.Location = new System.Drawing.Point(175, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(156, 347);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "查询根据值";
            // 
            // InquireBaseValuelistBox
            // 
            this.InquireBaseValuelistBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.InquireBaseValuelistBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InquireBaseValuelistBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InquireBaseValuelistBox.FormattingEnabled = true;
            this.InquireBaseValuelistBox.HorizontalScrollbar = true;
            this.InquireBaseValuelistBox.ItemHeight = 15;
            this.InquireBaseValuelistBox.Location = new System.Drawing.Point(3, 16);
            this.InquireBaseValuelistBox.Name = "InquireBaseValuelistBox";
            this.InquireBaseValuelistBox.Size = new System.Drawing.Size(150, 319);
            this.InquireBaseValuelistBox.TabIndex = 106;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.UpdateValuelistBox);
            this.groupBox5.Location = new System.Drawing.Point(532, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(150, 347);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "更新值";
            // 
            // UpdateValuelistBox
            // 
            this.UpdateValuelistBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.UpdateValuelistBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UpdateValuelistBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateValuelistBox.FormattingEnabled = true;
            this.UpdateValuelistBox.HorizontalScrollbar = true;
            this.UpdateValuelistBox.ItemHeight = 15;
            this.UpdateValuelistBox.Location = new System.Drawing.Point(3, 16);
            this.UpdateValuelistBox.Name = "UpdateValuelistBox";
            this.UpdateValuelistBox.Size = new System.Drawing.Size(144, 319);
            this.UpdateValuelistBox.TabIndex = 107;
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 441);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "UpdateForm";
            this.Text = "更新配置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox UpdateObjectcheckedListBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckedListBox InquireBasecheckedListBox;
        private System.Windows.Forms.Button Iquirebutton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button Updatebutton;
        private System.Windows.Forms.Button Deletebutton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ListBox InquireBaseValuelistBox;
        private System.Windows.Forms.ListBox UpdateValuelistBox;
        private System.Windows.Forms.Label Messagelabel;
    }
}
