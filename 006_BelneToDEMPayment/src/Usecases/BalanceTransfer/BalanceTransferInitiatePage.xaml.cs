using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.BalanceTransfer
{
  /// <summary>
  /// View for balance transfer initiate function
  /// </summary>
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class BalanceTransferInitiatePage : UsecaseContentPage
  {
    /// <summary>
    /// View for balance transfer initiate function
    /// </summary>
    public BalanceTransferInitiatePage()
    {
      // Builds the controls declared in the XAML; named fields such as entryAmount and
      // TemplateName stay null until this runs.
      InitializeComponent();
    }
  }
}
