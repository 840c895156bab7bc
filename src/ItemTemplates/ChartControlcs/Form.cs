/*
 * Item template form whose constructor fills a 640 by 480 client area with one docked
 * ChartControl.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;

namespace $rootnamespace$
{
    public class $safeitemname$ : Form
    {
        private ChartControl chartControl1;

        public $safeitemname$()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.chartControl1 = new ChartControl();
            this.SuspendLayout();
            this.chartControl1.Dock = DockStyle.Fill;
            this.chartControl1.Name = "chartControl1";
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.chartControl1);
            this.Name = "$safeitemname$";
            this.Text = "$safeitemname$";
            this.ResumeLayout(false);
        }
    }
}
