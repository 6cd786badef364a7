/*
 * The dialog for uploading an asset pack. InitializeComponent places controls at fixed positions
 * for category, tags, folder path and pack name, plus a hidden preview panel and a hidden progress
 * panel. The constructor then creates UserUpForm_F and only after that connects each control's
 * event to one of its methods. Every handler forwards straight to UserUpForm_F; the form itself
 * holds no logic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeldeVo
{
    /// <summary>
    /// 上传素材包；逻辑在 UserUpForm_F。
    /// </summary>
    public class UserUpForm : Form
    {
        public UserUpForm_F function;
        public ComboBox cboCate;
        public CheckedListBox TagList;
        public TextBox txtPath;
        public TextBox txtPackName;
        public Button btnOpen;
        public Button btnOK;
        public Panel panelPre;
        public PictureBox picPre;
        public Button btnSelectPic;
        public CheckBox chbDefault;
        public Panel panel2;
        public ProgressBar progressBar1;
        public Label lblNum;
        public Label lblShow;

        public UserUpForm()
        {
            InitializeComponent();
            function = new UserUpForm_F(this);
            // Wired once function exists, since UserUpForm_F.load already sets the category.
            this.cboCate.SelectedIndexChanged += (s, e) => function.typeChange();
            this.TagList.SelectedIndexChanged += (s, e) => function.selectTag();
            this.txtPath.TextChanged += (s, e) => function.changePath();
            this.btnOpen.Click += (s, e) => function.openFolder();
            this.btnSelectPic.Click += (s, e) => function.setMusicPre();
            this.chbDefault.CheckedChanged += (s, e) => function.setDefault();
            this.btnOK.Click += (s, e) => function.startUp();
        }

        private static Label label(string text, int y)
        {
            // Each label sits 3 pixels below the row it names, so y 15 puts 分类： at 18 beside
            // cboCate at 15.
            return new Label { Text = text, Location = new Point(15, y + 3), Size = new Size(70, 20) };
        }

        private void InitializeComponent()
        {
            this.cboCate = new ComboBox();
            this.TagList = new CheckedListBox();
            this.txtPath = new TextBox();
            this.btnOpen = new Button();
            this.txtPackName = new TextBox();
            this.panelPre = new Panel();
            this.picPre = new PictureBox();
            this.btnSelectPic = new Button();
            this.chbDefault = new CheckBox();
            this.btnOK = new Button();
            this.panel2 = new Panel();
            this.progressBar1 = new ProgressBar();
            this.lblNum = new Label();
            this.lblShow = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.picPre)).BeginInit();
            this.panelPre.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboCate
            // 
            this.cboCate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCate.Location = new Point(90, 15);
            this.cboCate.Name = "cboCate";
            this.cboCate.Size = new Size(150, 25);
            // 
            // TagList
            // 
            this.TagList.CheckOnClick = true;
            this.TagList.Location = new Point(90, 50);
            this.TagList.Name = "TagList";
            this.TagList.Size = new Size(300, 80);
            // 
            // txtPath
            // 
            this.txtPath.Location = new Point(90, 140);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(300, 25);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new Point(395, 139);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(65, 27);
            this.btnOpen.Text = "浏览...";
            // 
            // txtPackName
            // 
            this.txtPackName.Location = new Point(90, 175);
            this.txtPackName.Name = "txtPackName";
            this.txtPackName.Size = new Size(300, 25);
            // 
            // panelPre
            // 
            this.panelPre.Controls.Add(this.picPre);
            this.panelPre.Controls.Add(this.btnSelectPic);
            this.panelPre.Controls.Add(this.chbDefault);
            this.panelPre.Location = new Point(15, 210);
            this.panelPre.Name = "panelPre";
            this.panelPre.Size = new Size(445, 135);
            this.panelPre.Visible = false;
            // 
            // picPre
            // 
            this.picPre.BorderStyle = BorderStyle.FixedSingle;
            this.picPre.Location = new Point(75, 0);
            this.picPre.Name = "picPre";
            this.picPre.Size = new Size(130, 130);
            this.picPre.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // btnSelectPic
            // 
            this.btnSelectPic.Location = new Point(215, 0);
            this.btnSelectPic.Name = "btnSelectPic";
            this.btnSelectPic.Size = new Size(100, 27);
            this.btnSelectPic.Text = "选择预览图";
            // 
            // chbDefault
            // 
            this.chbDefault.Location = new Point(215, 35);
            this.chbDefault.Name = "chbDefault";
            this.chbDefault.Size = new Size(100, 24);
            this.chbDefault.Text = "默认";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(375, 355);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(85, 28);
            this.btnOK.Text = "确定";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Controls.Add(this.lblNum);
            this.panel2.Controls.Add(this.lblShow);
            this.panel2.Location = new Point(15, 390);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(445, 50);
            this.panel2.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(370, 20);
            // 
            // lblNum
            // 
            this.lblNum.Location = new Point(375, 2);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new Size(70, 20);
            // 
            // lblShow
            // 
            this.lblShow.Location = new Point(0, 26);
            this.lblShow.Name = "lblShow";
            this.lblShow.Size = new Size(445, 20);
            // 
            // UserUpForm
            // 
            this.ClientSize = new Size(475, 450);
            this.Controls.Add(label("分类：", 15));
            this.Controls.Add(label("标签：", 50));
            this.Controls.Add(label("路径：", 140));
            this.Controls.Add(label("名称：", 175));
            this.Controls.Add(this.cboCate);
            this.Controls.Add(this.TagList);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.txtPackName);
            this.Controls.Add(this.panelPre);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel2);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserUpForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "上传素材";
            ((System.ComponentModel.ISupportInitialize)(this.picPre)).EndInit();
            this.panelPre.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
