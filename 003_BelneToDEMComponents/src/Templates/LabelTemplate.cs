/*
 * Extends Template with one bindable Text value, stored through TextProperty so it can be set by
 * binding, style or direct assignment.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
namespace BelneTo.DEM.Components.Templates
{
    public class LabelTemplate : Template
    {
        public LabelTemplate() : base()
        {
        }

        /// <summary>
        /// The empty-string default keeps Text non-null until a value is assigned.
        /// </summary>
        public static BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(LabelTemplate), "", BindingMode.Default, null, (b, o, n) =>
            {

            });

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value);
            }
        }
    }
}
