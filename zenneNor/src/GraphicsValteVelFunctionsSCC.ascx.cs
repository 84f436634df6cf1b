/*
 * Draws the panel for one space comfort controller function: a styled container and up to eight
 * caption labels. BindData parses the raw function value into an enum. For UserDefined it hides
 * the container. For any other function it builds the container's CSS class from the raw value
 * and, when air quality is used, an "_LQ" suffix. It then sets a baseline of hidden labels with
 * default localized texts, and a switch shows the labels for the chosen function and replaces some
 * texts. Every text comes from LanguageManager.ProcessMessage on a key built by
 * LanguageKeys.FormatMessageKey, and Page_Load does nothing, so all state comes from BindData.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using zenneNor.Business;
using BusinessEnums = zenneNor.Business.BusinessEnums;
using LanguageKeys = zenneNor.Business.LanguageKeys;

namespace zenneNor
{
	public partial class GraphicsValteVelFunctionsSCC : System.Web.UI.UserControl
	{
		/// <summary>
		/// The only way this control gets its content. The host must call it with the raw function
		/// value and the air-quality flag, and may call it again. Off the UserDefined path, every
		/// label's visibility is reset before the switch. Every label that ends up visible has a
		/// text set in this call, either from the baseline or from its case. So the visible result
		/// depends only on the two arguments, not on an earlier bind. The internal modifier limits
		/// callers to this assembly.
		/// </summary>
		internal void BindData(string value, bool isAirQualityUsed)
		{
			// The value must be parsed before the suffix step below, because that step changes the
			// same local variable. If the "_LQ" append ran first, the parser would get the
			// suffixed string instead of the plain function value.
			BusinessEnums.SpaceComfortControllerFunction function = BusinessEnums.ToSpaceComfortControllerFunctionOrig(value);
			// UserDefined is the only function that hides the panel. Every other parsed function
			// keeps the container visible, including one that has no case in the switch below.
			if (function != BusinessEnums.SpaceComfortControllerFunction.UserDefined)
			{
				divGraphicsValteVelFunction.Visible = true;
				// The suffix changes only the local copy of value, since a string parameter is
				// passed by value. It reaches the page only through the class attribute built
				// next, and the caller's string is left as it was.
				if (isAirQualityUsed)
				{
					value += "_LQ";
				}
				// The raw value goes straight into the class name, so it must be a valid CSS class
				// fragment. For example, a value "5" with air quality in use gives
				// "graphicsValteVelFunction graphicsValteVelFunction_SpaceComfortController5_LQ".
				// The assignment replaces the whole class attribute, so a class from an earlier
				// bind never lingers.
				divGraphicsValteVelFunction.Attributes["class"] = "graphicsValteVelFunction graphicsValteVelFunction_SpaceComfortController" + value;
				// Resetting all eight labels is needed because the cases below only ever set
				// Visible to true. Without this reset, rebinding from a function that shows label
				// 7 to one that does not would leave label 7 on screen.
				lGraphicsValteVelFunction_SCC_1.Visible = false;
				lGraphicsValteVelFunction_SCC_2.Visible = false;
				// Label 3 starts out tied to the air-quality flag instead of false. Cases that
				// list label 3 force it on in any event. Cases that do not list it leave it at
				// this value, so with air quality in use, Radiator shows labels 1, 3 and 4 rather
				// than 1 and 4.
				lGraphicsValteVelFunction_SCC_3.Visible = isAirQualityUsed;
				lGraphicsValteVelFunction_SCC_4.Visible = false;
				lGraphicsValteVelFunction_SCC_5.Visible = false;
				lGraphicsValteVelFunction_SCC_6.Visible = false;
				lGraphicsValteVelFunction_SCC_7.Visible = false;
				lGraphicsValteVelFunction_SCC_8.Visible = false;
				// The baseline texts for labels 1 to 5 and 8 are set once here, so each case only
				// has to assign the texts that differ. Every text is built the same way:
				// FormatMessageKey(key, true) builds the key, and ProcessMessage(key, "") resolves
				// it. Labels 6 and 7 get no baseline, and each case that makes either of them
				// visible sets its text itself.
				lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("147", true), "");
				lGraphicsValteVelFunction_SCC_2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
				// Key 164 is what label 3 shows when air quality is used and the case does not
				// replace label 3's text. It comes together with the flag-driven visibility set
				// above.
				lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("164", true), "");
				lGraphicsValteVelFunction_SCC_4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
				lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("155", true), "");
				// Label 8 defaults to key 151. Some electric-heater cases replace it with 145, and
				// others keep 151.
				lGraphicsValteVelFunction_SCC_8.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("151", true), "");
				// There is no default branch. A function with no case here keeps the baseline: the
				// panel is visible with the CSS class set, every label is hidden, and label 3 is
				// the exception when air quality is used, showing key 164. Inside each case, the
				// order of the Visible and Text assignments does not matter.
				switch (function)
				{
					// Shows labels 1 and 4 with their baseline keys, 147 and 145, and sets no
					// text. With air quality in use, label 3 also stays visible with key 164 from
					// the baseline.
					case BusinessEnums.SpaceComfortControllerFunction.Radiator:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						break;
					// Forces label 3 on and picks its key from the flag: 173 when air quality is
					// used, otherwise 146. Labels 1 and 4 keep baseline keys 147 and 145.
					case BusinessEnums.SpaceComfortControllerFunction.Radiator_Cooling_with_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "173" : "146", true), "");
						break;
					// Labels 1 and 5 both move away from the baseline: label 1 from 147 to 148,
					// and label 5 from 155 to 146.
					case BusinessEnums.SpaceComfortControllerFunction.ChilledCeiling:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
						lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Same labels 1 and 5 as ChilledCeiling, plus label 3 chosen between 172 (air
					// quality) and 145. Label 5 is again changed to 146.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_VAV_ChilledCeiling:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "172" : "145", true), "");
						lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Four labels show. Only label 5 gets a new text (146), so labels 1, 2 and 4
					// keep baseline keys 147, 148 and 145.
					case BusinessEnums.SpaceComfortControllerFunction.Radiator_ChilledCeiling_4_Pipes:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Shows six labels, 1, 2, 4, 5, 6 and 7, and only label 3 and label 8 stay off
					// unless air quality keeps label 3 on. Labels 6 and 7 have no baseline, so
					// both are set here, to 146 and 149, and label 5 becomes 150.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_ChilledCeiling_4_Pipes_with_4_Valves:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_7.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("150", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						lGraphicsValteVelFunction_SCC_7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("149", true), "");
						break;
					// Compared with the four-valve case just above, label 5 is dropped and label 7
					// uses key 154 instead of 149. Label 6 is still 146.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_ChilledCeiling_4_Pipes_with_3_Valves:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_7.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						lGraphicsValteVelFunction_SCC_7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("154", true), "");
						break;
					// Label 1 becomes 148, label 5 keeps baseline 155, and label 6, which has no
					// baseline, gets 146.
					case BusinessEnums.SpaceComfortControllerFunction.Cooling_with_Fan:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Both shown labels are replaced: label 1 uses 152 and label 5 uses 153. The
					// later two-pipe fan case puts 153 on label 6 instead.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_ChilledCeiling_2_Pipes:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// The Heating_with_VAV_ChilledCeiling case plus label 6. Label 3 uses the same
					// 172/145 choice, but here label 5 keeps baseline 155 instead of being changed
					// to 146.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_VAV_Cooling_with_Fan:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "172" : "145", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Shows five labels, and only label 6 gets a text (146). The rest keep their
					// baseline keys: 147, 148, 145 and 155 for labels 1, 2, 4 and 5.
					case BusinessEnums.SpaceComfortControllerFunction.Radiator_Cooling_with_Fan:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Label 6 gets 145 here, not 146 as in the cooling fan cases. Labels 1 and 5
					// keep 147 and 155.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Fan:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						break;
					// Label 3 uses the 173/146 choice, as in Radiator_Cooling_with_VAV, and label
					// 6 is set to 145.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Fan_Cooling_with_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "173" : "146", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						break;
					// Label 1 becomes 152 and label 6 becomes 153, while label 5 stays at baseline
					// 155. The two-pipe chilled ceiling case above instead puts 153 on label 5.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_Cooling_with_Fan_2_Pipes:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// Shows only labels 1, 2 and 6. Label 6 is set to 153, and labels 1 and 2 keep
					// 147 and 148.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_ChilledCeiling_4_Pipes_with_6_Way_Valve:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// Both labels with no baseline are set: label 6 to 145 and label 7 to 146.
					// Labels 1, 2 and 5 keep their baseline keys.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_Cooling_with_Fan_4_Pipes:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_7.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						lGraphicsValteVelFunction_SCC_7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Label 3 is chosen between 175 (air quality) and 156. The same 175/156 choice
					// recurs in the later cases whose names contain OAD. Label 1 becomes 148 and
					// label 6 becomes 146.
					case BusinessEnums.SpaceComfortControllerFunction.Cooling_with_Fan_and_OAD:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// The widest OAD fan case: labels 1 to 6 all show, with only 7 and 8 off. Only
					// label 3 (175/156) and label 6 (146) are changed.
					case BusinessEnums.SpaceComfortControllerFunction.Radiator_Cooling_with_Fan_and_OAD:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Same shown labels as Heating_with_Fan_Cooling_with_VAV. Label 3 uses the OAD
					// choice 175/156 instead of 173/146, and label 6 is again 145.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Fan_and_OAD:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						break;
					// The two-pipe fan case plus label 3. Label 1 is 152, label 3 is 175 or 156,
					// and label 6 is 153.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_Cooling_with_Fan_and_OAD_2_Pipes:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// The four-pipe fan case plus label 3 on the OAD choice. Labels 6 and 7 keep
					// the same 145 and 146 split.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_Cooling_with_Fan_and_OAD_4_Pipes:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_7.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						lGraphicsValteVelFunction_SCC_7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Shows labels 1, 2, 5 and 6, with label 6 set to 153. This matches the
					// six-way valve ceiling case with label 5 added at its baseline 155.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_Cooling_with_Fan_4_Pipes_with_6_Way_Valve:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// The previous case plus label 3 on the OAD choice. Label 6 is again 153.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_Cooling_with_Fan_and_OAD_4_Pipes_with_6_Way_Valve:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// Label 4 leaves its baseline 145 for 153, and label 6 is set to 165. Label 1
					// is 152 and label 5 keeps 155.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_ChilledCeiling_2_Pipes_SecSys_Cooling_with_Fan_and_CoolingRegister:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("165", true), "");
						break;
					// The previous case with label 3 added on the 175/156 choice. All other texts
					// match it: 152, 153 and 165 on labels 1, 4 and 6.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_ChilledCeiling_2_Pipes_SecSys_Cooling_with_Fan_and_CoolingRegister_OAD:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("165", true), "");
						break;
					// Same four labels as the case above, but label 4 uses 167 and label 6 uses
					// 146.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_2_Pipes_Cooling_with_Fan_and_CoolingRegister_SecSys_ChilledCeiling_2_Pipes:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("167", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Shows label 8 and replaces its baseline 151 with 145. Label 1 is 148 and
					// label 6 is 146.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Fan_amd_El_Heater_Cooling_with_Fan:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						lGraphicsValteVelFunction_SCC_8.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						break;
					// Label 3 uses a third choice: 176 with air quality, otherwise 151. Labels 1
					// and 4 keep 147 and 145.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Radiator_SecSys_Heating_with_WarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "176" : "151", true), "");
						break;
					// Label 6 is set to 151. Labels 1, 4 and 5 keep their baseline keys.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Radiator_SecSys_Heating_with_Fan:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("151", true), "");
						break;
					// The previous case plus label 3 on the OAD choice 175/156. Label 6 stays at
					// 151.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Radiator_SecSys_Heating_with_Fan_with_OAD:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("151", true), "");
						break;
					// Label 8 shows with its baseline key 151, unlike the case above that changes
					// it to 145. Label 6 is 145.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Fan_SecSys_Heating_with_El_HeatingRegister:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						break;
					// The previous case plus label 3 on the OAD choice. Label 8 still keeps 151.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Fan_and_OAD_SecSys_Heating_with_El_HeatingRegister:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						break;
					// Label 3 uses the 176/151 choice and label 6 is 145. Labels 1 and 6 show, but
					// label 5 does not.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Heater_SecSys_Heating_with_WarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "176" : "151", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						break;
					// One of the few cases with label 1 hidden: only labels 3 and 8 show. Label 3
					// uses 176 or 151, and label 8 is changed to 145.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_El_Heater_SecSys_Heating_with_WarmAir_VAV:
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "176" : "151", true), "");
						lGraphicsValteVelFunction_SCC_8.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						break;
					// Label 8 shows with baseline 151 and label 6 is 153. Labels 1, 2 and 5 keep
					// their baseline keys.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_Cooling_with_Fan_4_Pipes_with_6_Way_Valve_SecSys_Heating_with_El_HeatingRegister:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// The previous case plus label 3 on the OAD choice. The other texts are
					// unchanged.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_Cooling_with_Fan_and_OAD_4_Pipes_with_6_Way_Valve_SecSys_Heating_with_El_HeatingRegister:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// Label 3 is chosen between 177 and 165. Label 1 becomes 148 and label 5
					// becomes 146.
					case BusinessEnums.SpaceComfortControllerFunction.Cooling_with_ChilledCeiling_SecSys_Cooling_with_ColdAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "177" : "165", true), "");
						lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Same texts as the case above, but label 6 takes the 146 text instead of
					// label 5.
					case BusinessEnums.SpaceComfortControllerFunction.Cooling_with_Cooler_SecSys_Cooling_with_ColdAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "177" : "165", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Only label 3 shows, chosen between 174 and 153. Label 1 stays hidden.
					case BusinessEnums.SpaceComfortControllerFunction.HeatingCooling_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "174" : "153", true), "");
						break;
					// The case above plus label 8 at its baseline 151.
					case BusinessEnums.SpaceComfortControllerFunction.HeatingCooling_with_ColdWarmAir_VAV_SecSys_Heating_with_El_Heater:
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "174" : "153", true), "");
						break;
					// Label 3 is chosen between 178 and 166, and label 8 is changed to 145. Label
					// 1 is hidden here too.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_El_Heater_Cooling_with_ColdWarmAir_VAV_SecSys_Heating_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "178" : "166", true), "");
						lGraphicsValteVelFunction_SCC_8.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						break;
					// Label 3 is chosen between 179 and 167. Labels 1 and 5 use 148 and 146, as in
					// the chilled ceiling VAV case.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_ColdWarmAir_VAV_Cooling_with_ChilledCeiling_SecSys_Cooling_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "179" : "167", true), "");
						lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Label 5 is set to 166 and label 1 to 152. Label 4 keeps 145.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Radiator_Cooling_with_HeatChilledCeiling_2_Pipes_SecSys_Heating_with_HeatChilledCeiling_2_Pipes:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("166", true), "");
						break;
					// Label 6 takes 166, and label 5 stays at baseline 155. Label 1 is 152.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Radiator_Cooling_with_Fan_and_HeatingCoolingRegister_2_Pipes_SecSys_Heating_with_Fan_and_HeatingCoolingRegister_2_Pipes:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("166", true), "");
						break;
					// The previous case plus label 3 on the OAD choice 175/156.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Radiator_Cooling_with_Fan_and_HeatingCoolingRegister_2_Pipes_with_OAD_SecSys_Heating_with_Fan_and_HeatingCoolingRegister_2_Pipes_with_OAD:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("166", true), "");
						break;
					// Label 3 uses the 178/166 choice. Labels 1 and 4 keep 147 and 145.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Radiator_Cooling_with_ColdWarmAir_VAV_SecSys_Heating_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "178" : "166", true), "");
						break;
					// Label 3 is chosen between 180 and 168. The same choice recurs in the later
					// cases that pair a ceiling or register with ColdWarmAir VAV.
					case BusinessEnums.SpaceComfortControllerFunction.HeatingCooling_with_HeatChilledCeiling_2_Pipes_SecSys_HeatingCooling_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "180" : "168", true), "");
						lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// Shows seven labels, 1 through 7, so only label 8 stays hidden. Labels 5, 6
					// and 7 match the four-valve case above (150, 146 and 149), and label 3 uses
					// 180 or 168.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_ChilledCeiling_4_Pipes_with_4_Valves_SecSys_HeatingCooling_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_7.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "180" : "168", true), "");
						lGraphicsValteVelFunction_SCC_5.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("150", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						lGraphicsValteVelFunction_SCC_7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("149", true), "");
						break;
					// Differs from the case above in the same way as the plain three-valve case:
					// label 5 is dropped and label 7 uses 154.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_ChilledCeiling_4_Pipes_with_3_Valves_SecSys_HeatingCooling_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_7.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "180" : "168", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						lGraphicsValteVelFunction_SCC_7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("154", true), "");
						break;
					// Shows labels 1, 2, 3 and 6. Label 3 uses 180 or 168, and label 6 is 153.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_ChilledCeiling_4_Pipes_with_6_Way_Valve_SecSys_HeatingCooling_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "180" : "168", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// Label 8 shows with baseline 151. Label 1 is 152 and label 6 is 153, while
					// label 5 keeps 155.
					case BusinessEnums.SpaceComfortControllerFunction.HeatingCooling_with_Fan_and_HeatingCoolingRegister_2_Pipes_SecSys_Heating_with_El_HeatingRegister:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// The previous case plus label 3 on the OAD choice 175/156.
					case BusinessEnums.SpaceComfortControllerFunction.HeatingCooling_with_Fan_and_HeatingCoolingRegister_2_Pipes_with_OAD_SecSys_Heating_with_El_HeatingRegister:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// Shows six labels, with label 6 at 145 and label 7 at 146. Label 8 keeps 151.
					case BusinessEnums.SpaceComfortControllerFunction.HeatingCooling_with_Fan_and_HeatingCoolingRegister_4_Pipes_SecSys_Heating_with_El_HeatingRegister:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_7.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						lGraphicsValteVelFunction_SCC_7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// The previous case plus label 3 on the OAD choice, so seven labels show and
					// only label 4 stays hidden.
					case BusinessEnums.SpaceComfortControllerFunction.HeatingCooling_with_Fan_and_HeatingCoolingRegister_4_Pipes_with_OAD_SecSys_Heating_with_El_HeatingRegister:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_7.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "175" : "156", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						lGraphicsValteVelFunction_SCC_7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Label 1 is 152, label 3 is 180 or 168, and label 6 is 153. Label 5 is not
					// shown.
					case BusinessEnums.SpaceComfortControllerFunction.HeatingCooling_with_HeaterCooler_2_Pipes_SecSys_HeatingCooling_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "180" : "168", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						break;
					// Label 7 is made visible before label 6. Because the assignments are
					// independent, this order has no effect. Label 6 is 145 and label 7 is 146.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_Heater_Cooling_with_Cooler_SecSys_HeatingCooling_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_7.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "180" : "168", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						lGraphicsValteVelFunction_SCC_7.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						break;
					// Label 8 shows and is changed from 151 to 145. Label 1 is 148, label 3 is 180
					// or 168, and label 6 is 146.
					case BusinessEnums.SpaceComfortControllerFunction.Heating_with_El_Heater_Cooling_with_Cooler_SecSys_HeatingCooling_with_ColdWarmAir_VAV:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_3.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_8.Visible = true;
						lGraphicsValteVelFunction_SCC_1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("148", true), "");
						lGraphicsValteVelFunction_SCC_3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(isAirQualityUsed ? "180" : "168", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true), "");
						lGraphicsValteVelFunction_SCC_8.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true), "");
						break;
					// Same texts as the SecSys cooling register ceiling case: label 4 is 153 and
					// label 6 is 165. Label 2 is added, and label 1 keeps 147 instead of 152.
					case BusinessEnums.SpaceComfortControllerFunction.Heated_ChilledCeiling_4_Pipes_with_6_Way_Valve_SecSys_Cooling_with_Fan_and_CoolingRegister:
						lGraphicsValteVelFunction_SCC_1.Visible = true;
						lGraphicsValteVelFunction_SCC_2.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Visible = true;
						lGraphicsValteVelFunction_SCC_5.Visible = true;
						lGraphicsValteVelFunction_SCC_6.Visible = true;
						lGraphicsValteVelFunction_SCC_4.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153", true), "");
						lGraphicsValteVelFunction_SCC_6.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("165", true), "");
						break;
				}
			}
			else
			{
				// On this path the labels are not reset or changed; only the container is hidden.
				// Clearing the class makes sure no earlier function's style class remains on the
				// element.
				divGraphicsValteVelFunction.Visible = false;
				divGraphicsValteVelFunction.Attributes["class"] = string.Empty;
			}
		}

		/// <summary>
		/// Does nothing on load, so what the control shows depends only on whether and how BindData
		/// was called.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
		}
	}
}
