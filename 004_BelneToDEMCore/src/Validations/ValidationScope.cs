namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// ValidationScope enum.
    /// </summary>
    public enum ValidationScope
    {
        /// <summary>
        /// Property
        /// </summary>
        PropertyScope = 0,

        /// <summary>
        /// Class
        /// </summary>
        ClassScope = 1
    }
}
