using System;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Debug Configuration IoC interface   
    /// </summary>
    public interface IDebugService : IApplicationService
    {
        /// <summary>
        /// Log calls below this level are dropped.
        /// </summary>
        ADebugLevel MinimalReportingLevel { set; get; }

        /// <summary>
        /// Allways loggs regardless of logginng configuration level.
        /// Shoul be used sparsely, rarely and only for development tests.
        /// </summary>
        /// <param name="text">message test</param>
        /// <param name="action">ussualy "methood name", e.g. nameof(ClassName.MethoodName)</param>
        void LogAlways(string text, string action = null, string type = "Info");
        /// <summary>
        /// Logs the exception regardless of MinimalReportingLevel, same as the text overload.
        /// </summary>
        void LogAlways(Exception ex, string action = null);

        /// <summary>
        /// Log(DebugReportingLevel)     
        /// </summary>
        /// <param name="level">debug configuraton level</param>
        /// <param name="text">message test</param>
        /// <param name="action">ussualy "methood name", e.g. nameof(ClassName.MethoodName)</param>
        void Log(ADebugLevel level, string text, string action = null);

        /// <summary>
        /// Log(DebugReportingLevel) with exception
        /// </summary>
        /// <param name="level">debug Configureationg level</param>
        /// <param name="text">message test</param>
        /// <param name="ex">exception catched(level)</param>
        /// <param name="throwException">automaticly throws exception</param>
        /// <param name="action">ussualy "methood name", e.g. nameof(ClassName.MethoodName)</param>
        void Log(ADebugLevel level, string text, Exception ex,  bool throwException = false, string action = null);


        /// <summary>
        /// Get extended Text from exception
        /// </summary>
        string GetFullMessage(Exception ex);
    }
}
