/*
 * Lists the channels a card limit can apply to, with any (0) as the default value.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using System.Runtime.CompilerServices;

namespace BelneTo.DEM.AccountData.Usecases.CardLimits
{
    public enum Channel
    {
        any = 0,
        atm = 1,
        pos = 2,
        vpos = 3,
        online = 4,
        branch = 5,
    }
}
