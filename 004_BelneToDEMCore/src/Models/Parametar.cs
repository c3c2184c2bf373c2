/*
 * Holds one named value with its caption, type, text form and display hints, built either from a
 * value or from a PropertyDescriptor. NullParametar is a Parametar whose value is an empty string.
 */
using System;
using System.ComponentModel;

namespace BelneTo.DEM.Core.Models
{
    public class NullParametar : Parametar
    {
        public NullParametar(string name)
            :base(name,string.Empty)
        {

        }
    }

    public class Parametar
    {
        /// <summary>
        /// Caption starts as the name. A null value leaves PropertyType and StringValue null, while
        /// any other value fills both, e.g. 12 gives Int32 and 12.
        /// </summary>
        public Parametar(string name, object value)
        {
            Value = value;
            Name = name;
            Caption = name;

            if (value != null)
            {
                PropertyType = value.GetType();
                StringValue = value.ToString();
            }
        }

        /// <summary>
        /// Takes name and type from the descriptor; Value stays null and StringValue starts empty.
        /// </summary>
        public Parametar(PropertyDescriptor descriptor)
        {
            this.descriptor = descriptor;

            Name = descriptor.Name;
            PropertyType = descriptor.PropertyType;

            Caption = Name;
            StringValue = string.Empty;
        }

        public string Caption { get; set; }

        public string Name { get; set; }

        public Type PropertyType { get; set; }

        public object Value { get; set; }

        public string StringValue { get; set; }

        public string DisplayPattern { get; set; }

        public object Icon { get; set; }

        protected readonly PropertyDescriptor descriptor = null;

        private Parametar()
        {

        }
    }
}
