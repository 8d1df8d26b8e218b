namespace RenroDex {
    
    
    /// <summary>
    /// Enumeration that defines the valid values for the specific orientation of the
    /// virtual endorsement zone(s).
    /// </summary>
    public enum VEndorsementTextOrientationEnum {
        
        /// <summary>
        /// Horizontal left to right.
        /// </summary>
        VEndorsement_Orient_Horizontal = 0,
        
        /// <summary>
        /// Vertical with text rotated 90 degrees clockwise.
        /// </summary>
        VEndorsement_Orient_Vertical_90 = 90,
        
        /// <summary>
        /// Horizontal with text rotated 180 degrees.
        /// </summary>
        VEndorsement_Orient_Horizontal_180 = 180,
        
        /// <summary>
        /// Vertical with text rotated 270 degrees clockwise.
        /// </summary>
        VEndorsement_Orient_Vertical_270 = 270,
    }
}
