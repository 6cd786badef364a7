/*
 * Binds a TaskEventHandler to one TaskEvent for later delivery; if the event's task has Stop set,
 * Dispatch drops the event without calling the handler.
 */
using RENVALOR.AsyncTask;

namespace RENVALOR.AsyncTaskEvent
{
    // 参数化
    class TaskEventHandlerParam
    {
        TaskEventHandler _handler;
        private TaskEvent _taskEvent;

        public TaskEventHandlerParam(TaskEventHandler handler, TaskEvent taskEvent)
        {
            _handler = handler;
            _taskEvent = taskEvent;
        }

        public void Dispatch()
        {
            if (_taskEvent.Task.Stop)
                return;
            _handler(_taskEvent);
        }
    }
}
