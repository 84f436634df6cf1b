/*
 * Handles a space comfort controller configuration object. The static Get builds one and loads it
 * from an LNS session, and Save writes it back through the same technology; both wrap any failure
 * in a ValtevelException that names the method. CheckValteVelFunction tests whether the current
 * configuration state still fits its function definition. If it does not, it may first force the
 * IAQ max receive time to 60 and test again, and otherwise it switches the state to UserDefined.
 * The remaining public methods adjust values from the caller's choices: they restore stage valid
 * ranges, set the fan and damper control values from air-quality use, and sync four usage flags.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

// Business Class as Presentation Model

namespace zenneNor.Business
{
    public partial class SpaceComfortControllerConfigurationBusiness
    {
        /// <summary>
        /// Scratch list passed by ref to a BaseValue Save in CheckValteVelFunction and cleared
        /// right after, so it is empty at the start of the next such Save.
        /// </summary>
        private List<string> _entitiesForWriting = new List<string>();
        private string _invalidValue_UCPTconfigState = string.Empty;

        /// <summary>
        /// Filter text passed to every ValteVelFunctionEntity call in CheckValteVelFunction; it
        /// starts empty.
        /// </summary>
        private string _filter = string.Empty;

        private List<string> _brokenRules = new List<string>();

        public SpaceComfortControllerConfigurationBusiness() { }

        /// <summary>
        /// Returns the configuration state text that was replaced by UserDefined, or an empty
        /// string when the state was kept.
        /// </summary>
        private string CheckValteVelFunction()
        {
            string overriddenConfigState = string.Empty;
            string element = Convert.ToString(_UCPTconfigState_BV.Value);

            // If conversion fails, scFunction holds the enum's default value, but entities are
            // still fetched for it and the fit check below still runs.
            bool convertedValue = BusinessEnums.TryConvertToSpaceComfortControllerFunction(element,
                out BusinessEnums.SpaceComfortControllerFunction scFunction);
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)scFunction, false, this, this._functionsFile, this._filter);

            // A recognized UserDefined state skips the fit check entirely and the method returns
            // an empty string.
            if (!convertedValue ||
                !scFunction.Equals(BusinessEnums.SpaceComfortControllerFunction.UserDefined))
            {
                var configDeterminativeValues =
                    ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, this._functionsFile, this._filter,
                        element);

                if (!ValteVelFunctionEntity.FunctionFits(this._functionsFile, element, this._filter,
                    configDeterminativeValues))
                {
                    // First fallback: if the max receive time is not already 60, it is set to 60
                    // and written at once, and the determinative values are read again so the fit
                    // is tested against the changed setting.
                    if (!NviScSpaceIAQ__SCPTmaxRcvTime.Equals(60))
                    {
                        NviScSpaceIAQ__SCPTmaxRcvTime = 60;
                        _NviScSpaceIAQ__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
                        // Cleared after Save so the list holds nothing for the next write that
                        // uses it.
                        _entitiesForWriting.Clear();
                        configDeterminativeValues =
                            ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, this._functionsFile, this._filter,
                                element);
                        if (!ValteVelFunctionEntity.FunctionFits(this._functionsFile, element, this._filter,
                            configDeterminativeValues))
                        {
                            // Still no fit: the old state text is kept for the caller, the state
                            // becomes UserDefined and the function entities are reloaded for that
                            // state.
                            overriddenConfigState = element;
                            UCPTconfigState = (byte)BusinessEnums.SpaceComfortControllerFunction.UserDefined;
                            ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this,
                                this._functionsFile, this._filter);
                        }
                    }
                    else
                    {
                        // The max receive time is already 60, so there is nothing left to retry
                        // and the state switches to UserDefined at once.
                        overriddenConfigState = element;
                        UCPTconfigState = (byte)BusinessEnums.SpaceComfortControllerFunction.UserDefined;
                        ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this,
                            this._functionsFile, this._filter);
                    }
                }
            }

            return overriddenConfigState;
        }

        #region Material-CompanyIndependent Methods

        /// <summary>
        /// Only LNS loads data; for any other tech type an unfilled instance is returned. filter
        /// and the other ref arguments are handed to FetchLNS, which may change them for the
        /// caller.
        /// </summary>
        public static SpaceComfortControllerConfigurationBusiness Get(BusinessEnums.TechType techType,
            NameValueCollection initParams, ConfigData configData,
            ref object baseTechApplication, ref object baseTechSession,
            ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
            ref string filter, LoginProfile loggedUser)
        {
            try
            {
                var tempClass = new SpaceComfortControllerConfigurationBusiness();

                if (techType == BusinessEnums.TechType.LNS)
                {
                    tempClass.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession,
                        ref entitiesDiscrepanciesState, ref filter, loggedUser);
                }

                return tempClass;
            }
            catch (Exception e)
            {
                throw ValtevelException.CreateValtevelException(
                    new ValtevelTechException("Fehler beim Datenzugriff", e),
                    "SpaceComfortControllerConfigurationBusiness.Get");
            }
        }

        //------------------------------------------------------------------------------

        public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
        {
            try
            {
                // Any other tech type makes this call do nothing.
                if (techType == BusinessEnums.TechType.LNS)
                    SaveLNS(ref baseTechSession);
            }
            catch (Exception e)
            {
                throw ValtevelException.CreateValtevelException(
                    new ValtevelTechException("Fehler beim Datenzugriff", e),
                    "SpaceComfortControllerConfigurationBusiness.Save");
            }
        }
        #endregion

        public void RestoreOriginalValidRange_FanGradiation_Stage1()
        {
            // Skipped when stage 1 is not available, so its base value is left untouched; stage 2
            // below follows the same rule.
            if (UCPTfanGradiation_Stage1_IsAvailable)
                _UCPTfanGradiation_Stage1_BV.RestoreOriginalValidRange();
        }

        public void RestoreOriginalValidRange_FanGradiation_Stage2()
        {
            if (UCPTfanGradiation_Stage2_IsAvailable)
                _UCPTfanGradiation_Stage2_BV.RestoreOriginalValidRange();
        }

        /// <summary>
        /// For fan speed and for damper, when the allowed list is non-empty, air-quality use picks
        /// the first allowed value and otherwise the default. For example, allowed {3, 5} with
        /// default 1 gives 3 when used and 1 when not. A null or empty list leaves that value
        /// unchanged.
        /// </summary>
        public void SetControlValuesInternalDependencies(bool isAirQualityUsed)
        {
            if (this.NvoScFanSpeed__UCPTsccCtrlValue_FunctionEntity.AllowedValues != null &&
                this.NvoScFanSpeed__UCPTsccCtrlValue_FunctionEntity.AllowedValues.Count > 0)
            {
                this.NvoScFanSpeed__UCPTsccCtrlValue = isAirQualityUsed
                    ? Convert.ToByte(this.NvoScFanSpeed__UCPTsccCtrlValue_FunctionEntity.AllowedValues.First())
                    : Convert.ToByte(this.NvoScFanSpeed__UCPTsccCtrlValue_FunctionEntity.DefaultValue);
            }

            if (this.NvoScDamper__UCPTsccCtrlValue_FunctionEntity.AllowedValues != null &&
                this.NvoScDamper__UCPTsccCtrlValue_FunctionEntity.AllowedValues.Count > 0)
            {
                this.NvoScDamper__UCPTsccCtrlValue = isAirQualityUsed
                    ? Convert.ToByte(this.NvoScDamper__UCPTsccCtrlValue_FunctionEntity.AllowedValues.First())
                    : Convert.ToByte(this.NvoScDamper__UCPTsccCtrlValue_FunctionEntity.DefaultValue);
            }
        }

        public void SetAdditionalValteVelFunctionEntities(bool isSummerCompensationUsed,
            bool isWinterCompensationUsed, bool isNightPurgeUsed, bool isAirQualityUsed)
        {
            // Each flag is assigned only when it differs, so its setter runs only on a real
            // change.
            if (!IsSummerCompensationUsed.Equals(isSummerCompensationUsed))
            {
                IsSummerCompensationUsed = isSummerCompensationUsed;
            }

            if (!IsWinterCompensationUsed.Equals(isWinterCompensationUsed))
            {
                IsWinterCompensationUsed = isWinterCompensationUsed;
            }

            if (!IsNightPurgeUsed.Equals(isNightPurgeUsed))
            {
                IsNightPurgeUsed = isNightPurgeUsed;
            }

            if (!IsAirQualityUsed.Equals(isAirQualityUsed))
            {
                IsAirQualityUsed = isAirQualityUsed;
            }
        }
    }
}
