/*
 * Shows the database name of one plug-in object with its caption and description, writes an edited
 * name back, and opens the plug-in's configuration through a generated URL. BindData remembers the
 * plug-in type and the name as bound in view state. The button builds its URL from that pair
 * rather than from the current text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
	public class SoftwareConfigurationObject : UserControl
	{
		// declare controls for type 'HtmlGenericControl'
		protected HtmlGenericControl mainBodyContent;

		// declare controls for type 'Label'
		protected Label lGruppe;

		// declare controls for type 'Label'
		protected Label lInfo;

		// declare controls for type 'Label'
		protected Label lName;

		// declare controls for type 'TextBox'
		protected TextBox txtName;

		// declare controls for type 'Button'
		protected Button bConfiguration;

		/// <summary>
		/// Pair of plug-in type and database name as bound; null until BindData gets a non-null
		/// object, and assigning null removes it.
		/// </summary>
		private Tuple<BusinessEnums.PlugInType, string> CurrentObject
		{
			get
			{
				string key = "SoftwareConfigurationObject_CurrentObject";
				return this.ViewState[key] as Tuple<BusinessEnums.PlugInType, string>;
			}
			set
			{
				string key = "SoftwareConfigurationObject_CurrentObject";
				if ((value == null))
				{
					this.ViewState.Remove(key);
				}
				else
				{
					this.ViewState[key] = value;
				}
			}
		}

		private void InitLanguage(SoftwareConfigurationObjectInfo scoi)
		{
			this.lName.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7", true), "");
			this.bConfiguration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("140", true), "");
			if ((scoi != null))
			{
				this.lGruppe.Text = scoi.Caption;
				this.lGruppe.Text += "&nbsp;&nbsp;";
				this.lInfo.Text = scoi.Description;
			}
		}

		internal void BindData(SoftwareConfigurationObjectInfo scoi)
		{
			this.InitLanguage(scoi);
			if ((scoi != null))
			{
				this.txtName.Text = scoi.DBName;
				this.CurrentObject = Tuple.Create(scoi.PlugInType, scoi.DBName);
			}
		}

		internal void Save(SoftwareConfigurationObjectInfo scoi)
		{
			// A null object is ignored, and blank or whitespace text leaves DBName unchanged. A
			// name containing "/", ".", "\" or ":" throws with the object's caption before DBName
			// is touched.
			if ((scoi != null))
			{
				if ((string.IsNullOrWhiteSpace(this.txtName.Text) == false))
				{
					if (this.txtName.Text.Contains("/") | this.txtName.Text.Contains(".") | this.txtName.Text.Contains("\\") | this.txtName.Text.Contains(":"))
					{
						throw new ValtevelFachException(LanguageKeys.FormatMessageKey("141", true, scoi.Caption));
					}
					scoi.DBName = this.txtName.Text;
				}
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
		}

		protected void bConfiguration_Click(object sender, EventArgs e)
		{
			try
			{
				// Does nothing before a binding; the name passed on is the bound one, so unsaved
				// edits in the text box are not used.
				if ((this.CurrentObject != null))
				{
					WebUtilities.OpenWindow(Page, WebUtilities.CreatePlugInURL(CurrentObject.Item1, CurrentObject.Item2));
				}
			}
			catch (Exception exp)
			{
				Dialog.InfoBox(Page, exp.Message);
			}
		}
	}
}
