using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// Business class for the LON-project AirQualitySensorCalibration.
    /// </summary>
    public class AirQualitySensorCalibrationBusiness
    {
        #region ENTITIES

        private BaseValue _SCPToffsetCO2_BV;

        private float _NvoAqAirQuality__SCPTminDeltaCO2;
        private BaseValue _NvoAqAirQuality__SCPTminDeltaCO2_BV;

        #endregion ENTITIES

        #region FETCH
        #region SQL
        #endregion SQL
        #region LNS
        /// <summary>
        /// Retrieves all values from the technical base system, applies the preselecting process rules and creates the broken rule processing routine.
        /// </summary>
        /// <param name="configData">The external config data integration context.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="programID">The LNS program id as a general selection criterion.</param>
        /// <param name="loggedUser">The Lon user access profile.</param>
        private void FetchLNS(ConfigData configData, object baseTechSession, string programID, LoginProfile loggedUser)
        {
            System.Xml.Linq.XElement resourceFile = configData.File1;
            System.Xml.Linq.XElement resourceFileScopes = configData.File2;

            Echelon.LNS.Interop.LcaConfigProperties configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties();

            System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> configNodePlugIn =
                Business.BaseValue.VerifyLNSInit(configProperties, programID, ((BaseLNSSession)baseTechSession).Path, resourceFile.Elements());

            _SCPToffsetCO2_BV = BaseValue.Create("SCPToffsetCO2",
                configProperties,
                configNodePlugIn,
                resourceFileScopes,
                loggedUser);

            #region NV

            this.FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, loggedUser);

            #endregion NV
        }

        /// <summary>
        /// Retrieves all the lon config properties network variable editable parameters which only visible by lstc scripts and sets it into the entities.
        /// </summary>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="configNodePlugIn">The meta information node plug in xml.</param>
        /// <param name="resourceFileScopes">The scope information node plug in xml.</param>
        /// <param name="configData">The external config data integration context.</param>
        /// <param name="loggedUser">The Lon user access profile.</param>
        private void FetchLNS_NVsCPs(
            object baseTechSession,
            System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> configNodePlugIn,
            System.Xml.Linq.XElement resourceFileScopes,
            ConfigData configData,
            LoginProfile loggedUser)
        {
            Echelon.LNS.Interop.LcaConfigProperties configPropertie;

            // An index of 0 is taken as "NV not found"; then no min-delta value is created, no
            // reading is taken and the calibration stops with an error.
            int nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoAqAirQuality.*", configNodePlugIn);

            if (nvIndex != 0)
            {
                configPropertie =
                    ((BaseLNSSession)baseTechSession).GetConfigProperties(nvIndex);

                _NvoAqAirQuality__SCPTminDeltaCO2_BV = BaseValue.Create("NvoAqAirQuality.SCPTminDeltaCO2",
                    configPropertie,
                    configNodePlugIn,
                    resourceFileScopes,
                    loggedUser);

                // Captures the device's min-delta before FetchLNS_NV zeroes it; Calibrate and the
                // error paths write this value back.
                this._NvoAqAirQuality__SCPTminDeltaCO2 = this.NvoAqAirQuality__SCPTminDeltaCO2;

                this.FetchLNS_NV(baseTechSession, nvIndex);
            }
            else
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("61", true, "NvoAqAirQuality"));
            }
        }

        /// <summary>
        /// Retrieves all the lon NVs network variable values which visible by lstc scripts and sets it into the entities.
        /// </summary>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="nvIndex">The network variable index.</param>
        private void FetchLNS_NV(object baseTechSession, int nvIndex)
        {
            // Zeroing the min-delta forces the device to report its current air-quality value; the
            // original was kept in the backing field beforehand.
            this.NvoAqAirQuality__SCPTminDeltaCO2 = 0F;

            SaveLNSEntities(true);

            // Waits six seconds after writing the zero min-delta so the device can publish a fresh
            // air-quality value before it is read.
            System.Threading.Thread.Sleep(6000);

            MonitoringEntity monitoringEntity;
            try
            {
                monitoringEntity = ((BaseLNSSession)baseTechSession).GetNetworkVariableValue(nvIndex);
            }
            catch
            {
                RestoreMinDelta();
                throw;
            }
            this._NvoAqAirQuality = monitoringEntity.Value;

            // An empty reading means the device sent nothing in the wait; the min-delta is put
            // back before failing so the device is not left at zero.
            if (string.IsNullOrWhiteSpace(this._NvoAqAirQuality))
            {
                // Writes back only when the captured value was non-zero; a stored zero needs no
                // restoring.
                if (!this._NvoAqAirQuality__SCPTminDeltaCO2.Equals(0F))
                {
                    this.NvoAqAirQuality__SCPTminDeltaCO2 = this._NvoAqAirQuality__SCPTminDeltaCO2;
                    // Restoring is best effort: a failing save here must not hide the message
                    // about the missing value below.
                    try
                    {
                        this._NvoAqAirQuality__SCPTminDeltaCO2_BV.Save();
                    }
                    catch
                    {
                    }
                }
                // Thrown in every empty-reading case, whether or not the min-delta was restored.
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("61", true, monitoringEntity.Name));
            }
        }
        #endregion LNS
        #endregion FETCH
        #region SAVE
        #region SQL
        #endregion SQL
        #region LNS
        /// <summary>
        /// Stores all values in the current technical base system.
        /// </summary>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((BaseLNSSession)baseTechSession).System.StartTransaction();
                SaveLNSEntities(false);
                ((BaseLNSSession)baseTechSession).System.CommitTransaction();
            }
            catch (System.Runtime.InteropServices.COMException exception1)
            {
                ((BaseLNSSession)baseTechSession).System.CancelTransaction();
                // A device-not-updated COM error is swallowed after the rollback; every other COM
                // error is rethrown.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(exception1.ErrorCode))
                {
                    throw exception1;
                }
            }
            catch
            {
                ((BaseLNSSession)baseTechSession).System.CancelTransaction();
                throw;
            }
        }

        /// <summary>
        /// With saveOnlyMinDeltaCO2 true only the min-delta is written, outside any transaction;
        /// the fetch and error paths use this to change nothing but that value.
        /// </summary>
        private void SaveLNSEntities(bool saveOnlyMinDeltaCO2)
        {
            if (!saveOnlyMinDeltaCO2)
            {
                if (_SCPToffsetCO2_BV != null)
                {
                    _SCPToffsetCO2_BV.Save();
                }
            }
            if (_NvoAqAirQuality__SCPTminDeltaCO2_BV != null)
            {
                _NvoAqAirQuality__SCPTminDeltaCO2_BV.Save();
            }
        }
        #endregion LNS
        #endregion SAVE
        #region CONSTRUCTORS

        #region PROPERTIES
        private float SCPToffsetCO2
        {
            get
            {
                if (_SCPToffsetCO2_BV != null)
                {
                    return Convert.ToSingle(_SCPToffsetCO2_BV.Value);
                }
                else
                {
                    return 0F;
                }
            }
            set
            {
                if (_SCPToffsetCO2_BV != null)
                {
                    _SCPToffsetCO2_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// NvoAqAirQuality__SCPTminDeltaCO2.
        /// </summary>
        private float NvoAqAirQuality__SCPTminDeltaCO2
        {
            get
            {
                if (_NvoAqAirQuality__SCPTminDeltaCO2_BV != null)
                {
                    return Convert.ToSingle(_NvoAqAirQuality__SCPTminDeltaCO2_BV.Value);
                }
                else
                {
                    return 0F;
                }
            }
            set
            {
                if (_NvoAqAirQuality__SCPTminDeltaCO2_BV != null)
                {
                    _NvoAqAirQuality__SCPTminDeltaCO2_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// NvoAqAirQuality.
        /// </summary>
        private float NvoAqAirQuality
        {
            get
            {
                // An empty reading maps to 0; FetchLNS_NV has already thrown in that case before
                // Calibrate runs.
                if (string.IsNullOrWhiteSpace(_NvoAqAirQuality))
                {
                    return 0F;
                }
                else
                {
                    return Convert.ToSingle(_NvoAqAirQuality);
                }
            }
        }

        /// <summary>
        /// Gets the information if the entity is valid.
        /// </summary>
        private bool IsValid
        {
            get
            {
                return this.CheckRules();
            }
        }

        /// <summary>
        /// Gets the information if the entity has broken rules.
        /// </summary>
        private List<string> BrokenRules
        {
            get
            {
                return _brokenRules;
            }
        }
        #endregion PROPERTIES
        #region METHODS

        /// <summary>
        /// Checks all rules by object.
        /// </summary>
        /// <returns>The information if all of the rules are valid.</returns>
        private bool CheckRules()
        {
            bool isValid = true;

            // A new list on each check, so rules broken in an earlier check do not carry over.
            _brokenRules = new List<string>();

            if (_SCPToffsetCO2_BV != null)
            {
                List<string> rangeParameters;
                object value = _SCPToffsetCO2_BV.Value;
                if (!_SCPToffsetCO2_BV.CheckRange(out rangeParameters, false))
                {
                    // The current value goes first in the parameter list, ahead of the range
                    // bounds, for both messages.
                    rangeParameters.Insert(0, Convert.ToString(value));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("63", true, rangeParameters));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("8", false, rangeParameters));
                    isValid = false;
                }
            }

            return isValid;
        }
        #endregion METHODS
        #endregion CONSTRUCTORS
        #region FIELDS

        private string _NvoAqAirQuality = string.Empty;

        private List<string> _brokenRules = new List<string>();
        #endregion FIELDS
        #region CONSTRUCTORS

        private AirQualitySensorCalibrationBusiness() { }
        #endregion CONSTRUCTORS

        /// <summary>
        /// Calibrates and saves the new air quality sensor value in the current technical base system.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="configData">The external config data integration context.</param>
        /// <param name="programID">The LNS program id as a general selection criterion.</param>
        /// <param name="loggedUser">The Lon user access profile.</param>
        /// <param name="measuredAirQuality">The measured air quality.</param>
        public static void Calibrate(BusinessEnums.TechType techType, object baseTechSession, ConfigData configData, string programID, Business.LoginProfile loggedUser, float measuredAirQuality)
        {
            try
            {
                AirQualitySensorCalibrationBusiness airQualitySensorCalibrationBusiness = new AirQualitySensorCalibrationBusiness();

                if (techType == BusinessEnums.TechType.LNS)
                {
                    #region FETCH
                    airQualitySensorCalibrationBusiness.FetchLNS(configData, baseTechSession, programID, loggedUser);
                    #endregion FETCH

                    try
                    {
                        airQualitySensorCalibrationBusiness.Calibrate(measuredAirQuality);
                    }
                    catch (Exception ex)
                    {
                        // On a calibration failure only the min-delta is written back, leaving the
                        // offset on the device unchanged.
                        airQualitySensorCalibrationBusiness.RestoreMinDelta();

                        // Rethrowing with "throw ex" resets the stack trace to this line; the
                        // outer catch then wraps it.
                        throw ex;
                    }

                    #region SAVE
                    // Writes offset and min-delta together inside one LNS transaction.
                    airQualitySensorCalibrationBusiness.SaveLNS(ref baseTechSession);
                    #endregion SAVE

                    // Runs only after a successful save; any earlier exception skips it.
                    BusinessUtilities.SetLastCalibrationValue(baseTechSession);
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "AirQualitySensorCalibrationBusiness.Calibrate");
            }
        }

        /// <summary>
        /// Puts the captured min-delta back and writes it alone. A failed write is ignored, so the
        /// error that led here is the one the caller sees.
        /// </summary>
        private void RestoreMinDelta()
        {
            this.NvoAqAirQuality__SCPTminDeltaCO2 = this._NvoAqAirQuality__SCPTminDeltaCO2;
            try
            {
                SaveLNSEntities(true);
            }
            catch
            {
            }
        }

        private void Calibrate(float measuredAirQuality)
        {
            // New offset = old offset + (measured − reported). Example: offset 20, device reports
            // 450, measured 500 gives offset 70; a reading higher than measured lowers the offset.
            this.SCPToffsetCO2 = this.SCPToffsetCO2 + measuredAirQuality - this.NvoAqAirQuality;
            // Restores the min-delta value captured before the fetch zeroed it, so the next save
            // writes the device's original setting back.
            this.NvoAqAirQuality__SCPTminDeltaCO2 = this._NvoAqAirQuality__SCPTminDeltaCO2;

            if (!this.IsValid)
            {
                throw new ValtevelFachException(this.BrokenRules);
            }
        }
    }
}
