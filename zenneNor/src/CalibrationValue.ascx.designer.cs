namespace zenneNor {
    
    
    public partial class CalibrationValue {
        
        /// <summary>
        /// lCalibration control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lCalibration;
        
        /// <summary>
        /// lCalibrationValue control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lCalibrationValue;
    }
}
