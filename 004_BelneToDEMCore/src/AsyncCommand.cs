/*
 * Wraps one async delegate two ways: the base Command starts it without awaiting, while
 * ExecuteAsync awaits it so callers see completion and exceptions.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Core
{
    public class AsyncCommand : Command, IAsyncCommand
    {
        private Func<object, Task> execute;

        public AsyncCommand(Func<object, Task> execute) : base(param => execute(param).ConfigureAwait(false))
        {
            this.execute = execute;
        }

        public async Task ExecuteAsync(object parametar)
        {
            await this.execute(parametar).ConfigureAwait(false);
        }
    }
}
