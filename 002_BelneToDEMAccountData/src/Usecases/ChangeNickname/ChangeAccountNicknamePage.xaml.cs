/*
 * Code-behind whose constructor only loads the page's XAML layout, which the XamlCompilation
 * attribute compiles ahead of time.
 */
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.ChangeNickname
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeAccountNicknamePage : UsecaseContentPage
    {
        public ChangeAccountNicknamePage()
        {
            InitializeComponent();
        }
    }
}
