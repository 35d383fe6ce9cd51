/*
 * Fills the window title and labels from the program's product and company names and the
 * application version, once InitializeComponent has created the labels.
 */
using System;
using System.Windows.Forms;

namespace Torleren.EnvironmentManager
{
    /// <summary>
    /// The About box: product name, version and company.
    /// </summary>
    public partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            InitializeComponent();
            Text = String.Format("About {0}", Program.ProductName);
            lblProductName.Text = Program.ProductName;
            lblVersion.Text = String.Format("Version {0}", Application.ProductVersion);
            lblCompanyName.Text = Program.CompanyName;
        }
    }
}
