// Stand-in for Windows' WMI (System.Management), which Mono doesn't implement.
// Answers the network adapter configurations (Win32_NetworkAdapterConfiguration) from this machine's network interfaces.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        /// <summary>
        /// The path is ignored, and adapter configurations are always answered, unlike WMI, which
        /// returns instances of the class the path names.
        /// </summary>
        public ManagementClass(string path)
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(nic => new { nic, mac = nic.GetPhysicalAddress().GetAddressBytes() })
                .Where(adapter => adapter.mac.Length > 0)
                .Select(adapter => new ManagementObject(new Dictionary<string, object> {
                    ["IPEnabled"] = adapter.nic.OperationalStatus == OperationalStatus.Up && adapter.nic.Supports(NetworkInterfaceComponent.IPv4),
                    ["MacAddress"] = string.Join(":", adapter.mac.Select(b => b.ToString("X2")))
                })).ToList());
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementObject>
    {
        readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator<ManagementObject> GetEnumerator() => objects.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ManagementObject : IDisposable
    {
        readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName] => properties[propertyName];

        public void Dispose()
        {
        }
    }
}
