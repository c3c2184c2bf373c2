/*
 * Options for running a command: an async exception handler, loading text, and whether the busy
 * indicator is managed, which is off by default.
 */
using System;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core.ViewModels
{
    public class CommandContext
    {
        public CommandContext()
        {
            this.HandleBusyIndicator = false;
        }

        public Func<Exception, Task> ExceptionHandler { get; set; }

        public string LoadingText { get; set; }

        public bool HandleBusyIndicator { get; set; }
    }
}
