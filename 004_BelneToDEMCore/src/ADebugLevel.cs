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
		Min = 0
	}
}
