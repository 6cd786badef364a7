/*
 * A fixed-size worker pool with its own task list. The Add methods queue a WaitCallback at either
 * end and call DispatchTask, which pairs the first idle ThreadEntry with the front task and wakes
 * it. Each worker that finishes calls NotifyThreadTaskFinish, which marks it idle and dispatches
 * again, so queued tasks drain one per completion without a separate scheduler thread. Two Mutexes
 * guard the thread array and the task list, and when both are held the thread-list lock is taken
 * first.
 */
using System.Collections.Generic;
using System.Threading;

namespace RENVALOR.ThreadMode
{
    /// <summary>
    /// 线程池类。封装线程池所需的一切变量和接口函数。
    /// </summary>
    class ThreadPool
    {
        /// <summary>
        /// Workers read this after each wake-up and after each task; it is volatile so they see the
        /// write made by Stop.
        /// </summary>
        public volatile bool stop;
        LinkedList<ThreadTaskParameter> _threadtaskList; //存储任务集合的链表。
        Mutex _threadtaskList_lock;                      //任务集合的同步锁。

        ThreadEntry[] _threads;   //存储线程集合的列表。
        Mutex _threadlist_lock;   //线程集合的同步锁。

        /// <summary>
        /// 构造函数：初始化变量和线程。
        /// </summary>
        /// <param name="iThreadNumber">线程池中的线程总数。</param>
        public ThreadPool(int iThreadNumber)
        {
            // A zero or negative count falls back to 3 threads.
            if (iThreadNumber <= 0)
                iThreadNumber = 3;

            _threads = new ThreadEntry[iThreadNumber];
            for (int i = 0; i < _threads.Length; ++i)
                _threads[i] = new ThreadEntry(this, ThreadEntryProc, i);

            // The workers created above only wait on their events until a task arrives, so the
            // locks can be created after them.
            _threadlist_lock = new Mutex();
            _threadtaskList = new LinkedList<ThreadTaskParameter>();
            _threadtaskList_lock = new Mutex();
        }

        /// <summary>
        /// 停止线程池中线程的执行。
        /// </summary>
        public void Stop(bool bForce)
        {
            // Later calls do nothing. Tasks still in the list are not run once the workers have
            // returned.
            if (stop) return;

            stop = true;

            _threadlist_lock.WaitOne();
            for (int n = 0; n < _threads.Length; ++n) _threads[n].Stop(bForce);
            _threadlist_lock.ReleaseMutex();
        }

        /// <summary>
        /// 调度任务。查找空闲线程和待执行的任务，如果找到，触发线程执行任务。
        /// </summary>
        void DispatchTask()
        {
            int iDestThreadIndex = -1;

            // The thread-list lock is held from choosing an idle entry until that entry is marked
            // busy, so two concurrent dispatches cannot give tasks to the same worker.
            _threadlist_lock.WaitOne();
            int i = 0;
            for (i = 0; i < _threads.Length; ++i)
            {
                if (_threads[i].Idle)
                {
                    iDestThreadIndex = i;
                    break;
                }
            }

            // No idle worker: the task stays queued until some worker finishes and dispatches
            // again.
            if (iDestThreadIndex < 0)
            {
                _threadlist_lock.ReleaseMutex();
                return;
            }

            ThreadTaskParameter destTaskParams = null;


            _threadtaskList_lock.WaitOne();
            if (_threadtaskList.Count > 0)
            {
                destTaskParams = _threadtaskList.First.Value;
                _threadtaskList.RemoveFirst();
            }
            _threadtaskList_lock.ReleaseMutex();

            // Nothing is queued, so the idle worker stays idle.
            if (destTaskParams == null)
            {
                _threadlist_lock.ReleaseMutex();
                return;
            }

            _threads[iDestThreadIndex].Idle = false;
            _threadlist_lock.ReleaseMutex();

            // Woken outside the locks; the entry is already marked busy, so no other dispatch can
            // pick it in the meantime.
            _threads[iDestThreadIndex].TriggerRun(destTaskParams);
        }

        /// <summary>
        /// 调度任务接口函数。外部通知某个线程任务执行完毕。
        /// 线程池将会调度器设为空闲，并触发执行一次待执行任务调度。
        /// </summary>
        /// <param name="idx">编号。</param>
        public void NotifyThreadTaskFinish(int idx)
        {
            // Runs on the finishing worker's own thread, so the dispatch that follows may hand the
            // next queued task back to that same worker.
            _threadlist_lock.WaitOne();
            _threads[idx].Idle = true;
            _threadlist_lock.ReleaseMutex();
            DispatchTask();
        }

        /// <summary>
        /// 线程本体执行的入口函数。
        /// </summary>
        /// <param name="obj">线程自己的结构指针。</param>
        void ThreadEntryProc(object obj)
        {
            ThreadEntry th = (ThreadEntry)obj;
            th.Run();
        }

        /// <summary>
        /// 添加任务到线程池。外部的接口函数。
        /// 初始化变量，触发线程执行任务。
        /// </summary>
        /// <param name="callback">线程需要执行的函数。</param>
        public bool AddThreadTaskLast(WaitCallback callback)
        {
            return AddThreadTaskLast(callback, null);
        }
        /// <summary>
        /// Appends to the back, so tasks added this way run in arrival order; it always returns
        /// true.
        /// </summary>
        public bool AddThreadTaskLast(WaitCallback callback, object state)
        {
            _threadtaskList_lock.WaitOne();
            _threadtaskList.AddLast(new ThreadTaskParameter(callback, state));
            _threadtaskList_lock.ReleaseMutex();
            DispatchTask();
            return true;
        }
        public bool AddThreadTaskToFirst(WaitCallback callback)
        {
            return AddThreadTaskToFirst(callback, null);
        }
        /// <summary>
        /// Puts the task at the front so it is dispatched next, ahead of everything already queued.
        /// </summary>
        public bool AddThreadTaskToFirst(WaitCallback callback, object state)
        {
            _threadtaskList_lock.WaitOne();
            _threadtaskList.AddFirst(new ThreadTaskParameter(callback, state));
            _threadtaskList_lock.ReleaseMutex();
            DispatchTask();
            return true;

        }
    }
}
