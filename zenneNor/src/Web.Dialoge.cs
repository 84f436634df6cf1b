/*
 * Builds JavaScript for alert, confirm and prompt dialogs and registers it with the ScriptManager,
 * so it runs when the page loads in the browser. Each message is first passed through
 * LanguageManager.ProcessMessage, and if that throws, the exception text is shown instead.
 * Messages and element ids are JavaScript-string-encoded before they go into single-quoted
 * literals. Confirm and prompt then click a named button element, which hands the user's answer
 * back to the page.
 */
using System.Text;
using System.Web;
using System.Web.UI;

using zenneNor.Business;

namespace zenneNor
{
    /// <summary>
    /// Class for Message-Dialogs
    /// </summary>
    public static class Dialog
    {
        /// <summary>
        /// Anzeigen einer Meldung.
        /// </summary>
        public static void InfoBox(Page oPage, string sMessage)
        {
            try
            {
                // If the lookup throws, the user still sees a box, showing the exception text.
                sMessage = LanguageManager.ProcessMessage(sMessage, string.Empty);
            }
            catch (System.Exception ex)
            {
                sMessage = ex.Message;
            }

            // Encoding escapes quotes and line breaks, so the text cannot end the single-quoted
            // literal early.
            sMessage = HttpUtility.JavaScriptStringEncode(sMessage);

            StringBuilder sScript = new StringBuilder();
            sScript.AppendLine("alert('" + sMessage + "');");

            // A fresh Guid in the key lets several boxes in one request all register, because a
            // repeated key would be ignored. The final true wraps the code in script tags.
            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "Message__" + System.Guid.NewGuid().ToString(), sScript.ToString(), true);
        }

        /// <summary>
        /// Anzeigen einer oder mehrere Meldungen.
        /// </summary>
        public static void InfoBox(Page oPage, System.Collections.Generic.List<string> messages)
        {
            string sMessage = string.Empty;
            try
            {
                // The list overload merges all messages into the single string shown in one alert.
                sMessage = LanguageManager.ProcessMessage(messages);
            }
            catch (System.Exception ex)
            {
                sMessage = ex.Message;
            }

            sMessage = HttpUtility.JavaScriptStringEncode(sMessage);

            StringBuilder sScript = new StringBuilder();
            sScript.AppendLine("alert('" + sMessage + "');");

            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "Message__" + System.Guid.NewGuid().ToString(), sScript.ToString(), true);
        }

        public static void InfoBox(Page oPage, System.Exception ex)
        {
            // The message list is used only for a ValtevelFachException that holds at least one
            // entry. Every other case shows ex.Message.
            if (ex is ValtevelFachException ecEx &&
                ecEx.ValtevelMessages.Count > 0)
            {
                InfoBox(oPage, ecEx.ValtevelMessages);
            }
            else
            {
                InfoBox(oPage, ex.Message);
            }
        }

        /// <summary>
        /// The script is returned, not registered, so a caller can attach it elsewhere. ConfirmBox
        /// is the caller that registers it.
        /// </summary>
        public static string ConfirmBoxScript(Page oPage, string sMessage, string sConfirmButton)
        {
            try
            {
                sMessage = LanguageManager.ProcessMessage(sMessage, string.Empty);
            }
            catch (System.Exception ex)
            {
                sMessage = ex.Message;
            }

            sMessage = HttpUtility.JavaScriptStringEncode(sMessage);

            StringBuilder sScript = new StringBuilder();
            // The button is looked up and clicked only when the user presses OK. A missing element
            // is skipped.
            sScript.AppendLine("if (confirm('" + sMessage + "'))");
            sScript.AppendLine("{");
            sScript.AppendLine("obj = document.getElementById('" + HttpUtility.JavaScriptStringEncode(sConfirmButton) + "');");
            sScript.AppendLine("if (obj != null) obj.click();");
            sScript.AppendLine("}");

            return sScript.ToString();
        }

        public static void ConfirmBox(Page oPage, string sMessage, string sConfirmButton)
        {
            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "ConfirmMessage__" + System.Guid.NewGuid().ToString(), ConfirmBoxScript(oPage, sMessage, sConfirmButton), true);
        }

        public static void PromptBox(Page oPage, string sMessage, string sConfirmButton, string sResultTextBox, string sDefaultValue)
        {
            try
            {
                sMessage = LanguageManager.ProcessMessage(sMessage, string.Empty);
            }
            catch (System.Exception ex)
            {
                sMessage = ex.Message;
            }

            sMessage = HttpUtility.JavaScriptStringEncode(sMessage);

            StringBuilder sScript = new StringBuilder();
            // If the result text box is missing, no prompt is shown at all.
            sScript.AppendLine("objResult = document.getElementById('" + HttpUtility.JavaScriptStringEncode(sResultTextBox) + "');");
            sScript.AppendLine("if (objResult != null)");
            sScript.AppendLine("{");
            // prompt returns null on Cancel, and the button below is clicked whether the user
            // accepts or cancels.
            sScript.AppendLine("objResult.value = prompt('" + sMessage + "', '" + HttpUtility.JavaScriptStringEncode(sDefaultValue) + "');");
            sScript.AppendLine("obj = document.getElementById('" + HttpUtility.JavaScriptStringEncode(sConfirmButton) + "');");
            sScript.AppendLine("if (obj != null) obj.click();");
            sScript.AppendLine("}");

            // The key here is fixed, so only the first prompt registered for a page type in one
            // request runs.
            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "PromptMessage", sScript.ToString(), true);
        }
    }
}
