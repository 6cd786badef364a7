/*
 * Uploads one file in the background and reports the outcome through events. uploadF stores the
 * path and queues the worker on the task manager. The worker then hashes the file, asks a sign
 * server for upload data as JSON turned into a Hashtable, and hands the file to the storage
 * uploader. Error, success and progress events are raised through the manager. The inherited _stop
 * flag is read by the worker and by the uploader's break check, so a stop ends the flow. FetchUrl
 * and JsonToHash return null on failure instead of throwing.
 */
using System;
using System.Text;
using System.Net;

using RENVALOR;
using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;
using System.Collections;

namespace DataStructure
{
    public partial class AsyncUploadTaskF : AsyncBaseTask
	{
        private TaskEventHandler _onError;  // 出错
        private TaskEventHandler _onSuccess;  // 全部OK 且上传
        private TaskEventHandler _onProgress;  // 上传进度

        private string _fullpath;


        /// <summary>
        /// The accessors keep handlers in private fields so the worker can pass the combined
        /// delegate to Notify.
        /// </summary>
        public event TaskEventHandler eventError
        {
            add
            {
                _onError += value;
            }
            remove
            {
                _onError -= value;
            }
        }

        public event TaskEventHandler eventSuccess
        {
            add
            {
                _onSuccess += value;
            }
            remove
            {
                _onSuccess -= value;
            }
        }

        public event TaskEventHandler eventProgress
        {
            add
            {
                _onProgress += value;
            }
            remove
            {
                _onProgress -= value;
            }
        }

        public AsyncUploadTaskF()
		{
            _onError = null;
            _onSuccess = null;  
            _fullpath = null;
		}

        public void uploadF(string fullpath)
        {
            // The worker reads this field when it runs, so a second call before then changes which
            // file it uploads.
            _fullpath = fullpath;

            // This instance is passed as the state, but the callback reads its fields directly and
            // ignores the argument.
            AsyncTaskManager.Instance().AddTask(TaskThreadCallbackReslibF, this);
        }


        /// <summary>
        /// Upload flow: hash the file, ask the sign server, then upload to storage; _stop is
        /// checked before every event so a stopped task stays silent.
        /// </summary>
        private void TaskThreadCallbackReslibF(object state)
        {
            if (_stop) return;

            // The size is taken before hashing and is reported by both success paths.
            long fileSize = Utils.FileSize(_fullpath);
            string md5 = Utils.MD5(_fullpath);
            if (md5 == null)
            {
                if (_stop) return;
                // Error codes: -1 hashing, -2 sign server unreachable or bad JSON, -4 upload
                // failed; server codes come through unchanged.
                AsyncTaskManager.Instance().Notify(_onError, new TaskEventError(this, (int)TaskErrorCode.ERR_CALC_MD5, "计算文件的MD5失败。"));
                return;
            }

            // 获取签名信息
            if (_stop) return;
            // The hash goes out as the content_md5 query value, and the server's reply decides the
            // next step.
            Hashtable data = FetchUrlAsHash(RENVALOR.OSS.MiniOSS.API_BASE_URL + "o_req_put_sign.php?content_md5=" + md5);
            if (data == null)
            {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(_onError, new TaskEventError(this, (int)TaskErrorCode.ERR_CONNECT_SERVER, "连接签名服务器失败。"));
                return;
            }


            // Any ret other than "0" or "2" continues to the upload.
            String ret = (String)data["ret"];

            // 返回失败的结果
            if (ret == "0")
            {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(_onError, new TaskEventError(this, Int32.Parse((String)(data["code"])), (String)(data["msg"])));                
                return;
            }
            else if (ret == "2")
            {
                if (_stop) return;
                // This success reports the full file size even though no bytes were sent.
                AsyncTaskManager.Instance().Notify(_onSuccess, new TaskEventUploadSuccess(this, fileSize));             
                // 表示已经存在了相同的文件
                return;
            }

            if (_stop) return;
            // These four values from the sign reply go to put_object unchanged.
            string bucket = (String)data["bucketname"];
            string objectname = (String)data["objectname"];
            string sign = (String)data["sign"];
            string date = (String)data["date"];



            // 调用上传资源
            if (!RENVALOR.OSS.MiniOSS.put_object(bucket, objectname, _fullpath, sign, date, onUploadNotify, onBreakCheck))
            {
                if (_stop) return;
                AsyncTaskManager.Instance().Notify(_onError, new TaskEventError(this, (int)TaskErrorCode.ERR_UPLOADFILE, "上传文件失败。"));                
                return;
            }

            // Unlike the other notifications, this one is not preceded by a _stop check.
            AsyncTaskManager.Instance().Notify(_onSuccess, new TaskEventUploadSuccess(this, fileSize));             

        }






        /// <summary>
        /// The caller needs only one null check, because a network failure and unparsable JSON both
        /// come back as null.
        /// </summary>
        public Hashtable FetchUrlAsHash(string _url)
        {
            string data = FetchUrl(_url);
            if (data == null) return null;           
            return JsonToHash(data);
        }

        public static string FetchUrl(string _url)
        {
            try
            {
                WebClient _WebClient = new WebClient();
                // If the server asks for authentication, the current Windows user's credentials
                // are sent.
                _WebClient.Credentials = CredentialCache.DefaultCredentials;
                byte[] recv_data = _WebClient.DownloadData(_url);

                // A leading UTF-8 byte order mark is stripped so the JSON parser starts at the
                // first real character; for example, the bytes EF BB BF 7B 7D become "{}".
                if (recv_data.Length >= 3 && recv_data[0] == 0xEF && recv_data[1] == 0xBB && recv_data[2] == 0xBF)
                {
                    byte[] t = new byte[recv_data.Length - 3];
                    Array.Copy(recv_data, 3, t, 0, t.Length);
                    return Encoding.UTF8.GetString(t);     
                }
                else
                {
                    return Encoding.UTF8.GetString(recv_data);     
                }
            }
            catch
            {
                // Any exception, including an HTTP error status, ends here as null.
                return null;
            }
        }

        /// <summary>
        /// Only top-level properties are copied, each converted as a string; null JSON gives an
        /// empty table, invalid JSON gives null.
        /// </summary>
        public static Hashtable JsonToHash(String json)
        {
            try
            {
                Hashtable h = new Hashtable();
                // A JSON array or scalar fails this cast, and the catch turns that into null.
                Newtonsoft.Json.Linq.JObject jsonObject = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(json);
                if (jsonObject == null) return h;
                foreach (Newtonsoft.Json.Linq.JToken c in Newtonsoft.Json.Linq.Extensions.AsJEnumerable(jsonObject))
                {
                    Newtonsoft.Json.Linq.JProperty p = (Newtonsoft.Json.Linq.JProperty)c;
                    h[p.Name] = Utils.JPropertyToObj(p.Value, typeof(String));
                }
                return h;
            }
            catch
            {
                return null;
            }
        }


        ///////////// OSS 上传函数处理过程 ///////////////

        private bool onBreakCheck()
        {
            // The uploader calls this to decide whether to abort, so setting _stop also stops a
            // transfer in progress.
            return _stop;
        }


        /// <summary>
        /// Runs once per progress step reported by the uploader, passing bytes sent and total.
        /// </summary>
        private void onUploadNotify(long iCurrValue, long iMaxValue)
        {
            // There is no _stop check here, so progress events stop only once the uploader
            // consults onBreakCheck.
            AsyncTaskManager.Instance().Notify(_onProgress, new TaskEventUploadProgress(this, iCurrValue, iMaxValue)); 

        }

    }
}
