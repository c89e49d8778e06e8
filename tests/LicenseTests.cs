using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using QUADANIX.iSymbolFactoryTools.License;
using Xunit;

namespace QUADANIX.iSymbolFactoryTools.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and disposes it afterwards, so the licence folder
    /// never carries over from one test into the next.
    /// </summary>
    public class LicenseTests : IDisposable
    {
        // On Linux the licence folder is a directory of that literal name in the working folder.
        const string LicenseFolder = @"C:\Program Files\CalreZa";
        readonly LicenseParametter parametter = new LicenseParametter { SerialKey = "KEY-1", Product = "iSymbolFactoryTools", ComputerID = "PC-1" };

        public void Dispose()
        {
            if (Directory.Exists(LicenseFolder)) Directory.Delete(LicenseFolder, true);
        }

        [Fact]
        public void NoLicenseFolderMeansNotFound()
        {
            Assert.Equal(LicenseCode.NOTFOUND, LicenseHelper.CheckLicenseFromFileLic(parametter));
            Assert.Equal(LicenseCode.NOTFOUND, LicenseHelper.CheckLicenseAndCreateFileLic(parametter));
        }

        [Fact]
        public void KeyRefusedByTheServerFailsAndWritesNoLicenseFile()
        {
            // Binding port 0 gets a free port from the OS, which is then released for the licence
            // server to take.
            TcpListener freePort = new TcpListener(IPAddress.Loopback, 0);
            freePort.Start();
            int port = ((IPEndPoint)freePort.LocalEndpoint).Port;
            freePort.Stop();
            HttpListener server = LicenseServer.Program.Listen(port);
            new Thread(() => LicenseServer.Program.Refuse(server)) { IsBackground = true }.Start();
            Environment.SetEnvironmentVariable("LICENSE_SERVER", "http://127.0.0.1:" + port);
            // Without the folder the result is NOTFOUND rather than FAIL, as the first test shows.
            Directory.CreateDirectory(LicenseFolder);

            Assert.Equal(LicenseCode.FAIL, LicenseHelper.CheckLicenseAndCreateFileLic(parametter));
            Assert.False(File.Exists(Path.Combine(LicenseFolder, "License", parametter.Product + ".lic")));
        }
    }
}
