/*
 * Modal activation dialog opened by the license timer. The user types a serial key; Confirm
 * activates and stores it through LicenseHelper, Skip closes without activating, and the link
 * label opens the product website.
 */
using System.Windows.Forms;

namespace QUADANIX.iSymbolFactoryTools.License
{
    public partial class frmLicense : Form
    {
        const string WEBSITE = @"http://www.product-site.example";
        readonly string product;
        readonly string computerID;

        public frmLicense(string product, string computerID)
        {
            // Handlers are attached after InitializeComponent because the buttons and label do not
            // exist before it runs.
            InitializeComponent();
            this.product = product;
            this.computerID = computerID;
            btnComfirm.Click += BtnComfirm_Click;
            btnSkip.Click += BtnSkip_Click;
            lblLink.Click += LblLink_Click;
        }

        private void BtnComfirm_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtSerialKey.Text))
            {
                MessageBox.Show("Please enter serial key to active license!", product, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The key is sent as typed, without trimming; only blank or whitespace-only input
                // is rejected above.
                LicenseCode licenseCode = LicenseHelper.CheckLicenseAndCreateFileLic(new LicenseParametter {
                    SerialKey = txtSerialKey.Text,
                    Product = product,
                    ComputerID = computerID
                });
                if (licenseCode == LicenseCode.OK)
                {
                    MessageBox.Show("Active license successfully.", product, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The dialog closes only on success, which lets the timer handler that opened
                    // it resume.
                    Close();
                }
                else
                {
                    // FAIL and NOTFOUND both land here, and the form stays open for another try.
                    MessageBox.Show("Active license fail.", product, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void BtnSkip_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void LblLink_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start(WEBSITE);
        }
    }
}
