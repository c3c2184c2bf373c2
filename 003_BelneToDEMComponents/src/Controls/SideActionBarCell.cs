/*
 * The cell's view is a horizontal ScrollView around the bar, with Content first and the actions
 * after it. Both properties swap their own child through ReplaceChild, which removes the old view
 * and inserts the new one.
 */
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// List cell whose Content can be swiped aside to show the actions made from ContextTemplate:
    /// both sit side by side in a horizontal scroll.
    /// </summary>
    public class SideActionBarCell : ViewCell
    {
        private readonly StackLayout bar = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
        /// <summary>
        /// The view made from ContextTemplate; it is kept because the template alone cannot
        /// identify which child to remove.
        /// </summary>
        private View actions;

        /// <summary>
        /// Content goes in at index 0, ahead of the actions.
        /// </summary>
        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(SideActionBarCell), null,
                propertyChanged: (b, o, n) => ((SideActionBarCell)b).ReplaceChild((View)o, (View)n, 0));

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public static readonly BindableProperty ContextTemplateProperty =
            BindableProperty.Create(nameof(ContextTemplate), typeof(DataTemplate), typeof(SideActionBarCell), null,
                propertyChanged: (b, o, n) =>
                {
                    var cell = (SideActionBarCell)b;
                    var old = cell.actions;
                    // A fresh actions view is made on each template change; a null template leaves
                    // the cell with no actions.
                    cell.actions = ((DataTemplate)n)?.CreateContent() as View;
                    // Count is read before the old actions are removed: with [content, old] it is
                    // 2, the removal leaves 1 child, and Min(2, 1) = 1 appends the new actions at
                    // the end.
                    cell.ReplaceChild(old, cell.actions, cell.bar.Children.Count);
                });

        public DataTemplate ContextTemplate
        {
            get => (DataTemplate)GetValue(ContextTemplateProperty);
            set => SetValue(ContextTemplateProperty, value);
        }

        public SideActionBarCell()
        {
            this.View = new ScrollView
            {
                Orientation = ScrollOrientation.Horizontal,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                Content = this.bar
            };
        }

        private void ReplaceChild(View oldView, View newView, int index)
        {
            if (oldView != null)
            {
                this.bar.Children.Remove(oldView);
            }
            if (newView != null)
            {
                // Min clamps an index past the end to an append; for example, Content set on an
                // empty bar gives Min(0, 0) = 0.
                this.bar.Children.Insert(System.Math.Min(index, this.bar.Children.Count), newView);
            }
        }
    }
}
