using System.Windows.Forms;

namespace EIOBoard
{
    /// <summary>
    /// The warning window that the tray opens.
    /// </summary>
    public partial class WarningSysTrayForm : Form
    {
        public WarningSysTrayForm()
        {
            InitializeComponent();
        }
    }
}
