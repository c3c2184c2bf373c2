namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Default means no direction was set; Both means the account is on either side.
    /// </summary>
    public enum AccountDirection
    {
        Default,
        From,
        To,
        Both
    }
}
