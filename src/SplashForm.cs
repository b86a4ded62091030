using System.Windows.Forms;

namespace EIOBoard
{
    /// <summary>
    /// The splash window.
    /// </summary>
    public partial class SplashForm : Form
    {
        public SplashForm()
        {
            InitializeComponent();
        }
    }
}
