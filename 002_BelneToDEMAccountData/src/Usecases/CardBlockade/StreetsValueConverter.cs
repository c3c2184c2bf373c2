/*
 * Xamarin.Forms value converters that turn location lookup responses into display strings and map
 * selected or typed text back to location objects. A ResponseData value is read through its
 * already typed Data, or else by deserializing its Output JSON. The list converters show each
 * entry as "Name Code" and remember the whole list in Items. ConvertBack then finds the entry
 * whose code ends the given text, so it only matches once Convert has run on a response. The
 * *ToCode converters reduce a single location object to one code string.
 */
using BelneTo.DEM.Core;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;


namespace BelneTo.DEM.AccountData.Usecases.CardBlockade
{

    /// <summary>
    /// Turns a Street's house numbers into a list of non-blank strings and keeps the raw numbers in
    /// Items for ConvertBack.
    /// </summary>
    public class StreetNumbersConverter : IValueConverter
    {


        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<string>();
            ResponseData responseData = null;
            // The pattern assignment both tests the type and keeps the cast; any other non-string
            // value skips to the empty list.
            if ((responseData = value as ResponseData) != null)
            {
                var sl = responseData.Data as Street;

                // Output is deserialized only when Data is not already a Street and Output has
                // text; invalid JSON makes JsonConvert throw out of Convert.
                if (sl == null && !string.IsNullOrWhiteSpace(responseData.Output))
                {
                    sl = JsonConvert.DeserializeObject<Street>(responseData.Output);
                }
                if (sl != null && sl.StreetNumbers != null)
                {
                    // Items keeps the full list, blanks included, so ConvertBack filters blanks
                    // again on its own.
                    Items = sl.StreetNumbers;
                    foreach (var item in Items)
                    {
                        if (!string.IsNullOrWhiteSpace(item))
                            result.Add(item);
                    }
                }
            }
            else if (value is string)
            {
                // A plain string passes through unchanged instead of being wrapped in a list.
                return value as string;
            }

            // Null, unrecognised values and responses without numbers all give an empty list.
            return result;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null becomes an empty string, which falls through to the null result at the end.
            var val = value != null ? value.ToString() : null;
            if (val == null)
                val = String.Empty;

            var valToTest = val;

            if (!string.IsNullOrWhiteSpace(valToTest))
            {
                if (Items != null)
                {
                    foreach (var item in Items.Where(t => !string.IsNullOrWhiteSpace(t)))
                    {
                        // The first number in list order that ends the text is returned, so "Main
                        // 12" with numbers ["12"] gives "12".
                        if (valToTest.EndsWith(item))
                            return item;
                    }
                }
                // With no match, or before any Convert has filled Items, the typed text comes back
                // as is.
                return valToTest;
            }

            return null;
        }

        protected List<string> Items = null;
    }

    /// <summary>
    /// Same flow as StreetNumbersConverter, but over Street objects shown as "Name StreetCode" and
    /// resolved back to the Street instance.
    /// </summary>
    public class StreetListConverter : IValueConverter
    {

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<string>();
            ResponseData responseData = null;
            if ((responseData = value as ResponseData) != null)
            {
                var sl = responseData.Data as StreetList;

                if (sl == null && !string.IsNullOrWhiteSpace(responseData.Output))
                {
                    sl = JsonConvert.DeserializeObject<StreetList>(responseData.Output);
                }
                if (sl != null && sl.Items != null)
                {
                    Items = sl.Items;
                    foreach (var item in Items)
                    {
                        // Entries without a name are dropped, e.g. Name "Oak" and StreetCode "105"
                        // give "Oak 105"; ConvertBack depends on the code being the suffix.
                        if (item != null && !string.IsNullOrWhiteSpace(item.Name))
                            result.Add(item.Name + " " + item.StreetCode);
                    }
                }
            }
            else
            {
                Street street = null;
                // A single Street becomes one string rather than a list; a Street without a name
                // falls through to the empty list.
                if ((street = value as Street) != null && !string.IsNullOrWhiteSpace(street.Name))
                {
                    return street.Name + " " + street.StreetCode;
                }
            }

            return result;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var val = value != null ? value.ToString() : null;
            if (val == null)
                val = String.Empty;

            var valToTest = val;

            if (!string.IsNullOrWhiteSpace(valToTest))
            {
                if (Items != null)
                {
                    // Empty codes are filtered out because EndsWith with an empty string is true
                    // and would match every value.
                    foreach (var item in Items.Where(t => t != null && !string.IsNullOrWhiteSpace(t.StreetCode)))
                    {
                        // "Oak 105" ends with "105", so the remembered Street with that code is
                        // returned, not a copy.
                        if (valToTest.EndsWith(item.StreetCode))
                            return item;
                    }
                }
                // Unmatched text becomes a new Street carrying only Name, so its StreetCode stays
                // unset.
                return new Street() { Name = valToTest };
            }

            return null;
        }

        protected List<Street> Items = null;
    }


    /// <summary>
    /// Same pattern as StreetListConverter, with places shown as "Name PostalCode" and matched back
    /// on PostalCode.
    /// </summary>
    public class PlaceListConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<string>();
            ResponseData responseData = null;
            if ((responseData = value as ResponseData) != null)
            {
                var pl = responseData.Data as PlaceList;


                if (pl == null && !string.IsNullOrWhiteSpace(responseData.Output))
                {
                    pl = JsonConvert.DeserializeObject<PlaceList>(responseData.Output);
                }
                if (pl != null && pl.Items != null)
                {
                    Items = pl.Items;
                    foreach (var item in Items)
                    {
                        if (item != null && !string.IsNullOrWhiteSpace(item.Name))
                            result.Add(item.Name + " " + item.PostalCode);
                    }
                }
            }
            else
            {
                Place place = null;
                if ((place = value as Place) != null && !string.IsNullOrWhiteSpace(place.Name))
                {
                    return place.Name + " " + place.PostalCode;
                }
            }

            return result;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var val = value != null ? value.ToString() : null;
            if (val == null)
                val = String.Empty;

            var valToTest = val;

            if (!string.IsNullOrWhiteSpace(valToTest))
            {
                if (Items != null)
                {
                    foreach (var item in Items.Where(t => t != null && !string.IsNullOrWhiteSpace(t.PostalCode)))
                    {
                        // Matching uses PostalCode, while PlaceToCode below returns PlaceCode.
                        if (valToTest.EndsWith(item.PostalCode))
                            return item;
                    }
                }
                // Unmatched text yields a Place with only Name set.
                return new Place() { Name = valToTest };
            }

            return null;
        }

        protected List<Place> Items = null;
    }

    /// <summary>
    /// Reads the StreetCode of a Street and gives an empty string for anything else, null included.
    /// </summary>
    public class StreetToCode : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Street street = null;
            if ((street = value as Street) != null)
            {
                return street.StreetCode;
            }
            return string.Empty;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }

    public class PlaceToCode : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Place place = null;
            if ((place = value as Place) != null)
            {
                // Returns PlaceCode, not the PostalCode that PlaceListConverter displays and
                // matches on.
                return place.PlaceCode;
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }


    public class AdministrativeDivisionToCode : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            AdministrativeDivision place = null;
            if ((place = value as AdministrativeDivision) != null)
            {
                return place.Code;
            }
            return string.Empty;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }

    /// <summary>
    /// Same pattern again for administrative divisions, shown as "Name Code" and resolved back by
    /// their Code suffix.
    /// </summary>
    public class AdministrativeDivisionListConverter : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = new List<string>();
            ResponseData responseData = null;
            if ((responseData = value as ResponseData) != null)
            {
                var pl = responseData.Data as AdministrativeDivisionList;


                if (pl == null && !string.IsNullOrWhiteSpace(responseData.Output))
                {
                    pl = JsonConvert.DeserializeObject<AdministrativeDivisionList>(responseData.Output);
                }
                if (pl != null && pl.Items != null)
                {
                    Items = pl.Items;
                    foreach (var item in Items)
                    {
                        if (item != null && !string.IsNullOrWhiteSpace(item.Name))
                            result.Add(item.Name + " " + item.Code);
                    }
                }
            }
            else
            {
                AdministrativeDivision place = null;
                if ((place = value as AdministrativeDivision) != null && !string.IsNullOrWhiteSpace(place.Name))
                {
                    return place.Name + " " + place.Code;
                }
            }

            return result;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var val = value != null ? value.ToString() : null;
            if (val == null)
                val = String.Empty;

            var valToTest = val;

            if (!string.IsNullOrWhiteSpace(valToTest))
            {
                if (Items != null)
                {
                    foreach (var item in Items.Where(t => t != null && !string.IsNullOrWhiteSpace(t.Code)))
                    {
                        if (valToTest.EndsWith(item.Code))
                            return item;
                    }
                }
                // Unmatched text yields a division with only Name set and no Code.
                return new AdministrativeDivision() { Name = valToTest };
            }

            return null;
        }

        protected List<AdministrativeDivision> Items = null;
    }
}
