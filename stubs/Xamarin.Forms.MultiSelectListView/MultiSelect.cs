// Stand-in for the Xamarin.Forms.MultiSelectListView package (not served here): MultiSelect.Enable makes a tap on
// a ListView row toggle the row's SelectableItem.IsSelected.
namespace Xamarin.Forms.MultiSelectListView
{
    public static class MultiSelect
    {
        public static readonly BindableProperty EnableProperty =
            BindableProperty.CreateAttached("Enable", typeof(bool), typeof(MultiSelect), false, propertyChanged: OnEnableChanged);

        public static bool GetEnable(BindableObject view) => (bool)view.GetValue(EnableProperty);

        public static void SetEnable(BindableObject view, bool value) => view.SetValue(EnableProperty, value);

        private static void OnEnableChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ListView listView)
            {
                listView.ItemTapped -= OnItemTapped;
                if ((bool)newValue)
                {
                    listView.ItemTapped += OnItemTapped;
                }
            }
        }

        private static void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is SelectableItem item)
            {
                item.IsSelected = !item.IsSelected;
            }
        }
    }
}
