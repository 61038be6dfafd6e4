/*
 * Dockable start page with a stretched banner across the top and a split view below: three stacked
 * tree views on the left, a web browser on the right. Nothing is filled in here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace test_program_for_Falcon
{
    public class HomePageForm : DockContent
    {
        private IContainer components;
        private PictureBox Signpicture_pictureBox;
        private SplitContainer HomePage_splitContainer;
        private TableLayoutPanel Homepage_tableLayoutPanel;
        private TreeView RecentProjects_RtreeView;
        private TreeView JALRATIX_News_treeView;
        private TreeView Guide_treeView;
        private WebBrowser webBrowser1;

        public HomePageForm()
        {
            InitializeComponent();
        }

        private void HomePageForm_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The left table's two 50% rows share what remains after the fixed 201-pixel bottom row.
        /// With a height of 416, that is about 107 each. HideOnClose hides the panel instead of
        /// disposing it.
        /// </summary>
        private void InitializeComponent()
        {
            this.HomePage_splitContainer = new SplitContainer();
            this.Homepage_tableLayoutPanel = new TableLayoutPanel();
            this.JALRATIX_News_treeView = new TreeView();
            this.Guide_treeView = new TreeView();
            this.RecentProjects_RtreeView = new TreeView();
            this.webBrowser1 = new WebBrowser();
            this.Signpicture_pictureBox = new PictureBox();
            this.HomePage_splitContainer.Panel1.SuspendLayout();
            this.HomePage_splitContainer.Panel2.SuspendLayout();
            this.HomePage_splitContainer.SuspendLayout();
            this.Homepage_tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)this.Signpicture_pictureBox).BeginInit();
            this.SuspendLayout();
            // 
            // HomePage_splitContainer
            // 
            this.HomePage_splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.HomePage_splitContainer.Location = new Point(3, 74);
            this.HomePage_splitContainer.Margin = new Padding(4);
            this.HomePage_splitContainer.Name = "HomePage_splitContainer";
            this.HomePage_splitContainer.Panel1.Controls.Add(this.Homepage_tableLayoutPanel);
            this.HomePage_splitContainer.Panel2.Controls.Add(this.webBrowser1);
            this.HomePage_splitContainer.Size = new Size(925, 425);
            this.HomePage_splitContainer.SplitterDistance = 329;
            this.HomePage_splitContainer.SplitterWidth = 5;
            this.HomePage_splitContainer.TabIndex = 2;
            // 
            // Homepage_tableLayoutPanel
            // 
            this.Homepage_tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Homepage_tableLayoutPanel.ColumnCount = 1;
            this.Homepage_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.Homepage_tableLayoutPanel.Controls.Add(this.JALRATIX_News_treeView, 0, 2);
            this.Homepage_tableLayoutPanel.Controls.Add(this.Guide_treeView, 0, 1);
            this.Homepage_tableLayoutPanel.Controls.Add(this.RecentProjects_RtreeView, 0, 0);
            this.Homepage_tableLayoutPanel.Location = new Point(4, 4);
            this.Homepage_tableLayoutPanel.Margin = new Padding(4);
            this.Homepage_tableLayoutPanel.Name = "Homepage_tableLayoutPanel";
            this.Homepage_tableLayoutPanel.RowCount = 3;
            this.Homepage_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Homepage_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.Homepage_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 201F));
            this.Homepage_tableLayoutPanel.Size = new Size(321, 416);
            this.Homepage_tableLayoutPanel.TabIndex = 0;
            // 
            // JALRATIX_News_treeView
            // 
            this.JALRATIX_News_treeView.Dock = DockStyle.Fill;
            this.JALRATIX_News_treeView.Location = new Point(4, 218);
            this.JALRATIX_News_treeView.Margin = new Padding(4);
            this.JALRATIX_News_treeView.Name = "JALRATIX_News_treeView";
            this.JALRATIX_News_treeView.Size = new Size(313, 194);
            this.JALRATIX_News_treeView.TabIndex = 2;
            // 
            // Guide_treeView
            // 
            this.Guide_treeView.Dock = DockStyle.Fill;
            this.Guide_treeView.Location = new Point(4, 111);
            this.Guide_treeView.Margin = new Padding(4);
            this.Guide_treeView.Name = "Guide_treeView";
            this.Guide_treeView.Size = new Size(313, 99);
            this.Guide_treeView.TabIndex = 1;
            // 
            // RecentProjects_RtreeView
            // 
            this.RecentProjects_RtreeView.Dock = DockStyle.Fill;
            this.RecentProjects_RtreeView.Location = new Point(4, 4);
            this.RecentProjects_RtreeView.Margin = new Padding(4);
            this.RecentProjects_RtreeView.Name = "RecentProjects_RtreeView";
            this.RecentProjects_RtreeView.Size = new Size(313, 99);
            this.RecentProjects_RtreeView.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.Margin = new Padding(4);
            this.webBrowser1.MinimumSize = new Size(27, 28);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(591, 425);
            this.webBrowser1.TabIndex = 0;
            // 
            // Signpicture_pictureBox
            // 
            this.Signpicture_pictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Signpicture_pictureBox.Location = new Point(3, 0);
            this.Signpicture_pictureBox.Margin = new Padding(4);
            this.Signpicture_pictureBox.Name = "Signpicture_pictureBox";
            this.Signpicture_pictureBox.Size = new Size(928, 66);
            this.Signpicture_pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Signpicture_pictureBox.TabIndex = 1;
            this.Signpicture_pictureBox.TabStop = false;
            // 
            // HomePageForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(929, 501);
            this.Controls.Add(this.HomePage_splitContainer);
            this.Controls.Add(this.Signpicture_pictureBox);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.HideOnClose = true;
            this.Margin = new Padding(4);
            this.Name = "HomePageForm";
            this.TabText = "起始页";
            this.Text = "起始页";
            this.Load += new EventHandler(this.HomePageForm_Load);
            this.HomePage_splitContainer.Panel1.ResumeLayout(false);
            this.HomePage_splitContainer.Panel2.ResumeLayout(false);
            this.HomePage_splitContainer.ResumeLayout(false);
            this.Homepage_tableLayoutPanel.ResumeLayout(false);
            ((ISupportInitialize)this.Signpicture_pictureBox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
