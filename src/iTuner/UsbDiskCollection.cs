using System.Collections.ObjectModel;

namespace iTuner
{
    /// <summary>
    /// The USB disks that UsbManager.GetAvailableDisks finds.
    /// </summary>
    public class UsbDiskCollection : Collection<UsbDisk>
    {
    }
}
