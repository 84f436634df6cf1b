namespace zenneNor {
    
    
    public partial class BrowserCapabilities {
        
        /// <summary>
        /// mainBodyContent control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        
        /// <summary>
        /// lGruppeBrowserCapabilitiesInfo control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lGruppeBrowserCapabilitiesInfo;
        
        /// <summary>
        /// lBrowserCapabilitiesInfo control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lBrowserCapabilitiesInfo;
    }
}
