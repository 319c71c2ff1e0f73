// Stand-in for System.Management (WMI), which Mono only declares: its Get() and GetInstances() throw
// NotImplementedException. It holds the members the program calls (ManagementObjectSearcher,
// ManagementObjectCollection, ManagementBaseObject, ManagementObject) and answers the one query form the
// program asks, "SELECT * FROM <class>", with this machine's real values (see MachineInfo.cs). Any other
// query (ASSOCIATORS OF ...) finds nothing. A property the class does not have reads as null.
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Match match = Regex.Match(query, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            return new ManagementObjectCollection(match.Success ? MachineInfo.Instances(match.Groups[1].Value) : new List<ManagementBaseObject>());
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IDisposable
    {
        private readonly List<ManagementBaseObject> items;

        internal ManagementObjectCollection(List<ManagementBaseObject> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public IEnumerator<ManagementBaseObject> GetEnumerator() => items.GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName] => Properties.TryGetValue(propertyName, out object value) ? value : null;
    }

    public class ManagementObject : ManagementBaseObject
    {
        // Win32_Printer.SetDefaultPrinter: makes this printer the user's default one (CUPS).
        public object InvokeMethod(string methodName, object inParameters, object options)
        {
            if (methodName == "SetDefaultPrinter")
            {
                using (Process process = Process.Start(new ProcessStartInfo("lpoptions", "-d \"" + this["Name"] + "\"") { UseShellExecute = false }))
                {
                    process.WaitForExit();
                }
            }
            return null;
        }
    }
}
