/*
 * Event payload types that an asynchronous task hands to its handler. Each subclass passes the
 * originating AsyncBaseTask to the TaskEvent base and keeps one outcome in public fields: a cached
 * image, fetched text, an error code and message, upload or download progress and completion, or
 * an elapsed timer interval. AsyncTaskManager.Notify queues one of these together with a handler,
 * and DispatchAll later delivers it on the thread that drains the queue.
 */
using System;

namespace RENVALOR.AsyncTaskEvent
{
    public class TaskEventCacheSuccess : TaskEvent
    {
        public System.Drawing.Image content;

        public TaskEventCacheSuccess(AsyncTask.AsyncBaseTask _task, System.Drawing.Image _content)
            : base(_task)
        {
            content = _content;
        }
    }

    public class TaskEventFetchurl : TaskEvent
    {
        public string content;

        public TaskEventFetchurl(AsyncTask.AsyncBaseTask _task, string _content)
            : base(_task)
        {
            content = _content;
        }
    }

    public class TaskEventError : TaskEvent
    {
        /// <summary>
        /// The meaning of each code is left to whoever raises the error, so ErrMsg is the only
        /// readable description.
        /// </summary>
        public int ErrCode;
        public string ErrMsg;

        public TaskEventError(AsyncTask.AsyncBaseTask _task, int _code, string _errmsg)
            : base(_task)
        {
            ErrCode = _code;
            ErrMsg = _errmsg;
        }
    }

    public class TaskEventUploadProgress : TaskEvent
    {
        /// <summary>
        /// Progress is CurrValue out of MaxValue, e.g. 512 of 2048 is 25%; a consumer working out a
        /// percentage must handle MaxValue being zero.
        /// </summary>
        public long CurrValue;
        public long MaxValue;

        public TaskEventUploadProgress(AsyncTask.AsyncBaseTask _task, long iCurrValue, long iMaxValue)
            : base(_task)
        {
            CurrValue = iCurrValue;
            MaxValue = iMaxValue;
        }
    }

    public class TaskEventUploadSuccess : TaskEvent
    {
        public long FileSize;

        public TaskEventUploadSuccess(AsyncTask.AsyncBaseTask _task, long iFileSize)
            : base(_task)
        {
            FileSize = iFileSize;
        }
    }

    public class TaskEventDownloadProgress : TaskEvent
    {
        /// <summary>
        /// Tells which block Buffer belongs to, so a receiver can place the chunk correctly.
        /// </summary>
        public long BlockIndex;
        public long CurrValue;
        public long MaxValue;
        public byte [] Buffer;

        /// <summary>
        /// iBlockIndex arrives as an int and is widened into the long BlockIndex field.
        /// </summary>
        public TaskEventDownloadProgress(AsyncTask.AsyncBaseTask _task, int iBlockIndex, long iCurrValue, long iMaxValue, byte [] szBuffer)
            : base(_task)
        {
            BlockIndex = iBlockIndex;
            CurrValue = iCurrValue;
            MaxValue = iMaxValue;
            // Only the array reference is stored, so later writes by the sender to that same array
            // show up in this event.
            Buffer = szBuffer;
        }
    }

    public class TaskEventDownloadSuccess : TaskEvent
    {
        public long MaxValue;
        /// <summary>
        /// A hash string for the finished download, which a receiver can compare against an
        /// expected value.
        /// </summary>
        public string MD5;

        public TaskEventDownloadSuccess(AsyncTask.AsyncBaseTask _task, long iMaxValue, string sMD5)
            : base(_task)
        {
            MaxValue = iMaxValue;
            MD5 = sMD5;
        }
    }

    public class TaskEventTimerElapse : TaskEvent
    {
        /// <summary>
        /// Milliseconds is the interval reported by the timer task that raised this event.
        /// </summary>
        public int Milliseconds;

        public TaskEventTimerElapse(AsyncTask.AsyncBaseTask _task, int iMilliseconds)
            : base(_task)
        {
            Milliseconds = iMilliseconds;
        }
    }
}
