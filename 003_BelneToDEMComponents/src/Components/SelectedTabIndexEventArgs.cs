/*
 * Event arguments carrying one settable integer tab index, which stays zero after the empty
 * constructor.
 */
using System;


namespace BelneTo.DEM.Components.Components
{
    public class SelectedTabIndexEventArgs : EventArgs
    {
        public int SelectedTabIndex { get; set; }

        public SelectedTabIndexEventArgs()
        {
           
        }

    }
}
