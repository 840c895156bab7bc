using System.Windows;
using System.Windows.Input;
using Syncfusion.Windows.Tools.Controls;
using System.Windows.Controls;
using EnvDTE;

namespace QuareTix
{
    /// <summary>
    /// MainWindow main windows designing and initialization occurs.
    /// </summary>
    public partial class MainWindow : ChromelessWindow
    {
        /// <summary>
        /// Initializes the window for wpf application.
        /// </summary>
        public MainWindow()
        {
            // Named XAML elements are not created before this call, so setup that uses them goes
            // after it.
            InitializeComponent();
        }

        private void MainWindowClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void SyncItemTemplateWindow_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Escape closes the window like the close button; other keys are left unhandled.
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                this.Close();

            }
        }
    }
}
