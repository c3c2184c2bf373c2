/*
 * Renders a sequence of dated values as a spline line chart whose colors and date format come from
 * the application config. The constructor records the layout's height request from the XAML, and
 * SetGraph later uses it to restore or shrink the layout. SetGraph draws the chart only when the
 * values vary; otherwise it clears the chart and collapses the layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelneTo.DEM.Core;
using Microcharts;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Widgets.AccountGraph
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountGraphWidgetView : ContentView
    {
        /// <summary>
        /// Original height request, kept so repeated SetGraph calls scale from it rather than from
        /// an already shrunk height.
        /// </summary>
        protected double? actualHeight;

        public AccountGraphWidgetView()
        {
            InitializeComponent();
            if (!actualHeight.HasValue)
            {
                // Read after InitializeComponent so the XAML-set HeightRequest is available.
                actualHeight = agwvMainStakLayout.HeightRequest;
            }
        }

        public virtual void SetGraph(IEnumerable<Widgets.AccountGraph.ChartEntry> values)
        {
            // The work runs on the main thread; values is enumerated there several times (Count,
            // Max, Min, foreach).
            Device.BeginInvokeOnMainThread(() =>
            {
                var entries = new List<Microcharts.Entry>();
                int i = 0;
                // Index of the final point; with 5 values last is 4, so only points 0 and 4 get
                // labels.
                int last = values.Count() - 1;
                var max = values.Max(t => t.Value);
                var min = values.Min(t => t.Value);
                // Max and Min over nullable values skip nulls and yield null for empty or all-null
                // input, so those cases fail this test and take the else branch, as a constant
                // series does.
                if (max > min)
                {
                    foreach (var t in values)
                    {
                        // Null values are plotted as 0.
                        entries.Add(new Microcharts.Entry(
                            Convert.ToSingle(t.Value ?? 0))
                        {
                            Color = SKColor.Parse(DEMApplication.Current.Config.FactoryConfig_Graph_Line_Color),
                            TextColor = SKColor.Parse(DEMApplication.Current.Config.FactoryConfig_Graph_Text_Color),
                            Label = (i == 0 || i == last) ? t.Time.FormatDate(DEMApplication.Current.Config.FactoryConfig_Graph_Date_Format) : "",
                            ValueLabel = (i == 0 || i == last) ? ((t.Value ?? 0).ToKMB() ?? "") : ""
                        });
                        i++;
                    }


                    var chart = new LineChart
                    {
                        Entries = entries,
                        BackgroundColor = SKColor.Parse(DEMApplication.Current.Config.FactoryConfig_Graph_Bg_Color),
                        MaxValue = entries.Max(t => t.Value),
                        MinValue = entries.Min(t => t.Value),
                        LabelColor = SKColor.Parse(DEMApplication.Current.Config.FactoryConfig_Graph_Text_Color),
                        LabelTextSize = 40,
                        LineMode = LineMode.Spline,
                        LineSize = 10,
                        PointMode = PointMode.None,
                        ValueLabelOrientation = Orientation.Horizontal,
                        LabelOrientation = Orientation.Horizontal
                    };

                    // Restores full height in case an earlier flat series shrank the layout.
                    if (actualHeight.HasValue)
                    {
                        agwvMainStakLayout.HeightRequest = actualHeight.Value;
                    }
                    chartView.Chart = chart;
                }
                else
                {
                    chartView.Chart = null;
                    if (actualHeight.HasValue)
                    {
                        // With a height request of 300 the layout drops to 100.
                        agwvMainStakLayout.HeightRequest = actualHeight.Value / 3;
                    }
                }

            });

        }
    }
}
