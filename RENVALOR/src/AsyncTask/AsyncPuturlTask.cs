/*
 * Sends a byte array to a URL through Utils.PutUrl on a task queued by load. The response bytes
 * are reported as a TaskEventFetchurlRaw on eventSuccess; when PutUrl returns null, eventError
 * gets a plain TaskEvent with no payload.
 */
using System;
using RENVALOR.AsyncTaskEvent;

namespace RENVALOR.AsyncTask
{
    public class AsyncPuturlTask : AsyncBaseTask
    {
        public event TaskEventHandler eventError;
        public event TaskEventHandler eventSuccess;

        private string _url;
        private byte[] _data;

        public AsyncPuturlTask()
        {
            eventError = null;
            eventSuccess = null;

            _url = null;
            _data = null;
        }

        public void load(string url, byte[] data)
        {
            // A second load on the same instance is ignored once _url is set.
            if (_url != null) return;

            _url = url;
            _data = data;
            AsyncTaskManager.Instance().AddTask(TaskThreadCallback, this);
        }

        private void TaskThreadCallback(Object state)
        {
            if (_stop) return;

            byte[] res = Utils.PutUrl(_url, _data);
            if (res == null)
            {
                AsyncTaskManager.Instance().Notify(eventError, new TaskEvent(this));
                return;
            }

            AsyncTaskManager.Instance().Notify(eventSuccess, new TaskEventFetchurlRaw(this, res));
        }
    }
}
