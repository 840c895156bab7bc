// Stand-in for Syncfusion's Syncfusion.Tools.Controls assembly: only the two controls that QuareTix's
// main window names, as plain WPF controls without Syncfusion's chrome or navigation styling.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    /// <summary>
    /// Stands in for Syncfusion's ChromelessWindow: a plain WPF window.
    /// </summary>
    public class ChromelessWindow : Window
    {
    }

    /// <summary>
    /// Stands in for Syncfusion's TabNavigationControl: a plain WPF tab control.
    /// </summary>
    public class TabNavigationControl : TabControl
    {
    }
}
