/*
 * Drives the registered AsyncTimerTask objects from one background loop. start queues
 * TaskThreadCallback, which wakes about every 10 ms and notifies eventElapse with the measured
 * gap. The constructor subscribes AsyncTimerManagerTask_eventTick to that event, and that handler
 * passes the gap to each registered timer's add_tick. Timers added or removed during that pass are
 * held in side lists and applied once it ends.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using RENVALOR.AsyncTaskEvent;

namespace RENVALOR.AsyncTask
{
    public class AsyncTimerManagerTask : AsyncBaseTask
    {
        public event TaskEventHandler eventElapse;

        private LinkedList<AsyncTimerTask> _threadtaskList;
        private LinkedList<AsyncTimerTask> _add_list;
        private LinkedList<AsyncTimerTask> _del_list;
        /// <summary>
        /// True while _threadtaskList is being enumerated. A LinkedList changed inside foreach
        /// throws InvalidOperationException, so add_timer and del_timer queue their change instead,
        /// as happens for calls made from a tick handler during the pass.
        /// </summary>
        private bool _in_foreach;
        private bool _init;

        public AsyncTimerManagerTask()
        {
            eventElapse = null;
            _in_foreach = false;
            _init = false;
            _threadtaskList = new LinkedList<AsyncTimerTask>();
            _add_list = new LinkedList<AsyncTimerTask>();
            _del_list = new LinkedList<AsyncTimerTask>();
            eventElapse += new TaskEventHandler(AsyncTimerManagerTask_eventTick);
        }

        public void add_timer(AsyncTimerTask t)
        {
            if (_in_foreach)
                _add_list.AddFirst(t);
            else
                _threadtaskList.AddLast(t);
        }

        public void del_timer(AsyncTimerTask t)
        {
            if (_in_foreach)
                _del_list.AddFirst(t);
            else
                _threadtaskList.Remove(t);
        }

        public void start()
        {
            // _init makes repeated start calls queue only one loop.
            if (_init) return;
            AsyncTaskManager.Instance().AddTask(TaskThreadCallback, this);
            _init = true;
        }

        public override void stop()
        {
            _stop = true;
        }

        private void AsyncTimerManagerTask_eventTick(TaskEvent t)
        {
            TaskEventTimerElapse te = (TaskEventTimerElapse)t;

            // A zero or negative gap advances nothing and leaves the pending lists untouched.
            if (te.Milliseconds <= 0) return;

            _in_foreach = true;

            foreach (AsyncTimerTask i in _threadtaskList)
            {
                i.add_tick(te.Milliseconds);
            }

            _in_foreach = false;

            // Queued additions are applied before queued removals, so a timer added and removed in
            // the same pass ends up removed. Queued timers go to the front, unlike add_timer
            // outside a pass, which appends.
            foreach (AsyncTimerTask i in _add_list)
            {
                _threadtaskList.AddFirst(i);
            }
            foreach (AsyncTimerTask i in _del_list)
            {
                _threadtaskList.Remove(i);
            }
            _add_list.Clear();
            _del_list.Clear();
        }

        private void TaskThreadCallback(Object state)
        {
            DateTime prev = DateTime.Now;
            while (_stop == false)
            {
                Thread.Sleep(10);
                // Rechecking after the sleep keeps a stop made during it from sending one more
                // elapse.
                if (_stop) break;
                // The real gap is often longer than the 10 ms sleep, and the int cast drops
                // fractions, so a 15.7 ms gap reports 15.
                DateTime newtm = DateTime.Now;
                // The whole gap in milliseconds, seconds included: 1.2 s reports as 1200.
                AsyncTaskManager.Instance().Notify(eventElapse, new TaskEventTimerElapse(this, (int)(newtm - prev).TotalMilliseconds));
                prev = newtm;
            }
        }
    }
}
