/*
 * Builds a horizontal row of clickable tag labels inside the owning TagList's panelTagList and
 * relays clicks back to TagList.tag_Click. load places the panel to the right of panel1 and panel3
 * and shows the type name. It then lays the labels out left to right, starting at x = 10. Hover
 * handlers swap in an underlined font and back again. clear disposes every control in the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace SeldeVo.Controls
{
    public class TagList_F
    {
        private SeldeVo.Controls.TagList main;
        private string typeName;
        private List<string> tagList;
        private List<Label> tagLabelList;
        public TagList_F(SeldeVo.Controls.TagList tl)
        {
            main = tl;
        }

        public void load(string name, List<string> tags)
        {
            typeName = name;
            tagList = tags;
            tagLabelList = new List<Label>();
            main.panelTagList.Location = new Point(
                    main.panel1.Width + main.panel3.Width,
                    1);

            main.lblTypeName.Text = typeName;
            int count = 0;
            foreach(string str in tagList)
            {
                Label lbl = new Label();
                lbl.Text = str;
                lbl.AutoSize = true;
                lbl.Font = new Font("微软雅黑", 10);
                lbl.Cursor = Cursors.Hand;
                lbl.Click += new EventHandler(tag_Click);
                lbl.MouseMove += new MouseEventHandler(l_MouseMove);
                lbl.MouseLeave += new EventHandler(l_MouseLeave);
                tagLabelList.Add(lbl);
                // A separator follows every tag except the last. For tags A, B, C the list becomes
                // A, |, B, |, C, which is five labels.
                if (count != tagList.Count - 1)
                {
                    Label void_lbl = new Label();
                    void_lbl.Text = " | ";
                    void_lbl.AutoSize = true;
                    void_lbl.Font = new Font("微软雅黑", 10);
                    tagLabelList.Add(void_lbl);
                    count++;
                }
            }
            // With an empty tag list nothing is added to the panel.
            if (tagLabelList.Count <= 0) return;
            int add_x = 10;
            // Every label shares the y position derived from the first label's height, centred in
            // the panel and shifted down by 3.
            int y = (main.panelTagList.Height - tagLabelList[0].Height) / 2 + 3;
            for (int i = 0; i < tagLabelList.Count; i++)
            {
                main.panelTagList.Controls.Add(tagLabelList[i]);
                tagLabelList[i].Location = new Point(add_x,
                    y);
                // Each label begins where the previous label's width ends, so tags and separators
                // sit edge to edge.
                add_x += tagLabelList[i].Width;
            }
        }

        private void l_MouseMove(object sender, MouseEventArgs e)
        {
            Label lbl = (Label)sender;
            Font old = lbl.Font;
            lbl.Font = new Font("微软雅黑", 10, FontStyle.Underline);
            // Each MouseMove creates a new Font, so the replaced Font is disposed here to stop
            // fonts from piling up.
            old.Dispose();
        }
        private void l_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            Font old = lbl.Font;
            lbl.Font = new Font("微软雅黑", 10);
            old.Dispose();
        }
        private void tag_Click(object sender, EventArgs e)
        {
            // The clicked label is forwarded as sender with null args, so TagList identifies the
            // tag from sender.
            main.tag_Click(sender, null);
        }

        public void clear()
        {
            // A copy is walked: each Dispose takes its label out of the panel's own list.
            foreach(Control c in main.panelTagList.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            main.panelTagList.Controls.Clear();
        }
    }
}
