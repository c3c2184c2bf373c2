namespace BelneTo.DEM.Core
{
    using Xamarin.Forms;

    /// <summary>
    /// ApplicationService for customs Listview profile
	/// </summary>
    public interface IListViewSettings : IApplicationService
    {
        /// <summary>
		/// return listview profile
		/// </summary>
		/// <returns></returns>
        IListViewProfile GetProfile();

        /// <summary>
        /// Name that selects this profile.
        /// </summary>
        string Name {  get;  }
    }
}
