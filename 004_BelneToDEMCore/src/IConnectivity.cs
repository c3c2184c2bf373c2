namespace BelneTo.DEM.Core
{
    using System;
    using System.Threading.Tasks;

    /// <summary>
    /// Network state, with an event raised when it changes.
    /// </summary>
    public interface IConnectivity : IApplicationService
    {
        /// <summary>
        ///       Check if app have internet    
        /// null - unknow
        /// </summary>
        bool? IsConnected { get; }

        /// <summary>
        /// Plain yes or no, next to the nullable IsConnected that can also be unknown.
        /// </summary>
        bool IsThereInternet { get;  }

        /// <summary>
        /// Force refreash conectivity value
        /// </summary>
        void Refresh();

        /// <summary>
        /// Force refreash conectivity value async
        /// </summary>
        Task RefreshAsync();


        /// <summary>
        ///      Event on connection change
        /// </summary>
        event EventHandler<ConnectionChangedEventArgs> ConnectionChanged;

    }


}
