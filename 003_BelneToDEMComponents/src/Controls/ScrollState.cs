/*
 * Declares an enum whose three values name closed, opened and moving states.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    public enum ScrollState
    {
        Closed,Opened,Moving
    }
}
