/*
 * Defines three attached properties for views (touch color, touch command and its parameter) that
 * pass their values on to the XamEffects touch effect and tap command. Each property has a getter,
 * a setter and a change callback. The callback forwards a new value through the setter, and the
 * getter reads it back from XamEffects rather than from the property declared here. The static
 * constructor initialises XamEffects before any member of the class is used.
 */
using System.Windows.Input;

using XamEffects;

using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// Effects
    /// </summary>
    public static class Effects
    {
        /// <summary>
        /// TouchColorProperty
        /// </summary>
        public static readonly BindableProperty TouchColorProperty = BindableProperty.CreateAttached ("TouchColor", typeof (Color), typeof (View), null, propertyChanged: OnTouchColorPropertyChanged);

        /// <summary>
        /// Effects
        /// </summary>
        static Effects()
        {
            // A static constructor runs once, before the first access to any static member, so
            // XamEffects is set up before its attached properties are read or written.
            XamEffects.Effects.Init();
        }

        /// <summary>
        /// GetTouchColor
        /// </summary>
        public static Color GetTouchColor(BindableObject view)
        {
            // Reads from TouchEffect's storage, so a color set directly through XamEffects is
            // returned here as well.
            return XamEffects.TouchEffect.GetColor(view);
        }

        /// <summary>
        /// SetTouchColor
        /// </summary>
        public static void SetTouchColor(BindableObject target, Color value)
        {
            TouchEffect.SetColor(target, value);
        }

        /// <summary>
        /// OnTouchColorPropertyChanged
        /// </summary>
        private static void OnTouchColorPropertyChanged (BindableObject bindable, object oldValue, object newValue)
		{
			// Only a Color is forwarded; a value of any other type is ignored.
			if (newValue is Color color)
			{
				Effects.SetTouchColor (bindable, color);
			}
		}

		/// <summary>
		/// TouchCommandProperty
		/// </summary>
		public static readonly BindableProperty TouchCommandProperty = BindableProperty.CreateAttached ("TouchCommand", typeof (ICommand), typeof (View), null, propertyChanged: OnTouchCommandPropertyChanged);


		/// <summary>
		/// GetTouchCommand
		/// </summary>
		public static ICommand GetTouchCommand(BindableObject view)
		{
			// Returns the tap command held by XamEffects, the same value that
			// OnTouchCommandPropertyChanged forwards to.
			return XamEffects.Commands.GetTap (view);
		}

		/// <summary>
		/// SetTouchCommand
		/// </summary>
		public static void SetTouchCommand(BindableObject target, ICommand value)
		{
			Commands.SetTap (target, value);
		}

		/// <summary>
		/// OnTouchCommandPropertyChanged
		/// </summary>
		private static void OnTouchCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null value fails this type test, so setting TouchCommand to null leaves the tap
            // command that was forwarded earlier in place.
            if (newValue is ICommand Command)
            {
                Effects.SetTouchCommand(bindable, Command);
            }
        }

        /// <summary>
        /// TouchCommandParametarProperty
        /// </summary>
        public static readonly BindableProperty TouchCommandParametarProperty = BindableProperty.CreateAttached ("TouchCommandParametar", typeof (object), typeof (View), null, propertyChanged: OnTouchCommandParametarPropertyChanged);


        /// <summary>
        /// GetTouchCommandParametar
        /// </summary>
        public static object GetTouchCommandParametar(BindableObject view)
        {
            return XamEffects.Commands.GetTapParameter(view);
        }

        /// <summary>
        /// SetTouchCommandParametar
        /// </summary>
        public static void SetTouchCommandParametar(BindableObject target, object value)
        {
            Commands.SetTapParameter(target, value);
        }

        /// <summary>
        /// OnTouchCommandParametarPropertyChanged
        /// </summary>
        private static void OnTouchCommandParametarPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The test against object is false only for null, so every non-null parameter is
            // forwarded and null is not.
            if (newValue is object CommandParametar)
            {
                Effects.SetTouchCommandParametar(bindable, CommandParametar);
            }
        }

    }
}
