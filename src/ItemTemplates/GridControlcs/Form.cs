/*
 * Item template form whose constructor fills a 640 by 480 client area with one docked GridControl.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace $rootnamespace$
{
    public class $safeitemname$ : Form
    {
        private GridControl gridControl1;

        public $safeitemname$()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new GridControl();
            this.SuspendLayout();
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Name = "gridControl1";
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.gridControl1);
            this.Name = "$safeitemname$";
            this.Text = "$safeitemname$";
            this.ResumeLayout(false);
        }
    }
}
