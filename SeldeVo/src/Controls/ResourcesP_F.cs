/*
 * Loads a resource pack's item list from the web, binds it into the owning ResourcesP list view,
 * fetches thumbnails and owner-draws each item. init subscribes to the list's TopChange event and
 * starts an async fetch. The success handler parses the JSON array into Resources objects, and
 * BindData fills the list items, seeding each item's image slot in pre_images with a placeholder.
 * Thumbnails load one at a time, because each cache task's callback advances an index and starts
 * the next request. A run covers either the whole list (LoadImage) or the visible range from the
 * new top index (TopChange). DrawAll paints each item from pre_images and from the hover index
 * that mouseMove maintains.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DataStructure;
using System.Drawing;
using RENVALOR;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace SeldeVo.Controls
{
    /// <summary>
    /// Helper behind a ResourcesP list view: it loads a pack's resource list, fetches thumbnails
    /// for the visible range and owner-draws picture (type 1, 2, 5) and music (type 3, 4) items.
    /// </summary>
    public class ResourcesP_F
    {
        /// <summary>
        /// Owning list view; the methods here read its type, PWidth, PHeight and Items and call its
        /// Refresh.
        /// </summary>
        ResourcesP main = null;
        public ResourcesP_F(ResourcesP res)
        {
            main = res;
        }
        public int TempSelectIndex = -1;
        ResPack currentPack = null;
        /// <summary>
        /// Cache tasks still in flight; each callback removes its own task, and LoadImage and
        /// TopChange stop and clear all of them before starting a new run.
        /// </summary>
        List<AsyncCacheTaskF> acts = new List<AsyncCacheTaskF>();
        public List<Resources> mainList = null;
        public int SelectIndex = -1;
        /// <summary>
        /// Position of LoadImage's sequential run over mainList.
        /// </summary>
        int LoadIndex = 0;
        /// <summary>
        /// Next position in LoadImageSimpleIndex's run; TopChange resets it to the new top index.
        /// </summary>
        int LoadStart = 0;
        /// <summary>
        /// Placeholder chosen in init; pre_images holds this same reference until a real thumbnail
        /// arrives, and LoadImageSimpleIndex compares by reference to decide whether an item still
        /// needs a fetch.
        /// </summary>
        Image null_image = null;
        public Resources TempR = null;
        public bool isInit = false;        
        /// <summary>
        /// Failed list requests for the current pack; init resets it to 0.
        /// </summary>
        int errorCount = 0;
        /// <summary>
        /// Keyed by Resources.Id: the image drawn for each item, initially the placeholder.
        /// </summary>
        public Hashtable pre_images = new Hashtable();
        /// <summary>
        /// Keyed by Resources.Id: each item's md51 hash.
        /// </summary>
        public Hashtable pre_hash = new Hashtable();

        /// <summary>
        /// Resets state for a new pack and picks the placeholder by pack type: half for type 2,
        /// back otherwise. It then hooks TopChange and requests the pack's list, with the pack id
        /// in the task tag so a retry can reuse it.
        /// </summary>
        public void init(ResPack pack)
        {
            isInit = true;
            errorCount = 0;
            main.topIndex = -1;
            currentPack = pack;
            if (currentPack.Type == 2)
            {
                null_image = Properties.Resources.half;
            }
            else
            {
                null_image = Properties.Resources.back;
            }
            
            main.TopChange +=new EventHandler(main_TopChange);
            RENVALOR.AsyncTask.AsyncFetchurlTask aft = new RENVALOR.AsyncTask.AsyncFetchurlTask();
            aft.eventSuccess += new RENVALOR.AsyncTaskEvent.TaskEventHandler(aft_getResList_eventSuccess);
            aft.eventError += new RENVALOR.AsyncTaskEvent.TaskEventHandler(aft_getResList_eventError);
            aft.Tag = pack.Id;
            aft.load(WebClass.getResListByPidStr(pack.Id), false);
        }
        /// <summary>
        /// The sender carries the new top item index as a boxed int. Pending fetches are stopped so
        /// only the newly visible range loads; with top 20 and 12 visible cells, indices 20 to 31
        /// are requested.
        /// </summary>
        void main_TopChange(object sender, EventArgs e)
        {
            foreach (AsyncCacheTaskF act in acts)
            {
                act.stop();
            }
            acts.Clear();
            LoadStart = (int)sender;
            LoadImageSimpleIndex(LoadStart + GetViewRect());
        }
        #region 获取资源列表及绑定数据
        void aft_getResList_eventSuccess(RENVALOR.AsyncTaskEvent.TaskEvent t)
        {
            RENVALOR.AsyncTaskEvent.TaskEventFetchurl aft = (RENVALOR.AsyncTaskEvent.TaskEventFetchurl)t;
            String json = aft.content;
            // With null content mainList keeps its previous value. With an empty array nothing is
            // rebound; ResourcesP.init has already cleared the old items.
            if (json != null)
            {
                mainList = new List<Resources>();
                // The cast expects the top-level JSON to be an array.
                JArray jArray = (JArray)JsonConvert.DeserializeObject(json);
                if (jArray != null)
                {
                    foreach (JObject item in jArray.AsJEnumerable())
                    {
                        // Each JSON object becomes a Hashtable mapping property name to JToken
                        // value, which is the form the Resources constructor takes.
                        Hashtable row = new Hashtable();
                        foreach (JProperty property in item.AsJEnumerable())
                        {
                            row[property.Name] = property.Value;
                        }
                        mainList.Add(new Resources(row));
                    }
                }
            }
            if (mainList != null)
            {
                if (mainList.Count == 0)
                {
                    return;
                }
                BindData();
            }
        }
        void aft_getResList_eventError(RENVALOR.AsyncTaskEvent.TaskEvent t)
        {
            // A failure issues the same request again with the same pack id, three times at most.
            if (++errorCount > 3) return;
            // The tag set by init or by an earlier retry holds the pack id and is converted back
            // to int for the new request.
            int pid = Convert.ToInt32(t.Task.Tag.ToString());
            RENVALOR.AsyncTask.AsyncFetchurlTask aft = new RENVALOR.AsyncTask.AsyncFetchurlTask();
            aft.eventSuccess += new RENVALOR.AsyncTaskEvent.TaskEventHandler(aft_getResList_eventSuccess);
            aft.eventError += new RENVALOR.AsyncTaskEvent.TaskEventHandler(aft_getResList_eventError);
            aft.Tag = pid;
            aft.load(WebClass.getResListByPidStr(pid), false);
        }
        //绑定数据
        public void BindData()
        {
            pre_images = new Hashtable();
            pre_hash = new Hashtable();
            main.Items.Clear();
            if (mainList == null)
                return;
            for (int i = 0; i < mainList.Count; i++)
            {
                var item = mainList[i];
                if (item == null)
                    continue;
                item.ShowName = currentPack.Name + "_" + (i + 1);
                pre_images[item.Id] = null_image;
                pre_hash[item.Id] = item.Md5s["md51"];
                // Music types 3 and 4 show the resource's RName; all other types show the
                // generated ShowName.
                ListViewItem lvi = new ListViewItem(
                    (main.type == 3 || main.type == 4)
                    ? item.RName : item.ShowName);
                lvi.Tag = item;
                // With no sorter set, inserting at Items.Count keeps the items in mainList order.
                main.ListViewItemSorter = null;
                main.Items.Insert(main.Items.Count, lvi);
            }
            //当数据添加完成后才聚焦,目的是选中第一个.
            main.Focus();
            isInit = false;
        }
        #endregion
        #region 获取图片并绑定列表
        //加载图片,开始
        public void LoadImage()
        {
            foreach (AsyncCacheTaskF act in acts)
            {
                act.stop();
            }
            acts.Clear();
            LoadIndex = 0;
            LoadImageSimple();
        }
        /// <summary>
        /// Requests mainList[LoadIndex] only; the next item is requested from that request's
        /// callback, so this run has one task in flight at a time. Null entries are skipped by
        /// recursion. Past the end it clears isInit and repaints. Any exception, including a null
        /// mainList, ends the run with isInit false.
        /// </summary>
        public void LoadImageSimple()
        {
            try
            {
                if (LoadIndex >= mainList.Count)
                {
                    isInit = false;
                    main.Refresh();
                    return;
                }
                Resources item = mainList[LoadIndex];
                if (item != null)
                {
                    AsyncCacheTaskF acf = new AsyncCacheTaskF();
                    acf.Tag = item.Id;
                    acf.eventSuccess += new RENVALOR.AsyncTaskEvent.TaskEventHandler(ac_eventSuccess);
                    acf.eventError += new RENVALOR.AsyncTaskEvent.TaskEventHandler(ac_eventError);
                    // The cache key is WebClass.StrToHex of the item's md51 hash, passed with the
                    // list's type and thumbnail size.
                    acf.load(
                        WebClass.StrToHex(item.Md5s["md51"].ToString()),
                        false, true, main.type, main.PWidth, main.PHeight);
                    acts.Add(acf);
                }
                else
                {
                    LoadIndex++;
                    LoadImageSimple();
                }
            }
            catch
            {
                isInit = false;
            }
        }

        /// <summary>
        /// Success and error both just drop the task and advance, so one failed item does not stop
        /// the run.
        /// </summary>
        void ac_eventSuccess(RENVALOR.AsyncTaskEvent.TaskEvent t)
        {
            AsyncCacheTaskF thistask = (AsyncCacheTaskF)t.Task;
            acts.Remove(thistask);
            LoadIndex++;
            LoadImageSimple();
        }
        void ac_eventError(RENVALOR.AsyncTaskEvent.TaskEvent t)
        {
            AsyncCacheTaskF thistask = (AsyncCacheTaskF)t.Task;
            acts.Remove(thistask);
            LoadIndex++;
            LoadImageSimple();
        }


        /// <summary>
        /// Walks from LoadStart up to end (exclusive), stopping at mainList.Count. It fetches only
        /// items whose slot still holds the placeholder; loaded or null items are skipped by
        /// recursion without a request. Reaching the end repaints, and any exception ends the walk
        /// silently.
        /// </summary>
        public void LoadImageSimpleIndex(int end)
        {
            try
            {
                if (LoadStart >= end || LoadStart >= mainList.Count)
                {                    
                    main.Refresh();                    
                    return;
                }
                Resources item = mainList[LoadStart];
                if (item != null)
                {
                    if (pre_images[item.Id] == null_image)
                    {
                        AsyncCacheTaskF acf = new AsyncCacheTaskF();
                        // The id and the range end travel in the tag, so the callbacks can store
                        // the image and continue the same range.
                        acf.Tag = new object[] { item.Id, end };
                        acf.eventSuccess += new RENVALOR.AsyncTaskEvent.TaskEventHandler(acI_eventSuccess);
                        acf.eventError += new RENVALOR.AsyncTaskEvent.TaskEventHandler(acI_eventError);
                        acf.load(
                            WebClass.StrToHex(item.Md5s["md51"].ToString()),
                            false, true, main.type, main.PWidth, main.PHeight);
                        acts.Add(acf);
                    }
                    else
                    {
                        LoadStart++;
                        LoadImageSimpleIndex(end);
                    }
                }
                else
                {
                    LoadStart++;
                    LoadImageSimpleIndex(end);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the fetched content as the item's image under the id from the tag, then moves on
        /// to the next index in the same range.
        /// </summary>
        void acI_eventSuccess(RENVALOR.AsyncTaskEvent.TaskEvent t)
        {
            main.Refresh();            
            RENVALOR.AsyncTaskEvent.TaskEventCacheSuccess cs = (RENVALOR.AsyncTaskEvent.TaskEventCacheSuccess)t;
            object[] arr = (object[])cs.Task.Tag;
            pre_images[(int)arr[0]] = cs.content;
            AsyncCacheTaskF thistask = (AsyncCacheTaskF)t.Task;
            acts.Remove(thistask);
            LoadStart++;
            LoadImageSimpleIndex((int)arr[1]);
        }

        /// <summary>
        /// A failed item keeps the placeholder reference, so a later TopChange covering it requests
        /// it again.
        /// </summary>
        void acI_eventError(RENVALOR.AsyncTaskEvent.TaskEvent t)
        {
            AsyncCacheTaskF thistask = (AsyncCacheTaskF)t.Task;
            object[] arr = (object[])thistask.Tag;
            acts.Remove(thistask);
            LoadStart++;
            LoadImageSimpleIndex((int)arr[1]);
        }
        #endregion

        #region 画图
        public void selectChange()
        {
        }
        /// <summary>
        /// Index of the item under the mouse, or -1 when there is none; used for the hover overlay
        /// and by getCurrentRes.
        /// </summary>
        int moveIndex = -1;
        /// <summary>
        /// Repaints only when the hovered item changes, including moving off all items; staying on
        /// the same item or on empty space returns without a repaint.
        /// </summary>
        public void mouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            ListViewItem lvi = main.GetItemAt(e.X, e.Y);
            if (lvi == null)
            {
                if (moveIndex == -1) return;
                moveIndex = -1;
            }
            else
            {
                if (moveIndex == lvi.Index)
                    return;
                else
                    moveIndex = lvi.Index;
            }
            main.Refresh();
        }
        public void mouseLeave()
        {
            moveIndex = -1;
            main.Refresh();
        }

        /// <summary>
        /// Returns the Resources stored in the hovered item's Tag, or null when nothing is hovered.
        /// </summary>
        public Resources getCurrentRes()
        {
            if (moveIndex == -1) return null;
            return (Resources)main.Items[moveIndex].Tag;
        }
        public int getCurrentIndex()
        {
            return moveIndex;
        }
        /// <summary>
        /// Disposes each non-null image in pre_images as a Bitmap; the entries stay in the table.
        /// </summary>
        public void clearBmp()
        {
            foreach (int key in pre_images.Keys)
            {
                if (pre_images[key] != null)
                    ((Bitmap)pre_images[key]).Dispose();
            }
        }
        /// <summary>
        /// Chooses the drawing by list type: types 1, 2 and 5 draw as pictures, 3 and 4 as music,
        /// and other types draw nothing. Drawing exceptions are swallowed so one bad item does not
        /// break the paint.
        /// </summary>
        public void DrawAll(DrawListViewItemEventArgs e)
        {
            if (e.ItemIndex == -1) return;
            try
            {
                Rectangle rect = e.Bounds;
                bool isMoving = moveIndex == e.ItemIndex;
                if (main.type == 1 || main.type == 2 || main.type == 5)
                {
                    drawPic(e.Graphics, rect, e.ItemIndex, isMoving);
                }
                else if (main.type == 3 || main.type == 4)
                {
                    drawMusic(e.Graphics, rect, e.ItemIndex, isMoving);
                }
            }
            catch
            {
            }
        }
        //绘画图片
        private void drawPic(Graphics g, Rectangle rect, int index, bool isMoving)
        {
            Resources item = (Resources)main.Items[index].Tag;
            // The content rectangle is inset 13 px from the left and 2 px from the top of the item
            // bounds; drawMusic uses the same inset.
            Rectangle rt = new Rectangle(rect.X + 3 + 10, rect.Y + 2, rect.Width - 2, rect.Height - 2);
            int iw = main.PWidth;
            int ih = main.PHeight;
            if (pre_images[item.Id] != null)
            {
                Image bmp;
                bmp = (Image)pre_images[item.Id];
                // For type 1, drawing is clipped to the thumbnail size plus 17 px of height, so a
                // larger image is cut off. Other types draw the image at its own full size.
                if (main.type == 1)
                {
                    //绘画整图
                    g.SetClip(new Rectangle(rt.X,rt.Y, iw,ih + 17));
                }
                //绘画图片
                g.DrawImage(bmp, rt.X, rt.Y, bmp.Width, bmp.Height);
            }
            Font font = new Font("微软雅黑", 9f);
            // Names are shortened by RootClass.getStringByLength to 18 for type 2 and to 24 for
            // other types.
            String name = RootClass.getStringByLength(main.Items[index].Text, 
                main.type == 2 ? 18 : 24);
            Size size = TextRenderer.MeasureText(g, name, font, new Size(0, 0), TextFormatFlags.NoPadding);
            // A hovered item gets a white overlay at alpha 70 over the thumbnail area.
            if (isMoving)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(70, System.Drawing.Color.White)))
                    g.FillRectangle(brush, new Rectangle(rt.X, rt.Y, iw, ih));
            }
            // The grey strip starts 15 px above the thumbnail's bottom. The name sits 10 px above
            // that bottom, centred by its measured width: iw 120 and text width 60 give an x
            // offset of 30.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(230, 230, 230)))
                g.FillRectangle(brush, new Rectangle(rt.X, rt.Y + ih - 15, iw, 30));
            g.DrawString(name,
                font, Brushes.Black,
                rt.X + (iw - size.Width) / 2, rt.Y + ih - 10);
            font.Dispose();
        }

        //绘画音乐
        private void drawMusic(Graphics g, Rectangle rect, int index, bool isMoving)
        {
            Resources item = (Resources)main.Items[index].Tag;
            Rectangle rt = new Rectangle(rect.X + 3 + 10, rect.Y + 2, rect.Width - 2, rect.Height - 2);
            int iw = main.PWidth;
            int ih = main.PHeight;
            Font font = new Font("微软雅黑", 9f);
            String name = main.Items[index].Text;
            Size size = TextRenderer.MeasureText(
                g, name, font,
                new Size(0, 0),
                TextFormatFlags.NoPadding);
            if (isMoving)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(70, System.Drawing.Color.White)))
                    g.FillRectangle(brush, new Rectangle(rt.X, rt.Y, iw, ih));
            }
            g.FillRectangle(Brushes.White,
            new Rectangle(rt.X, rt.Y, iw - 10, 30));
            g.DrawString(name, font,
                Brushes.Black,
                rt.X + 5,
                rt.Y + 10);
            font.Dispose();
        }
        #endregion
        /// <summary>
        /// Estimates the visible item count from the main form's resources panel size, not from
        /// main itself: columns times rows, plus one partly visible row. A 600x400 panel with
        /// 120x100 thumbnails gives 5 * (4 + 1) = 25. A PWidth or PHeight of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public int GetViewRect()
        {
            ResourcesP panel = SeldeVo.Root.TempVar.MainForm.resourcePanel1.resourcesP1;
            var wh = panel.Size;
            return (wh.Width / main.PWidth) * ((panel.Size.Height / main.PHeight) + 1);
        }
    }
}
