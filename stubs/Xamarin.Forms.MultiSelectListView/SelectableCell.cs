// Stand-in for the Xamarin.Forms.MultiSelectListView package (not served here): a row showing DataView bound to
// the item's Data, and beside it CheckView, visible while the item IsSelected.
namespace Xamarin.Forms.MultiSelectListView
{
    public class SelectableCell : ViewCell
    {
        private readonly Grid grid = new Grid { ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } } };
        private View checkView;
        private View dataView;

        public SelectableCell()
        {
            this.View = this.grid;
        }

        public View CheckView
        {
            get => this.checkView;
            set => this.Place(ref this.checkView, value, 1, VisualElement.IsVisibleProperty, nameof(SelectableItem.IsSelected));
        }

        public View DataView
        {
            get => this.dataView;
            set => this.Place(ref this.dataView, value, 0, BindingContextProperty, "Data");
        }

        private void Place(ref View field, View value, int column, BindableProperty property, string path)
        {
            if (field != null)
            {
                this.grid.Children.Remove(field);
            }
            field = value;
            if (value != null)
            {
                value.SetBinding(property, path);
                this.grid.Children.Add(value, column, 0);
            }
        }
    }
}
