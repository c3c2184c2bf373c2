using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Behaviors
{
    /// <summary>
    /// When the number entry loses focus, rewrites its text through the app's
    /// IAccountNumberFormatter; a text the formatter cannot read (null result) is left as typed.
    /// </summary>
    public class AccountNumberFormatterBehavior : Behavior<EntryNumber>
    {
        protected override void OnAttachedTo(EntryNumber bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.FocusLost += this.OnFocusLost;
        }

        protected override void OnDetachingFrom(EntryNumber bindable)
        {
            bindable.FocusLost -= this.OnFocusLost;
            base.OnDetachingFrom(bindable);
        }

        private void OnFocusLost(object sender, FocusEventArgs e)
        {
            if (sender is EntryNumber entry && !string.IsNullOrWhiteSpace(entry.DisplayText))
            {
                var formatted = DEMApplication.Current.ResolveService<IAccountNumberFormatter>()?.Format(entry.DisplayText);
                if (formatted != null)
                {
                    entry.DisplayText = formatted;
                }
            }
        }
    }
}
