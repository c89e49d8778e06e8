/*
 * Keeps a per-product license file on disk and validates serial keys against a license web
 * service. CreateLicenseFolderIfNotExists picks the first of two install folders that exists and
 * makes sure it has a hidden License subfolder; both file-based methods call it first and report
 * NOTFOUND when neither folder exists. CheckLicenseFromAPI is the single network check, and it
 * returns OK only when the server echoes back the caller's computer ID. Activation checks a typed
 * key online and then stores it as the product's .lic file, while the periodic check reads the
 * stored key back and repeats the online check.
 */
using System;
using System.IO;
using System.Net.Http;

namespace QUADANIX.iSymbolFactoryTools.License
{
    public static class LicenseHelper
    {
        /// <summary>
        /// Default server base; an environment variable named LICENSE_SERVER overrides it in
        /// CheckLicenseFromAPI.
        /// </summary>
        const string LICENSE_SERVER = "http://203.0.113.10";
        /// <summary>
        /// Placeholders {0}, {1} and {2} take the serial key, product and computer ID, in that
        /// order.
        /// </summary>
        const string REQUEST_URI = "/license/api/license?serialkey={0}&product={1}&computerid={2}";
        const string LICENSE_FOLDER_PATH = @"C:\Program Files\CalreZa";
        const string LICENSE_FOLDER_PATH_x86 = @"C:\Program Files (x86)\ATPro";

        /// <summary>
        /// Returns true if either base folder exists, creating its License subfolder as hidden when
        /// it is missing; returns false only when neither exists. The first folder wins when both
        /// exist.
        /// </summary>
        public static bool CreateLicenseFolderIfNotExists()
        {
            if (Directory.Exists(LICENSE_FOLDER_PATH))
            {
                string licenseFolder = Path.Combine(LICENSE_FOLDER_PATH, "License");
                if (Directory.Exists(licenseFolder)) return true;

                DirectoryInfo directoryInfo = Directory.CreateDirectory(licenseFolder);
                if(directoryInfo != null) directoryInfo.Attributes = FileAttributes.Directory | FileAttributes.Hidden;
                return true;
            }
            else if (Directory.Exists(LICENSE_FOLDER_PATH_x86))
            {
                string licenseFolder = Path.Combine(LICENSE_FOLDER_PATH_x86, "License");
                if (Directory.Exists(licenseFolder)) return true;

                DirectoryInfo directoryInfo = Directory.CreateDirectory(licenseFolder);
                if (directoryInfo != null) directoryInfo.Attributes = FileAttributes.Directory | FileAttributes.Hidden;
                return true;
            }
            else return false;
        }

        public static LicenseCode CheckLicenseFromAPI(LicenseParametter parametter)
        {
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    string server = Environment.GetEnvironmentVariable("LICENSE_SERVER") ?? LICENSE_SERVER;
                    string requestUri = string.Format(server + REQUEST_URI, parametter.SerialKey, parametter.Product, parametter.ComputerID);
                    var res = httpClient.GetStringAsync(requestUri);
                    // Waits at most 10 seconds. A request still running then counts as FAIL, and a
                    // faulted request throws out of Wait or Result into the catch below.
                    res.Wait(10000);
                    // Quote marks become spaces and the ends are trimmed before an exact,
                    // case-sensitive comparison, so a response of "ABC" with its quote marks
                    // matches computer ID ABC.
                    return !res.IsCompleted
                        ? LicenseCode.FAIL
                        : res.Result.Replace('"', ' ').Trim() == parametter.ComputerID
                            ? LicenseCode.OK
                            : LicenseCode.FAIL;
                }
            }
            catch
            {
                return LicenseCode.FAIL;
            }
        }

        public static LicenseCode CheckLicenseAndCreateFileLic(LicenseParametter parametter)
        {
            try
            {
                // NOTFOUND here means no install folder, and the online check is skipped.
                if (!CreateLicenseFolderIfNotExists()) return LicenseCode.NOTFOUND;

                LicenseCode licenseCode = CheckLicenseFromAPI(new LicenseParametter {
                    SerialKey = parametter.SerialKey,
                    Product = parametter.Product,
                    ComputerID = parametter.ComputerID
                });
                // Any non-OK online result, including a timeout, becomes FAIL and nothing is
                // written.
                if (licenseCode != LicenseCode.OK) return LicenseCode.FAIL;

                string filePath = string.Empty;
                // Uses the same folder order as CreateLicenseFolderIfNotExists, so the License
                // subfolder written to already exists. The file holds only the serial key and is
                // overwritten on reactivation.
                if (Directory.Exists(LICENSE_FOLDER_PATH))
                {
                    filePath = Path.Combine(LICENSE_FOLDER_PATH, "License", parametter.Product + ".lic");
                    File.WriteAllText(filePath, parametter.SerialKey);
                }
                else if (Directory.Exists(LICENSE_FOLDER_PATH_x86))
                {
                    filePath = Path.Combine(LICENSE_FOLDER_PATH_x86, "License", parametter.Product + ".lic");
                    File.WriteAllText(filePath, parametter.SerialKey);
                }
                else return LicenseCode.NOTFOUND;
                return licenseCode;
            }
            catch
            {
                // Errors such as a denied write come back as FAIL rather than as an exception.
                return LicenseCode.FAIL;
            }
        }

        public static LicenseCode CheckLicenseFromFileLic(LicenseParametter parametter)
        {
            try
            {
                if (!CreateLicenseFolderIfNotExists()) return LicenseCode.NOTFOUND;

                string filePath = string.Empty;

                // The first folder's file is tried first. File.Exists is false when that folder is
                // absent, so the search falls through to the second.
                filePath = Path.Combine(LICENSE_FOLDER_PATH, "License", parametter.Product + ".lic");
                if (File.Exists(filePath))
                {
                    // The whole file content is used as the serial key, without trimming.
                    string serialKey = File.ReadAllText(filePath);
                    LicenseCode licenseCodeEpathLic = CheckLicenseFromAPI(new LicenseParametter {
                        SerialKey = serialKey,
                        Product = parametter.Product,
                        ComputerID = parametter.ComputerID
                    });
                    return licenseCodeEpathLic;
                }

                filePath = Path.Combine(LICENSE_FOLDER_PATH_x86, "License", parametter.Product + ".lic");
                if (File.Exists(filePath))
                {
                    string serialKey = File.ReadAllText(filePath);
                    LicenseCode licenseCodeEpathLic = CheckLicenseFromAPI(new LicenseParametter {
                        SerialKey = serialKey,
                        Product = parametter.Product,
                        ComputerID = parametter.ComputerID
                    });
                    return licenseCodeEpathLic;
                }

                // No stored key in either folder; the timer treats this as needing activation and
                // opens the dialog.
                return LicenseCode.NOTFOUND;
            }
            catch
            {
                return LicenseCode.FAIL;
            }
        }
    }
}
