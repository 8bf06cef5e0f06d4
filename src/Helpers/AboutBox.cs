using System.Windows.Forms;

namespace LansaTra.Helpers
{
    /// <summary>
    /// Shows the product, its version and its build.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Text = "About " + Application.ProductName;
            lblProductName.Text = Application.ProductName;
            lblVersion.Text = "Version " + Application.ProductVersion;
            lblBuild.Text = "Build " + BuildNumber;
        }

        // The build is numbered by the date it was made.
        public static string BuildNumber
        {
            get { return Helper.BuildDate.ToString("yyyyMMdd"); }
        }
    }
}
