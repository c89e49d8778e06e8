/*
 * Runs a recurring background license check for this product and prompts for a serial key when it
 * fails. A lazily created singleton owns a timer that, once Start is called, fires every 30
 * minutes. Each tick derives a machine ID from the first IP-enabled network adapter's MAC address,
 * checks the stored license file through LicenseHelper and sets the next interval. Failures switch
 * to 30-second retries and open the activation dialog after 10 in a row, while a missing license
 * opens it at once.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Timers;

namespace QUADANIX.iSymbolFactoryTools.License
{
    public class LicenseManagement
    {
        const string PRODUCT = "iSymbolFactoryTools";
        const string KEY = @"YOUR_ENCRYPTION_KEY";
        readonly Timer tmrLicense;

        static readonly object keyLock = new object();
        /// <summary>
        /// The volatile field and the second check under keyLock mean only one instance is created
        /// even if several controls ask for it at once.
        /// </summary>
        static volatile LicenseManagement instance;
        public static LicenseManagement Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (keyLock)
                    {
                        if (instance == null)
                        {
                            instance = new LicenseManagement();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Repeated calls do nothing while the timer runs, so the first check still happens one
        /// full interval after the first call.
        /// </summary>
        public void Start()
        {
            if (tmrLicense == null) return;
            if (tmrLicense.Enabled) return;
            tmrLicense.Start();
        }

        int licenseCounter = 0;
        LicenseManagement()
        {
            tmrLicense = new Timer
            {
                AutoReset = true,
                Interval = 1800000
            };
            tmrLicense.Elapsed += TmrLicense_Elapsed;
        }

        private void TmrLicense_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first keeps ticks from piling up while the check runs or the modal dialog
            // waits for the user; the timer restarts at the end.
            tmrLicense.Stop();
            string computerID = GetComputerID();
            LicenseCode licenseCode = LicenseHelper.CheckLicenseFromFileLic(new LicenseParametter {
                Product = PRODUCT,
                ComputerID = computerID
            });

            if (licenseCode == LicenseCode.FAIL)
            {
                // Example: the first failure comes at the 30-minute tick and nine more follow 30
                // seconds apart, so the dialog opens about 4.5 minutes after the first failure.
                tmrLicense.Interval = 30 * 1000;
                if (++licenseCounter >= 10)
                {
                    new frmLicense(PRODUCT, computerID).ShowDialog();
                    licenseCounter = 0;
                }
            }
            else if(licenseCode == LicenseCode.NOTFOUND)
            {
                // The interval is left as it was, so the dialog returns on every tick until a
                // license file exists.
                new frmLicense(PRODUCT, computerID).ShowDialog();
            }
            else
            {
                tmrLicense.Interval = 30 * 60 * 1000;
                licenseCounter = 0;
            }

            tmrLicense.Start();
        }

        string GetComputerID()
        {
            string macAddress = GetMACAddress();
            // The same MAC always yields the same ID because Encrypt has no random input. With no
            // IP-enabled adapter the ID is derived from an empty MAC.
            string acsCode = Encrypt(KEY + "-" + macAddress).Replace("\"", string.Empty).Trim();
            return acsCode;
        }

        string GetMACAddress()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            string MACAddress = string.Empty;
            foreach (ManagementObject mo in moc)
            {
                // Only the first IP-enabled adapter in WMI's enumeration order is used, so the ID
                // changes if that adapter changes. Every object is still disposed.
                if (MACAddress == string.Empty)
                {
                    if ((bool)mo["IPEnabled"] == true) MACAddress = mo["MacAddress"].ToString();
                }
                mo.Dispose();
            }
            return MACAddress;
        }

        string Encrypt(string toEncrypt)
        {
            bool withMD5 = true;
            byte[] keyArray;
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);

            if (withMD5)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                // The MD5 digest gives a 16-byte key, which TripleDES accepts as a two-key key.
                keyArray = hashmd5.ComputeHash(Encoding.UTF8.GetBytes(KEY));
            }
            else keyArray = Encoding.UTF8.GetBytes(KEY);

            // ECB uses no IV, so the output depends only on input and key. PKCS7 pads to 8-byte
            // blocks; for example, 30 input bytes become 32, which is 44 Base64 characters.
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider
            {
                Key = keyArray,
                Mode = CipherMode.ECB,
                Padding = PaddingMode.PKCS7
            };

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
    }
}
