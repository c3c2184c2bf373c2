/*
 * A content view that shows its map element only when pins are supplied, then initializes that
 * element with the given distance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BelneTo.DEM.Components.Components;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Widgets.MapViewWidget
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MapViewWidgetView: ContentView
    {
		public MapViewWidgetView()
		{
			InitializeComponent();
		}

        public virtual void DispalyMap(double dinstance, List<Pin> pins)
        {
            // Null or empty pins hide the map, but the initialization below still runs in either
            // case.
            mapWidget.IsVisible = pins != null && pins.Any();
            mapWidget.Initialize(dinstance);
        }
    }
}
