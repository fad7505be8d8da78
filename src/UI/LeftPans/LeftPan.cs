/*
 * Left navigation panel whose stacked menu buttons are all created and laid out by
 * InitializeComponent.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GMTool.UI.LeftPans
{
    public partial class LeftPan : DevExpress.XtraEditors.XtraUserControl
    {
        public LeftPan()
        {
            InitializeComponent();
        }
    }
}
