/*
 * Describes one DataObject display entry: sort Order, source PropertyName, caption key, a
 * converter or whole-record ConvertTo function, pattern and icon; LastException marks an entry
 * that failed and is skipped afterwards.
 */
using System;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Models
{
    public class DisplayParametar<T> : DisplayParametar
    {
        public Func<T, string> ConvertTo { get; set; }
    }

    public class DisplayParametar
    {
        public string CaptionTranslationKey { get; set; }
        public IValueConverter ValueConverter { get; set; }
        public int Order { get; set; }
        public string PropertyName { get; set; }

        public string DisplayPattern { get; set; }

        public Exception LastException { get; set; }

        public bool HasException()
        {
            return LastException != null;
        }

        public object Icon { get; set; }
    }


}
