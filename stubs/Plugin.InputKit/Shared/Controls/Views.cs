// Stand-in for the Xamarin.Forms.InputKit package (not served here): controls the project only derives from
// (EntryRadioButtonGroup, ADropdown, EntrySlider) without using members of their own.
using Xamarin.Forms;

namespace Plugin.InputKit.Shared.Controls
{
    public class RadioButtonGroupView : StackLayout
    {
    }

    public class Dropdown : Picker
    {
    }

    public class AdvancedSlider : Slider
    {
    }
}
