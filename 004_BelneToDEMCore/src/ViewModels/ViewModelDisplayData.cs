/*
 * Plain data holder for an order number, a title resource and an icon, with optional navigation
 * parameters. The constructor sets everything except those parameters.
 */
namespace BelneTo.DEM.Core.ViewModels
{
   public class ViewModelDisplayData
    {
        public int Order { get; set; }
        public string TitleResource { get; set; }
        public AllIcons Icon { get; set; }
        public NavigationParameters NavigationParameters { get; set; }
        public ViewModelDisplayData(int order, string title, AllIcons icon)
        {
            Order = order;
            TitleResource = title;
            Icon = icon;
        }
    }
}
