/*
 * Fixed dialog that tells the user where a finished download was saved; the OK button, which is
 * also the accept button, closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeldeVo
{
    /// <summary>
    /// 下载完成后告诉用户文件保存在哪里。
    /// </summary>
    public class DialogForm : Form
    {
        public Label lblPath;
        public Button btnOK;

        public DialogForm(string path)
        {
            InitializeComponent();
            lblPath.Text = "下载完成，文件保存在：\n" + path;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblPath = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.Location = new Point(15, 15);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(330, 60);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(135, 85);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // DialogForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(360, 125);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
            this.ResumeLayout(false);
        }
    }
}
