/*
 * Code-behind for a compiled XAML page; its constructor only loads the markup.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.AccountSubMenu {
  /// <summary>
  /// Strona menu produktu
  /// </summary>
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class AccountSubMenuPage: UsecaseContentPage {

    #region Konstruktor 
    public AccountSubMenuPage() {
      // Named XAML elements are assigned here, so use them only after this call.
      InitializeComponent();
    }
    #endregion

  }

}
