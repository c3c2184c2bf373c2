namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Opens or saves files with the platform viewer.
    /// </summary>
    public interface IFileLauncher : IApplicationService
    {

        /// <summary>
        /// Opens a file by path or from bytes; the name gives the file type.
        /// </summary>
        void Open(string filePath);
        void Open(byte[] byteArray, string name);

        /// <summary>
        /// Save file to user select folder
        /// </summary>
        /// <param name="byteArray"></param>
        /// <param name="name"></param>
        /// <returns> null if save cancel by user</returns>
        string SaveFile(byte[] byteArray, string name);

    }
}
