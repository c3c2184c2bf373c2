/*
 * Contract for the client contact application service: a contact Data holder filled by
 * GetDataAsync, plus operations to open a contact from a parameter and to build a view into a
 * container.
 */
using System;
using System.Runtime.CompilerServices;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation
{
    public interface IClientContactService : IApplicationService
    {
        DataObject<BelneTo.Rest.DialogAPI.DataContracts.Models.Contact> Data { get; }
        System.Threading.Tasks.Task<bool> GetDataAsync();
        bool OpenContact(Parametar param, bool navigate);
        bool BuildView(Object container, Command cmd);
    }
    
}
