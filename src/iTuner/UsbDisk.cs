namespace iTuner
{
    /// <summary>
    /// A USB disk as WMI reports its logical disk.
    /// </summary>
    public class UsbDisk
    {
        public UsbDisk(string name, ulong size)
        {
            this.Name = name;
            this.Size = size;
        }

        /// <summary>
        /// The drive, e.g. "E:"
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// The size in bytes
        /// </summary>
        public ulong Size
        {
            get;
            private set;
        }
    }
}
