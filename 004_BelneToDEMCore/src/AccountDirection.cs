namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Default means no direction was set.
    /// </summary>
    public enum AccountDirection
    {
        Default,
        From,
        To
    }
}
