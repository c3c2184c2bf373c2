/*
 * Loads the client's contact entries from the dialog API, flattens them into one DataObject of
 * named values, and turns that object into a row of tappable icons or into a device action.
 * GetDataAsync has to run first: it fills List and Data, attaches default display settings when
 * none exist and builds the display collection that BuildView walks. BuildView adds one icon per
 * displayed item that is both listed in the configured contact kinds and has a known icon, and
 * binds each tap to the caller's command. OpenContact maps a parameter's name to a mailto, tel or
 * web URI, or to navigation for the address.
 */
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Foundation.Usecases.ClientContact;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Services
{
    /// <summary>
    /// Service that seek data about client contactes
    /// </summary>
    public class ContactService : IClientContactService, IApplicationService
    {
        /// <summary>
        /// Each dependency is assigned once, through Guard.ArgumentNotNull in the constructor;
        /// apiClient is used only by GetContactsAsync, and applicationProvider only for the icon
        /// background colour.
        /// </summary>
        protected readonly IApiClient apiClient;
        protected readonly IDeviceService device;
        protected readonly IConfiguration config;
        protected readonly INavigationService navigation;
        protected readonly IApplicationProvider applicationProvider;

        /// <summary>
        /// Constructor with DI
        /// </summary>
        /// <param name="apiClient"></param>
        /// <param name="device"></param>
        /// <param name="config"></param>
        /// <param name="navigation"></param>
        /// <param name="applicationProvider"></param>
        public ContactService(IApiClient apiClient, IDeviceService device, IConfiguration config, INavigationService navigation, IApplicationProvider applicationProvider)
        {
            this.apiClient = Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            this.device = Guard.ArgumentNotNull(device, nameof(device));
            this.config = Guard.ArgumentNotNull(config, nameof(config));
            this.navigation = Guard.ArgumentNotNull(navigation, nameof(navigation));
            this.applicationProvider = Guard.ArgumentNotNull(applicationProvider, nameof(applicationProvider));
        }

        /// <summary>
        /// Temp list pf Contacts service
        /// </summary>
        protected virtual List<Contact> List { get; set; }

        /// <summary>
        /// Data for contacts
        /// </summary>
        public DataObject<Contact> Data { get; protected set; }

        /// <summary>
        /// Get the data according to AppService interface
        /// </summary>
        /// <returns></returns>
        public virtual async Task<bool> GetDataAsync()
        {
            // Returns true only when the built display collection has at least one entry.
            return await GetContactDataAsync();
        }

        /// <summary>
        /// Get contact
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<bool> GetContactDataAsync()
        {
            // The list is null when the API response itself is null, because GetContactsAsync
            // reads Data with a null-conditional.
            var contacts = await GetContactsAsync();
            List = contacts;
            // Data is replaced on every load, so settings and display items from an earlier call
            // do not carry over unless TransformContact supplies them.
            Data = TransformContact(contacts);

            // The defaults are added only when TransformContact left DisplaySettings empty, so an
            // override can supply its own. Their nine property names match the keys written by
            // TransformContact, and LostCardPhone is not among them.
            if (Data.DisplaySettings == null)
            {
                var displaySettings = new DisplaySettings<Contact>();
                displaySettings.AddOrUpdate(new DisplayParametar<Contact>() { PropertyName = "AddressNew", CaptionTranslationKey = "foundation_contact_address", Icon = ConvertNameToIcon("AddressNew") });
                displaySettings.AddOrUpdate(new DisplayParametar<Contact>() { PropertyName = "CallCenter", CaptionTranslationKey = "foundation_contact_callcenter", Icon = ConvertNameToIcon("CallCenter") });
                displaySettings.AddOrUpdate(new DisplayParametar<Contact>() { PropertyName = "Email", CaptionTranslationKey = "foundation_contact_email", Icon = ConvertNameToIcon("Email") });
                displaySettings.AddOrUpdate(new DisplayParametar<Contact>() { PropertyName = "Facebook", CaptionTranslationKey = "foundation_contact_facebook", Icon = ConvertNameToIcon("Facebook") });
                displaySettings.AddOrUpdate(new DisplayParametar<Contact>() { PropertyName = "Twitter", CaptionTranslationKey = "foundation_contact_twitter", Icon = ConvertNameToIcon("Twitter") });
                displaySettings.AddOrUpdate(new DisplayParametar<Contact>() { PropertyName = "WebPage", CaptionTranslationKey = "foundation_contact_web", Icon = ConvertNameToIcon("WebPage") });
                displaySettings.AddOrUpdate(new DisplayParametar<Contact>() { PropertyName = "Youtube", CaptionTranslationKey = "foundation_contact_youtube", Icon = ConvertNameToIcon("Youtube") });
                displaySettings.AddOrUpdate(new DisplayParametar<Contact>() { PropertyName = "LinkedIn", CaptionTranslationKey = "foundation_contact_linkedin", Icon = ConvertNameToIcon("LinkedIn") });
                displaySettings.AddOrUpdate(new DisplayParametar<Contact>() { PropertyName = "PhoneNumber", CaptionTranslationKey = "foundation_contact_phone", Icon = ConvertNameToIcon("PhoneNumber") });
                Data.DisplaySettings = displaySettings;
            }

            // Must run after DisplaySettings is set, since the collection is built from those
            // settings.
            Data.BuildDisplayCollection();

            // False when the collection is null or empty, e.g. when the API returned no contacts.
            return (Data != null && Data.DisplayCollection != null) ? Data.DisplayCollection.Any() : false;
        }

        /// <summary>
        /// Get all contact information which is described as what is actually attached to the contact
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<List<Contact>> GetContactsAsync()
        {
            // Sends default query parameters to the relative contacts path and yields null rather
            // than throwing when the response is null.
            return (await apiClient.GetAsync<List<Contact>, ContactQueryParams>(new RequestData<ContactQueryParams>("v1/dialog/contacts/", new ContactQueryParams())))?.Data;
        }

        /// <summary>
        /// Transform data to parameter system
        /// </summary>
        /// <param name="contacts"></param>
        /// <returns></returns>
        protected virtual DataObject<Contact> TransformContact(List<Contact> contacts)
        {            
            // The first contact, or null for a null or empty list, seeds the DataObject; every
            // contact then writes its value under a key chosen by its type.
            var result = new DataObject<Contact>(contacts?.FirstOrDefault());
            if (contacts != null)
            {
                foreach (var contact in contacts)
                {
                    // Later contacts overwrite earlier ones with the same key: with both
                    // "web-site" and "www" entries, WebPage ends up holding the value of whichever
                    // comes last. An unknown type such as "fax" is stored under its raw type
                    // string.
                    switch (contact.ContactType)
                    {
                        case "email":
                            result["Email"] = contact.Value;
                            break;
                        case "twitter":
                            result["Twitter"] = contact.Value;
                            break;
                        case "location":
                            result["AddressNew"] = contact.Value;
                            break;
                        case "facebook":
                            result["Facebook"] = contact.Value;
                            break;
                        case "call-center":
                            result["CallCenter"] = contact.Value;
                            break;
                        case "web-site":
                        case "www":
                            result["WebPage"] = contact.Value;
                            break;
                        case "youtube":
                            result["Youtube"] = contact.Value;
                            break;
                        case "linkedin":
                            result["LinkedIn"] = contact.Value;
                            break;
                        case "phone":
                            result["PhoneNumber"] = contact.Value;
                            break;
                        default:
                            result[contact.ContactType] = contact.Value;
                            break;
                    }


                    // This check runs after the switch, so one contact can set two keys: type
                    // "call-center" with resource "Call_Center" writes both CallCenter and
                    // PhoneNumber, and a Call_Center resource overrides any phone value stored
                    // before it.
                    if (contact.Resource == "Lost_card_phone_number")
                    {
                        result["LostCardPhone"] = contact.Value;
                    }
                    else if (contact.Resource == "Call_Center")
                    {
                        result["PhoneNumber"] = contact.Value;
                    }
                    
                }
            }

            return result;            
        }

        /// <summary>
        /// Open Contacts
        /// </summary>
        /// <param name="param"></param>
        /// <param name="navigate"></param>
        /// <returns></returns>
        public virtual bool OpenContact(Parametar param, bool navigate)
        {
            bool open = false;
            // A null parameter, a null name or a blank value leaves the result false without
            // touching the device.
            if (param != null && param.Name != null && !string.IsNullOrWhiteSpace(param.StringValue))
            {
                if (param.Name == "Email")
                {
                    // The value is placed after the scheme as it stands, with no escaping.
                    device.OpenDeviceUri(new Uri($"mailto:{param.StringValue}"));
                    open = true;
                }
                else if (param.Name == "WebPage" || param.Name == "Facebook" || param.Name == "Twitter" || param.Name == "Youtube" || param.Name == "LinkedIn")
                {
                    // Social and web values are used as absolute URIs. A value without a scheme
                    // is not opened, and the result is false.
                    if (Uri.TryCreate(param.StringValue, UriKind.Absolute, out Uri uri))
                    {
                        this.device.OpenDeviceUri(uri);
                        open = true;
                    }
                }
                else if (param.Name == "PhoneNumber" || param.Name == "CallCenter" || param.Name == "LostCardPhone")
                {
                    // All three phone-like names dial through the same tel scheme.
                    this.device.OpenDeviceUri(new Uri($"tel:{param.StringValue}"));
                    open = true;
                }
                else if (navigate && param.Name == "AddressNew")
                {
                    // The navigation task is not awaited, so true is returned as soon as
                    // navigation starts. Without navigate, an address returns false, as do names
                    // not handled here, such as raw type keys.
                    this.navigation.NavigateToAsync<ClientContactViewModel>();
                    open = true;
                }
            }

            return open;
        }

        /// <summary>
        /// Convert Names to AllIcons
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected virtual AllIcons ConvertNameToIcon(string name)
        {
            // The names match the keys written by TransformContact; LostCardPhone and raw type
            // keys fall to None, which BuildView uses to skip an item.
            switch(name)
            {
                case "CallCenter":
                    return AllIcons.CallCenter;
                case "Email":
                    return AllIcons.Email;
                case "Twitter":
                    return AllIcons.Twitter;
                case "AddressNew":
                    return AllIcons.Location;
                case "Facebook":
                    return AllIcons.Facebook;
                case "WebPage":
                    return AllIcons.Link;
                case "Youtube":
                    return AllIcons.Youtube;
                case "LinkedIn":
                    return AllIcons.LinkedIn;
                case "PhoneNumber":
                    return AllIcons.Phone;
                default:
                    return AllIcons.None;
            }
        }

        /// <summary>
        /// Read and split on every access, so it follows the current config. Entries are not
        /// trimmed: "Email, Twitter" yields " Twitter", which matches no item name.
        /// </summary>
        protected virtual string[] ItemsToShow { get { return config.FactoryConfig_Display_Contact_Kinds.Split(','); } }

        /// <summary>
        /// Build View inside container
        /// </summary>
        /// <param name="container"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public virtual bool BuildView(object container, Command cmd)
        {
            bool result = false;
            // Any container other than a Grid, or missing data, returns false and leaves the
            // container unchanged.
            if (Data != null && container is Grid gContainer)
            {
                // Clearing first lets repeated calls rebuild the row rather than append to it.
                gContainer.ColumnDefinitions.Clear();
                gContainer.Children.Clear();
                foreach (var item in Data.DisplayCollection)
                {
                    // Keeps only items whose name is in the configured kinds. A kind listed twice
                    // in the config makes SingleOrDefault throw.
                    var diff = ItemsToShow.Where(t => t == item.Name).SingleOrDefault();
                    if (diff == null)
                        continue;

                    // Items with no known icon are skipped before a column is added, so no empty
                    // column appears.
                    var icon = this.ConvertNameToIcon(item.Name);
                    if (icon == AllIcons.None)
                        continue;

                    gContainer.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
                    var icvIcon = new IconView();
                    // Count minus one targets the column just added; e.g. the third icon goes to
                    // column 2.
                    Grid.SetColumn(icvIcon, gContainer.ColumnDefinitions.Count - 1);
                    icvIcon.HorizontalOptions = LayoutOptions.CenterAndExpand;
                    icvIcon.VerticalOptions = LayoutOptions.CenterAndExpand;
                    icvIcon.FontSize = 18;
                    icvIcon.HorizontalTextAlignment = TextAlignment.Center;
                    icvIcon.VerticalTextAlignment = TextAlignment.Center;
                    icvIcon.TextColor = Color.White;
                    icvIcon.HeightRequest = 30;
                    icvIcon.WidthRequest = 40;
                    icvIcon.Icon = icon;
                    // A tap runs the caller's command with the display item as its parameter.
                    icvIcon.GestureRecognizers.Add(new TapGestureRecognizer() { Command = cmd, CommandParameter = item });
                    // Uses the app resource LightBlue as background only when it is defined;
                    // otherwise the icon keeps its default background.
                    if(applicationProvider.Current.Resources.TryGetValue("LightBlue", out object value))
                        icvIcon.BackgroundColor = (Color)value;


                    gContainer.Children.Add(icvIcon);

                    // Stops once the column count equals the number of configured kinds; e.g. with
                    // three kinds, at most three icons are placed.
                    if (gContainer.ColumnDefinitions.Count == ItemsToShow.Length)
                        break;
                }
                // True when at least one icon was added to the grid.
                result = gContainer.Children.Count > 0;
            }
            return result;
        }
    }
}
