using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace BelneTo.DEM.Components.Controls
{
	/// <summary>
	/// CustomMap
	/// </summary>
	public class CustomMap : Map
	{		
		/// <summary>
		/// Pins
		/// </summary>
		public List<Pin> PinList { get; set; } = new List<Pin>();

		/// <summary>
		/// Action
		/// </summary>
		public Action PinsChanged = () => { };

		/// <summary>
		/// CustomMap
		/// </summary>
		public CustomMap (MapSpan region) : base(region)
		{
		}
	}
}
