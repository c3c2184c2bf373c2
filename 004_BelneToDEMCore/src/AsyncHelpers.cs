/*
 * Runs an asynchronous delegate to completion on a thread-pool thread and blocks the caller until
 * it finishes. GetResult returns the delegate's result or rethrows its first exception directly
 * rather than as an AggregateException.
 */
namespace BelneTo.DEM.Core
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public static class AsyncHelpers
    {
        private static readonly TaskFactory MyTaskFactory =
            new TaskFactory(
                CancellationToken.None,
                TaskCreationOptions.None,
                TaskContinuationOptions.None,
                TaskScheduler.Default);

        public static TResult RunSync<TResult>(Func<Task<TResult>> func) =>
                MyTaskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();

        public static void RunSync(Func<Task> func) =>
                MyTaskFactory.StartNew(func).Unwrap().GetAwaiter().GetResult();
    }
}
