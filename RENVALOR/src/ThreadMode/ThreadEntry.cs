/*
 * One worker of the custom ThreadPool: a background thread that blocks on an AutoResetEvent and
 * runs the ThreadTaskParameter handed to it by TriggerRun. It then clears that parameter and
 * reports back through NotifyThreadTaskFinish, so the pool marks it idle and dispatches the next
 * task. The pool sets Idle under its own lock, and Stop wakes the thread so it sees the pool's
 * stop flag and exits.
 */
using System.Threading;

namespace RENVALOR.ThreadMode
{
    /// <summary>
    /// 线程入口类。封装线程入口所需的一切变量和接口函数。
    /// </summary>
    class ThreadEntry
    {
        ThreadTaskParameter _thread_task_param; //线程当前的任务参数。
        AutoResetEvent _autoevent;              //线程自动重设事件的句柄。用于线程的等待和触发。
        ThreadPool _pool;                       //指向线程池的指针。
        Thread _thread;                         //线程本体的指针。
        int _index;                             //线程自己在线程池中的编号。

        /// <summary>
        /// 表明当前线程是否有正在执行的任务。
        /// </summary>
        public bool Idle { get; set; }

        /// <summary>
        /// 构造函数。初始化变量和线程。
        /// </summary>
        /// <param name="vp">线程池指针。</param>
        /// <param name="start">线程入口点。</param>
        /// <param name="n">线程编号。</param>
        public ThreadEntry(ThreadPool vp, ParameterizedThreadStart start, int n)
        {
            Idle = true;

            _thread_task_param = null;
            _pool = vp;
            _index = n;
            _autoevent = new AutoResetEvent(false);
            _thread = new Thread(start);
            _thread.Name = "PoolThread：" + (_index + 1);
            _thread.IsBackground = true;
            // The entry passes itself as the start argument; ThreadPool.ThreadEntryProc casts it
            // back and calls Run.
            _thread.Start(this);
        }

        /// <summary>
        /// 线程入口函数。等待自动重设事件的激活，激活后执行任务。
        /// </summary>
        public void Run()
        {
            while (true)
            {
                // An AutoResetEvent lets one wait through per Set, so each TriggerRun or Stop
                // wakes this loop once.
                _autoevent.WaitOne();

                if (_pool.stop) return;

                if (_thread_task_param != null)
                {
                    _thread_task_param.Yield(this);
                    // Cleared before notifying, because the pool may give this entry a new task
                    // from inside NotifyThreadTaskFinish, and clearing afterwards would lose that
                    // task.
                    _thread_task_param = null;

                    if (_pool.stop) return;
                    _pool.NotifyThreadTaskFinish(_index);
                }
            }
        }

        /// <summary>
        /// 触发线程执行。
        /// </summary>
        /// <param name="taskparams">待执行的任务对应的参数。</param>
        public void TriggerRun(ThreadTaskParameter taskparams)
        {
            // A null parameter leaves the thread asleep.
            if (taskparams != null)
            {
                _thread_task_param = taskparams;
                _autoevent.Set();
            }
        }

        public void Stop(bool bForce)
        {
            // Set wakes a waiting Run so it returns on the pool's stop flag; bForce aborts the
            // thread instead of letting a running task finish.
            _autoevent.Set();
            if (bForce) _thread.Abort();
        }
    }
}
