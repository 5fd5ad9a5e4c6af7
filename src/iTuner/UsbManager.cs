using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace iTuner
{
    /// <summary>
    /// Lists the USB disks through WMI and raises StateChanged when one appears or goes. The disks
    /// are compared about once a second on a Windows Forms timer, so the handlers run on the thread
    /// that created the manager.
    /// </summary>
    public class UsbManager
    {
        private UsbDiskCollection disks;
        private Timer timer = new Timer();

        public UsbManager()
        {
            disks = GetAvailableDisks();
            timer.Interval = 1000;
            timer.Tick += CheckState;
            timer.Start();
        }

        /// <summary>
        /// Raised with Added for a disk that appears and Removed for one that goes.
        /// </summary>
        public event UsbStateChangedEventHandler StateChanged;

        /// <summary>
        /// Each USB disk drive, through its partition, gives the logical disk whose name and size
        /// make the UsbDisk; a drive without either is skipped.
        /// </summary>
        public UsbDiskCollection GetAvailableDisks()
        {
            UsbDiskCollection available = new UsbDiskCollection();
            foreach (ManagementObject drive in new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive WHERE InterfaceType='USB'").Get())
            {
                ManagementObject partition = new ManagementObjectSearcher(string.Format(
                    "ASSOCIATORS OF {{Win32_DiskDrive.DeviceID='{0}'}} WHERE AssocClass = Win32_DiskDriveToDiskPartition",
                    drive["DeviceID"])).First();
                if (partition == null)
                {
                    continue;
                }
                ManagementObject logicalDisk = new ManagementObjectSearcher(string.Format(
                    "ASSOCIATORS OF {{Win32_DiskPartition.DeviceID='{0}'}} WHERE AssocClass = Win32_LogicalDiskToPartition",
                    partition["DeviceID"])).First();
                if (logicalDisk == null)
                {
                    continue;
                }
                available.Add(new UsbDisk(logicalDisk["Name"].ToString(), (ulong)logicalDisk["Size"]));
            }
            return available;
        }

        private void CheckState(object sender, EventArgs e)
        {
            UsbDiskCollection current = GetAvailableDisks();
            UsbDiskCollection previous = disks;
            disks = current;
            if (StateChanged == null)
            {
                return;
            }
            foreach (UsbDisk disk in current.Where(d => !previous.Any(p => p.Name == d.Name)))
            {
                StateChanged(new UsbStateChangedEventArgs(UsbStateChange.Added, disk));
            }
            foreach (UsbDisk disk in previous.Where(p => !current.Any(d => d.Name == p.Name)))
            {
                StateChanged(new UsbStateChangedEventArgs(UsbStateChange.Removed, disk));
            }
        }
    }
}
