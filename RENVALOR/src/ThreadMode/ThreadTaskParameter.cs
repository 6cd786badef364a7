/*
 * Holds a WaitCallback and its state object until a worker runs it. Yield invokes the callback
 * with that state on the worker's thread, and a null callback makes the task a no-op that still
 * counts as finished.
 */
using System.Threading;

namespace RENVALOR.ThreadMode
{
    /// <summary>
    /// 线程的任务属性封装。
    /// </summary>
    class ThreadTaskParameter
    {
        WaitCallback task_callback;
        object task_callback_params;
        /// <summary>
        /// 构造函数。就是初始化自己。
        /// </summary>
        /// <param name="callback">线程执行的函数。</param>
        /// <param name="args">传给线程执行函数的参数。</param>
        public ThreadTaskParameter(WaitCallback callback, object args)
        {
            task_callback = callback;
            task_callback_params = args;
        }
        /// <summary>
        /// 由线程触发，开始执行线程任务。
        /// </summary>
        /// <param name="th">线程的指针。</param>
        public void Yield(ThreadEntry th)
        {
            if (task_callback != null)
            {
                task_callback.Invoke(task_callback_params);
            }
        }
    }
}
