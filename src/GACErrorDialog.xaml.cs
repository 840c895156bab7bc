/*
 * Modal dialog listing assemblies that could not be referenced; it closes on OK or Escape and can
 * be dragged by pressing the left mouse button on it.
 */
using System.Windows;
using System.Windows.Input;

namespace QuareTix
{
    /// <summary>
    /// Interaction logic for GACErrorDialog.xaml
    /// </summary>
    public partial class GACErrorDialog : Window
    {
        #region constructor

        public GACErrorDialog()
        {
            InitializeComponent();
            // Focus starts on OK so the keyboard can close the dialog without a click first.
            btnOk.Focus();
        }
        #endregion
        #region methods
        private void GACErrorDialog_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
                this.DragMove();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
        private void GACErrorDialog_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                this.Close();

            }
        }
    }
}
