/*
 * Builds up the milliseconds passed in by the manager's add_tick and raises eventTick whenever a
 * full interval has accumulated. start registers the timer with AsyncTaskManager; stop unregisters
 * it and turns later add_tick calls into no-ops.
 */
using RENVALOR.AsyncTaskEvent;

namespace RENVALOR.AsyncTask
{
    public class AsyncTimerTask : AsyncBaseTask
    {
        public event TaskEventHandler eventTick;

        private int _tickMilliseconds;
        private int _currMilliseconds;

        public int tickMilliseconds
        {
            get { return _tickMilliseconds; }
        }

        public AsyncTimerTask()
        {
            eventTick = null;
            _stop = false;

            _tickMilliseconds = 0;
            _currMilliseconds = 0;
        }

        public void start(int tickMilliseconds)
        {
            // Only a timer whose interval is still zero or less takes the new one, so a second
            // start leaves the running interval unchanged.
            if (_tickMilliseconds <= 0)
            {
                _tickMilliseconds = tickMilliseconds;
                _currMilliseconds = 0;
                AsyncTaskManager.Instance().AddTimer(this);
            }
        }

        public override void stop()
        {
            if (_stop == false)
            {
                AsyncTaskManager.Instance().DelTimer(this);
                _stop = true;
            }
        }

        public void add_tick(int elapseMilliseconds)
        {
            if (_stop) return;
            _currMilliseconds += elapseMilliseconds;
            // Fires at most once per call and keeps the remainder: with a 100 ms interval, a 250
            // ms gap fires once and leaves 150, so the next call fires again.
            if (_currMilliseconds >= _tickMilliseconds)
            {
                if (eventTick != null)
                    eventTick(new TaskEvent(this));
                _currMilliseconds -= _tickMilliseconds;
            }
        }
    }
}
