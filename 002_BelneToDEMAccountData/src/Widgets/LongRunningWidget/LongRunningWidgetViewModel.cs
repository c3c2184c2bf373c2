/*
 * Account widget view model that marks its data as a collection, waits three seconds when asked to
 * load, and then returns an empty collection.
 */
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.Common;
using System;
using System.Threading.Tasks;

namespace BelneTo.DEM.AccountData.Widgets.LongRunningWidget
{
    public class LongRunningWidgetViewModel : WidgetViewModel<LongRunningWidgetView, Account>
    {
        public override ViewType WidgetType => ViewType.Widget;

        public LongRunningWidgetViewModel()
        {
            IsCollectionData = true;
        }

        protected override async Task<RangedObservableCollection<DataObject<Account>>> LoadCollectionDataAsync()
        {
            RangedObservableCollection<DataObject<Account>> output = new RangedObservableCollection<DataObject<Account>>();
            // The load completes only after this three-second pause, and nothing is ever added to
            // output.
            await Task.Delay(3000);

            return output;
        }
    }
}
