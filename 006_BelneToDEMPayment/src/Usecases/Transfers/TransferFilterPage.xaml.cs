/*
 * Code-behind for a XAML page compiled ahead of time, whose constructor only builds the view
 * declared in its markup.
 */
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Core.Pages;
using Splat;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class TransferFilterPage : UsecaseSubPage
  {
    public TransferFilterPage()
    {
      // Controls named in the XAML are null until this call loads the markup.
      this.InitializeComponent();
    }
  }
}
