/*
 * Runs the main window. It adds a button for each type in TempVar.typeName, and a click on one
 * fetches that type's tags and the first page of its packs in the background. Pages go into pack1,
 * and a new page is requested when the last item scrolls into view. Each fetch goes through an
 * AsyncFetchurlTask whose success handler runs when Main's timer calls dispatch. Before a new tag
 * or pack request starts, the previous task of that kind is stopped. The fields page, noMore and
 * packTask are shared by selectTag, loadPage, the pack handler and packTopChange. The breadcrumb
 * in setNavigation decides which of the three panels is shown.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataStructure;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RENVALOR;
using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;
using SeldeVo.Root;

namespace SeldeVo
{
    /// <summary>
    /// 主窗口的逻辑：选择类型、标签与分页读取素材包，打开素材包，导航。
    /// </summary>
    public class Main_F
    {
        private Main main;
        /// <summary>
        /// Stays 0 until a type button is clicked; openUpload treats 0 as no type chosen.
        /// </summary>
        private int currentType;
        private string currentTag = "全部";
        /// <summary>
        /// 1-based page number of the last pack request; selectTag resets it to 1.
        /// </summary>
        private int page;
        /// <summary>
        /// Set once a page comes back empty, and stops further paging until the next selectTag.
        /// </summary>
        private bool noMore;
        private AsyncFetchurlTask tagTask;
        /// <summary>
        /// Non-null while a page request is pending; only the success handler clears it.
        /// </summary>
        private AsyncFetchurlTask packTask;
        /// <summary>
        /// Breadcrumb names, where index i belongs to level i + 1.
        /// </summary>
        private List<string> navNames = new List<string>();

        public Main_F(Main m)
        {
            main = m;
            load();
        }

        public void load()
        {
            // Buttons come out in ascending type number. Cast<int> throws if any key is not an
            // int.
            foreach (int type in TempVar.typeName.Keys.Cast<int>().OrderBy(k => k))
            {
                Button btn = new Button();
                btn.Text = TempVar.typeName[type].ToString();
                btn.Tag = type;
                btn.Size = new Size(80, 28);
                btn.Click += (s, e) => selectType((int)((Button)s).Tag);
                main.panelType.Controls.Add(btn);
            }
            // 上传按钮放在最后
            main.panelType.Controls.SetChildIndex(main.btnUp, main.panelType.Controls.Count - 1);
        }

        /// <summary>
        /// 在界面线程上处理后台任务的事件
        /// </summary>
        public void dispatch()
        {
            AsyncTaskManager.Instance().DispatchAll();
        }

        #region 类型与标签

        public void selectType(int type)
        {
            currentType = type;
            if (tagTask != null) tagTask.stop();
            tagTask = new AsyncFetchurlTask();
            tagTask.eventSuccess += aft_getTagList_eventSuccess;
            // The request carries no type. The reply holds the tags of every type, and the handler
            // picks out currentType.
            tagTask.load(WebClass.getTypeTagList(), false);
            // The pack list for 全部 is requested at once, without waiting for the tags to arrive.
            selectTag("全部");
        }

        void aft_getTagList_eventSuccess(TaskEvent t)
        {
            JArray types = JsonConvert.DeserializeObject(((TaskEventFetchurl)t).content) as JArray;
            // A reply that is not a JSON array is ignored, and the old tags stay.
            if (types == null) return;
            foreach (JObject jType in types)
            {
                // Each object is keyed by the type number as a string, so type 3 reads jType["3"].
                // When several objects hold the key, the last one clears and replaces the tags
                // loaded by the earlier ones.
                JToken tags = jType[currentType + ""];
                if (tags == null) continue;
                main.tagList1.function.clear();
                main.tagList1.function.load(TempVar.typeName[currentType].ToString(), tags.Values<string>().ToList());
            }
        }

        /// <summary>
        /// 按标签读取第一页素材包；“全部”读取该类型的全部素材包。
        /// </summary>
        public void selectTag(string tag)
        {
            currentTag = tag;
            page = 1;
            noMore = false;
            setNavigation(1, TempVar.typeName[currentType].ToString(), currentType);
            loadPage();
        }

        private void loadPage()
        {
            if (packTask != null) packTask.stop();
            packTask = new AsyncFetchurlTask();
            packTask.eventSuccess += aft_getPackList_eventSuccess;
            packTask.load(WebClass.getPackListStr(currentType, currentTag, page), false);
        }

        void aft_getPackList_eventSuccess(TaskEvent t)
        {
            // Clearing the pending task lets packTopChange request the next page.
            packTask = null;
            var list = new List<ResPack>();
            JArray rows = JsonConvert.DeserializeObject(((TaskEventFetchurl)t).content) as JArray;
            if (rows != null)
            {
                foreach (JObject item in rows)
                {
                    Hashtable row = new Hashtable();
                    foreach (JProperty p in item.Properties())
                        row[p.Name] = p.Value;
                    list.Add(new ResPack(row));
                }
            }
            // Only an empty page ends paging. With 20 packs per page and 25 packs, page 2 brings 5
            // and page 3 brings 0, and only then is noMore set.
            noMore = list.Count == 0;
            // Page 1 replaces the list and passes the type; later pages are appended.
            if (page == 1)
                main.pack1.init(list, currentType);
            else
                main.pack1.addPack(list);
        }

        /// <summary>
        /// 列表的最后一项进入视野时读取下一页
        /// </summary>
        public void packTopChange()
        {
            int count = main.pack1.Items.Count;
            // Paging needs no pending request, more data possible and at least one item.
            if (packTask != null || noMore || count == 0) return;
            // With 20 items shown, the request for page 2 goes out only once item 19 overlaps the
            // visible area.
            if (!main.pack1.Items[count - 1].Bounds.IntersectsWith(main.pack1.ClientRectangle)) return;
            page++;
            loadPage();
        }

        #endregion

        #region 素材包与导航

        public void openPack(ResPack pack, Image img)
        {
            if (pack == null) return;
            main.resourcePanel1.init(pack, pack.Type == 3 || pack.Type == 4, img);
            // Level 2 cuts the breadcrumb back to the type name and then adds the pack name.
            setNavigation(2, pack.Name, pack);
        }

        /// <summary>
        /// 导航：1 类型，2 素材包，3 图片。每一级都可点击回到它的界面。
        /// </summary>
        public void setNavigation(int level, string name, object obj)
        {
            // Drops this level and all deeper ones. With [type, pack, picture] and level 2 it
            // keeps [type], then appends name.
            while (navNames.Count >= level)
                navNames.RemoveAt(navNames.Count - 1);
            navNames.Add(name);
            main.panelNav.Controls.Clear();
            for (int i = 0; i < navNames.Count; i++)
            {
                if (i > 0)
                    main.panelNav.Controls.Add(new Label { Text = ">", AutoSize = true });
                LinkLabel lbl = new LinkLabel { Text = navNames[i], AutoSize = true, Tag = i + 1 };
                lbl.LinkClicked += (s, e) =>
                {
                    // The level comes from the link's Tag, and the name is read at click time.
                    // Only the breadcrumb and panel visibility change; nothing is fetched again.
                    int lv = (int)((LinkLabel)s).Tag;
                    setNavigation(lv, navNames[lv - 1], null);
                };
                main.panelNav.Controls.Add(lbl);
            }
            // Exactly one panel is visible for levels 1 to 3. Any other level hides all three.
            main.pack1.Visible = level == 1;
            main.resourcePanel1.Visible = level == 2;
            main.picViewPanel1.Visible = level == 3;
        }

        public void openUpload()
        {
            using (UserUpForm form = new UserUpForm())
                form.ShowDialog();
            // ShowDialog blocks until the dialog closes. If a type has been chosen, its first page
            // under the current tag is then reloaded, so a pack just uploaded can appear.
            if (currentType != 0)
                selectTag(currentTag);
        }

        #endregion
    }
}
