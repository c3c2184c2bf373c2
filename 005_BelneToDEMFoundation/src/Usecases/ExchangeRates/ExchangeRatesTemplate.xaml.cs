/*
 * Loads a compiled XAML content view and exposes a date window from one year ago up to now.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ExchangeRates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExchangeRatesTemplate : ContentView
    {
        public ExchangeRatesTemplate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Both bounds are recomputed from the local clock on every read.
        /// </summary>
        public DateTime MinDate => DateTime.Now.AddYears(-1);

        public DateTime MaxDate => DateTime.Now;
    }
}
