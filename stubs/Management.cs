// Stand-in for System.Management (WMI), which Mono does not implement. It answers the one
// query that RegistrationKeyGenerator makes: an object for each network adapter of this
// machine, read through System.Net.NetworkInformation.
namespace System.Management
{
    using System.Collections.Generic;
    using System.Net.NetworkInformation;

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties =
            new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(NetworkInterface adapter)
        {
            this.properties["ipenabled"] = adapter.OperationalStatus == OperationalStatus.Up
                && adapter.GetIPProperties().UnicastAddresses.Count > 0;
            List<string> pairs = new List<string>();
            foreach (byte b in adapter.GetPhysicalAddress().GetAddressBytes())
                pairs.Add(b.ToString("X2"));
            this.properties["macaddress"] = string.Join(":", pairs.ToArray());
        }

        public object this[string name]
        {
            get { return this.properties[name]; }
        }
    }

    public class ManagementClass
    {
        public ManagementClass(string path)
        {
        }

        public ManagementObject[] GetInstances()
        {
            List<ManagementObject> adapters = new List<ManagementObject>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                adapters.Add(new ManagementObject(adapter));
            return adapters.ToArray();
        }
    }
}
