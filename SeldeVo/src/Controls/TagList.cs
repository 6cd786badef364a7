/*
 * Lays out a type's name beside a panel for its tags; clicking a tag label hands the label's text
 * to the main form's selectTag.
 */
using System.Drawing;
using System.Windows.Forms;
using SeldeVo.Root;

namespace SeldeVo.Controls
{
    /// <summary>
    /// 类型名与它的标签；点击标签读取该标签的素材包。逻辑在 TagList_F。
    /// </summary>
    public class TagList : UserControl
    {
        public TagList_F function;
        public Panel panel1;
        public Panel panel3;
        public Panel panelTagList;
        public Label lblTypeName;

        public TagList()
        {
            InitializeComponent();
            function = new TagList_F(this);
        }

        public void tag_Click(object sender, System.EventArgs e)
        {
            // The tag is identified only by the clicked label's text.
            TempVar.MainForm.function.selectTag(((Label)sender).Text);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.lblTypeName = new Label();
            this.panelTagList = new Panel();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(10, 30);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblTypeName);
            this.panel3.Dock = DockStyle.Left;
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(90, 30);
            // 
            // lblTypeName
            // 
            this.lblTypeName.Dock = DockStyle.Fill;
            this.lblTypeName.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            this.lblTypeName.Name = "lblTypeName";
            this.lblTypeName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelTagList
            // 
            this.panelTagList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panelTagList.Location = new Point(100, 1);
            this.panelTagList.Name = "panelTagList";
            this.panelTagList.Size = new Size(890, 28);
            // 
            // TagList
            // 
            this.Controls.Add(this.panelTagList);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "TagList";
            this.Size = new Size(1000, 30);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
