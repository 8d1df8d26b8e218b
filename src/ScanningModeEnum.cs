namespace RenroDex {
    
    
    /// <summary>
    /// Mode in which to perform the check scanning.
    /// </summary>
    public enum ScanningModeEnum {
        
        ScanningMode_Single = 1,
        
        /// <summary>
        /// Sets the device for scanning in high speed mode. The client should check the
        /// QUARORO.CanDo() method with the correct value from the DeviceCapabilityEnum
        /// enumeration to verify that the device supports high-speed mode.
        /// </summary>
        ScanningMode_HighSpeed = 5,
    }
}
