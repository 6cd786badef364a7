/*
 * Fetches one URL on a task queued through AsyncTaskManager and reports the result as text or raw
 * bytes. load stores the URL and mode and queues TaskThreadCallback. The callback picks
 * Utils.FetchUrlRaw or Utils.FetchUrl by _raw, then notifies eventSuccess with the result or
 * eventError.
 */
using System;
using RENVALOR.AsyncTaskEvent;

namespace RENVALOR.AsyncTask
{
    public class AsyncFetchurlTask : AsyncBaseTask
    {
        public event TaskEventHandler eventError;
        public event TaskEventHandler eventSuccess;

        private string _url;
        private bool _raw;

        public AsyncFetchurlTask()
        {
            eventError = null;
            eventSuccess = null;

            _url = null;
            _raw = false;
        }

        public void load(string url, bool raw = false)
        {
            // Only the first load takes effect, since a set _url makes later calls return at once.
            if (_url != null) return;

            _url = url;
            _raw = raw;
            AsyncTaskManager.Instance().AddTask(TaskThreadCallback, this);
        }

        private void TaskThreadCallback(Object state)
        {
            if (_stop) return;

            if (_raw)
            {
                byte[] res = Utils.FetchUrlRaw(_url);
                if (res == null)
                {
                    // Error events keep the payload type of the chosen mode: null bytes here, an
                    // empty string in the text branch.
                    AsyncTaskManager.Instance().Notify(eventError, new TaskEventFetchurlRaw(this, null));
                    return;
                }
                AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventFetchurlRaw(this, res));
            }
            else
            {
                string res = Utils.FetchUrl(_url);
                if (res == null)
                {
                    AsyncTaskManager.Instance().Notify(eventError, new TaskEventFetchurl(this, ""));
                    return;
                }
                AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventFetchurl(this, res));
            }
        }
    }
}
