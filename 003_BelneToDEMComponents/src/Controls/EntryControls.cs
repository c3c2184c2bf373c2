/*
 * Defines thin subclasses of InputKit controls for entry screens; only the parameterless
 * EntryCheckBox constructor adds behavior, setting its colors from application resources, while
 * the other classes just call base constructors.
 */
using BelneTo.DEM.Core;
using Plugin.InputKit.Shared.Controls;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    public class EntryCheckBox : Plugin.InputKit.Shared.Controls.CheckBox
    {
        public EntryCheckBox()
        {
            var application = Application.Current;
            // Both colors are looked up by resource key, LightBlue and WhiteColor, through the
            // TryGetValue helper, with a fixed Color given as the second argument.
            BoxBackgroundColor = application.Resources.TryGetValue("LightBlue", Color.Aquamarine);
            Color = application.Resources.TryGetValue("WhiteColor", Color.White);
        }

        /// <summary>
        /// This overload does not apply the resource colors set by the parameterless constructor.
        /// </summary>
        public EntryCheckBox(string optionName, int key)
            : base(optionName, key)
        {
        }
    }

    public class EntryRadioButton : RadioButton
    {
        public EntryRadioButton() : base()
        {
        }
    }

    public class EntryRadioButtonGroup : RadioButtonGroupView
    {
        public EntryRadioButtonGroup() : base()
        {
        }
    }

    public class ADropdown : Dropdown
    {
        public ADropdown() : base()
        {
        }
    }

    public class EntrySlider : AdvancedSlider
    {
        public EntrySlider() : base()
        {

        }
    }
}
