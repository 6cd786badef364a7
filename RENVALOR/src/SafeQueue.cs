/*
 * A thread-safe FIFO wrapper: every access to the inner Queue<T> happens under one lock object,
 * and DequeueAll drains the queue in a single locked step before it runs the handler.
 */
using System.Collections.Generic;

namespace RENVALOR
{
    /// <summary>
    /// 线程间安全的队列
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public sealed class SafeQueue<T>
    {
        //==================================================================================================//
        //                                                                                                  //
        //                                            私有成员变量                                          //
        //                                                                                                  //
        //==================================================================================================//
        readonly Queue<T> queue = new Queue<T>();
        /// <summary>
        /// A private lock object, so outside code cannot lock the same object and block these
        /// methods.
        /// </summary>
        readonly object lockobject = new object();

        //==================================================================================================//
        //                                                                                                  //
        //                                            公开方法                                              //
        //                                                                                                  //
        //==================================================================================================//
        public delegate void ObjectHandler(T t);

        /// <summary>
        /// 从队列中删除对象，并用处理器处理
        /// </summary>
        /// <param name="handler">Handler function</param>
        public void DequeueAll(ObjectHandler handler)
        {
            // Items are moved out under the lock and handled after it is released, so a slow
            // handler does not block producers on other threads. Items enqueued during handling,
            // including by the handler itself, wait for the next DequeueAll call.
            var taken = new Queue<T>();
            lock (lockobject)
            {
                while (queue.Count > 0)
                {
                    taken.Enqueue(queue.Dequeue());
                }
            }

            while (taken.Count > 0)
            {
                // The handler runs in FIFO order on the caller's thread. If it throws, the items
                // still in taken are never handled, because taken is local to this call.
                handler(taken.Dequeue());
            }
        }

        /// <summary>
        /// 加入一个对象到队列尾端
        /// </summary>
        /// <param name="t">Object</param>
        public void Enqueue(T t)
        {
            lock (lockobject)
            {
                queue.Enqueue(t);
            }
        }

        public T Dequeue()
        {
            T ret;
            lock (lockobject)
            {
                // On an empty queue, Queue<T>.Dequeue throws InvalidOperationException, and the
                // lock is still released.
                ret = queue.Dequeue();
            }
            return ret;
        }
    }
}
