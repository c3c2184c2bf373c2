/*
 * Lists the periods a card limit can cover; unknow (0) is the default value.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.AccountData.Usecases.CardLimits
{
    public enum Period
    {
        unknow = 0,
        daily = 1,
        monthly = 2,
    }
}
