/*
 * Runs a callback once an interval has passed since the last Start or Reset, using a
 * System.Timers.Timer whose Elapsed handler runs on a thread-pool thread. Start records the
 * activity time and replaces the inner timer, and Reset restarts it only while the service is
 * running. On each tick the callback runs only if the interval has truly passed since that time.
 * An exception from the callback stops the service, and Stop sets the flag that makes Reset
 * ignored until the next Start.
 */
using System;
using System.Timers;

namespace BelneTo.DEM.Core.Services
{
    internal class TimerService : ITimerService
    {
        #region Initialization

        protected readonly TimeSpan interval;
        protected readonly IDebugService debug;
        protected readonly bool repeat;
        protected readonly string name;
        protected Timer internalTimer;
        protected Action callBack;
        protected DateTime LastActivity;
        /// <summary>
        /// Starts as true, so a new instance stays idle and Reset does nothing until Start is
        /// called.
        /// </summary>
        protected bool isStoped = true;

        public TimerService(string name, IDebugService debug, TimeSpan interval, Action callBack = null, bool repeat = true)
        {
            this.name = name;
            this.debug = debug;
            this.interval = interval;
            this.callBack = callBack;
            this.repeat = repeat;
        }

        #endregion

        public void Start()
        {
            this.LastActivity = DateTime.Now;
            debug?.LogAlways($"TimerService: {name} service started! {this.LastActivity.ToLoggerDateTimeString()}");
            // On a restart the previous inner timer is stopped and disposed before a new one is
            // created.
            if (!this.isStoped) StopTimer();
            // When repeat is false, AutoReset is false and the timer ticks once after the
            // interval.
            this.internalTimer = new Timer(this.interval.TotalMilliseconds) { AutoReset = this.repeat };

            internalTimer.Elapsed -= InternalTimer_Elapsed;
            internalTimer.Elapsed += InternalTimer_Elapsed;

            this.internalTimer.Enabled = true;
            this.isStoped = false;
        }


        protected virtual TimeSpan GetTimeSinceLasActivity() => DateTime.Now - this.LastActivity;
        protected virtual TimeSpan GetNewTimerSpan() => this.interval - GetTimeSinceLasActivity();

        /// <summary>
        /// The comparison is strict. For example, with a 5-minute interval and activity at
        /// 10:00:00, a tick at 10:05:00.5 measures 5:00.5, which is greater than 5:00, so the
        /// callback runs.
        /// </summary>
        protected virtual bool IsExpired(DateTime time) => (time - this.LastActivity) > this.interval;


        protected virtual void InternalTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Every tick is logged at Error level, whether or not the callback runs.
            this.debug?.Log(ADebugLevel.Error, $"TimerService {this.name} on elapsed handler");
            DateTime elapsed = DateTime.Now;

            if (IsExpired(elapsed))
            {
                this.debug?.Log(ADebugLevel.Error, $"TimerService {this.name} on action execution.  {elapsed.ToLoggerDateTimeString()}");
                CallBack();
            }
        }

        protected virtual void CallBack()
        {
            try
            {
                callBack?.Invoke();
            }
            catch (Exception ex)
            {
                debug?.Log(ADebugLevel.Error, $"TimerService {this.name} exception on action execution", ex);
                // After a callback exception the service is stopped, so later ticks and Reset
                // calls do nothing until Start is called again.
                Stop();
            }
        }

        public void Reset()
        {
            // Restarting moves the deadline a full interval past now. Calls made while the service
            // is stopped are ignored.
            if (!isStoped)
            {
                debug?.LogAlways($"TimerService {this.name} service re-started!");
                StopTimer();
                Start();
            }
        }

        public void Stop()
        {
            // The flag is set before the timer is torn down, so a Reset that arrives afterwards
            // does not restart it.
            this.isStoped = true;
            StopTimer();
        }

        protected virtual void StopTimer()
        {
            debug?.LogAlways($"TimerService {this.name} service stopped!");
            if (this.internalTimer == null) return;
            // An enabled timer has auto-reset turned off, its handler removed and is then stopped.
            // An already disabled timer is only disposed.
            if (this.internalTimer.Enabled)
            {
                this.internalTimer.AutoReset = false;
                this.internalTimer.Elapsed -= InternalTimer_Elapsed;
                this.internalTimer.Stop();
            }
            this.internalTimer?.Dispose();
        }

        public void Dispose()
        {
            debug?.LogAlways($"TimerService {this.name} service disposed!");
            Stop();
            // Clearing the callback means that if Start is called after Dispose, its ticks invoke
            // nothing.
            callBack = null;
            internalTimer = null;
        }
    }
}
