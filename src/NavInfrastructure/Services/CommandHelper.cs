/*
 * Climbs the visual tree recursively from an element until it reaches a Window, which the command
 * handlers use to find the focus scope.
 */
using System.Windows;
using System.Windows.Media;

namespace NavInfrastructure
{
    internal static class CommandHelper
    {
        internal static Window GetTopWindow(DependencyObject element)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(element);
            Window win = parent as Window;

            if (win == null)
            {
                win = GetTopWindow(parent);
            }
            return win;
        }
    }
}
