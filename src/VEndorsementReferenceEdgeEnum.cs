namespace RenroDex {
    
    
    /// <summary>
    /// Enumeration defining the valid values for the direction to which the scanner
    /// is to orient the virtual endorsement print.
    /// </summary>
    public enum VEndorsementReferenceEdgeEnum {
        
        /// <summary>
        /// Positions relative to the leading edge of the document.
        /// </summary>
        VEndorsement_Edge_Leading = 0,
        
        /// <summary>
        /// Positions relative to the trailing edge of the document.
        /// </summary>
        VEndorsement_Edge_Trailing = 1,
    }
}
