namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Higher values mean more severe. Min and Max bound the range.
    /// </summary>
    public enum ADebugLevel
	{
		Max = 100,
		CriticalError = 90,
		Error = 80,
		Warning = 70,
		Diagnostic = 60,
		Info = 50,
		Min = 0,
		// Always logs; Admin, HIGH, Exception and ERROR report faults, MEDIUM and Logic details.
		Always = Max,
		Admin = CriticalError,
		Exception = CriticalError,
		EXCEPTION = CriticalError,
		ERROR = Error,
		HIGH = Warning,
		MEDIUM = Info,
		Logic = Info
	}
}
