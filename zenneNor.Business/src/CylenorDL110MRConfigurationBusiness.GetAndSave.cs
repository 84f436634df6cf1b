using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    public partial class CylenorDL110MRConfigurationBusiness
    {
        #region CONFIGNODEPLUGIN LEISTUNGSSTUFENSCHÜTZ SAISONBETRIEB

        /// <summary>
        /// When output 2 is a hot-water fan stage, its stage count takes over following outputs: 3
        /// stages free outputs 3 and 4 (set to 255), 2 stages only output 3.
        /// </summary>
        private void CheckRules_UCPThvacOutConfig_Stage_Count1_3()
        {
            if (UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
            {
                if (UCPThvacOutConfig_Stage_Count1.Equals(Convert.ToByte(3)))
                {
                    UCPThvacOutConfig_Output_Type4 = 255;
                    UCPThvacOutConfig_Output_Type3 = 255;
                }
                else if (UCPThvacOutConfig_Stage_Count1.Equals(Convert.ToByte(2)))
                {
                    UCPThvacOutConfig_Output_Type3 = 255;
                }
            }

            // Runs after the first block, so an output 3 just set to 255 no longer counts as
            // HOT_FAN here.
            if (UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
            {
                if (UCPThvacOutConfig_Stage_Count2.Equals(Convert.ToByte(2)))
                {
                    UCPThvacOutConfig_Output_Type4 = 255;
                }
            }
        }

        /// <summary>
        /// A three-point hot output on 5 also takes output 6, which is set to 255.
        /// </summary>
        private void CheckRules_UCPThvacOutConfig_Output_Type6()
        {
            if (UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_3P)))
            {
                UCPThvacOutConfig_Output_Type6 = 255;
            }
        }
        #endregion

        private List<string> _entitiesForWriting = new List<string>();

        private List<string> _brokenRules = new List<string>();
        #region CONSTRUCTORS

        private CylenorDL110MRConfigurationBusiness() { }
        #endregion

        /// <summary>
        /// Retrieves all values from the technical base system, applies the preselecting process rules and creates the broken rule processing routine.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="initParams">The initialization parameters from the configuration file.</param>
        /// <param name="configData">The external config data integration context.</param>
        /// <param name="baseTechApplication">The technical access path variable from which the system object can be assigned.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="entitiesDiscrepanciesState">The reference variable of the next entities capab state.</param>
        /// <param name="filter">The LNS program id node information for to add to node results.</param>
        /// <param name="loggedUser">The Lon user access profile.</param>
        /// <returns>The presentation entity.</returns>
        public static CylenorDL110MRConfigurationBusiness Get(
            BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData,
            ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
        {
            try
            {
                CylenorDL110MRConfigurationBusiness cdl110mrConfigurationBusiness = new CylenorDL110MRConfigurationBusiness();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    cdl110mrConfigurationBusiness.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);
                }

                return cdl110mrConfigurationBusiness;
            }
            catch (Exception ex)
            {
                // Every failure, including a business exception, comes out wrapped as a technical
                // data-access error.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "CylenorDL110MRConfigurationBusiness.Get");
            }
        }
        /// <summary>
        /// Stores all values in the current technical base system.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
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
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "CylenorDL110MRConfigurationBusiness.Save");
            }
        }

        /// <summary>
        /// Restores the original valid range for each analog input value.
        /// </summary>
        public void RestoreOriginalValidRange_AnalogInputConfig()
        {
            if (UCPTanalogInputConfig_Min_Value_IsAvailable)
            {
                _UCPTanalogInputConfig_Min_Value_BV.RestoreOriginalValidRange();
            }
            if (UCPTanalogInputConfig_Max_Value_IsAvailable)
            {
                _UCPTanalogInputConfig_Max_Value_BV.RestoreOriginalValidRange();
            }
        }

        /// <summary>
        /// Relative humidity is scaled by 200 in one direction and divided in the other; other
        /// input types pass unchanged. Example: 0.5 scaled gives 100, and 100 divided gives 0.5.
        /// </summary>
        private float CalcAnalogInputConfigValue(float value, bool calcGet)
        {
            if (BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY))
            {
                if (!calcGet)
                {
                    return value * 200F;
                }
                else
                {
                    return value / 200F;
                }
            }

            return value;
        }
    }
}
