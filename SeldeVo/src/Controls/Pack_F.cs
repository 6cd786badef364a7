/*
 * Keeps the packs shown in a Pack list view with their preview pictures, and paints each item.
 * init stops unfinished preview loads and resets the state. addPack then appends packs, gives each
 * a placeholder in pre_images and starts an AsyncCacheTaskF whose success event swaps in the
 * fitted picture and repaints. mouseMove and mouseLeave track the hovered item in moveIndex, which
 * getCurrentRes, the tooltip and DrawAll's highlight read.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataStructure;
using RENVALOR.AsyncTaskEvent;

namespace SeldeVo.Controls
{
    /// <summary>
    /// Helper behind a Pack list view, as ResourcesP_F is for resources: it binds the packs, loads
    /// each pack's preview picture and owner-draws the picture with the pack's name.
    /// </summary>
    public class Pack_F
    {
        Pack main = null;
        public List<ResPack> mainList = new List<ResPack>();
        List<AsyncCacheTaskF> acts = new List<AsyncCacheTaskF>();
        Hashtable pre_images = new Hashtable();
        Image null_image = null;
        /// <summary>
        /// Index into main.Items of the item under the pointer, or -1 when there is none.
        /// </summary>
        int moveIndex = -1;

        public Pack_F(Pack pack)
        {
            main = pack;
        }

        public void init(List<ResPack> list, int type)
        {
            main.topIndex = -1;
            foreach (AsyncCacheTaskF act in acts)
            {
                // A stopped task raises no success event once it reaches its stop check, so old
                // previews stay out of the new list.
                act.stop();
            }
            acts.Clear();
            mainList = new List<ResPack>();
            pre_images = new Hashtable();
            moveIndex = -1;
            null_image = type == 2 ? Properties.Resources.half : Properties.Resources.back;
            addPack(list);
        }

        /// <summary>
        /// 追加素材包，并读取它们的预览图
        /// </summary>
        public void addPack(List<ResPack> list)
        {
            foreach (ResPack pack in list)
            {
                mainList.Add(pack);
                pre_images[pack.Id] = null_image;
                AsyncCacheTaskF acf = new AsyncCacheTaskF();
                // The Tag carries the pack Id so ac_eventSuccess knows which pre_images entry to
                // replace. Only success is subscribed, so a failed load keeps the placeholder, and
                // its task stays in acts until init stops it.
                acf.Tag = pack.Id;
                acf.eventSuccess += ac_eventSuccess;
                acts.Add(acf);
                // pre is true, so the picture comes back fitted to PWidth x PHeight, keeping its
                // proportions when main.type is 2. The MD5 goes in hex, which AsyncCacheTaskF
                // reads two digits at a time into the bytes of its cache key.
                acf.load(WebClass.StrToHex(pack.PicMD5), false, true, main.type, main.PWidth, main.PHeight);
                addItem(pack);
            }
        }

        void ac_eventSuccess(TaskEvent t)
        {
            acts.Remove((AsyncCacheTaskF)t.Task);
            pre_images[(int)t.Task.Tag] = ((TaskEventCacheSuccess)t).content;
            main.Refresh();
        }

        //绑定数据
        public void BindData()
        {
            main.Items.Clear();
            foreach (ResPack pack in mainList)
            {
                addItem(pack);
            }
        }

        // Appended, not rebound, so the list keeps its place when a page is added.
        void addItem(ResPack pack)
        {
            ListViewItem lvi = new ListViewItem(pack.Name);
            lvi.Tag = pack;
            main.Items.Add(lvi);
        }

        #region 鼠标与绘画

        public void mouseMove(MouseEventArgs e)
        {
            ListViewItem lvi = main.GetItemAt(e.X, e.Y);
            int index = lvi == null ? -1 : lvi.Index;
            // Repaints only when the pack under the pointer changes.
            if (moveIndex == index) return;
            moveIndex = index;
            main.Refresh();
        }

        public void mouseLeave()
        {
            moveIndex = -1;
            main.Refresh();
        }

        public void mouseHover()
        {
            ResPack pack = getCurrentRes();
            main.toolTip1.SetToolTip(main, pack == null ? "" : pack.Name + "\n" + (pack.Msg == "" ? "暂无说明" : pack.Msg));
        }

        public ResPack getCurrentRes()
        {
            if (moveIndex == -1) return null;
            return (ResPack)main.Items[moveIndex].Tag;
        }

        public Image getCurrentImage()
        {
            ResPack pack = getCurrentRes();
            return pack == null ? null : (Image)pre_images[pack.Id];
        }

        public void DrawAll(DrawListViewItemEventArgs e)
        {
            if (e.ItemIndex == -1) return;
            Graphics g = e.Graphics;
            ResPack pack = (ResPack)main.Items[e.ItemIndex].Tag;
            Rectangle rt = new Rectangle(e.Bounds.X + 5, e.Bounds.Y + 2, main.PWidth, main.PHeight);
            Image img = (Image)pre_images[pack.Id];
            if (img != null)
            {
                // Drawn at its own size, not stretched to rt, since the preview was already fitted
                // to the cell when loaded.
                g.DrawImage(img, rt.X, rt.Y, img.Width, img.Height);
            }
            if (moveIndex == e.ItemIndex)
            {
                // The hovered item gets a translucent white wash over its picture cell.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(70, Color.White)))
                    g.FillRectangle(brush, rt);
            }
            using (Font font = new Font("微软雅黑", 9f))
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(230, 230, 230)))
            {
                // The name is cut to PWidth / 8 width units and then centred on a 20-pixel strip
                // at the bottom of the cell, e.g. a 160-pixel cell allows 20 units, which is 10
                // wide characters.
                string name = RootClass.getStringByLength(pack.Name, main.PWidth / 8);
                Size size = TextRenderer.MeasureText(g, name, font, new Size(0, 0), TextFormatFlags.NoPadding);
                g.FillRectangle(brush, new Rectangle(rt.X, rt.Bottom - 20, rt.Width, 20));
                g.DrawString(name, font, Brushes.Black, rt.X + (rt.Width - size.Width) / 2, rt.Bottom - 18);
            }
        }

        #endregion
    }
}
