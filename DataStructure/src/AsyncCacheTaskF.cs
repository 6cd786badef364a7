/*
 * Fetches one stored object on a worker thread: load records the request and queues
 * TaskThreadCallback with AsyncTaskManager. The callback reads the object from ResCache or, on a
 * miss, gets a signature from the sign service and downloads it through MiniOSS.get_object into
 * downList. Success goes to eventSuccess as raw bytes or as a toImage picture, and failures go to
 * eventError through onError. The base stop flag is checked before each notification and polled
 * during the download.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using RENVALOR;
using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;
using RENVALOR.OSS;
using ThreadMode;

namespace DataStructure
{
    /// <summary>
    /// Session-less twin of AsyncCacheTask: loads a stored object by its name (StrToHex of its
    /// MD5) from ResCache, or through the sign service and object storage into ResCache.
    /// </summary>
    public class AsyncCacheTaskF : AsyncBaseTask
    {
        private TaskEventHandler _onError;
        private TaskEventHandler _onSuccess;
        private string _name;
        private bool _raw;     // 成功时给原始数据，否则给图片
        private bool _pre;     // 图片缩放到 _width x _height
        /// <summary>
        /// A value of 2 makes toImage keep the picture's proportions; any other value stretches it
        /// to _width x _height.
        /// </summary>
        private int _type;
        private int _width;
        private int _height;
        private List<byte> downList = new List<byte>();

        public event TaskEventHandler eventError
        {
            add { _onError += value; }
            remove { _onError -= value; }
        }

        public event TaskEventHandler eventSuccess
        {
            add { _onSuccess += value; }
            remove { _onSuccess -= value; }
        }

        /// <summary>
        /// Each instance loads only once; later calls are ignored.
        /// </summary>
        public void load(string name, bool raw, bool pre, int type = 1, int width = -1, int height = -1)
        {
            if (_name != null) return;
            _name = name;
            _raw = raw;
            _pre = pre;
            _type = type;
            _width = width;
            _height = height;
            AsyncTaskManager.Instance().AddTask(TaskThreadCallback, this);
        }

        private void TaskThreadCallback(object state)
        {
            if (_stop) return;
            // _name is hex: each two digits become one byte, and the bytes read as UTF-8 give the
            // cache key, e.g. "6162" gives 0x61 0x62 and the key "ab". An odd last digit is
            // dropped, and a non-hex pair makes Convert.ToByte throw.
            byte[] nameBytes = new byte[_name.Length / 2];
            for (int i = 0; i < nameBytes.Length; i++)
                nameBytes[i] = Convert.ToByte(_name.Substring(i * 2, 2), 16);
            byte[] data = ResCache.Get_Byte(Encoding.UTF8.GetString(nameBytes));
            if (data == null)
            {
                Hashtable ht = Utils.FetchUrlAsHash(MiniOSS.API_BASE_URL + "o_req_get_sign.php?op=1&filename=" + _name);
                if (ht == null)
                {
                    if (_stop) return;
                    onError((int)TaskErrorCode.ERR_CONNECT_SERVER, "连接签名服务器失败。");
                    return;
                }
                // A ret of "0" is a refusal; its code must be an integer string for int.Parse, and
                // its msg is passed on unchanged.
                if ((string)ht["ret"] == "0")
                {
                    if (_stop) return;
                    onError(int.Parse((string)ht["code"]), (string)ht["msg"]);
                    return;
                }
                if (_stop) return;
                // onDownloadNotify fills downList as chunks arrive, and onBreakCheck returns the
                // stop flag so the download can be broken off; a null result counts as failure.
                MiniOSS.GetObjectInfos goi = MiniOSS.get_object((string)ht["bucketname"], (string)ht["objectname"],
                    (string)ht["sign"], (string)ht["date"], onDownloadNotify, onBreakCheck, null);
                if (goi == null)
                {
                    if (_stop) return;
                    onError((int)TaskErrorCode.ERR_DOWNFILE, "下载文件失败。");
                    return;
                }
                // The downloaded bytes are cached under the MD5 that get_object reports, not under
                // the key looked up above.
                data = downList.ToArray();
                ResCache.Add_Image(goi.MD5, data);
            }
            if (_stop) return;
            if (_raw)
                AsyncTaskManager.Instance().Notify(_onSuccess, new TaskEventFetchurlRaw(this, data));
            else
                AsyncTaskManager.Instance().Notify(_onSuccess, new TaskEventCacheSuccess(this, toImage(data)));
        }

        /// <summary>
        /// With pre, the picture is fitted to width x height; type 2 keeps its proportions.
        /// </summary>
        private Image toImage(byte[] data)
        {
            Bitmap bmp = ResCache.BytesToBitmap(data);
            if (!_pre || _width <= 0 || _height <= 0) return bmp;
            Size size = new Size(_width, _height);
            if (_type == 2)
            {
                // Both sides are scaled by the smaller ratio, e.g. 400x200 into 100x100 gives
                // scale 0.25 and 100x50; Math.Max keeps a side from reaching 0, so 1000x2 into
                // 100x100 gives 100x1.
                double scale = Math.Min((double)_width / bmp.Width, (double)_height / bmp.Height);
                size = new Size(Math.Max(1, (int)(bmp.Width * scale)), Math.Max(1, (int)(bmp.Height * scale)));
            }
            Bitmap fitted = new Bitmap(bmp, size);
            bmp.Dispose();
            return fitted;
        }

        /// <summary>
        /// Raw loads fail with a TaskEventFetchurlRaw holding null, as their callers cast it.
        /// </summary>
        private void onError(int code, string msg)
        {
            if (_raw)
                AsyncTaskManager.Instance().Notify(_onError, new TaskEventFetchurlRaw(this, null));
            else
                AsyncTaskManager.Instance().Notify(_onError, new TaskEventError(this, code, msg));
        }

        private bool onBreakCheck()
        {
            return _stop;
        }

        private void onDownloadNotify(int iBlockIndex, long iCurrValue, long iMaxValue, byte[] szBuffer)
        {
            downList.AddRange(szBuffer);
        }
    }
}
