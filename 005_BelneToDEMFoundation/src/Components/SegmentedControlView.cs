/*
 * Builds a horizontal, gapless row of buttons, one per string in Tabs. Any change to Tabs discards
 * and rebuilds every button. SelectTab marks the chosen button bold and stores its index. A tap
 * raises SelectedTabIndexChanged, while a rebuild reapplies the selection silently.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using BelneTo.DEM.Components.Components;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Components
{
    /// <summary>
    /// A row of tabs of which one is selected; a tap on another tab selects it and raises
    /// SelectedTabIndexChanged with its index.
    /// </summary>
    public class SegmentedControlView : StackLayout
    {
        public SegmentedControlView()
        {
            Orientation = StackOrientation.Horizontal;
            Spacing = 0;
            Tabs.CollectionChanged += Tabs_CollectionChanged;
        }

        public event EventHandler<SelectedTabIndexEventArgs> SelectedTabIndexChanged;

        public ObservableCollection<string> Tabs { get; } = new ObservableCollection<string>();

        public int SelectedTabIndex { get; protected set; }

        protected virtual void Tabs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Children.Clear();
            for (int index = 0; index < Tabs.Count; index++)
            {
                // This copy of the loop counter gives each Clicked handler its own index. Without
                // it, every handler would share the loop variable and see its final value.
                int tabIndex = index;
                var tab = new Button { Text = Tabs[index], HorizontalOptions = LayoutOptions.FillAndExpand };
                tab.Clicked += (s, args) => SelectTab(tabIndex);
                Children.Add(tab);
            }
            // The current selection is kept if it still fits; otherwise it falls back to 0. For
            // example, index 3 after Tabs shrinks to two entries becomes 0. With no tabs, 0 is
            // stored although no button exists.
            SelectTab(SelectedTabIndex < Tabs.Count ? SelectedTabIndex : 0, false);
        }

        protected virtual void SelectTab(int index, bool notify = true)
        {
            SelectedTabIndex = index;
            // The cast assumes every child is a Button, which holds while children are added only
            // by Tabs_CollectionChanged.
            for (int i = 0; i < Children.Count; i++)
            {
                ((Button)Children[i]).FontAttributes = i == index ? FontAttributes.Bold : FontAttributes.None;
            }
            if (notify)
            {
                SelectedTabIndexChanged?.Invoke(this, new SelectedTabIndexEventArgs { SelectedTabIndex = index });
            }
        }
    }
}
