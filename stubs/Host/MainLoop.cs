// Stands in for the iOS/Android platform head, which can't run here: the phone's UI thread, a loop of posted work and timers, run by the thread that pumps it and its SynchronizationContext.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace BelneTo.DEM.Host
{
    public class MainLoop : SynchronizationContext
    {
        private readonly object gate = new object();
        private readonly Queue<Action> queue = new Queue<Action>();
        private readonly List<LoopTimer> timers = new List<LoopTimer>();
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private int operations;

        /// <summary>
        /// The loop belongs to the thread that creates it; only that thread pumps it.
        /// </summary>
        public MainLoop()
        {
            this.Thread = Thread.CurrentThread;
        }

        public Thread Thread { get; }

        public bool IsOnLoop => Thread.CurrentThread == this.Thread;

        /// <summary>
        /// Gets what posted work or a timer threw; the loop goes on.
        /// </summary>
        public event Action<Exception> Error;

        /// <summary>
        /// Async void methods begun on the loop and not yet finished (commands, event handlers).
        /// </summary>
        public int PendingOperations => Volatile.Read(ref this.operations);

        private long Now => this.clock.ElapsedMilliseconds;

        public override void Post(SendOrPostCallback d, object state)
        {
            this.Enqueue(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (this.IsOnLoop)
            {
                d(state);
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                this.Enqueue(() =>
                {
                    try { d(state); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public override SynchronizationContext CreateCopy() => this;

        public override void OperationStarted() => Interlocked.Increment(ref this.operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref this.operations);

        public void Enqueue(Action action)
        {
            lock (this.gate)
            {
                this.queue.Enqueue(action);
                Monitor.PulseAll(this.gate);
            }
        }

        /// <summary>
        /// Calls back on the loop every interval while the callback returns true.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            long ms = Math.Max(1, (long)interval.TotalMilliseconds);
            lock (this.gate)
            {
                this.timers.Add(new LoopTimer { Interval = ms, Due = this.Now + ms, Callback = callback });
                Monitor.PulseAll(this.gate);
            }
        }

        /// <summary>
        /// Runs the loop for the given time, as the phone would while the user waits.
        /// </summary>
        public void Pump(TimeSpan duration)
        {
            long end = this.Now + (long)duration.TotalMilliseconds;
            do
            {
                if (!this.RunOne(out _))
                    this.WaitForWork(end);
            }
            while (this.Now < end);
        }

        /// <summary>
        /// Runs the loop until no work was posted for <paramref name="quiet"/> and no async void
        /// method is pending (or <paramref name="waitingForUser"/> says the pending ones wait for
        /// the user), or no work was posted for <paramref name="stuck"/> at all, or until
        /// <paramref name="max"/>; true when it came to rest. Timer ticks alone (animations,
        /// repeating timers) do not keep it busy.
        /// </summary>
        public bool Settle(TimeSpan quiet, TimeSpan stuck, TimeSpan max, Func<bool> waitingForUser)
        {
            long end = this.Now + (long)max.TotalMilliseconds;
            long lastWork = this.Now;
            while (true)
            {
                if (this.RunOne(out bool posted))
                {
                    if (posted)
                        lastWork = this.Now;
                    if (this.Now < end)
                        continue;
                }
                long idle = this.Now - lastWork;
                bool rest = idle >= (long)quiet.TotalMilliseconds && (this.PendingOperations <= 0 || waitingForUser()) || idle >= (long)stuck.TotalMilliseconds;
                if (rest || this.Now >= end)
                    return rest;
                this.WaitForWork(Math.Min(end, this.Now + (long)quiet.TotalMilliseconds));
            }
        }

        /// <summary>
        /// Runs the loop until the condition holds (checked between work items) or the time is up.
        /// </summary>
        public bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            long end = this.Now + (long)timeout.TotalMilliseconds;
            while (!condition())
            {
                if (this.Now >= end)
                    return false;
                if (!this.RunOne(out _))
                    this.WaitForWork(Math.Min(end, this.Now + 50));
            }
            return true;
        }

        private bool RunOne(out bool posted)
        {
            Action action = null;
            LoopTimer timer = null;
            lock (this.gate)
            {
                if (this.queue.Count > 0)
                {
                    action = this.queue.Dequeue();
                }
                else
                {
                    long now = this.Now;
                    foreach (LoopTimer t in this.timers)
                        if (t.Due <= now && (timer == null || t.Due < timer.Due))
                            timer = t;
                    this.timers.Remove(timer);
                }
            }
            posted = action != null;
            if (action == null && timer == null)
                return false;
            try
            {
                if (action != null)
                {
                    action();
                }
                else if (timer.Callback())
                {
                    lock (this.gate)
                    {
                        timer.Due = this.Now + timer.Interval;
                        this.timers.Add(timer);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Error?.Invoke(ex);
            }
            return true;
        }

        private void WaitForWork(long until)
        {
            lock (this.gate)
            {
                if (this.queue.Count > 0)
                    return;
                long next = until;
                foreach (LoopTimer t in this.timers)
                    next = Math.Min(next, t.Due);
                long wait = next - this.Now;
                if (wait > 0)
                    Monitor.Wait(this.gate, (int)Math.Min(wait, int.MaxValue));
            }
        }

        private class LoopTimer
        {
            public long Interval;
            public long Due;
            public Func<bool> Callback;
        }
    }
}
