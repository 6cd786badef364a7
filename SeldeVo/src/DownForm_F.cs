/*
 * Drives a DownForm dialog that saves one pack's resources to a folder the user picks, either as
 * music bytes or as images in the checked variants keyed md52 to md55. down asks for the folder
 * and counts the expected files, then handles each item. A cached item is saved at once; otherwise
 * an async cache task is started, whose success handler saves the file and whose error handler
 * retries. down and the handlers share the counters, the bytes buffer and savePath. Progress
 * updates after each save, and once every expected file is saved a result dialog opens and the
 * form closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;
using DataStructure;
using SeldeVo.Root;

namespace SeldeVo
{
    public class DownForm_F
    {
        private DownForm main;
        private ResPack currentPack;
        private List<Resources> listRes;
        /// <summary>
        /// Maps each Md5s key to the checkbox that selects that variant; it is filled once by
        /// initCon from the constructor, and a second initCon would throw on the duplicate keys.
        /// </summary>
        private Hashtable hashChb = new Hashtable();
        private bool isMusic;
        private int totalCount;
        private int successCount;
        private int errorCount;
        /// <summary>
        /// The last music payload; it must be set before saveMusic, which reads this field rather
        /// than taking a parameter.
        /// </summary>
        private byte[] bytes;
        private string savePath = "";

        public DownForm_F(DownForm df, ResPack pack, List<Resources> res, bool isM = false)
        {
            main = df;
            currentPack = pack;
            listRes = res;
            isMusic = isM;
            initCon();
        }

        public void initCon()
        {
            hashChb.Add("md52", main.chbyuan);
            hashChb.Add("md54", main.chb540);
            hashChb.Add("md53", main.chb720);
            hashChb.Add("md55", main.chbshu);
        }

        public void load()
        {
            // With no resources the dialog is left as it is and nothing starts.
            if (listRes == null || listRes.Count == 0)
            {
                return;
            }
            if (isMusic)
            {
                // Music has no variants, so the checkbox group is hidden, the progress panel moves
                // up to y=30, and the download starts without waiting for the button.
                main.groupBox1.Visible = false;
                main.panel1.Location = new Point(main.panel1.Location.X, 30);
                down();
            }
            else
            {
                // Only the first item's Md5s decides which checkboxes are enabled and checked; a
                // variant that is empty there stays disabled even if later items have it.
                Hashtable ht = listRes[0].Md5s;
                main.chbyuan.Enabled = main.chbyuan.Checked = ht["md52"] != null && ht["md52"].ToString() != "";
                main.chb540.Enabled = main.chb540.Checked = ht["md54"] != null && ht["md54"].ToString() != "";
                main.chb720.Enabled = main.chb720.Checked = ht["md53"] != null && ht["md53"].ToString() != "";
                main.chbshu.Enabled = main.chbshu.Checked = ht["md55"] != null && ht["md55"].ToString() != "";
            }
        }

        public void down()
        {
            // Cancelling the folder dialog returns before any counter or control is touched.
            if (!setSavePath())
            {
                return;
            }
            savePath = TempVar.getBaseSavePath(currentPack.Type) + currentPack.Name;
            FileClass.BuildDir(savePath);
            // totalCount must be set before the first save, because a cache hit inside the loops
            // below reports progress right away and divides by it.
            getTotal();
            // One error counter covers the whole run, so the retry limit in downFailed is three
            // failures in total, not per item.
            errorCount = 0;
            setButtonsEnabled(false);
            if (isMusic)
            {
                for (int i = 0; i < listRes.Count; i++)
                {
                    Resources res = listRes[i];
                    // Music always uses the md51 key; a missing value throws here.
                    string md5 = res.Md5s["md51"].ToString();
                    AsyncFetchurlTask logTask = new AsyncFetchurlTask();
                    // The log request is started for every item, cached or not, and its result is
                    // never handled.
                    logTask.load(WebClass.getUpLogStr(res.Id, res.PId, "music"), false);
                    bytes = TempVar.Cache.Get_Byte(md5);
                    if (bytes != null)
                    {
                        saveMusic(res.RName);
                        successCount++;
                        showProResult(res.RName);
                    }
                    else
                    {
                        AsyncCacheTaskF cacheTask = new AsyncCacheTaskF
                        {
                            Tag = new object[] { res, md5 }
                        };
                        cacheTask.eventSuccess += acMusic_eventSuccess;
                        cacheTask.eventError += acMusic_eventError;
                        cacheTask.load(WebClass.StrToHex(md5), true, false);
                    }
                }
            }
            else
            {
                // Hashtable key order is not fixed, so the order in which the variants are fetched
                // can vary.
                foreach (string key in hashChb.Keys) 
                { 
                    CheckBox chb = (CheckBox)hashChb[key];
                    if (chb.Checked) 
                    { 
                        for (int i = 0; i < listRes.Count; i++) 
                        { 
                            Hashtable ht = listRes[i].Md5s; 
                            // An item is fetched only if it has a non-empty value for this key and
                            // the folder stored for the pack type exists.
                            if (ht[key] != null &&
                                ht[key].ToString() != "" &&
                                TempVar.SavePath[currentPack.Type] != null &&
                                Directory.Exists(TempVar.SavePath[currentPack.Type].ToString()))
                            {
                                string md5 = listRes[i].Md5s[key].ToString();
                                AsyncFetchurlTask logTask = new AsyncFetchurlTask();
                                logTask.load(WebClass.getUpLogStr(listRes[i].Id, listRes[i].PId, chb.Text), false);
                                if (TempVar.Cache.Get_Image(md5) != null)
                                {
                                    // The cached image is copied into a new Bitmap, and saveImage
                                    // disposes that copy, not the cached one.
                                    Bitmap bitmap = new Bitmap(TempVar.Cache.Get_Image(md5));
                                    saveImage(bitmap, listRes[i].ShowName + "_" + chb.Text);
                                    successCount++;
                                    showProResult();
                                }
                                else
                                {
                                    AsyncCacheTaskF cacheTask = new AsyncCacheTaskF
                                    {
                                        Tag = new object[] { listRes[i].Id, md5, listRes[i].ShowName + "_" + chb.Text }
                                    };
                                    cacheTask.eventSuccess += ac_eventSuccess;
                                    cacheTask.eventError += ac_eventError;
                                    cacheTask.load(WebClass.StrToHex(md5), false, false);
                                }
                            }
                        }

                    }
                }
            }
        }

        #region Events

        private void acMusic_eventSuccess(TaskEvent t)
        {
            TaskEventFetchurlRaw te = (TaskEventFetchurlRaw)t;
            bytes = te.content;
            object[] tag = (object[])te.Task.Tag;
            saveMusic(((Resources)tag[0]).RName);
            successCount++;
            showProResult(((Resources)tag[0]).RName);
        }

        /// <summary>
        /// Retry the same item with the same tag and handlers, until downFailed gives up. Only a
        /// success handler counts an item.
        /// </summary>
        private void acMusic_eventError(TaskEvent t)
        {
            object[] tag = (object[])t.Task.Tag;
            if (downFailed()) return;
            AsyncCacheTaskF cacheTask = new AsyncCacheTaskF
            {
                Tag = tag
            };
            cacheTask.eventSuccess += acMusic_eventSuccess;
            cacheTask.eventError += acMusic_eventError;
            cacheTask.load(WebClass.StrToHex(tag[1].ToString()), true, false);
        }

        private void setButtonsEnabled(bool enabled)
        {
            main.panel1.Visible = !enabled;
            main.btnDown.Enabled = enabled;
            main.btnClose.Enabled = enabled;
        }

        private void ac_eventSuccess(TaskEvent t)
        {
            // Image tasks raise TaskEventCacheSuccess, while music tasks raise
            // TaskEventFetchurlRaw, so each handler casts to its own event type.
            TaskEventCacheSuccess te = (TaskEventCacheSuccess)t;
            Bitmap bitmap = new Bitmap(te.content);
            object[] tag = (object[])te.Task.Tag;
            saveImage(bitmap, tag[2].ToString());
            successCount++;
            showProResult();
        }

        private void ac_eventError(TaskEvent t)
        {
            object[] tag = (object[])t.Task.Tag;
            if (downFailed()) return;
            AsyncCacheTaskF cacheTask = new AsyncCacheTaskF
            {
                Tag = tag
            };
            cacheTask.eventSuccess += ac_eventSuccess;
            cacheTask.eventError += ac_eventError;
            // The retry repeats the flags of the first image attempt, with the same tag and
            // handlers.
            cacheTask.load(WebClass.StrToHex(tag[1].ToString()), false, false);
        }

        /// <summary>
        /// 本次下载失败超过3次后不再重试：提示一次下载失败，按钮恢复。
        /// </summary>
        private bool downFailed()
        {
            // Failures 1 to 3 return false, and the caller retries. Failure 4 shows the message
            // and restores the buttons once. Failures 5 and later, such as tasks of other items
            // still running, return true with no message.
            if (++errorCount <= 3) return false;
            if (errorCount == 4)
            {
                MessageBox.Show("下载失败。", "提示");
                setButtonsEnabled(true);
            }
            return true;
        }

        #endregion

        #region UI

        private void showProResult(string name = "")
        {
            // Truncated percentage; for example 3 of 8 gives 37.5 and then 37. Values above 100
            // leave the bar unchanged.
            int n = (int)((double)successCount / totalCount * 100);
            if (n <= 100)
            {
                main.progressBar1.Value = n;
                main.lblNum.Text = successCount + "/" + totalCount;
                if (isMusic)
                {
                    main.lblName.Text = "正在下载: " + name;
                }
                showUpResult();
            }
        }

        private void showUpResult()
        {
            // Completion is reached only through successful saves; the dialog receives the folder
            // the user chose.
            if (successCount >= totalCount)
            {
                DialogForm form = new DialogForm(TempVar.SavePath[currentPack.Type].ToString());
                form.ShowDialog();
                form.Dispose();
                main.Close();
            }
        }

        #endregion

        #region Methods

        private void getTotal()
        {
            totalCount = 0;
            successCount = 0;
            if (isMusic)
            {
                totalCount = listRes.Count;
            }
            else
            {
                // Counts the same key and item pairs that down visits, without its folder check;
                // for example, two checked variants and three items having both give 6.
                foreach (string key in hashChb.Keys)
                {
                    CheckBox chb = (CheckBox)hashChb[key];
                    if (chb.Checked)
                    {
                        for (int i = 0; i < listRes.Count; i++)
                        {
                            Hashtable ht = listRes[i].Md5s;
                            if (ht[key] != null && ht[key].ToString() != "")
                            {
                                totalCount++;
                            }
                        }
                    }
                }
            }
        }

        private void saveImage(Bitmap bitmap, string saveName)
        {
            int type = currentPack.Type;
            string path = getFilePath(saveName);
            // On a name clash the time is appended without padding, so 9:05:07 gives "_957".
            if (File.Exists(path + ".jpg") || File.Exists(path + ".png"))
            {
                DateTime d = DateTime.Now;
                path += "_" + d.Hour + d.Minute + d.Second;
            }
            // Types 1 and 5 are written as JPG and type 2 as PNG; any other type writes nothing,
            // but the bitmap is still disposed.
            if (type == 1 || type == 5)
            {
                FileClass.SaveImageJpg(bitmap, path);
            }
            else if (type == 2)
            {
                FileClass.SaveImagePng(bitmap, path);
            }
            bitmap.Dispose();
        }

        private void saveMusic(string resName)
        {
            string path = getFilePath(resName);
            FileClass.ByteToFile(path, bytes);
        }

        private string getFilePath(string name)
        {
            // baseDir ends in exactly one separator, so the prefix test below rejects a sibling
            // folder such as "...\packX" when savePath is "...\pack".
            string baseDir = Path.GetFullPath(savePath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string path = savePath + "\\" + name;
            if (!Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                // A name that resolves outside savePath, such as "..\x", falls back to its last
                // path part with dots trimmed from both ends, so it becomes "x".
                path = savePath + "\\" + Path.GetFileName(name).Trim('.');
            }
            return path;
        }

        public bool setSavePath()
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog
            {
                Description = "请选择" + TempVar.typeName[currentPack.Type] + "保存地址："
            };
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                // The chosen folder is stored per pack type; down checks it before fetching
                // images, and showUpResult passes it to DialogForm.
                TempVar.SavePath[currentPack.Type] = folderBrowserDialog1.SelectedPath;
                return true;
            }
            return false;
        }

        #endregion
    }
}
