/*
 * Shows one picture of a pack at a time: init keeps the resource list and the map from resource Id
 * to picture MD5. show loads the picture at an index through AsyncCacheTaskF, unscaled, for the
 * zooming PictureBox. The previous and next buttons step the index and update the main form's
 * navigation with the shown name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataStructure;
using RENVALOR.AsyncTaskEvent;
using SeldeVo.Root;
using Resources = DataStructure.Resources;

namespace SeldeVo.Controls
{
    /// <summary>
    /// 单张图片，可在素材包的图片间前后切换。
    /// </summary>
    public class PicViewPanel : UserControl
    {
        private List<Resources> resList;
        private Hashtable md5s;
        private int index;
        private AsyncCacheTaskF task;
        public PictureBox pictureBox1;
        public Panel panelBar;
        public Button btnPrev;
        public Button btnNext;
        public Label lblName;

        public PicViewPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// md5s: 资源 Id 到图片 MD5
        /// </summary>
        public void init(ResPack pack, List<Resources> list, int num, Hashtable md5s)
        {
            resList = list;
            this.md5s = md5s;
            show(num);
        }

        private void show(int num)
        {
            index = num;
            lblName.Text = resList[num].ShowName;
            // Each button is enabled only when a neighbour exists, which keeps index - 1 and index
            // + 1 in range for the click handlers.
            btnPrev.Enabled = num > 0;
            btnNext.Enabled = num < resList.Count - 1;
            pictureBox1.Image = null;
            // The previous load is stopped so that, once it reaches its stop check, it cannot put
            // an older picture over this one.
            if (task != null) task.stop();
            task = new AsyncCacheTaskF();
            task.eventSuccess += task_eventSuccess;
            task.load(WebClass.StrToHex(md5s[resList[num].Id].ToString()), false, false);
        }

        void task_eventSuccess(TaskEvent t)
        {
            pictureBox1.Image = ((TaskEventCacheSuccess)t).content;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            show(index - 1);
            TempVar.MainForm.function.setNavigation(3, resList[index].ShowName, null);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            show(index + 1);
            TempVar.MainForm.function.setNavigation(3, resList[index].ShowName, null);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.panelBar = new Panel();
            this.btnPrev = new Button();
            this.btnNext = new Button();
            this.lblName = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // panelBar
            // 
            this.panelBar.Controls.Add(this.lblName);
            this.panelBar.Controls.Add(this.btnNext);
            this.panelBar.Controls.Add(this.btnPrev);
            this.panelBar.Dock = DockStyle.Bottom;
            this.panelBar.Name = "panelBar";
            this.panelBar.Size = new Size(800, 36);
            // 
            // btnPrev
            // 
            this.btnPrev.Dock = DockStyle.Left;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(90, 36);
            this.btnPrev.Text = "上一张";
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Dock = DockStyle.Right;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(90, 36);
            this.btnNext.Text = "下一张";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // lblName
            // 
            this.lblName.Dock = DockStyle.Fill;
            this.lblName.Name = "lblName";
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PicViewPanel
            // 
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelBar);
            this.Name = "PicViewPanel";
            this.Size = new Size(800, 500);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
