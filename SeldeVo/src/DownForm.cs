/*
 * Dialog for downloading a whole pack: the constructor hands the pack, its resources and the music
 * flag to DownForm_F, which does the work. The form forwards Shown and the download button to it,
 * and the progress panel starts hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataStructure;

namespace SeldeVo
{
    /// <summary>
    /// 批量下载一个素材包；逻辑在 DownForm_F。
    /// </summary>
    public class DownForm : Form
    {
        public DownForm_F function;
        public GroupBox groupBox1;
        public CheckBox chbyuan;
        public CheckBox chb540;
        public CheckBox chb720;
        public CheckBox chbshu;
        public Panel panel1;
        public ProgressBar progressBar1;
        public Label lblNum;
        public Label lblName;
        public Button btnDown;
        public Button btnClose;

        public DownForm(ResPack pack, List<DataStructure.Resources> list, bool isMusic)
        {
            InitializeComponent();
            Text = "批量下载：" + pack.Name;
            function = new DownForm_F(this, pack, list, isMusic);
        }

        private void DownForm_Shown(object sender, EventArgs e)
        {
            // load waits for Shown, so it runs only once the form is on screen.
            function.load();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            function.down();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.chbyuan = new CheckBox();
            this.chb540 = new CheckBox();
            this.chb720 = new CheckBox();
            this.chbshu = new CheckBox();
            this.panel1 = new Panel();
            this.progressBar1 = new ProgressBar();
            this.lblNum = new Label();
            this.lblName = new Label();
            this.btnDown = new Button();
            this.btnClose = new Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbyuan);
            this.groupBox1.Controls.Add(this.chb540);
            this.groupBox1.Controls.Add(this.chb720);
            this.groupBox1.Controls.Add(this.chbshu);
            this.groupBox1.Location = new Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(360, 55);
            this.groupBox1.Text = "选择规格";
            // 
            // chbyuan
            // 
            this.chbyuan.Location = new Point(15, 22);
            this.chbyuan.Name = "chbyuan";
            this.chbyuan.Size = new Size(80, 24);
            this.chbyuan.Text = "原图";
            // 
            // chb540
            // 
            this.chb540.Location = new Point(100, 22);
            this.chb540.Name = "chb540";
            this.chb540.Size = new Size(80, 24);
            this.chb540.Text = "540P";
            // 
            // chb720
            // 
            this.chb720.Location = new Point(185, 22);
            this.chb720.Name = "chb720";
            this.chb720.Size = new Size(80, 24);
            this.chb720.Text = "720P";
            // 
            // chbshu
            // 
            this.chbshu.Location = new Point(270, 22);
            this.chbshu.Name = "chbshu";
            this.chbshu.Size = new Size(80, 24);
            this.chbshu.Text = "960P";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.lblNum);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Location = new Point(12, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(360, 50);
            this.panel1.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(290, 20);
            // 
            // lblNum
            // 
            this.lblNum.Location = new Point(295, 2);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new Size(65, 20);
            // 
            // lblName
            // 
            this.lblName.Location = new Point(0, 26);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(360, 20);
            // 
            // btnDown
            // 
            this.btnDown.Location = new Point(190, 130);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(85, 28);
            this.btnDown.Text = "下载";
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(287, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 28);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // DownForm
            // 
            this.ClientSize = new Size(385, 170);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.DownForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
