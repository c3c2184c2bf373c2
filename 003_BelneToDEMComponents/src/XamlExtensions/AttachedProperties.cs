using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Services;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.XamlExtensions
{
    /// <summary>
    /// Attached properties set from XAML as ext:AttachedProperties.Name.
    /// </summary>
    public static class AttachedProperties
    {
        /// <summary>
        /// Name of a configuration value that decides whether the element is shown; while the
        /// configuration holds no bool under that name, the element's own IsVisible stays.
        /// </summary>
        public static readonly BindableProperty VisibilityPolicyProperty =
            BindableProperty.CreateAttached("VisibilityPolicy", typeof(string), typeof(AttachedProperties), null,
                propertyChanged: (b, o, n) =>
                {
                    if (b is VisualElement element && n is string policy
                        && DEMApplication.Current.Config.TryGetValue(policy, true, out bool isVisible))
                    {
                        element.IsVisible = isVisible;
                    }
                });

        public static string GetVisibilityPolicy(BindableObject view) => (string)view.GetValue(VisibilityPolicyProperty);

        public static void SetVisibilityPolicy(BindableObject view, string value) => view.SetValue(VisibilityPolicyProperty, value);

        /// <summary>
        /// The activity behind the element; it is enabled only while the user's permissions allow
        /// that activity.
        /// </summary>
        public static readonly BindableProperty ActivityPermissionProperty =
            BindableProperty.CreateAttached("ActivityPermission", typeof(UIActivityPermissionsElement), typeof(AttachedProperties), null,
                propertyChanged: (b, o, n) =>
                {
                    if (b is VisualElement element && n is UIActivityPermissionsElement permission)
                    {
                        element.IsEnabled = UIActivityPermissions.Instance().Evaluate(permission);
                    }
                });

        public static UIActivityPermissionsElement GetActivityPermission(BindableObject view) => (UIActivityPermissionsElement)view.GetValue(ActivityPermissionProperty);

        public static void SetActivityPermission(BindableObject view, UIActivityPermissionsElement value) => view.SetValue(ActivityPermissionProperty, value);

        /// <summary>
        /// Percent completed (0 to 100) that a ProgressBar moves to with an animation.
        /// </summary>
        public static readonly BindableProperty AnimatedProgressProperty =
            BindableProperty.CreateAttached("AnimatedProgress", typeof(double), typeof(AttachedProperties), 0d,
                propertyChanged: (b, o, n) => (b as ProgressBar)?.ProgressTo((double)n / 100, 250, Easing.Linear));

        public static double GetAnimatedProgress(BindableObject view) => (double)view.GetValue(AnimatedProgressProperty);

        public static void SetAnimatedProgress(BindableObject view, double value) => view.SetValue(AnimatedProgressProperty, value);
    }
}
