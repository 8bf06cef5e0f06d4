using System.Windows.Forms;

namespace LansaTra.Helpers
{
    /// <summary>
    /// Asks the user to confirm the deletion of every user but ADMIN and GUEST.
    /// </summary>
    public partial class ConfirmDialog : Form
    {
        public ConfirmDialog()
        {
            InitializeComponent();
        }
    }
}
