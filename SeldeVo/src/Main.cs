/*
 * The main window of the asset library. Docked from top to bottom it holds a strip of type
 * buttons, a tag list and a breadcrumb bar, with three fill panels stacked in the rest: the pack
 * list, one pack's contents and a single picture. Only the pack list starts visible. Every event
 * handler here only forwards to Main_F. A 20 ms timer calls Main_F.dispatch, so results of
 * background fetches are handled on the UI thread.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeldeVo.Controls;
using SeldeVo.Root;

namespace SeldeVo
{
    /// <summary>
    /// 主窗口：素材类型、标签、素材包列表、素材包内容与单张图片。逻辑在 Main_F。
    /// </summary>
    public class Main : Form
    {
        public Main_F function;

        public Main()
        {
            InitializeComponent();
            TempVar.MainForm = this;
            // Main_F is created after InitializeComponent because its constructor adds buttons to
            // panelType and moves btnUp, and both must already exist.
            function = new Main_F(this);
        }

        /// <summary>
        /// 设置状态栏文字；Tag 保存正在播放的资源 Id，-1 表示没有。
        /// </summary>
        public void setToolText(string text, int id)
        {
            toolText.Text = text;
            toolText.Tag = id;
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            function.dispatch();
        }

        private void btnUp_Click(object sender, System.EventArgs e)
        {
            function.openUpload();
        }

        private void pack1_TopChange(object sender, System.EventArgs e)
        {
            function.packTopChange();
        }

        private void pack1_MouseClick(object sender, MouseEventArgs e)
        {
            // openPack returns at once when getCurrentRes gives null.
            function.openPack(pack1.getCurrentRes(), pack1.getCurrentImage());
        }

        private IContainer components = null;
        public Timer timer1;
        public FlowLayoutPanel panelType;
        public Button btnUp;
        public TagList tagList1;
        public FlowLayoutPanel panelNav;
        public Panel panelMain;
        public Pack pack1;
        public ResourcePanel resourcePanel1;
        public PicViewPanel picViewPanel1;
        public StatusStrip statusStrip1;
        public ToolStripStatusLabel toolText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.panelType = new FlowLayoutPanel();
            this.btnUp = new Button();
            this.tagList1 = new TagList();
            this.panelNav = new FlowLayoutPanel();
            this.panelMain = new Panel();
            this.pack1 = new Pack(this.components);
            this.resourcePanel1 = new ResourcePanel();
            this.picViewPanel1 = new PicViewPanel();
            this.statusStrip1 = new StatusStrip();
            this.toolText = new ToolStripStatusLabel();
            this.panelType.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelType
            // 
            this.panelType.Controls.Add(this.btnUp);
            this.panelType.Dock = DockStyle.Top;
            this.panelType.Name = "panelType";
            this.panelType.Padding = new Padding(5, 5, 5, 0);
            this.panelType.Size = new Size(1000, 40);
            // 
            // btnUp
            // 
            this.btnUp.Font = new Font("微软雅黑", 9F);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(90, 28);
            this.btnUp.Text = "上传素材";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // tagList1
            // 
            this.tagList1.Dock = DockStyle.Top;
            this.tagList1.Name = "tagList1";
            this.tagList1.Size = new Size(1000, 30);
            // 
            // panelNav
            // 
            this.panelNav.Dock = DockStyle.Top;
            this.panelNav.Font = new Font("微软雅黑", 9F);
            this.panelNav.Name = "panelNav";
            this.panelNav.Padding = new Padding(5, 4, 5, 0);
            this.panelNav.Size = new Size(1000, 26);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.pack1);
            this.panelMain.Controls.Add(this.resourcePanel1);
            this.panelMain.Controls.Add(this.picViewPanel1);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            // 
            // pack1
            // 
            this.pack1.BackColor = SystemColors.ControlLightLight;
            this.pack1.BorderStyle = BorderStyle.None;
            this.pack1.Dock = DockStyle.Fill;
            this.pack1.Name = "pack1";
            this.pack1.UseCompatibleStateImageBehavior = false;
            this.pack1.TopChange += new System.EventHandler(this.pack1_TopChange);
            this.pack1.MouseClick += new MouseEventHandler(this.pack1_MouseClick);
            // 
            // resourcePanel1
            // 
            this.resourcePanel1.Dock = DockStyle.Fill;
            this.resourcePanel1.Name = "resourcePanel1";
            this.resourcePanel1.Visible = false;
            // 
            // picViewPanel1
            // 
            this.picViewPanel1.Dock = DockStyle.Fill;
            this.picViewPanel1.Name = "picViewPanel1";
            this.picViewPanel1.Visible = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolText });
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolText
            // 
            this.toolText.Name = "toolText";
            this.toolText.Tag = -1;
            this.toolText.Text = "";
            // 
            // Main
            // 
            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelNav);
            this.Controls.Add(this.tagList1);
            this.Controls.Add(this.panelType);
            this.Controls.Add(this.statusStrip1);
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "Main";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SeldeVo 素材库";
            this.panelType.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
