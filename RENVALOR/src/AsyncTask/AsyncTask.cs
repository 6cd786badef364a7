/*
 * Runs download and upload jobs against an object storage service on the worker threads of the
 * shared AsyncTaskManager. Each task is set up once by a load or upload call, which stores its
 * arguments and queues a worker callback. The callback asks a signing page under
 * MiniOSS.API_BASE_URL for a bucket, object name, signature and date, then passes them to a
 * MiniOSS transfer call. Outcomes go back through AsyncTaskManager.Notify, which queues each event
 * with its handler so the UI thread can dispatch it later. The _stop flag is shared between the
 * caller and the worker: the worker checks it between steps, and the transfer polls it through
 * onBreakCheck.
 */
using System;

using RENVALOR.AsyncTaskEvent;
using System.Threading;
using System.Collections;
using RENVALOR.OSS;

namespace RENVALOR.AsyncTask
{
    /// <summary>
    /// Cancellation is cooperative: stop() only sets a flag that workers poll between steps.
    /// </summary>
    public class AsyncBaseTask
    {
        /// <summary>
        /// A slot for the caller's own data; the task code here never reads or writes it.
        /// </summary>
        public object Tag;
        /// <summary>
        /// Volatile because stop() usually runs on the UI thread while a worker thread reads the
        /// flag, so the worker must not keep a cached value.
        /// </summary>
        protected volatile bool _stop;

        public bool Stop {
            get { return _stop; }
        }
        /// <summary>
        /// Only sets the flag. A sign or notify request already under way still runs to the end,
        /// and the next check of _stop ends the work.
        /// </summary>
        public virtual void stop() {
            _stop = true;
        }
    }

	/// <summary>
	/// One-shot download. It resolves either a filename or a gid/rid pair to a signed object, then
	/// streams that object block by block through progress events.
	/// </summary>
	public class AsyncDownloadTask : AsyncBaseTask 
	{
		/// <summary>
		/// Each run raises at most one of eventError or eventSuccess. A cancelled run that fails
		/// raises neither.
		/// </summary>
		public event TaskEventHandler eventError;
		public event TaskEventHandler eventSuccess;
		/// <summary>
		/// Raised once per downloaded block with that block's bytes. If no handler is attached,
		/// Notify drops the event, so the data never reaches the caller.
		/// </summary>
		public event TaskEventHandler eventProgress;

        /// <summary>
        /// A download defaults to shared; that default only affects the filename form of load.
        /// </summary>
        public AsyncDownloadTask() {
            eventError = null;
            eventSuccess = null;
            _filename = null;
            _session = null;
            _shared = true;
            _gid = 0;
            _rid = null;
        }

        /// <summary>
        /// A task runs once; a second load call is ignored because _session is already set.
        /// </summary>
        public void load(string session, string filename, bool shared) {
            if (_session != null)
                return;
            _session = session;
            _filename = filename;
            _shared = shared;
            // AddTask uses the manager's thread pool, so InitFromMainHandle must have run before
            // any load call.
            AsyncTaskManager.Instance().AddTask(new WaitCallback(TaskThreadCallback), this);
        }

        /// <summary>
        /// Leaves _filename null, which sends the worker to the op=0 branch. _shared is set but not
        /// used on this path.
        /// </summary>
        public void load(string session, uint gid, string rid) {
            if (_session != null)
                return;
            _session = session;
            _gid = gid;
            _rid = rid;
            AsyncTaskManager.Instance().AddTask(new WaitCallback(TaskThreadCallback), this);
        }

        /// <summary>
        /// Worker-thread body: get a signed request, then download the object block by block.
        /// </summary>
        private void TaskThreadCallback(object state) {
            if (_stop) return;
            Hashtable ht = null;
            // A filename selects the op=1 sign request; otherwise the gid/rid pair is sent with
            // op=0.
            if (_filename != null)
            {
                // The filename is sent in hex-encoded form, not as raw text, in the query string.
                string sFilename = Utils.HexEncode(_filename);
                ht = Utils.FetchUrlAsHash(MiniOSS.API_BASE_URL + "o_req_get_sign.php?op=1&sessionid=" + _session
                    + "&filename=" + sFilename + "&shared=" + (_shared ? 1 : 0));
            }
            else
            {
                // _gid is written in decimal by string concatenation. _rid is appended as given.
                ht = Utils.FetchUrlAsHash(MiniOSS.API_BASE_URL + "o_req_get_sign.php?op=0&sessionid=" + _session
                    + "&gid=" + _gid + "&rid=" + _rid);
            }

            // Each failure path re-checks _stop so a cancelled task raises no events.
            if (ht == null) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_CONNECT_SERVER, "连接签名服务器失败。"));
                return;
            }
            string sRet = (string)ht["ret"];
            // ret "0" means the server refused; code and msg come from its reply.
            if (sRet == "0") {
                if (_stop) return;
                // The reply's code must be a decimal integer string. Otherwise Int32.Parse throws
                // on the worker thread and no event is raised.
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, Int32.Parse((string)ht["code"]), (string)ht["msg"]));
                return;
            }
            if (_stop) return;
            string bucketName = (string)ht["bucketname"];
            string objectName = (string)ht["objectname"];
            string sign = (string)ht["sign"];
            // The date goes with the signature into get_object as a pair, both taken from the same
            // reply.
            string datetime = (string)ht["date"];
            // The download polls onBreakCheck so stop() can end it between blocks.
            MiniOSS.GetObjectInfos gi = MiniOSS.get_object(bucketName, objectName, sign, datetime, onDownloadNotify, onBreakCheck, null);
            if (gi == null) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_DOWNFILE, "下载文件失败。"));
                return;
            }
            // Success is reported even if the task was stopped after the download finished.
            AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventDownloadSuccess(this, gi.FileSize, gi.MD5));
        }

        /// <summary>
        /// Passed to the MiniOSS transfer as its break callback. It returns true once stop() has
        /// run.
        /// </summary>
        private bool onBreakCheck()
        {
            return _stop;
        }

        /// <summary>
        /// Runs on the worker thread once per block; the buffer is queued for the UI thread to
        /// consume.
        /// </summary>
        private void onDownloadNotify(int iBlockIndex, long iCurrValue, long iMaxValue, byte[] szBuffer)
        {
            // The block buffer is handed to the event as is. The handler reads it later on the UI
            // thread, after this block has been delivered.
            AsyncTaskManager.Instance().Notify(eventProgress, new TaskEventDownloadProgress(this, iBlockIndex, iCurrValue, iMaxValue, szBuffer));
        }

        /// <summary>
        /// When non-null, selects the op=1 filename request in the worker.
        /// </summary>
        string _filename;

        /// <summary>
        /// Besides carrying the session id, a non-null value marks the task as started and blocks
        /// any further load call.
        /// </summary>
        string _session;

        bool _shared;

        /// <summary>
        /// Used only on the gid/rid path; its starting value is 0.
        /// </summary>
        uint _gid;

        string _rid;
	}

    //上传任务
    //使用指定的sessionid上传到签名服务器创建的objectName
	public class AsyncUploadTask : AsyncBaseTask
	{
		/// <summary>
		/// These three events follow the same rules as the download's: at most one terminal event
		/// per run, and progress events are dropped when no handler is attached.
		/// </summary>
		public event TaskEventHandler eventError;
		public event TaskEventHandler eventSuccess;
		public event TaskEventHandler eventProgress;

		/// <summary>
		/// Unlike a download, an upload defaults to not shared.
		/// </summary>
		public AsyncUploadTask() {
			eventError = null;
            eventSuccess = null;
            _fullpath = null;
            _filename = null;
			_session = null;
            _shared = false;
            _filedata = null;
		}

        /// <summary>
        /// Quick upload keyed only by content hash, with no filename or share flag and no
        /// completion notice.
        /// </summary>
        public void upload(string session, string fullpath) {
            // _filename and _shared keep their constructor values, since the quick request sends
            // neither.
            if (_session != null)
                return;
            _session = session;
            _fullpath = fullpath;
            AsyncTaskManager.Instance().AddTask(new WaitCallback(TaskThreadCallbackReslib), this);
        }

        /// <summary>
        /// Uploads from a file on disk. The file is read twice, first to hash it and then to send
        /// it.
        /// </summary>
        public void upload(string session, string fullpath, string filename, bool shared) {
            if (_session != null)
                return;
            _session = session;
            _fullpath = fullpath;
            _filename = filename;
            _shared = shared;
            AsyncTaskManager.Instance().AddTask(new WaitCallback(TaskThreadCallback), this);
        }

        /// <summary>
        /// The array is kept by reference, not copied. The caller must leave it unchanged until the
        /// task ends, because it is hashed and sent later on the worker.
        /// </summary>
        public void upload(string session, byte[] filedata, string filename, bool shared) {
            if (_session != null)
                return;
            _session = session;
            _filedata = filedata;
            _filename = filename;
            _shared = shared;
            AsyncTaskManager.Instance().AddTask(new WaitCallback(TaskThreadCallbackByte), this);
        }

        /// <summary>
        /// Same flow as the file upload but hashes and sends the in-memory bytes.
        /// </summary>
        private void TaskThreadCallbackByte(object state){
            if (_stop) return;
            // The in-memory length is the size reported both on a ret "2" skip and on a full
            // upload.
            long length = _filedata.Length;
            // The hash is sent to the signing page as content_md5. A null result means it could
            // not be computed.
            string sContentMD5 = Utils.MD5(_filedata);
            if (sContentMD5 == null) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_CALC_MD5, "计算文件的MD5失败。"));
                return;
            }
            if (_stop) return;
            // The same signed request as the file upload. Only the source of the hash and length
            // differs.
            Hashtable ht = Utils.FetchUrlAsHash(MiniOSS.API_BASE_URL + "o_req_put_sign.php?sessionid=" + _session + "&content_md5=" + sContentMD5 + "&filename=" + Utils.HexEncode(_filename) + "&shared=" + (_shared?1:0));
            if (ht == null) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_CONNECT_SERVER, "连接签名服务器失败。"));
                return;
            }
            string sRet = (string)ht["ret"];
            if (sRet == "0") {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, Int32.Parse((string)ht["code"]), (string)ht["msg"]));
                return;
            }
            // ret "2" means the service already has content with this hash, so the transfer is
            // skipped and reported as success.
            if (sRet == "2") {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventUploadSuccess(this, length));
                return;
            }
            if (_stop) return;
            string bucketName = (string)ht["bucketname"];
            string objectName = (string)ht["objectname"];
            string sign = (string)ht["sign"];
            string datetime = (string)ht["date"];
            // Needed only for the o_put_notify call after the transfer.
            string uploadId = (string)ht["upload_id"];
            // The transfer gets onBreakCheck, so a stop between progress steps can end it early.
            // The _stop check below then silences the failure.
            if (!MiniOSS.put_object(bucketName, objectName, _filedata, sign, datetime, onUploadNotify, onBreakCheck)) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_UPLOADFILE, "上传文件失败。"));
                return;
            }
            if (_stop) return;
            // After the bytes are stored, the upload id from the sign reply must be reported back
            // before success is raised.
            Hashtable ht2 = Utils.FetchUrlAsHash(MiniOSS.API_BASE_URL + "o_put_notify.php?sessionid=" + _session + "&uploadid=" + uploadId);
            if (ht2 == null) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_CONNECT_SERVER, "连接通知服务器失败。"));
                return;
            }
            // Only "0" counts as a refusal here. Any other ret value is taken as a confirmed
            // upload.
            string sRet2 = (string)ht2["ret"];
            if (sRet2 == "0") {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, Int32.Parse((string)ht2["code"]), (string)ht2["msg"]));
                return;
            }
            AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventUploadSuccess(this, length));
        }

        //文件上传任务线程调用函数
		private void TaskThreadCallback(object state) {
            if (_stop) return;
			// The size is read before hashing and is the size reported on success.
			long length = Utils.FileSize(_fullpath);
			// Hashes the file at _fullpath. An unreadable file yields null and the ERR_CALC_MD5
			// error.
			string sContentMD5 = Utils.MD5(_fullpath);
			if (sContentMD5 == null) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_CALC_MD5, "计算文件的MD5失败。"));
				return;
			}
            if (_stop) return;
            Hashtable ht = Utils.FetchUrlAsHash(MiniOSS.API_BASE_URL + "o_req_put_sign.php?sessionid=" + _session + "&content_md5=" + sContentMD5 + "&filename=" + Utils.HexEncode(_filename) + "&shared=" + (_shared?1:0));
            if (ht == null) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_CONNECT_SERVER, "连接签名服务器失败。"));
                return;
            }
            string sRet = (string)ht["ret"];
            if (sRet == "0") {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, Int32.Parse((string)ht["code"]), (string)ht["msg"]));
                return;
            }
            if (sRet == "2") {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventUploadSuccess(this, length));
                return;
            }
            if (_stop) return;
            string bucketName = (string)ht["bucketname"];
            string objectName = (string)ht["objectname"];
            string sign = (string)ht["sign"];
            string datetime = (string)ht["date"];
            string uploadId = (string)ht["upload_id"];
            // Sends the file from _fullpath. The size reported on success is still the one read
            // before hashing.
            if (!MiniOSS.put_object(bucketName, objectName, _fullpath, sign, datetime, onUploadNotify, onBreakCheck)) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_UPLOADFILE, "上传文件失败。"));
                return;
            }
            if (_stop) return;
            Hashtable ht2 = Utils.FetchUrlAsHash(MiniOSS.API_BASE_URL + "o_put_notify.php?sessionid=" + _session + "&uploadid=" + uploadId);
            if (ht2 == null) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_CONNECT_SERVER, "连接通知服务器失败。"));
                return;
            }
            string sRet2 = (string)ht2["ret"];
            if (sRet2 == "0") {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, Int32.Parse((string)ht2["code"]), (string)ht2["msg"]));
                return;
            }
            AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventUploadSuccess(this, length));
		}

        //快速文件上传使用的函数，目的是减少文件通讯过程
        private void TaskThreadCallbackReslib(object state) {
            // Follows the same steps as the other uploads but sends only the session and hash to
            // the signing page.
            if (_stop) return;
            long length = Utils.FileSize(_fullpath);
            string sContentMD5 = Utils.MD5(_fullpath);
            if (sContentMD5 == null) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_CALC_MD5, "计算文件的MD5失败。"));
                return;
            }
            if (_stop) return;
            // op=1 asks for a signature by content hash alone.
            Hashtable ht = Utils.FetchUrlAsHash(MiniOSS.API_BASE_URL + "o_req_put_sign.php?op=1&sessionid=" + _session + "&content_md5=" + sContentMD5);
            if (ht == null) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_CONNECT_SERVER, "连接签名服务器失败。"));
                return;
            }
            string sRet = (string)ht["ret"];
            if (sRet == "0") {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, Int32.Parse((string)ht["code"]), (string)ht["msg"]));
                return;
            }
            if (sRet == "2") {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventUploadSuccess(this, length));
                return;
            }
            if (_stop) return;
            string bucketName = (string)ht["bucketname"];
            string objectName = (string)ht["objectname"];
            string sign = (string)ht["sign"];
            string datetime = (string)ht["date"];

            // Unlike the other uploads, no upload id is confirmed afterwards; success follows the
            // transfer directly.
            if (!MiniOSS.put_object(bucketName, objectName, _fullpath, sign, datetime, onUploadNotify, onBreakCheck)) {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(eventError, new TaskEventError(this, (int)TaskErrorCode.ERR_UPLOADFILE, "上传文件失败。"));
                return;
            }
            // Success is raised without a final _stop check, so a stop that comes after the
            // transfer still reports success.
            AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventUploadSuccess(this, length));
        }

        /// <summary>
        /// Same break callback as the download's: MiniOSS polls it during put_object.
        /// </summary>
        private bool onBreakCheck() {
            return _stop;
        }

        /// <summary>
        /// Called from the upload on the worker thread with bytes sent so far and the total.
        /// </summary>
        private void onUploadNotify(long iCurrValue, long iMaxValue) {
            // Unlike download progress, this event carries only counts and no data.
            AsyncTaskManager.Instance().Notify(eventProgress, new TaskEventUploadProgress(this, iCurrValue, iMaxValue));
        }

        /// <summary>
        /// Set by both path overloads; stays null for the byte-array upload.
        /// </summary>
        string _fullpath;
        string _filename;
		string _session;
        bool _shared;
        /// <summary>
        /// Set only by the byte-array overload, which is the only path that reads it.
        /// </summary>
        byte[] _filedata;
	}
}
