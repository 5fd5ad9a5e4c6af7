// Stand-in for System.Management (WMI) and the USB disks it reports, built in its place off Windows,
// where neither exists and Mono's System.Management throws NotImplementedException. It holds only
// what iTuner.UsbManager and WmiExtensions call, and answers their three queries from the file
// usb-disks.txt in the working directory, read anew at each query: one USB disk a line,
// "<name> <size in bytes>", e.g. "E: 8192"; no file means no disks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        internal string ClassName;
        internal Dictionary<string, object> Properties = new Dictionary<string, object>();
        /// <summary>
        /// The objects this one leads to, by association class.
        /// </summary>
        internal Dictionary<string, ManagementObject> Associators = new Dictionary<string, ManagementObject>();

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> all = ReadObjects();
            Match associators = Regex.Match(query, @"ASSOCIATORS\s+OF\s+\{(\w+)\.DeviceID='([^']*)'\}\s+WHERE\s+AssocClass\s*=\s*(\w+)", RegexOptions.IgnoreCase);
            if (associators.Success)
            {
                return new ManagementObjectCollection(all
                    .Where(o => o.ClassName == associators.Groups[1].Value && o.Properties["DeviceID"].Equals(associators.Groups[2].Value))
                    .Where(o => o.Associators.ContainsKey(associators.Groups[3].Value))
                    .Select(o => o.Associators[associators.Groups[3].Value]).ToList());
            }
            Match select = Regex.Match(query, @"SELECT\s+\*\s+FROM\s+(\w+)(?:\s+WHERE\s+(\w+)\s*=\s*'([^']*)')?\s*$", RegexOptions.IgnoreCase);
            if (!select.Success)
            {
                throw new ArgumentException("Invalid query: " + query);
            }
            return new ManagementObjectCollection(all
                .Where(o => o.ClassName == select.Groups[1].Value)
                .Where(o => !select.Groups[2].Success || o.Properties[select.Groups[2].Value].Equals(select.Groups[3].Value))
                .ToList());
        }

        /// <summary>
        /// Each line of usb-disks.txt gives a USB disk drive, its one partition and the logical
        /// disk on that partition, linked as WMI links them.
        /// </summary>
        private static List<ManagementObject> ReadObjects()
        {
            List<ManagementObject> all = new List<ManagementObject>();
            if (!File.Exists("usb-disks.txt"))
            {
                return all;
            }
            string[] lines = File.ReadAllLines("usb-disks.txt").Where(l => l.Trim().Length > 0).ToArray();
            for (int n = 0; n < lines.Length; n++)
            {
                string[] fields = lines[n].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                ManagementObject drive = new ManagementObject { ClassName = "Win32_DiskDrive" };
                drive.Properties["DeviceID"] = @"\\.\PHYSICALDRIVE" + n;
                drive.Properties["InterfaceType"] = "USB";
                ManagementObject partition = new ManagementObject { ClassName = "Win32_DiskPartition" };
                partition.Properties["DeviceID"] = "Disk #" + n + ", Partition #0";
                ManagementObject logicalDisk = new ManagementObject { ClassName = "Win32_LogicalDisk" };
                logicalDisk.Properties["DeviceID"] = fields[0];
                logicalDisk.Properties["Name"] = fields[0];
                logicalDisk.Properties["Size"] = UInt64.Parse(fields[1]);
                drive.Associators["Win32_DiskDriveToDiskPartition"] = partition;
                partition.Associators["Win32_LogicalDiskToPartition"] = logicalDisk;
                all.Add(drive);
                all.Add(partition);
                all.Add(logicalDisk);
            }
            return all;
        }
    }
}
