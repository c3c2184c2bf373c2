/*
 * Each text change is reduced to its digits and written back only when something was dropped.
 */
using System.Linq;
using BelneTo.DEM.Components.Controls;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Behaviors
{
    /// <summary>
    /// Keeps only the digits of a phone number typed into the number entry, e.g. "61 234-567"
    /// becomes "61234567".
    /// </summary>
    public class PhoneNumberBehavior : Behavior<EntryNumber>
    {
        protected override void OnAttachedTo(EntryNumber bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += this.OnTextChanged;
        }

        protected override void OnDetachingFrom(EntryNumber bindable)
        {
            bindable.TextChanged -= this.OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Null or empty text is skipped.
            if (sender is EntryNumber entry && !string.IsNullOrEmpty(e.NewTextValue))
            {
                var digits = new string(e.NewTextValue.Where(char.IsDigit).ToArray());
                // Writing only when characters were removed stops a loop: if setting DisplayText
                // raises TextChanged again, the second pass finds only digits and ends here.
                if (digits != e.NewTextValue)
                {
                    entry.DisplayText = digits;
                }
            }
        }
    }
}
