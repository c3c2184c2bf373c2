using System.Collections;
using System.Linq;
using Acr.UserDialogs;
using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls.Utils
{
    /// <summary>
    /// Menu of texts opened from a view; the chosen text is reported with its index in ItemsSource.
    /// </summary>
    public class PopupMenu
    {
        public delegate void ItemSelectedEventHandler(string item, int index);

        public event ItemSelectedEventHandler OnItemSelected;

        public IList ItemsSource { get; set; }

        /// <summary>
        /// Shows the items as an action sheet; null items are left out but keep their index.
        /// </summary>
        public void ShowPopup(View anchor)
        {
            var items = this.ItemsSource?.Cast<object>().ToList();
            if (items == null || !items.Any())
            {
                return;
            }

            UserDialogs.Instance.ActionSheet(new ActionSheetConfig
            {
                Cancel = new ActionSheetOption(DEMApplication.Current.Translation["foundation_cancel"]),
                Options = items.Select((item, index) => new { item, index })
                               .Where(x => x.item != null)
                               .Select(x => new ActionSheetOption(x.item.ToString(), () => this.OnItemSelected?.Invoke(x.item.ToString(), x.index)))
                               .ToList()
            });
        }
    }
}
