/*
 * Posts a byte array to a URL on a background task and reports the server's reply through two
 * events. load takes the URL and the body and hands TaskThreadCallback to AsyncTaskManager. The
 * callback calls PutUrl, then notifies eventError with a plain TaskEvent or eventSuccess with a
 * TaskEventFetchurlRaw that carries the reply bytes. PutUrl is static and returns null on any
 * failure.
 */
using System.Text;
using System.IO;
using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;

using RENVALOR;
using RENVALOR.OSS;


using System.Drawing.Imaging;
namespace DataStructure
{
	public class AsyncPuturlTaskF : AsyncBaseTask
	{
		TaskEventHandler _onError;  // 出错
        TaskEventHandler _onSuccess;  // 提交成功
        string _url;
        byte[] _data;  // byte

        public event TaskEventHandler eventError
        {
            add
            {
                this._onError += value;
            }
            remove
            {
                this._onError -= value;
            }
        }

        /// <summary>
        /// 成功 调用
        /// </summary>
        public event TaskEventHandler eventSuccess
        {
            add
            {
                this._onSuccess += value;
            }
            remove
            {
                this._onSuccess -= value;
            }
        }

        public AsyncPuturlTaskF()
		{
            _onError = null;
            _onSuccess = null;
            _url = null;
            _data = null;
        }

		
		/// <summary>
        /// 打开 要提交数据的URL
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        public void load(string url, byte[] data)
        {
            // The non-null _url works as a one-use guard, so each instance posts at most once.
            if (_url != null)
            {
                return;
            }

            _url = url;
			_data = data;

            AsyncTaskManager.Instance().AddTask(TaskThreadCallback, this);
        }


        private  void TaskThreadCallback(object state)
        {
            // The stop flag is checked only before the request starts.
            if (_stop) return;

			byte[] recv_data = PutUrl(_url, _data);

			// Null means PutUrl caught an exception. An empty reply gives an empty array and
			// counts as success.
			if (recv_data == null)
			{
				AsyncTaskManager.Instance().Notify(_onError, new TaskEvent(this));
				return;
			}
            AsyncTaskManager.Instance().Notify(_onSuccess, new TaskEventFetchurlRaw(this, recv_data));

        }

        public static byte[] PutUrl(string url, byte[] data)
        {
			System.IO.Stream stream = null;
			StreamReader reader = null;
			try
			{
				// data must not be null. A null data throws at data.Length, and the catch maps
				// that to null and the error event.
				System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url); //创建提交表单的HttpWebRequest实例
				req.Method = "POST";
				req.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// ContentLength has to be set before GetRequestStream, and it matches the bytes
				// written below. The body is sent as form-urlencoded, so the caller must supply
				// bytes already in that form.
				req.ContentLength = data.Length;
				req.ContentType = "application/x-www-form-urlencoded";
				stream = req.GetRequestStream();
				stream.Write(data, 0, data.Length); //向Httpweprequest对象中写数据
				// The request body is closed before GetResponse so the request can complete.
				// Setting stream to null then keeps the finally block from closing it a second
				// time.
				stream.Close();
				stream = null;
				System.Net.HttpWebResponse rsp = (System.Net.HttpWebResponse)req.GetResponse();
				reader = new System.IO.StreamReader(rsp.GetResponseStream(), Encoding.UTF8);
				// The reply is read as UTF-8 text and turned back into UTF-8 bytes. StreamReader
				// drops a leading byte order mark, so callers receive the text's UTF-8 form
				// without it.
				return Encoding.UTF8.GetBytes(reader.ReadToEnd());
			}
			catch
			{
				return null;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				if (stream != null)
				{
					stream.Close();
				}
			}
        }

    }
}
