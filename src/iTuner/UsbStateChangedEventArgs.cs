using System;

namespace iTuner
{
    public delegate void UsbStateChangedEventHandler(UsbStateChangedEventArgs e);
    public enum UsbStateChange
    {
        /// <summary>
        /// Form1 compares states by their names through ToString, so renaming these members changes
        /// that behaviour.
        /// </summary>
        Added,
        Removing,
        Removed,
    }
    /// <summary>
    /// Passes a USB disk and its change of state to UsbStateChangedEventHandler subscribers; both
    /// values are fixed when it is built.
    /// </summary>
    public class UsbStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Contains information about an Usb disk and it's state
        /// </summary>
        public UsbStateChangedEventArgs(UsbStateChange state, UsbDisk disk)
        {
            this.State = state;
            this.Disk = disk;
        }

        /// <summary>
        /// The current state of the Usb disk
        /// </summary>
        public UsbStateChange State
        {
            get;
            private set;
        }

        /// <summary>
        /// The Usb disk
        /// </summary>
        public UsbDisk Disk
        {
            get;
            private set;
        }
    }
}
