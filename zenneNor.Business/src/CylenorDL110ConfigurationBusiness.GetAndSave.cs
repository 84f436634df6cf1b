/*
 * Loads and saves one device configuration object, and only the LNS tech type does any work. Get
 * builds a new instance, fills it through FetchLNS, and passes the ref application, session,
 * discrepancy and filter arguments along. Save writes back through SaveLNS. Both wrap any
 * exception with the method's name as context.
 */
using System;
using System.Collections.Specialized;
using System.Xml.XPath;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
	public partial class CylenorDL110ConfigurationBusiness
	{
		public static CylenorDL110ConfigurationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
		{
			try
			{
				CylenorDL110ConfigurationBusiness cylenorDL110ConfigurationBusiness = new CylenorDL110ConfigurationBusiness();
				// Any other tech type returns an unfilled instance instead of failing.
				if (techType == BusinessEnums.TechType.LNS)
				{
					cylenorDL110ConfigurationBusiness.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);
				}
				return cylenorDL110ConfigurationBusiness;
			}
			catch (Exception ex)
			{
				throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "CylenorDL110ConfigurationBusiness.Get");
			}
		}

		public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
		{
			try
			{
				if (techType == BusinessEnums.TechType.LNS)
				{
					SaveLNS(ref baseTechSession);
				}
			}
			catch (Exception ex)
			{
				throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "CylenorDL110ConfigurationBusiness.Save");
			}
		}

		public void RestoreOriginalValidRange_AnalogInputConfig()
		{
			// Ranges are restored only for the limits that are present on the device.
			if (UCPTanalogInputConfig_Min_Value_IsAvailable)
			{
				_UCPTanalogInputConfig_Min_Value_BV.RestoreOriginalValidRange();
			}
			if (UCPTanalogInputConfig_Max_Value_IsAvailable)
			{
				_UCPTanalogInputConfig_Max_Value_BV.RestoreOriginalValidRange();
			}
		}

		private float CalcAnalogInputConfigValue(float value, bool calcGet)
		{
			// calcGet divides raw values on reading and multiplies on writing. For example, a raw
			// humidity of 5000 reads as 25, and a raw temperature of 2150 reads as 21.5.
			if (BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY))
			{
				value = (calcGet ? (value / 200f) : (value * 200f));
			}
			else if (BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_TEMP_SENSOR))
			{
				value = (calcGet ? (value / 100f) : (value * 100f));
			}
			// Other input types pass through unscaled.
			return value;
		}
	}
}
