/*
 * Drives a resource-upload form. load fills the category combo and the size-folder names, then
 * fetches each type's tags from the server; typeChange rebuilds the tag checklist from those tags.
 * startUp checks the input and fills upPack and upAllFile. For picture types it first moves loose
 * files into size folders on disk; for audio types it collects the mp3 files and a preview image.
 * It then starts one async upload per file. The callbacks count results, and once every file has
 * succeeded, upRes posts the pack description. On acceptance the form is cleared and an operation
 * record is sent.
 */
using DataStructure;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SeldeVo.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RENVALOR;
using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;
using AsyncTaskEvent = RENVALOR.AsyncTaskEvent;
using Resources = SeldeVo.Properties.Resources;

namespace SeldeVo
{
    /// <summary>
    /// Keeps the state of one upload between startUp and the async callbacks that finish it.
    /// </summary>
    public class UserUpForm_F
    {
        private UserUpForm main;
        /// <summary>
        /// File paths in the order they are queued for upload. The list is rebuilt by each startUp,
        /// and its Count becomes Total.
        /// </summary>
        private List<string> upAllFile = new List<string>();
        private int Total;
        private int successCount;
        /// <summary>
        /// errorCount covers the whole batch rather than one file. All three counters are reset by
        /// startUp.
        /// </summary>
        private int errorCount;
        private string UpPath;
        private bool isUpPic;
        /// <summary>
        /// Order matters: createFolder copies each loose file only into the first three entries
        /// (preview, original, 540P). The 720P and 960P folders are created but left empty.
        /// </summary>
        private List<string> folders;
        private ResPack upPack = new ResPack();
        /// <summary>
        /// Path of the preview image for music and sound packs; "" means none has been chosen.
        /// </summary>
        private string musicPrePath = "";
        /// <summary>
        /// Keys are the type ids as strings, exactly as they appear in the server JSON, because
        /// typeChange looks them up with type + "".
        /// </summary>
        private Hashtable tagListHash = new Hashtable();
        private bool isUpSuccess;


        public UserUpForm_F(UserUpForm uu)
        {
            main = uu;
            load();
        }

        public void load()
        {
            // A combo index plus one gives the type id, so 背景图 is 1 and 音效 is 4, the same ids used
            // by TempVar.typeName.
            main.cboCate.Items.Clear();
            main.cboCate.Items.Add("背景图");
            main.cboCate.Items.Add("立绘");
            main.cboCate.Items.Add("音乐");
            main.cboCate.Items.Add("音效");
            main.cboCate.SelectedIndex = 0;

            folders = new List<string>();
            folders.Add("1-预览");
            folders.Add("2-原图");
            folders.Add("4-540P");
            folders.Add("3-720P");
            folders.Add("5-960P");
            // The fetch is async. Until it fills tagListHash, typeChange returns without touching
            // the tag list.
            getTypeTagList();
        }

        public void getTypeTagList()
        {
            AsyncFetchurlTask aft = new AsyncFetchurlTask();
            aft.eventSuccess += aft_getTagList_eventSuccess;
            aft.eventError += aft_getTagList_eventError;
            aft.load(WebClass.getTypeTagList(), false);
        }

        /// <summary>
        /// Expects an array of objects whose property names are type ids and whose values are tag
        /// arrays. For example, [{"1":["全部","风景"]}] sets tagListHash["1"] to ["全部","风景"]. Each
        /// value is turned back into text and parsed again as a JArray.
        /// </summary>
        void aft_getTagList_eventSuccess(AsyncTaskEvent.TaskEvent t)
        {
            TaskEventFetchurl rs = t as TaskEventFetchurl;
            string ret = rs.content;
            if (ret != null)
            {
                JArray types = JsonConvert.DeserializeObject(ret) as JArray;
                if (types != null)
                {
                    foreach (JToken jToken in types.AsJEnumerable())
                    {
                        JObject jType = jToken as JObject;

                        foreach (JToken jToken2 in jType.AsJEnumerable())
                        {
                            JProperty jProperty = (jToken2 as JProperty);
                            var list = new List<string>();
                            var tagArray = JsonConvert.DeserializeObject(jProperty.Value.ToString()) as JArray;
                            foreach (JToken tagToken in tagArray.AsJEnumerable())
                            {
                                if (tagToken != null)
                                {
                                    list.Add(tagToken.ToString());
                                }
                            }
                            // A later property with the same type id replaces the earlier list.
                            tagListHash[jProperty.Name] = list;

                        }

                    }

                }


            }
            // Runs even when the reply was empty; typeChange then returns early because
            // tagListHash has no entries.
            typeChange();
        }

        void aft_getTagList_eventError(AsyncTaskEvent.TaskEvent t)
        {

        }

        /// <summary>
        /// If the dialog is cancelled, whatever is already in txtPath is kept and becomes UpPath.
        /// </summary>
        public void openFolder()
        {
            string path = main.txtPath.Text;
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                path = fbd.SelectedPath;
            }
            UpPath = main.txtPath.Text = path;
        }

        public void changePath()
        {
            if (main.txtPath.Text == "")
            {
                return;
            }
            UpPath = main.txtPath.Text;
            // The pack name defaults to the last folder of the chosen path.
            main.txtPackName.Text = FileClass.getEndFolder(main.txtPath.Text);
            main.cboCate.Focus();
        }

        public void typeChange()
        {
            if (tagListHash == null || tagListHash.Count == 0)
            {
                return;
            }
            main.TagList.Items.Clear();
            int type = main.cboCate.SelectedIndex + 1;
            // The preview panel is shown only for music (3) and sound (4). startUp later uses its
            // visibility to decide whether a preview is required.
            main.panelPre.Visible = (type == 3 || type == 4);
            setDefault();
            var list = (List<string>)tagListHash[type + ""];

            foreach (var item in list)
            {
                // "全部" is skipped, so it never appears in the tag list. A tag's id is its place in
                // the type's list, so "全部" is 0 and the first shown tag is 1.
                if (item == "全部") continue;
                // IndexOf returns the first match, so a tag name listed twice gets the id of its
                // first position.
                main.TagList.Items.Add(new Controls.ItemEx(item, new PackTag { Id = list.IndexOf(item) }), false);
            }
        }

        public void selectTag()
        {
            // Allows only one checked tag. When a second tag is checked, the currently selected
            // item is unchecked again.
            if (main.TagList.CheckedItems.Count > 1)
            {
                main.TagList.SetItemChecked(main.TagList.SelectedIndex, false);
            }
        }

        public void setMusicPre()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                main.picPre.Image = FileClass.loadImage(ofd.FileName);
                musicPrePath = ofd.FileName;
            }
            else
                musicPrePath = "";
        }

        public void setDefault()
        {
            // Checking the default box shows the built-in image and disables manual picking;
            // unchecking it clears the image.
            main.btnSelectPic.Enabled = main.picPre.Enabled = !main.chbDefault.Checked;
            main.picPre.Image = main.chbDefault.Checked ? Resources._default : null;
        }

        public void startUp()
        {
            if (main.txtPath.Text == "")
            {
                MessageBox.Show("请选择上传素材路径~", "提示");
                main.btnOpen.Focus();
                return;
            }
            if (main.TagList.CheckedItems.Count == 0)
            {
                MessageBox.Show("请选择素材分类~", "提示");
                return;
            }
            // Either a picked file or an image already in picPre, such as the default one,
            // satisfies the preview check.
            if (main.panelPre.Visible && musicPrePath == "" && main.picPre.Image == null)
            {
                MessageBox.Show("请设置素材预览图~", "提示");
                main.btnSelectPic.Focus();
                return;
            }

            main.btnOK.Enabled = false;
            main.txtPath.Enabled = false;
            Total = successCount = errorCount = 0;
            upAllFile = new List<string>();

            upPack.Name = main.txtPackName.Text.Trim();
            upPack.Type = main.cboCate.SelectedIndex + 1;
            upPack.TidList = getTidList(main.TagList);
            upPack.ResList = new Hashtable();
            // Only picture types (1 and 2) take the folder path; music and sound take the
            // flat-file path.
            isUpPic = !(upPack.Type == 3 || upPack.Type == 4);
            if (isUpPic)
            {
                // Restructures UpPath on disk before it is scanned below. On failure the controls
                // are enabled again so the user can retry.
                if (!createFolder(UpPath))
                {
                    main.btnOK.Enabled = main.txtPath.Enabled = true;
                    return;
                }
            }
            else
            {
                var files = Directory.GetFiles(UpPath);
                // The same limit of 20 files is checked in createFolder for picture types.
                if (files.Length > 20)
                {
                    MessageBox.Show("上传文件数大于20，请修改后重新上传。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    main.btnOK.Enabled = main.txtPath.Enabled = true;
                    return;
                }
                if (main.chbDefault.Checked)
                {
                    // musicPrePath is then pointed at Default.jpg in the upload folder. The loop
                    // below skips it by path, so it is queued only once, at the end.
                    FileClass.SaveImageJpg(main.picPre.Image, UpPath + "\\Default");//默认图片
                    musicPrePath = Path.Combine(UpPath, "Default.jpg");
                }
            }
            //out solid base directory
            string[] d = Directory.GetDirectories(UpPath);
            //out base directory's file
            string[] f = Directory.GetFiles(UpPath);
            // For audio this block runs even if the folder has no files; the preview alone is then
            // caught by the Total check below.
            if (f != null && (f.Length > 0 || !isUpPic))
            {
                if (isUpPic)
                {
                    // createFolder has deleted every loose file except the first, and for 立绘 has
                    // replaced it with a jpg. The remaining root file is the pack preview, and its
                    // MD5 becomes PicMD5.
                    upAllFile.Add(f[0]);
                    upPack.PicMD5 = FileClass.GetMD5HashFromFile(f[0]);
                }
                else
                {
                    // Only mp3 and jpg files are uploaded. Only mp3s are added to ResList, keyed
                    // by cleaned name with their MD5. The preview is left for the end, even when it
                    // lies in this folder.
                    foreach (string item in f)
                    {
                        //文件是mp3或者jpg的 就把名字加入hashtable
                        if ((FileClass.getEndFile(item) == "mp3" || FileClass.getEndFile(item) == "jpg") && item != musicPrePath)
                        {
                            upAllFile.Add(item);
                            if (FileClass.getEndFile(item) == "mp3")
                                upPack.ResList.Add(formatFileName(FileClass.getFileName(item)), FileClass.GetMD5HashFromFile(item));
                        }
                    }
                    // The preview is queued last, and its MD5 identifies the pack preview.
                    upAllFile.Add(musicPrePath);
                    upPack.PicMD5 = FileClass.GetMD5HashFromFile(musicPrePath);
                }
            }
            else
            {
                MessageBox.Show("没找到预览图。", "提示");
                main.btnOK.Enabled = main.txtPath.Enabled = true;
                return;
            }
            if (isUpPic)
            {
                //out solid base directory
                if (d != null)
                {

                    // Every subfolder becomes one ResList entry keyed by its folder name, holding
                    // cleaned file name to MD5. Folders other than the five created ones are
                    // included as well.
                    for (int i = 0; i < d.Length; i++)
                    {
                        //文件夹目录
                        string item = d[i];
                        //out base directory's file
                        string[] items = Directory.GetFiles(item);
                        var newHashtable = new Hashtable();
                        for (int j = 0; j < items.Length; j++)
                        {
                            if (File.Exists(items[j]))
                            {
                                //1. 写入hash表
                                newHashtable.Add(formatFileName(FileClass.getFileName(items[j])), FileClass.GetMD5HashFromFile(items[j]));
                                //2. 把路径保存下来   
                                upAllFile.Add(items[j]);
                            }
                        }
                        upPack.ResList.Add(FileClass.getFileName(item), newHashtable);

                    }
                }
                else
                {
                    MessageBox.Show("图片规格错误。", "提示");
                }
            }

            Total = upAllFile.Count;

            // A Total of 1 means only the preview was collected. An audio folder with no mp3
            // files, for example, stops here.
            if (Total <= 1)
            {
                MessageBox.Show("上传文件夹中，无素材，请确认路径。", "提示");
                main.btnOK.Enabled = main.txtPath.Enabled = true;
                return;
            }


            main.panel2.Visible = true;

            //循环上传文件
            for (int i = 0; i < upAllFile.Count; i++)
            {
                AsyncUploadTaskF aut = new AsyncUploadTaskF();
                aut.eventError += autF_eventError;
                aut.eventSuccess += autF_eventSuccess;
                aut.Tag = upAllFile[i];
                aut.uploadF(upAllFile[i]);
            }
        }

        void autF_eventSuccess(AsyncTaskEvent.TaskEvent t)
        {
            // The progress display is updated before the completion check, so the last file's name
            // shows before publishing starts.
            successCount++;
            showProResult(FileClass.getFileName(t.Task.Tag + ""));
            showUpResult();
        }

        void autF_eventError(AsyncTaskEvent.TaskEvent t)
        {
            //上传出问题会重新上传，共失败3次以上就不再上传，提示一次
            if (++errorCount > 3)
            {
                if (errorCount == 4)
                {
                    MessageBox.Show("上传失败！请重试。", "提示");
                    main.txtPath.Enabled = main.btnOK.Enabled = true;
                }
                return;
            }
            AsyncUploadTaskF aut = new AsyncUploadTaskF();
            aut.eventError += autF_eventError;
            aut.eventSuccess += autF_eventSuccess;
            aut.Tag = t.Task.Tag + "";
            aut.uploadF(t.Task.Tag + "");
            showUpResult();
        }

        private void showProResult(string name)
        {
            // Example: 3 of 8 files gives (double)3 / 8 * 100 = 37.5, which truncates to 37.
            int percent = (int)((double)successCount / Total * 100);
            if (percent > 100)
            {
                return;
            }
            main.progressBar1.Value = percent;
            main.lblNum.Text = successCount + "/" + Total;
            main.lblShow.Text = "正在上传资源：" + name;
        }

        private void showUpResult()
        {
            // Publishing starts once successCount reaches Total.
            if (successCount >= Total)
            {
                isUpSuccess = true;
                upRes();
            }
        }

        public void upRes()
        {
            // Type and tags were read when the upload started, as the files were.
            upPack.Msg = "";

            AsyncPuturlTaskF apt = new AsyncPuturlTaskF();
            apt.eventError += apt_New_eventError;
            apt.eventSuccess += apt_New_eventSuccess;
            try
            {
                // The try only catches exceptions thrown while the request is built or started. A
                // failed request reports through apt_New_eventError instead.
                apt.load(upPack.getAddPackUrlPart(), upPack.getAddPackPars(true, true));

            }
            catch (Exception)
            {
                MessageBox.Show("发布失败，", "提示");
                main.txtPath.Enabled = main.btnOK.Enabled = true;

            }
        }


        private List<int> getTidList(CheckedListBox tagList)
        {
            // Collects the Id of each checked item in checked order. Because selectTag allows one
            // checked tag, this is normally a single id.
            var tids = new List<int>();
            for (int i = 0; i < tagList.CheckedItems.Count; i++)
            {
                tids.Add(((tagList.CheckedItems[i] as Controls.ItemEx).tag as PackTag).Id);
            }
            return tids;
        }


        void apt_New_eventSuccess(AsyncTaskEvent.TaskEvent t)
        {
            TaskEventFetchurlRaw result = t as TaskEventFetchurlRaw;
            string msg = Encoding.UTF8.GetString(result.content);
            Hashtable rs = WebClass.jsonToHash(msg);
            // A ret of 1 means the server accepted the pack, and lastid becomes the pack Id.
            if ((int)WebClass.JPropertyToObj(rs["ret"], typeof(int)) == 1)
            {
                MessageBox.Show("上传成功！24小时内审核，请等待。", "提示");
                upPack.Id = (int)WebClass.JPropertyToObj(rs["lastid"], typeof(int));
                // For pictures, the count is the number of files in the preview folder. For audio,
                // it is the number of mp3 entries in ResList.
                upPack.ResCount = isUpPic ? ((Hashtable)upPack.ResList["1-预览"]).Count : upPack.ResList.Count;
                // clear resets only the form; upPack keeps its values, so addOpRecord can still
                // read Type and Name afterwards.
                clear();
                addOpRecord(upPack);
            }
            else
            {
                MessageBox.Show("发布失败：" + rs["msg"], "提示");
                main.txtPath.Enabled = main.btnOK.Enabled = true;
            }
        }

        void apt_New_eventError(AsyncTaskEvent.TaskEvent t)
        {
            MessageBox.Show("发布失败！请重试。", "提示");
            main.txtPath.Enabled = main.btnOK.Enabled = true;
        }

        //发布成功 主界面显示
        private void clear()
        {
            // Resets the form for the next upload. upPack is left as it is, and startUp overwrites
            // its fields.
            main.txtPath.Text = "";
            main.txtPackName.Text = "";
            main.progressBar1.Value = 0;
            main.panel2.Visible = false;
            isUpSuccess = false;
            main.txtPath.Enabled = true;
            main.btnOK.Enabled = true;
            main.picPre.Image = null;
            musicPrePath = "";
            main.chbDefault.Checked = false;
        }

        //上传成功 加入操作列表
        private void addOpRecord(ResPack pack)
        {
            AsyncFetchurlTask aft = new AsyncFetchurlTask();
            aft.eventSuccess += aft_addUserRecord_eventSuccess;
            aft.eventError += aft_addUserRecord_eventError;
            // Sent without waiting for a result; both handlers are empty, so the outcome does not
            // affect the form.
            aft.load(WebClass.getUserAddRecordStr("", pack.Type + "", pack.Name, ToolClass.ToolVersion), false);
        }

        void aft_addUserRecord_eventError(AsyncTaskEvent.TaskEvent t)
        {
        }

        void aft_addUserRecord_eventSuccess(AsyncTaskEvent.TaskEvent t)
        {
        }

        //下面是一些方法

        //去除名称里的关键字符，生成.sp文件时需要
        private string formatFileName(string name)
        {
            // Strips ASCII and full-width commas and both kinds of quote, so a,b'c becomes abc.
            return name.Replace(",", "").Replace("，", "").Replace("'", "").Replace("\"", "");
        }

        /// <summary>
        /// Checks the root files, creates the five size folders and copies each root file into the
        /// first three. It then deletes every root file except the first; for 立绘, that first file
        /// is converted to a jpg on white. Returns false if there are too many files, a 立绘 file is
        /// not png, or the image cannot be loaded.
        /// </summary>
        private bool createFolder(string rootPath)
        {
            //检查目录下文件数量是否少于20
            var files = Directory.GetFiles(UpPath);
            if (files.Length > 20)
            {
                MessageBox.Show("上传文件数大于20，请修改后重新上传。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            foreach (string item in files)
            {
                if (upPack.Type == 2 && FileClass.getEndFile(item) != "png")
                {
                    MessageBox.Show("您提供的立绘素材不是png格式 \n\n请修改图片格式后重新上传。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            foreach (var f in folders)
            {
                FileClass.BuildDir(rootPath + "\\" + f);
            }
            foreach (string f in files)
            {
                // Only preview, original and 540P receive copies.
                for (int i = 0; i < 3; i++)
                {
                    string newStr = rootPath + "\\" + folders[i] + "\\" + FileClass.getFileName(f);
                    byte[] b = FileClass.FileToByte(f);

                    FileClass.ByteToFile(newStr, b);
                }
            }
            // Starting at 1 keeps files[0] in the root, where startUp reads it as the pack
            // preview.
            for (int i = 1; i < files.Length; i++)
            {
                File.Delete(files[i]);
            }

            //如果有立绘,预览图先处理成jpg 然后删除原图
            if (upPack.Type == 2 && files.Length > 0)
            {
                Image oimg = FileClass.loadImage(files[0]);
                if (oimg == null)
                {
                    return false;
                }
                // The bitmap is cleared to white first, so transparent png areas come out white in
                // the jpg.
                Bitmap bit = new Bitmap(oimg.Width, oimg.Height);
                Graphics gh = Graphics.FromImage(bit);
                gh.Clear(Color.White);//subsitute Transparents with White
                gh.DrawImage(oimg, 0, 0);
                // The extension is stripped before saving, so C:\p\a.png is passed as C:\p\a.
                // After the png is deleted, the jpg is the only file left in the root.
                FileClass.SaveImageJpg(bit, files[0].Replace("." + FileClass.getEndFile(files[0]), ""));
                gh.Dispose();
                bit.Dispose();
                oimg.Dispose();
                File.Delete(files[0]);
            }
            return true;
        }
    }
}
