/*
 * Loads the resources of one pack from a web request, fills the parent grid with one row per
 * resource, and handles clicks on the listen and download columns. init starts the fetch, and its
 * success handler parses a JSON array into Resources objects and calls BindData, which sorts them
 * and appends tagged rows. cellClick, BindData and stopSE share isPlaying, playingId and tempIndex
 * to keep the row labels in step with playback on the main form's resource panel. downMusic needs
 * a save folder for the pack type. It takes the bytes from the cache or from a cache task retried
 * up to three times, then saveMusic writes the file. ItemEx pairs display text with an object for
 * a combo box.
 */
namespace SeldeVo.Controls
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using DataStructure;
    using System.Collections;
    using Newtonsoft.Json.Linq;
    using System.IO;
    using Newtonsoft.Json;
    using RENVALOR.AsyncTask;
    using RENVALOR.AsyncTaskEvent;

    public class ResourcesM_F
    {
        /// <summary>
        /// BindData adds rows to this grid, and cellClick and stopSE read its Rows and Columns.
        /// </summary>
        private ResourcesM main;///<引用父控件
        public int TempSelectIndex = -1;///<缓存下载时选择的索引

        /// <summary>
        /// BindData compares this with the current pack id; a different pack resets tempIndex so a
        /// row index from the earlier pack is not taken as the playing row.
        /// </summary>
        public int beforePackId = -1;///<缓存上一次请求的物品包Id

        private DataStructure.Resources currentRes;///<当前操作的Res类
        private DataStructure.ResPack currentPack;///<当前操作的物品包类

        /// <summary>
        /// Stays null until a fetch returns non-null content, and each such fetch replaces it.
        /// </summary>
        public List<DataStructure.Resources> mainList;///<存储物品链表

        public int SelectIndex;///<点击选中的资源索引
        public DataStructure.Resources TempR;

        public ResourcesM_F(ResourcesM resm)
        {
            main = resm;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void init(DataStructure.ResPack pack)
        {
            // The pack is stored before the request so that BindData, the status text and the save
            // folder all refer to it.
            currentPack = pack;

            AsyncFetchurlTask aft = new AsyncFetchurlTask();

            aft.eventSuccess += new TaskEventHandler(aft_getResList_eventSuccess);


            aft.eventError += new TaskEventHandler(aft_getResList_eventError);


            // Results arrive only through the two handlers above; the error handler is empty, so a
            // failed fetch leaves the grid as it was.
            aft.load(DataStructure.WebClass.getResListByPidStr(pack.Id), false);
        }

        /// <summary>
        /// 读取物品列表成功
        /// </summary>
        private void aft_getResList_eventSuccess(TaskEvent t)
        {
            TaskEventFetchurl aft = (TaskEventFetchurl)t;


            String str_json = aft.content;


            if (str_json != null)
            {

                mainList = new List<DataStructure.Resources>();


                // The response must be a JSON array of objects; any other top-level shape fails
                // this cast or the cast to JObject below.
                JArray rows = (JArray)JsonConvert.DeserializeObject(str_json);


                if (rows != null)
                {


                    foreach (JToken jot in rows.AsJEnumerable())
                    {

                        JObject item = (JObject)jot;


                        Hashtable row = new Hashtable();


                        // Each property becomes a Hashtable entry keyed by its name with its
                        // JToken value; for example {"Id":5,"RName":"a.mp3"} gives row["Id"] and
                        // row["RName"].
                        foreach (JToken token in item.AsJEnumerable())
                        {


                            JProperty property = (JProperty)token;

                            row[property.Name] = property.Value;
                        }

                        mainList.Add(new DataStructure.Resources(row));
                    }


                }
            }

            if (mainList != null)
            {
                // An empty list returns without binding, so the grid keeps whatever rows it had.
                if (mainList.Count == 0)
                    return;

                BindData();
                
            }
        }
        /// <summary>
        /// 读取物品列表失败
        /// </summary>
        private void aft_getResList_eventError(TaskEvent t)
        {

        }


        /// <summary>
        /// 绑定数据列表
        /// </summary>
        public void BindData()
        {
           
            // Sorting uses the Resources type's own comparison, so row order follows that rather
            // than the order of the response.
            mainList.Sort();


            // The Tag of the tool text is parsed as the id of the item being played, so that a
            // fresh bind can mark its row; when nothing is playing, the next check forces it back
            // to -1.
            if (Root.TempVar.MainForm.toolText.Tag != null)
            {
                playingId = Convert.ToInt32(Root.TempVar.MainForm.toolText.Tag.ToString());
            }
            else
            {
                playingId = -1;
            }

            if (!isPlaying)
            {
                playingId = -1;
            }

            if (beforePackId != currentPack.Id)
            {
                tempIndex = -1;
            }

            beforePackId = currentPack.Id;
            //生成资源列表
            for (int i = 0; i < mainList.Count; i++)
            {
                // Rows are appended and the grid is not cleared here.
                main.Rows.Add();

                DataGridViewRow row = main.Rows[main.Rows.Count - 1];

                row.Cells["colName"].Value = mainList[i].RName;

                row.Cells["colMsg"].Value = "";
                // cellClick later reads the Resources object back from this Tag.
                row.Tag = mainList[i];

                // The playing resource's row shows "暂停" so that its listen button reflects the
                // pause state.
                if (playingId != -1 && playingId == mainList[i].Id)
                {
                    main.Rows[i].Cells["colListen"].Value = "暂停";
                }
            }
        }
        /// <summary>
        /// isPlaying tells whether audio is running, playingId holds the id of the playing
        /// resource, and tempIndex holds the row last previewed, or -1 for none.
        /// </summary>
        bool isPlaying = false;
        int playingId = -1;
        int tempIndex = -1;
        /// <summary>
        /// 单元格点击事件
        /// </summary>
        /// <param name="e">点击事件参数</param>
        public void cellClick(DataGridViewCellEventArgs e)
        {
            // e.RowIndex must be a data row; a header row index of -1 makes the Rows indexer
            // throw.
            currentRes = (DataStructure.Resources)main.Rows[e.RowIndex].Tag;//取出资源类

            if (main.Columns[e.ColumnIndex].Name == "colListen")//如果是单击了"colListen"列，则开始播放或暂停
            {

                String md = currentRes.Md5s["md51"].ToString();
                // The URL is the base address plus the first two md5 characters, a slash and the
                // full md5; for example md "ab12…" gives DOWN_URL + "ab/ab12…". The md5 therefore
                // needs at least two characters.
                string url = DataStructure.WebClass.DOWN_URL + md.Substring(0, 2) + "/" + md;
                // A click on the row already previewed only pauses or resumes; a click on any
                // other row loads a new URL.
                if (tempIndex == e.RowIndex)
                {
                    if (isPlaying)
                    {
                        Root.TempVar.MainForm.resourcePanel1.PlayPause();//如果正在播放，则暂停。
                        main.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "试听";
                        // Empty text with id -1 clears the status, which BindData later reads back
                        // as nothing playing.
                        Root.TempVar.MainForm.setToolText("", -1);

                        isPlaying = false;
                    }
                    else
                    {
                        Root.TempVar.MainForm.resourcePanel1.PlayContinue();//如果暂停，则继续。
                        main.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "暂停";
                        isPlaying = true;
                        // Pack type 4 picks the label "音效"; every other type picks "音乐".
                        Root.TempVar.MainForm.setToolText("正在播放" + (currentPack.Type == 4 ? "音效" : "音乐") + "： " + currentPack.Name + " - " + currentRes.RName, currentRes.Id);
                    }
                }
                else
                {
                    // Only the previous row's label is reset here; the player itself is switched
                    // by PlayBGM.
                    if (tempIndex != -1)
                    {
                        //停止试听
                        main.Rows[tempIndex].Cells[e.ColumnIndex].Value = "试听";//改变试听按钮状态
                    }
                    Root.TempVar.MainForm.resourcePanel1.PlayBGM(url);//播放mp3音频Url
                    main.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "暂停";//改变试听按钮状态
                    isPlaying = true;
                    tempIndex = e.RowIndex;

                    Root.TempVar.MainForm.setToolText("正在播放" + (currentPack.Type == 4 ? "音效" : "音乐") + "： " + currentPack.Name + " - " + currentRes.RName, currentRes.Id);
                }
            }
            else if (main.Columns[e.ColumnIndex].Name == "colDown")//单击下载按钮
            {
                downMusic();
            }
        }

        /// <summary>
        /// 停止音效试听
        /// </summary>
        public void stopSE()
        {
            // tempIndex must be a valid row, since -1 throws. tempIndex is kept, so a later click
            // on that row takes the resume branch.
            main.Rows[tempIndex].Cells["colListen"].Value = "试听";
            Root.TempVar.MainForm.setToolText("", -1);

            isPlaying = false;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        public void downMusic()
        {
            // The folder is looked up by pack type. If it is unset or missing, the user is asked
            // for one and the download retries, while a cancelled dialog ends it.
            if (Root.TempVar.SavePath[currentPack.Type] != null && Directory.Exists(Root.TempVar.SavePath[currentPack.Type].ToString()))
            {
                String md = currentRes.Md5s["md51"].ToString();
                // Reset for each download so that the retry limit in ac_eventError counts only
                // this download.
                errorCount = 0;

                #region 上传记录
                AsyncFetchurlTask aft = new AsyncFetchurlTask();

                aft.eventSuccess += new TaskEventHandler(aft_upLog_eventSuccess);


                aft.eventError += new TaskEventHandler(aft_upLog_eventError);


                // The log request runs alongside the download, and its empty handlers ignore the
                // result.
                aft.load(DataStructure.WebClass.getUpLogStr(currentRes.Id, currentRes.PId, "music"), false);
                #endregion 

                // A cache hit keyed by md5 saves immediately without a network task.
                bytes = Root.TempVar.Cache.Get_Byte(md);

                if (bytes != null)
                {
                    saveMusic();
                }
                else
                {
                    // The Tag carries the resource and md5, so retries and the success handler use
                    // this download even if another row is clicked meanwhile.
                    AsyncCacheTaskF ac = new AsyncCacheTaskF() { Tag = new object[] { currentRes, md } };

                    ac.eventSuccess += new TaskEventHandler(ac_eventSuccess);
                    ac.eventError += new TaskEventHandler(ac_eventError);

                    ac.load(DataStructure.WebClass.StrToHex(md), true, false, 1, -1, -1);
                }

            }
            else
            {
                if (setSavePath())
                {
                    downMusic();
                }
            }
        }

        /// <summary>
        /// 设置保存地址
        /// </summary>
        /// <returns>返回地址是否设置</returns>
        public bool setSavePath()
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            fb.Description = "请选择" + Root.TempVar.typeName[currentPack.Type].ToString() + "保存地址：";
            if (DialogResult.OK == fb.ShowDialog())
            {
                // The chosen folder is stored per pack type, and returning true makes downMusic
                // try again.
                Root.TempVar.SavePath[currentPack.Type] = fb.SelectedPath;
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Shared between the cache hit path and ac_eventSuccess, and read by saveMusic.
        /// </summary>
        private byte[] bytes;
        private int errorCount;///<本次下载失败的次数
        private void aft_upLog_eventError(TaskEvent t)
        {

        }

        private void aft_upLog_eventSuccess(TaskEvent t)
        {

        }

        private void ac_eventSuccess(TaskEvent t)
        {
            TaskEventFetchurlRaw ote = (TaskEventFetchurlRaw)t;

            bytes = ote.content;

            object[] obj = (object[])ote.Task.Tag;
            //按下载的资源保存，而不是此时选中的行
            currentRes = (DataStructure.Resources)obj[0];

            saveMusic();
        }

        private void saveMusic()
        {
            // The target path is the base path for the pack type with the resource name appended;
            // for example a base of "D:\\music\\" and "a.mp3" give "D:\\music\\a.mp3".
            bool saveBool = DataStructure.FileClass.ByteToFile(Root.TempVar.getBaseSavePath(currentPack.Type) + currentRes.RName, bytes);
            //下载完成
            #region

            if (saveBool)
            {
                MessageBox.Show("下载成功。", "提示");
            }
            else
            {
                MessageBox.Show("下载失败。", "提示");
            }
            #endregion


        }


        private void ac_eventError(TaskEvent t)
        {
            // The same Tag rebuilds the task. Failures one to three retry and the fourth shows the
            // message, so there are at most four attempts.
            object[] obj = (object[])t.Task.Tag;
            //重试3次仍失败就不再下载
            if (++errorCount > 3)
            {
                MessageBox.Show("下载失败。", "提示");
                return;
            }
            AsyncCacheTaskF ac = new AsyncCacheTaskF() { Tag = obj };

            ac.eventSuccess += new TaskEventHandler(ac_eventSuccess);
            ac.eventError += new TaskEventHandler(ac_eventError);

            ac.load(DataStructure.WebClass.StrToHex(obj[1].ToString()), true, false, 1, -1, -1);
        }

        public void DrawAll(PaintEventArgs e)
        {
        }
    }

    /// <summary>
    /// 用于物品包选择组合框的类
    /// </summary>
    public class ItemEx
    {
        public string name;

        /// <summary>
        /// The class stores this object but never reads it.
        /// </summary>
        public object tag;


        public ItemEx(string n, object o)
        {

            this.name = n;

            this.tag = o;

        }

        /// <summary>
        /// 选择框里显示的文字
        /// </summary>
        public override string ToString()
        {
            // A WinForms combo box without a DisplayMember shows each item's ToString, so the list
            // displays name.
            return name;
        }
    }
}
