// Replacement for System.Management (WMI), whose Mono build throws NotImplementedException: a
// ManagementObject for "win32_printer.DeviceId='NAME'" that reads the CUPS destination NAME through libcups.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class PropertyData
    {
        internal PropertyData(object value) { Value = value; }
        public object Value { get; private set; }
    }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, PropertyData> m_Properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// An unknown name throws KeyNotFoundException in this stub, unlike System.Management,
        /// which throws ManagementException; no property exists until Get() runs, while the real
        /// class fetches the object on first access to Properties.
        /// </summary>
        public PropertyData this[string propertyName] { get { return m_Properties[propertyName]; } }
        internal void Set(string name, object value) { m_Properties[name] = new PropertyData(value); }
    }

    public class ManagementObject
    {
        readonly string m_DeviceId;

        /// <summary>Takes the path win32_printer.DeviceId='NAME', with \\ and \' escaped in NAME.</summary>
        public ManagementObject(string path)
        {
            Match m = Regex.Match(path, @"^win32_printer\.DeviceId='((?:[^'\\]|\\.)*)'$", RegexOptions.IgnoreCase);
            if (!m.Success) throw new ManagementException("Invalid object path: " + path);
            m_DeviceId = Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1");
            Properties = new PropertyDataCollection();
        }

        public PropertyDataCollection Properties { get; private set; }

        [StructLayout(LayoutKind.Sequential)]
        struct cups_dest_t
        {
            public IntPtr name, instance;
            public int is_default, num_options;
            public IntPtr options;
        }

        [DllImport("libcups.so.2")]
        static extern IntPtr cupsGetNamedDest(IntPtr http, string name, string instance);

        [DllImport("libcups.so.2")]
        static extern IntPtr cupsGetOption(string name, int num_options, IntPtr options);

        [DllImport("libcups.so.2")]
        static extern void cupsFreeDests(int num_dests, IntPtr dests);

        /// <summary>Reads the destination: PrinterStatus from printer-state (3 idle, 4 printing, 6 stopped),
        /// PortName from device-uri, DriverName from printer-make-and-model.</summary>
        public void Get()
        {
            IntPtr dest = cupsGetNamedDest(IntPtr.Zero, m_DeviceId, null);
            if (dest == IntPtr.Zero) throw new ManagementException("Not found: " + m_DeviceId);
            try
            {
                var d = (cups_dest_t)Marshal.PtrToStructure(dest, typeof(cups_dest_t));
                Func<string, string> option = n => Marshal.PtrToStringAnsi(cupsGetOption(n, d.num_options, d.options)) ?? "";
                int state;
                int.TryParse(option("printer-state"), out state);
                // Only these three values are ever set: any other CUPS state, or a missing or
                // unparsable one read as 0, gives 2.
                Properties.Set("PrinterStatus", state == 3 ? 3 : state == 4 ? 4 : state == 5 ? 6 : 2);
                Properties.Set("PortName", option("device-uri"));
                Properties.Set("DriverName", option("printer-make-and-model"));
            }
            finally
            {
                cupsFreeDests(1, dest);
            }
        }
    }
}
