// Stand-in for Windows' WMI query of Win32_PnPEntity, built and used only off Windows, where Mono
// throws NotImplementedException for it. It lists the serial devices of a by-id folder, udev's
// /dev/serial/by-id unless the environment variable TURBONATOR_SERIAL_BY_ID names another. A link
// named usb-<Manufacturer>_<rest> gives Manufacturer "<Manufacturer>" and Name and Caption
// "<rest> (<link path>)", so the link path stands where Windows puts the COM port name.
using System.Collections.Generic;
using System.IO;

namespace System.Management;

public class ManagementObject : IDisposable
{
    private readonly Dictionary<string, object> properties;

    internal ManagementObject(Dictionary<string, object> properties)
    {
        this.properties = properties;
    }

    public object this[string propertyName] => properties.TryGetValue(propertyName, out object value) ? value : null;

    public void Dispose()
    {
    }
}

public class ManagementObjectSearcher
{
    private readonly string query;

    public ManagementObjectSearcher(string scope, string queryString)
    {
        query = queryString;
    }

    public ManagementObject[] Get()
    {
        if (!query.EndsWith("Win32_PnPEntity", StringComparison.OrdinalIgnoreCase))
            throw new NotSupportedException(query);

        string folder = Environment.GetEnvironmentVariable("TURBONATOR_SERIAL_BY_ID") ?? "/dev/serial/by-id";
        var devices = new List<ManagementObject>();
        if (!Directory.Exists(folder))
            return devices.ToArray();
        foreach (string path in Directory.GetFileSystemEntries(folder, "usb-*"))
        {
            string id = Path.GetFileName(path).Substring(4);
            int split = id.IndexOf('_');
            if (split < 0)
                continue;
            string name = id.Substring(split + 1) + " (" + path + ")";
            devices.Add(new ManagementObject(new Dictionary<string, object>
            {
                ["Manufacturer"] = id.Substring(0, split),
                ["Name"] = name,
                ["Caption"] = name,
            }));
        }
        return devices.ToArray();
    }
}
