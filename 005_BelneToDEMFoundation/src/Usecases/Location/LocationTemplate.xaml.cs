/*
 * Code-behind for a location view that switches between a map and a list of locations. The map's
 * controls and the list's controls each come as a pair. After either button click, only one pair
 * is visible.
 */
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Location
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationTemplate : ContentView
    {
        public LocationTemplate()
        {


            InitializeComponent();
            // Must follow InitializeComponent, because MyMap is a named XAML element that is
            // assigned there.
            MyMap.Initialize(5);
        }
        protected virtual void List_Button_Clicked(object sender, EventArgs e)
        {
            MapBoxView.IsVisible = false;
            MyMap.IsVisible = false;
            LocationList.IsVisible = true;
            ListBoxView.IsVisible = true;
        }

        protected virtual void Map_Button_Clicked(object sender, EventArgs e)
        {
            MapBoxView.IsVisible = true;
            MyMap.IsVisible = true;
            ListBoxView.IsVisible = false;
            LocationList.IsVisible = false;
        }
    }
}
