/*
 * Edits a numbered list of three-part dotted addresses in a fixed tool window. Three spinners
 * (first and second parts 0–15, third 0–255) keep GroupAddress and its bracketed label in step.
 * Add either inserts that address after the selected row or appends it. Delete, the Delete key or
 * a double-click removes the selected row and renumbers the rows after it. The list starts as a
 * copy of the collection passed to the constructor, which also sets the thread's UI culture and
 * reapplies localized resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

namespace test_program_for_Falcon
{
	public class PhysicalAddressForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Index of the row most recently appended by Add, or -1 after a delete.
		/// </summary>
		private int SelectIndexNew = -1;
        /// <summary>
        /// Index of the row painted RoyalBlue, or -1 if none; the add and selection handlers
        /// repaint it white before highlighting another row.
        /// </summary>
        private int SelectIndexOld = -1;
		private bool public_CH_EN = true;
		/// <summary>
		/// Matches the spinners' initial values (0, 0, 1), because the ValueChanged handlers only
		/// run after a spinner changes.
		/// </summary>
		public string GroupAddress = "0.0.1";
		private string Lang_test = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label Decvice_label;
		private System.Windows.Forms.NumericUpDown Main_numericUpDown;
		private System.Windows.Forms.Label Middle_label;
		private System.Windows.Forms.NumericUpDown Child_numericUpDown;
		private System.Windows.Forms.NumericUpDown Middle_numericUpDown;
		private System.Windows.Forms.Label GoupAdr_label;
		private System.Windows.Forms.Label Main_label;
		private System.Windows.Forms.Button Add_button;
		public System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader Group_columnHeader;
		private System.Windows.Forms.ColumnHeader Number_columnHeader;
		private System.Windows.Forms.Button Okbutton;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem Delete_ToolStripMenuItem;
        /// <summary>
        /// Number given to the row Add last appended, that is, the row count after the append.
        /// </summary>
        public int GroupAddressCount;
        /// <summary>
        /// Source rows copied into listView on Load; null yields an empty list.
        /// </summary>
        private ListView.ListViewItemCollection ListViewItemCC;
        public PhysicalAddressForm(ListView.ListViewItemCollection ListViewItemC, bool CH_EN)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ListViewItemCC = ListViewItemC;
            public_CH_EN = CH_EN;
            if (CH_EN)
            {
                Lang_test = "zh-CN";
            }
            else
            {
                Lang_test = "en-US";
            }
            // CurrentUICulture is per thread, so this choice also applies to resources loaded
            // later on the same thread.
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(Lang_test);
            // InitializeComponent already applied resources under the previous culture, so they
            // are applied again here.
            ApplyResource();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhysicalAddressForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Decvice_label = new System.Windows.Forms.Label();
            this.Main_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Middle_label = new System.Windows.Forms.Label();
            this.Child_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Middle_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Main_label = new System.Windows.Forms.Label();
            this.GoupAdr_label = new System.Windows.Forms.Label();
            this.Add_button = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.Group_columnHeader = new System.Windows.Forms.ColumnHeader();
            this.Number_columnHeader = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Delete_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Okbutton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Child_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Middle_numericUpDown)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.Decvice_label, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.Main_numericUpDown, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Middle_label, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Child_numericUpDown, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.Middle_numericUpDown, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Main_label, 0, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // Decvice_label
            // 
            this.Decvice_label.AccessibleDescription = null;
            this.Decvice_label.AccessibleName = null;
            resources.ApplyResources(this.Decvice_label, "Decvice_label");
            this.Decvice_label.Font = null;
            this.Decvice_label.Name = "Decvice_label";
            // 
            // Main_numericUpDown
            // 
            this.Main_numericUpDown.AccessibleDescription = null;
            this.Main_numericUpDown.AccessibleName = null;
            resources.ApplyResources(this.Main_numericUpDown, "Main_numericUpDown");
            this.Main_numericUpDown.Font = null;
            this.Main_numericUpDown.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.Main_numericUpDown.Name = "Main_numericUpDown";
            this.Main_numericUpDown.ValueChanged += new System.EventHandler(this.Main_numericUpDown_ValueChanged);
            // 
            // Middle_label
            // 
            this.Middle_label.AccessibleDescription = null;
            this.Middle_label.AccessibleName = null;
            resources.ApplyResources(this.Middle_label, "Middle_label");
            this.Middle_label.Font = null;
            this.Middle_label.Name = "Middle_label";
            // 
            // Child_numericUpDown
            // 
            this.Child_numericUpDown.AccessibleDescription = null;
            this.Child_numericUpDown.AccessibleName = null;
            resources.ApplyResources(this.Child_numericUpDown, "Child_numericUpDown");
            this.Child_numericUpDown.Font = null;
            this.Child_numericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.Child_numericUpDown.Name = "Child_numericUpDown";
            this.Child_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Child_numericUpDown.ValueChanged += new System.EventHandler(this.Child_numericUpDown_ValueChanged);
            // 
            // Middle_numericUpDown
            // 
            this.Middle_numericUpDown.AccessibleDescription = null;
            this.Middle_numericUpDown.AccessibleName = null;
            resources.ApplyResources(this.Middle_numericUpDown, "Middle_numericUpDown");
            this.Middle_numericUpDown.Font = null;
            this.Middle_numericUpDown.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.Middle_numericUpDown.Name = "Middle_numericUpDown";
            this.Middle_numericUpDown.ValueChanged += new System.EventHandler(this.Middle_numericUpDown_ValueChanged);
            // 
            // Main_label
            // 
            this.Main_label.AccessibleDescription = null;
            this.Main_label.AccessibleName = null;
            resources.ApplyResources(this.Main_label, "Main_label");
            this.Main_label.Font = null;
            this.Main_label.Name = "Main_label";
            // 
            // GoupAdr_label
            // 
            this.GoupAdr_label.AccessibleDescription = null;
            this.GoupAdr_label.AccessibleName = null;
            resources.ApplyResources(this.GoupAdr_label, "GoupAdr_label");
            this.GoupAdr_label.Font = null;
            this.GoupAdr_label.Name = "GoupAdr_label";
            // 
            // Add_button
            // 
            this.Add_button.AccessibleDescription = null;
            this.Add_button.AccessibleName = null;
            resources.ApplyResources(this.Add_button, "Add_button");
            this.Add_button.BackgroundImage = null;
            this.Add_button.Font = null;
            this.Add_button.Name = "Add_button";
            this.Add_button.UseVisualStyleBackColor = true;
            this.Add_button.Click += new System.EventHandler(this.Add_button_Click);
            // 
            // listView
            // 
            this.listView.AccessibleDescription = null;
            this.listView.AccessibleName = null;
            resources.ApplyResources(this.listView, "listView");
            this.listView.BackgroundImage = null;
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Group_columnHeader,
            this.Number_columnHeader});
            this.listView.ContextMenuStrip = this.contextMenuStrip1;
            this.listView.Font = null;
            this.listView.FullRowSelect = true;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // Group_columnHeader
            // 
            resources.ApplyResources(this.Group_columnHeader, "Group_columnHeader");
            this.Group_columnHeader.Name = "Group_columnHeader";
            // 
            // Number_columnHeader
            // 
            resources.ApplyResources(this.Number_columnHeader, "Number_columnHeader");
            this.Number_columnHeader.Name = "Number_columnHeader";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Delete_ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // Delete_ToolStripMenuItem
            // 
            this.Delete_ToolStripMenuItem.AccessibleDescription = null;
            this.Delete_ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.Delete_ToolStripMenuItem, "Delete_ToolStripMenuItem");
            this.Delete_ToolStripMenuItem.BackgroundImage = null;
            this.Delete_ToolStripMenuItem.Name = "Delete_ToolStripMenuItem";
            this.Delete_ToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.Delete_ToolStripMenuItem.Click += new System.EventHandler(this.Delete_ToolStripMenuItem_Click);
            // 
            // Okbutton
            // 
            this.Okbutton.AccessibleDescription = null;
            this.Okbutton.AccessibleName = null;
            resources.ApplyResources(this.Okbutton, "Okbutton");
            this.Okbutton.BackgroundImage = null;
            this.Okbutton.Font = null;
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.UseVisualStyleBackColor = true;
            this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
            // 
            // PhysicalAddressForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.Add_button);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.Okbutton);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.GoupAdr_label);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PhysicalAddressForm";
            this.Load += new System.EventHandler(this.PhysicalAddressForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Main_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Child_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Middle_numericUpDown)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// Appends the address with number count+1, then moves the address text so it follows the
		/// selected row while the numbers stay 1..n. With A(1),B(2),C(3) and B selected (k=2),
		/// adding D first gives A,B,C,D. C then shifts down to index 3 and D is written to index 2,
		/// so the list reads A,B,D,C with D highlighted.
		/// </summary>
		private void Add_button_Click(object sender, System.EventArgs e)
		{
			int i = 0;
			int j = 0;
			int k = 0;
			string TheInsertText = "";

			GroupAddressCount = listView.Items.Count + 1;

			if(SelectIndexOld >= 0)
				listView.Items[SelectIndexOld].BackColor = Color.White;

			ListViewItem TempItem1 = new ListViewItem("  " + GroupAddress ); 
			TempItem1.SubItems.Add(GroupAddressCount.ToString());
			listView.Items.Add(TempItem1) ;

			SelectIndexNew = listView.Items.Count -1;

			if(listView.SelectedItems.Count >= 1)
			{
				// The selected row's number column is treated as its 1-based position.
				k = Convert.ToInt16(listView.SelectedItems[0].SubItems[1].Text);

				// When k equals the new count, nothing is moved or highlighted, and SelectIndexOld
				// still points at the row just painted white.
				if(listView.Items.Count == k)
					return;

				if(listView.Items.Count > k)
				{
					j = listView.Items.Count - 1;
					TheInsertText = listView.Items[j].SubItems[0].Text;

					// Walks upward from the second-to-last row so each text is copied before it is
					// overwritten.
					for(i=j - 1;i>k-1;i--)
					{
						listView.Items[i+1].SubItems[0].Text = listView.Items[i].SubItems[0].Text;
					}

					listView.Items[k].SubItems[0].Text = TheInsertText;
					listView.Items[k].BackColor = Color.RoyalBlue ;
					SelectIndexOld  = k;
				}

			}
			else
			{
                // With no selection, the appended row itself becomes the highlighted one.
                listView.Items[SelectIndexNew].BackColor = Color.RoyalBlue;
				SelectIndexOld = SelectIndexNew ;
			}
		}

		private void Main_numericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			// Each of the three spinner handlers rebuilds the full address from all three
			// spinners, so the order of edits does not matter.
			this.GroupAddress =  Main_numericUpDown.Value.ToString() + "." + Middle_numericUpDown.Value.ToString() + "." + Child_numericUpDown.Value.ToString() ;
			GoupAdr_label.Text = "["+"    " + Main_numericUpDown.Value.ToString() + "." + Middle_numericUpDown.Value.ToString() + "." + Child_numericUpDown.Value.ToString()+ "    "+"]";
		}

		private void Middle_numericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			this.GroupAddress =  Main_numericUpDown.Value.ToString() + "." + Middle_numericUpDown.Value.ToString() + "." + Child_numericUpDown.Value.ToString() ;
			GoupAdr_label.Text = "["+"    " + Main_numericUpDown.Value.ToString() + "." + Middle_numericUpDown.Value.ToString() + "." + Child_numericUpDown.Value.ToString()+ "    "+"]";
		}

		private void Child_numericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			this.GroupAddress =  Main_numericUpDown.Value.ToString() + "." + Middle_numericUpDown.Value.ToString() + "." + Child_numericUpDown.Value.ToString() ;
			GoupAdr_label.Text = "["+"    " + Main_numericUpDown.Value.ToString() + "." + Middle_numericUpDown.Value.ToString() + "." + Child_numericUpDown.Value.ToString()+ "    "+"]";
		}

		private void listView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Recoloring starts only after Add or a selection has set SelectIndexOld; a delete
			// resets it to -1 and turns this handler off again.
			if(SelectIndexOld < 0)
				return;

			listView.Items[SelectIndexOld].BackColor = Color.White ;

			if(listView.SelectedItems.Count > 0)
			{
				SelectIndexOld = listView.SelectedIndices[0];
                listView.Items[SelectIndexOld].BackColor = Color.RoyalBlue;
			}

		}

		/// <summary>
		/// Removes the selected row and rewrites the numbers of the rows after it. With 4 rows and
		/// index 1 selected, j=2 and the count drops to 3. The loop runs with p=2 and p=3, writing
		/// "2" and "3" into rows 1 and 2. Removing the last row needs no renumbering.
		/// </summary>
		private void Delete_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SelectIndexNew = -1;
			SelectIndexOld = -1;


			int i = 0;
			int j = 0;
			int k = 0;

			k = this.listView.Items.Count;

			if(listView.SelectedItems.Count > 0)
			{
				j = listView.SelectedIndices[0]+1;
				listView.SelectedItems[0].Remove() ;				
			}
			else
				return;

			if(k == j)
				return;

			k = this.listView.Items.Count;
			int p= 0;

			// Runs k-j+1 times, covering indices j-1 through k-1, which are the rows that slid up.
			for( i=0; i<k-j+1; i++)
			{
				p=i+j ;
				listView.Items[p-1].SubItems[1].Text = p.ToString();
			}

		}

		private void listView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Delete )
			{
				this.Delete_ToolStripMenuItem_Click(sender, e) ;
				return;
			}
		}

		private void PhysicalAddressForm_Load(object sender, System.EventArgs e)
		{
            listView.GridLines = true;
            listView.FullRowSelect = true;
            listView.View = View.Details;
            listView.MultiSelect = false;
			// Delete, double-click and context-menu Delete all route to the same handler.
			listView.KeyDown  +=new KeyEventHandler(listView_KeyDown);

			int count = 0 ;
			if(ListViewItemCC != null)
				count = ListViewItemCC.Count;
			for(int i=0;i<count;i++)
			{
				// Only the first two columns of each source row are copied, into new items owned
				// by this list.
				ListViewItem TempItem = new ListViewItem( ListViewItemCC[i].SubItems[0].Text) ; 
				TempItem.SubItems.Add(ListViewItemCC[i].SubItems[1].Text);
				listView.Items.Add(TempItem) ;
			}

			listView.MouseDoubleClick  +=new MouseEventHandler(listView_MouseDoubleClick);	
		}

		private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			Delete_ToolStripMenuItem_Click(sender, e);
			return;
		}

		private void Okbutton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ApplyResource()
		{
			// Any exception is swallowed, so controls updated before the failure keep their new
			// text and the rest keep their earlier text.
			try
			{
				ComponentResourceManager resource = new ComponentResourceManager(typeof(PhysicalAddressForm));
				// This loop reaches only the top-level controls. Controls inside tableLayoutPanel1
				// and the context menu's item are applied by name below.
				foreach( Control control in this.Controls)
				{
					// Uses each top-level control's Name as its resource key.
					resource.ApplyResources(control,control.Name);
				}
				resource.ApplyResources(Main_label, "Main_label");
				resource.ApplyResources(Middle_label, "Middle_label");
				resource.ApplyResources(Decvice_label, "Decvice_label");
				resource.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
				resource.ApplyResources(GoupAdr_label, "GoupAdr_label");
				resource.ApplyResources(Child_numericUpDown, "Child_numericUpDown");
				resource.ApplyResources(Middle_numericUpDown, "Middle_numericUpDown");
				resource.ApplyResources(Main_numericUpDown, "Main_numericUpDown");
				resource.ApplyResources(Add_button, "Add_button");
				resource.ApplyResources(listView, "listView");
				resource.ApplyResources(Okbutton, "OK_button");
				resource.ApplyResources(Delete_ToolStripMenuItem, "Delete_ToolStripMenuItem");
				//遍列Listview表头
				foreach(ColumnHeader head in listView.Columns)
				{
					// ColumnHeader is not a Control, so the headers are missed by the loop over
					// Controls.
					resource.ApplyResources(head, head.Name);
				}

			}
			catch
			{
			}

		}
	}

}
