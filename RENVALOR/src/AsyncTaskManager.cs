/*
 * Process-wide hub that runs work on a thread pool and routes task events back to the thread that
 * owns a window. Worker code calls Notify, which queues the handler with its event and posts a
 * window message to the registered handle. Calling DispatchAll in response drains the queue and
 * runs each handler's Dispatch on the calling thread. InitFromMainHandle must run before any other
 * member, because the queue, pool and timer manager stay null until then.
 */
using System;

using RENVALOR.AsyncTask;
using RENVALOR.AsyncTaskEvent;
using System.Runtime.InteropServices;
using RENVALOR.ThreadMode;
using System.Threading;
using ThreadPool = RENVALOR.ThreadMode.ThreadPool;
using RENVALOR.OSS;

namespace RENVALOR {
    public class AsyncTaskManager
    {
        private static volatile AsyncTaskManager _instance = null;
        private static readonly object lockobject = new object();

        /// <summary>
        /// Double-checked locking: the volatile field lets the unlocked first check see a fully
        /// built instance, and the lock stops two threads from each creating one.
        /// </summary>
        public static AsyncTaskManager Instance() {
            if (_instance == null) {
                lock (lockobject) {
                    if (_instance == null)
                        _instance = new AsyncTaskManager();
                }
            }
            return _instance;
        }

        [DllImport("user32.dll")]
        private static extern bool PostMessage(uint hwnd, int msg, int wParam, uint lParam);

        private AsyncTaskManager() {
            _msgID = 0;
            _notifyHandle = 0;
            _taskEventQueue = null;
            _threadPool = null;
            _task_timer_mgr = null;
        }

        public bool InitFromMainHandle(int iThreadNumber, int msgID, IntPtr handle, string sApiBaseAddr) 
        {
            // A second call returns true straight away and ignores its arguments, so the first
            // pool size, message ID and handle stay in effect.
            if (_taskEventQueue != null)
                return true;

            _taskEventQueue = new SafeQueue<TaskEventHandlerParam>();
            _threadPool = new ThreadPool(iThreadNumber);
            _msgID = msgID;
            // The handle is narrowed to 32 bits to match the uint hwnd parameter in the
            // PostMessage declaration.
            _notifyHandle = (uint)(int)handle;

            _task_timer_mgr = new AsyncTimerManagerTask();
            _task_timer_mgr.start();

            MiniOSS.API_BASE_URL = sApiBaseAddr;
            return true;
        }

        public void Shutdown(bool bForce = false) {
            if (_threadPool != null) {
                _threadPool.Stop(bForce);
                _threadPool = null;
            }
            // Clearing the queue lets a later InitFromMainHandle build everything again.
            _taskEventQueue = null;
            _msgID = 0;
            _notifyHandle = 0;
            _task_timer_mgr = null;
        }

        public void AddTimer(AsyncTimerTask t) {
            _task_timer_mgr.add_timer(t);
        }

        public void DelTimer(AsyncTimerTask t) {
            _task_timer_mgr.del_timer(t);
        }

        public void AddTask(WaitCallback callback, object state) {
            _threadPool.AddThreadTaskLast(callback, state);
        }

        public void Notify(TaskEventHandler handler, TaskEvent taskEvent) {
            // With a null handler the event is dropped and no message is posted.
            if (handler != null) {
                _taskEventQueue.Enqueue(new TaskEventHandlerParam(handler, taskEvent));
                // With no handle registered, events pile up until something calls DispatchAll
                // directly.
                if (_notifyHandle != 0)
                    PostMessage(_notifyHandle, _msgID, 0, 0);
            }
        }

        public void DispatchAll() {
            _taskEventQueue.DequeueAll(TaskEventObjectHandler);
        }

        void TaskEventObjectHandler(TaskEventHandlerParam handler) {
            handler.Dispatch();
        }

        private int _msgID;
        private uint _notifyHandle;
        private SafeQueue<TaskEventHandlerParam> _taskEventQueue;
        private ThreadPool _threadPool;
        private AsyncTimerManagerTask _task_timer_mgr;
    }
}
