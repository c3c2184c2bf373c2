/*
 * Debounces delayed work: each call to DelayTaskExecution cancels every source added by earlier
 * calls. It then schedules the new delegate to run after a configured delay, unless it is
 * cancelled first or its source's timeout expires. Sources stay in the shared bag after their work
 * finishes, so later calls try to cancel them again.
 */
namespace BelneTo.DEM.Core
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;
    using System.Threading.Tasks;

    public class DelayTaskExecutionHelper : IDisposable
    {
        protected readonly IConfiguration config;
        protected readonly IDebugService debuger;
        protected ConcurrentBag<CancellationTokenSource> taskSourceList;

        public DelayTaskExecutionHelper(IConfiguration config, IDebugService debuger)
        {
            this.config = Guard.ArgumentNotNull(config, nameof(config));
            this.debuger = debuger;

            this.taskSourceList = new ConcurrentBag<CancellationTokenSource>();
        }

        public void DelayTaskExecution(Func<Task<bool>> func, CancellationTokenSource taskSource = null)
        {
            // Cancel on a source already disposed by its finished task throws
            // ObjectDisposedException. The empty catch absorbs it so the loop still reaches every
            // source.
            foreach (var source in this.taskSourceList)
            {
                try
                {
                    if (source != null && !source.IsCancellationRequested)
                    {
                        source.Cancel();
                    }
                }
                catch
                {
                }
            }

            if (taskSource == null)
            {
                // The timeout comes from FactoryConfig_Connectivity_Cancel_After_InMilisec. If it
                // is shorter than FactoryConfig_Swip_Delay_InMilisec, the token fires before func
                // can run.
                taskSource = new CancellationTokenSource(TimeSpan.FromMilliseconds(this.config.FactoryConfig_Connectivity_Cancel_After_InMilisec));
            }

            var task = Task.Factory.StartNew(
                async () =>
                {
                    if (taskSource.IsCancellationRequested)
                    {
                        taskSource.Token.ThrowIfCancellationRequested();
                    }

                    await Task.Delay(this.config.FactoryConfig_Swip_Delay_InMilisec);

                    // This check after the delay lets a newer call suppress this one, because that
                    // call cancels this source while the delay is still pending.
                    if (taskSource.IsCancellationRequested)
                    {
                        taskSource.Token.ThrowIfCancellationRequested();
                    }

                    try
                    {
                        await func();
                    }
                    catch (Exception ex)
                    {
                        this.debuger?.Log(ADebugLevel.Diagnostic, "DelayTaskInnerFuncExecution", ex);
                    }
                    finally
                    {
                        taskSource.Dispose();
                    }
                },
                taskSource.Token);

            try
            {
                this.taskSourceList.Add(taskSource);
                task.ConfigureAwait(false);
            }
            catch (AggregateException ex)
            {
                this.debuger?.Log(ADebugLevel.Diagnostic, "DelayTaskExecution", ex);
            }
        }

        /// <summary>
        /// Only drops the references; sources already in the bag are not cancelled, so pending
        /// delayed work still runs.
        /// </summary>
        public void Dispose()
        {
            this.taskSourceList = new ConcurrentBag<CancellationTokenSource>();
        }
    }
}
