// Stand-in for the Xamarin.Forms.MultiSelectListView package (not served here): runs Command with the selected
// row's data (a SelectableItem's Data) and, with ClearSelected, clears the ListView's selection again.
using System.Windows.Input;

namespace Xamarin.Forms.MultiSelectListView
{
    public class SelectedItemBehavior : Behavior<ListView>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(SelectedItemBehavior));

        public static readonly BindableProperty ClearSelectedProperty =
            BindableProperty.Create(nameof(ClearSelected), typeof(bool), typeof(SelectedItemBehavior), false);

        public ICommand Command { get => (ICommand)this.GetValue(CommandProperty); set => this.SetValue(CommandProperty, value); }
        public bool ClearSelected { get => (bool)this.GetValue(ClearSelectedProperty); set => this.SetValue(ClearSelectedProperty, value); }

        protected override void OnAttachedTo(ListView listView)
        {
            base.OnAttachedTo(listView);
            // A behavior has no binding context of its own: it takes the ListView's, so Command can be bound.
            this.BindingContext = listView.BindingContext;
            listView.BindingContextChanged += this.OnListViewBindingContextChanged;
            listView.ItemSelected += this.OnItemSelected;
        }

        protected override void OnDetachingFrom(ListView listView)
        {
            listView.BindingContextChanged -= this.OnListViewBindingContextChanged;
            listView.ItemSelected -= this.OnItemSelected;
            base.OnDetachingFrom(listView);
        }

        private void OnListViewBindingContextChanged(object sender, System.EventArgs e)
        {
            this.BindingContext = ((ListView)sender).BindingContext;
        }

        private void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null)
            {
                return;
            }
            var data = e.SelectedItem is SelectableItem item ? item.Item : e.SelectedItem;
            if (this.Command?.CanExecute(data) == true)
            {
                this.Command.Execute(data);
            }
            if (this.ClearSelected)
            {
                ((ListView)sender).SelectedItem = null;
            }
        }
    }
}
