using System.Windows.Controls;

namespace QuareTix
{
    /// <summary>
    /// This class code behind the ControlDetail User Control page.
    /// </summary>
    public partial class ControlDetail : UserControl
    {
        public ControlDetail()
        {
            // Loads the XAML markup; named elements stay null until this runs.
            InitializeComponent();

        }

    }
}
