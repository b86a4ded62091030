/*
 * Empty user control that is set up entirely by its designer-generated InitializeComponent.
 */
using System.Windows.Forms;

namespace EIOBoard
{
    public partial class LargeQuickStatusUC : UserControl
    {
        public LargeQuickStatusUC()
        {
            InitializeComponent();
        }
    }
}
