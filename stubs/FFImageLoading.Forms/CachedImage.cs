// Stand-in for the Xamarin.FFImageLoading.Forms package (not served here): the pages set only Image members
// (Source, Aspect, gestures), and Forms' UriImageSource already caches downloads.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
    }
}
