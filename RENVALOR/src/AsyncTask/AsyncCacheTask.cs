/*
 * Delivers an image or raw bytes identified by an MD5, first from the local ResCache and otherwise
 * by downloading it from object storage. load records the request and queues TaskThreadCallback on
 * AsyncTaskManager. The callback asks the signing server for a bucket, object name, signature and
 * date. MiniOSS.get_object then streams the object through onDownloadNotify into downList, and the
 * bytes are cached and reported through eventSuccess, with failures sent through eventError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ThreadMode;
using RENVALOR.AsyncTaskEvent;
using RENVALOR.OSS;

namespace RENVALOR.AsyncTask
{
    public class AsyncCacheTask : AsyncBaseTask
    {
        public event TaskEventHandler eventError;
        public event TaskEventHandler eventSuccess;

        /// <summary>
        /// Collects the downloaded blocks in arrival order, filled by onDownloadNotify while
        /// get_object runs.
        /// </summary>
        private List<byte> downList = new List<byte>();

        private string _filename;
        private string _session;
        private bool _shared;
        private uint _gid;
        private string _rid;

        private string _md5;

        /// <summary>
        /// Chooses the success payload: true sends the bytes as TaskEventFetchurlRaw, false decodes
        /// them with ResCache.BytesToBitmap. The file-name overload never sets it, so that path
        /// yields a bitmap.
        /// </summary>
        private bool _raw;

        public AsyncCacheTask()
        {
            eventError = null;
            eventSuccess = null;

            _filename = null;
            _session = null;
            _shared = true;

            _gid = 0;
            _rid = null;
        }

        /// <summary>
        /// Requests the object by file name, which is hex-encoded into the signing request along
        /// with the shared flag as 1 or 0. Only the first load on an instance schedules work,
        /// because a set _session makes later calls return at once.
        /// </summary>
        public void load(string session, string md5, string filename, bool shared)
        {
            if (_session != null) return;

            _session = session;
            _filename = filename;
            _shared = shared;

            _md5 = md5;

            AsyncTaskManager.Instance().AddTask(TaskThreadCallback, this);
        }

        /// <summary>
        /// Requests the object by gid and rid; _filename stays null, so the callback builds the
        /// gid/rid form of the signing request.
        /// </summary>
        public void load(string session, string md5, uint gid, string rid, bool raw = false)
        {
            if (_session != null) return;

            _session = session;
            _gid = gid;
            _rid = rid;

            _md5 = md5;
            _raw = raw;

            AsyncTaskManager.Instance().AddTask(TaskThreadCallback, this);
        }

        private void TaskThreadCallback(Object state)
        {
            if (_stop) return;

            // A cache hit ends the task here without any network request.
            byte[] data = ResCache.Get_Byte(_md5);
            if (data != null)
            {
                if (_raw)
                    AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventFetchurlRaw(this, data));
                else
                    AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventCacheSuccess(this, ResCache.BytesToBitmap(data)));
                return;
            }

            Hashtable ret_Hash = null;
            if (_filename != null)
                ret_Hash = Utils.FetchUrlAsHash(MiniOSS.API_BASE_URL + "o_req_get_sign.php?op=1&sessionid=" + _session + "&filename=" + Utils.HexEncode(_filename) + "&shared=" + (_shared ? 1 : 0));
            else
                ret_Hash = Utils.FetchUrlAsHash(MiniOSS.API_BASE_URL + "o_req_get_sign.php?op=0&sessionid=" + _session + "&gid=" + _gid + "&rid=" + _rid);

            if (ret_Hash == null)
            {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_CONNECT_SERVER, "连接签名服务器失败。"));
                return;
            }

            string ret = (string)ret_Hash["ret"];
            // A "ret" of "0" is the server's failure reply, and its "code" and "msg" entries
            // become the error event.
            if (ret == "0")
            {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, int.Parse((string)ret_Hash["code"]), (string)ret_Hash["msg"]));
                return;
            }

            if (_stop) return;

            string bucketname = (string)ret_Hash["bucketname"];
            string objectname = (string)ret_Hash["objectname"];
            string sign = (string)ret_Hash["sign"];
            string date = (string)ret_Hash["date"];

            // onBreakCheck hands get_object the current _stop flag. The _stop checks before each
            // error notice keep a stopped task from reporting that error.
            MiniOSS.GetObjectInfos goi = MiniOSS.get_object(bucketname, objectname, sign, date, onDownloadNotify, onBreakCheck, null);
            if (goi == null)
            {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_DOWNFILE, "下载文件失败。"));
                return;
            }

            byte[] body = downList.ToArray();

            // The entry is keyed by the MD5 that get_object reports for the object, so a later
            // lookup with _md5 hits only when the two are equal.
            ResCache.Add_Image(goi.MD5, body);

            if (_raw)
                AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventFetchurlRaw(this, body));
            else
                AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventCacheSuccess(this, ResCache.BytesToBitmap(body)));
        }

        private bool onBreakCheck()
        {
            return _stop;
        }

        private void onDownloadNotify(int iBlockIndex, long iCurrValue, long iMaxValue, byte[] szBuffer)
        {
            this.downList.AddRange(szBuffer);
        }
    }
}
