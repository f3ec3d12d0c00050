using System.Management;

namespace UTILITY
{
    /// <summary>
    /// Reads disk serial numbers through WMI for the activation check. Where WMI cannot answer
    /// (as under Mono), each method gives null.
    /// </summary>
    class USB
    {
        public string startupPath;

        public USB(string startupPath)
        {
            this.startupPath = startupPath;
        }

        /// <summary>
        /// The serial number of the USB drive behind the drive letter, e.g. "E", or null.
        /// </summary>
        public string getSerialNumberFromDriveLetter(string driveLetter)
        {
            try
            {
                foreach (ManagementObject disk in new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive WHERE InterfaceType='USB'").Get())
                    foreach (ManagementObject partition in disk.GetRelated("Win32_DiskPartition"))
                        foreach (ManagementObject logical in partition.GetRelated("Win32_LogicalDisk"))
                            if (((string)logical["DeviceID"]).StartsWith(driveLetter.ToUpper() + ":"))
                                return ((string)disk["SerialNumber"])?.Trim();
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// The serial number of the first hard disk, or null.
        /// </summary>
        public string GetHDSn()
        {
            try
            {
                foreach (ManagementObject disk in new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia").Get())
                    return ((string)disk["SerialNumber"])?.Trim();
            }
            catch
            {
            }
            return null;
        }
    }
}
