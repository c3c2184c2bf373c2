using BelneTo.DEM.Core.Pages;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Messages
{
    /// <summary>
    /// The message list of the mailbox: filters, the list and a button for a new message.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Messages : UsecaseContentPage
    {
        public Messages()
        {
            InitializeComponent();
        }
    }
}
