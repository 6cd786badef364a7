/*
 * Downloads one URL on a background task and reports the result through two events. A caller
 * subscribes to eventError and eventSuccess, then calls load. load stores the URL and the raw flag
 * and hands TaskThreadCallback to AsyncTaskManager. Unless the inherited _stop flag is set, the
 * callback fetches bytes with FetchUrlRaw or text with FetchUrl, then passes the matching handler
 * and a result event to the manager's Notify. The static fetch helpers can also be called on their
 * own and return null on any failure.
 */
using System;
using System.Text;
using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;

using RENVALOR;
using RENVALOR.OSS;

namespace DataStructure
{
	public class AsyncFetchurlTaskF : AsyncBaseTask
	{
        /// <summary>
        /// These handlers are read only when the callback runs, so handlers added after load may or
        /// may not be seen, depending on timing.
        /// </summary>
        private TaskEventHandler _onError;  // 出错
        private TaskEventHandler _onSuccess;  // 拉取成功 文本
        private string _url;
        /// <summary>
        /// Chooses the path in TaskThreadCallback: true delivers a TaskEventFetchurlRaw with bytes,
        /// false delivers a TaskEventFetchurl with decoded text.
        /// </summary>
        private bool _raw;  // 是否作为原始文件数据拉取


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

        public AsyncFetchurlTaskF()
		{
            _onError = null;
            _onSuccess = null;
            _url = null;
            _raw = false;
		}

        public void load(string url, bool raw = false)
        {
            // A non-null _url means load already ran, so any later call on this instance is
            // ignored, even with a different URL. load(null) leaves the guard open.
            if (_url != null)
            {
                return;
            }

            _url = url;
            _raw = raw;

            AsyncTaskManager.Instance().AddTask(TaskThreadCallback, this);
        }


        private void TaskThreadCallback(object state)
        {
            // The stop flag is checked only once, before the download starts, so a stop that
            // arrives during the download does not suppress the notification.
            if (_stop) return;

            if (_raw)
            {
                byte[] recv_data = FetchUrlRaw(_url);
                if (recv_data == null)
                {
                    // A raw failure carries null data, while a text failure (below) carries an
                    // empty string.
                    AsyncTaskManager.Instance().Notify(_onError, new TaskEventFetchurlRaw(this, null));
                }
                else
                {
                    AsyncTaskManager.Instance().Notify(_onSuccess, new TaskEventFetchurlRaw(this, recv_data));
                }
            }
            else
            {
                // FetchUrl returns null only when an exception is thrown, so an empty body arrives
                // as "" through the success event.
                string recv_data = FetchUrl(_url);

                if (recv_data == null)
                {
                    AsyncTaskManager.Instance().Notify(_onError, new TaskEventFetchurl(this, ""));
                }
                else
                {
                    AsyncTaskManager.Instance().Notify(_onSuccess, new TaskEventFetchurl(this, recv_data));
                }
            }
        }

        /////////////////////////
   

        public static byte[] FetchUrlRaw(string _url)
        {
            try
            {
                // DefaultCredentials sends the current user's credentials to servers that ask for
                // them. DownloadData throws on bad URLs, network errors and HTTP error statuses,
                // and the catch turns each of these into null.
                System.Net.WebClient _WebClient = new System.Net.WebClient();
                _WebClient.Credentials = System.Net.CredentialCache.DefaultCredentials;
                byte[] recv_data = _WebClient.DownloadData(_url);

                return recv_data;
            }
            catch
            {
                return null;
            }
        }


        public static string FetchUrl(string _url)
        {
            try
            {
                System.Net.WebClient _WebClient = new System.Net.WebClient();
                _WebClient.Credentials = System.Net.CredentialCache.DefaultCredentials;
                byte[] recv_data = _WebClient.DownloadData(_url);

                // Strips a leading UTF-8 byte order mark, because Encoding.UTF8.GetString would
                // otherwise keep it as a U+FEFF character. For example, EF BB BF 41 gives a 1-byte
                // copy that decodes to "A".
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
                return null;
            }
        }

    }
}
