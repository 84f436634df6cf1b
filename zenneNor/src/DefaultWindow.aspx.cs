/*
 * Opens Default.aspx from the same folder through the client-side openPlugIn function, passing
 * this request's query string along.
 */
using System;
using System.Web;
using System.Web.UI;
using zenneNor.Business;

namespace zenneNor
{
    public class DefaultWindow : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            const string plugInObjectName = "Default.aspx";

            string absolutePathTarget = this.Request.Url.GetLeftPart(UriPartial.Path);

            // Keeps everything up to and including the last slash, so a path ending in
            // /app/DefaultWindow.aspx becomes /app/Default.aspx?.
            absolutePathTarget = absolutePathTarget.Substring(0, absolutePathTarget.LastIndexOf("/") + 1) + plugInObjectName + "?";

            string pathToTarget = string.Format("openPlugIn('{0}');", HttpUtility.JavaScriptStringEncode(absolutePathTarget + this.Request.QueryString));

            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, Page.GetType(), "doOpenPlugIn", pathToTarget, true);
        }
    }
}
