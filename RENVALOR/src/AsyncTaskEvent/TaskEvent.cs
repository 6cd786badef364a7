/*
 * Event objects that carry the AsyncBaseTask they belong to; TaskEventFetchurlRaw adds the bytes
 * read from a URL, so one object gives a handler both the task and its result.
 */
using System.Runtime.InteropServices;

namespace RENVALOR.AsyncTaskEvent
{
    /// <summary>
    /// 回调的通用基类
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class TaskEvent
    {
        /// <summary>
        /// TaskEventHandlerParam.Dispatch reads this task's Stop flag before it calls any handler.
        /// </summary>
        public AsyncTask.AsyncBaseTask Task;

        public TaskEvent(AsyncTask.AsyncBaseTask _task)
        {
            Task = _task;
        }
    }

    /// <summary>
    /// 读取URL原始数据之后的回调
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class TaskEventFetchurlRaw : TaskEvent
    {
        public TaskEventFetchurlRaw(AsyncTask.AsyncBaseTask _task, byte[] _content) : base(_task)
        {
            content = _content;
        }
        /// <summary>
        /// 服务器访问结果
        /// </summary>
        public byte[] content;
    }
}
