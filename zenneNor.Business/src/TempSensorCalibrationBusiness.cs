/*
 * Calibrates a temperature sensor's offset over an LNS session. The static Calibrate fetches the
 * offset and the sensor's min delta config properties, then sets the min delta to 0, writes it,
 * waits six seconds and reads the sensor variable. It then shifts the offset by the difference
 * between the measured and read temperatures and puts the original min delta back. It validates
 * the offset range, saves both values in one LNS transaction and records the last calibration. A
 * failed reading or calibration tries to write the stored min delta back before the error is
 * thrown, and the static Calibrate wraps all errors in a ValtevelException.
 */
using System;
using System.Threading;
using Echelon.LNS.Interop;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// Business Class as Presentation Model

namespace zenneNor.Business
{
    public class TempSensorCalibrationBusiness
    {
        private BaseValue _SCPToffsetTemp_BV = null;
        /// <summary>
        /// Raw text of the sensor reading; it stays empty until FetchLNS_NV reads it.
        /// </summary>
        private string _NvoTsTemp = string.Empty;
        /// <summary>
        /// Min delta as first read from the device, kept so it can be written back after
        /// FetchLNS_NV sets it to 0.
        /// </summary>
        private float _NvoTsTemp__SCPTminDeltaTemp = 0f;
        private BaseValue _NvoTsTemp__SCPTminDeltaTemp_BV = null;
        private List<string> _brokenRules = new List<string>();

        /// <summary>
        /// Private, so instances are only made by the static Calibrate.
        /// </summary>
        private TempSensorCalibrationBusiness() { }

        #region Material-CompanyDependent Methods

        //FetchLNS
        //---------------------------------------------------------------
        private void FetchLNS(ConfigData configData, object baseTechSession, string programID, LoginProfile loggedUser)
        {
            XElement configFile = configData.File1;
            XElement resourceFileScopes = configData.File2;
            var baseClass = (BaseLNSSession)baseTechSession;
            LcaConfigProperties techClass = baseClass.GetConfigProperties();
            // Config nodes for this program ID and device path; both base value lookups and the
            // variable index search read from them.
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(techClass, programID, baseClass.Path, configFile.Elements());
            _SCPToffsetTemp_BV = BaseValue.Create("SCPToffsetTemp", techClass, configNodePlugIn, resourceFileScopes, loggedUser);
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, loggedUser);
        }

        //------------------------------------------------------------------------------

        private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes,
            ConfigData configData,
            LoginProfile loggedUser)
        {
            // An index of 0 means the variable was not found, which throws message 61.
            int nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoTsTemp.*", configNodePlugIn);

            if (nvIndex != 0)
            {
                var nv_Class = ((BaseLNSSession)baseTechSession).GetConfigProperties(nvIndex);
                _NvoTsTemp__SCPTminDeltaTemp_BV = BaseValue.Create("NvoTsTemp.SCPTminDeltaTemp", nv_Class, configNodePlugIn, resourceFileScopes, loggedUser);
                // Stores the original min delta before FetchLNS_NV overwrites it with 0; if the
                // two calls were swapped, 0 would be stored instead.
                this._NvoTsTemp__SCPTminDeltaTemp = NvoTsTemp__SCPTminDeltaTemp;
                FetchLNS_NV(baseTechSession, nvIndex);
            }
            else
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("61", true, "NvoTsTemp"));
            }
        }

        //------------------------------------------------------------------------------

        private void FetchLNS_NV(object baseTechSession, int nvIndex)
        {
            NvoTsTemp__SCPTminDeltaTemp = 0;
            // Writes only the zero min delta, then waits 6000 ms before reading the variable.
            SaveLNSEntities(true);
            Thread.Sleep(6000);
            MonitoringEntity mEntity = ((BaseLNSSession)baseTechSession).GetNetworkVariableValue(nvIndex);
            this._NvoTsTemp = mEntity.Value;
            if (string.IsNullOrWhiteSpace(this._NvoTsTemp))
            {
                // When the original was 0, the device was just given 0 anyway, so nothing is
                // written back.
                if (!this._NvoTsTemp__SCPTminDeltaTemp.Equals(0f))
                {
                    NvoTsTemp__SCPTminDeltaTemp = this._NvoTsTemp__SCPTminDeltaTemp;
                    try
                    {
                        // A failed write is ignored, so the missing-reading error below is the one
                        // thrown.
                        _NvoTsTemp__SCPTminDeltaTemp_BV.Save();
                    }
                    catch { }
                }
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("61", true, mEntity.Name));
            }
            // A reading equal to the text of 327.67, formatted in the current culture, restores
            // the min delta and throws message 191.
            if (this._NvoTsTemp.Equals(Convert.ToString(327.67)))
            {
                RestoreMinDelta();
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("191", true));
            }
        }

        #endregion

        #region Material-CompanyIndependent Methods

        //Calibrate
        //--------------------------------------------------
        public static void Calibrate(BusinessEnums.TechType techType, object baseTechSession, ConfigData configData, string programID, LoginProfile loggedUser,
            float measuredTemperature)
        {
            try
            {
                TempSensorCalibrationBusiness tempClass = new TempSensorCalibrationBusiness();
                // Any other tech type returns without doing anything.
                if (techType == BusinessEnums.TechType.LNS)
                {
                    tempClass.FetchLNS(configData, baseTechSession, programID, loggedUser);

                    try
                    {
                        // If calibrating fails, the min delta is restored and SaveLNSEntities(true)
                        // writes it again. Errors from that write are swallowed so the first error
                        // is the one thrown.
                        tempClass.Calibrate(measuredTemperature);
                    }
                    catch (Exception e)
                    {
                        tempClass.RestoreMinDelta();
                        throw e;
                    }

                    // SaveLNS can swallow a device-not-updated COM error, and in that case the
                    // last calibration value is still recorded.
                    tempClass.SaveLNS(ref baseTechSession);
                    BusinessUtilities.SetLastCalibrationValue(baseTechSession);
                }
            }
            catch (Exception e)
            {
                // Errors from every step, including ValtevelFachException from the checks, are
                // wrapped again here with the method name.
                throw ValtevelException.CreateValtevelException(
                    new ValtevelTechException("Fehler beim Datenzugriff", e),
                    "TempSensorCalibrationBusiness.Calibrate");
            }
        }

        //---------------------------------------------------
        private void Calibrate(float measuredTemperature)
        {
            // Example: an offset of 0.5, a measured 21.0 and a reading of 22.0 give 0.5 + 21.0 -
            // 22.0 = -0.5. Only the value in memory changes here; SaveLNS writes it later.
            SCPToffsetTemp = SCPToffsetTemp + measuredTemperature - NvoTsTemp;
            // Puts the original min delta back in memory so that SaveLNS writes it together with
            // the new offset.
            this.NvoTsTemp__SCPTminDeltaTemp = this._NvoTsTemp__SCPTminDeltaTemp;
            // An offset out of range throws with the messages CheckRules has just built.
            if (!IsValid)
            {
                throw new ValtevelFachException(BrokenRules);
            }
        }

        //---------------------------------------------------
        /// <summary>
        /// Puts the stored min delta back and writes it alone. A failed write is ignored, so the
        /// error that led here is the one the caller sees.
        /// </summary>
        private void RestoreMinDelta()
        {
            NvoTsTemp__SCPTminDeltaTemp = this._NvoTsTemp__SCPTminDeltaTemp;
            try
            {
                SaveLNSEntities(true);
            }
            catch { }
        }

        //---------------------------------------------------
        private void SaveLNS(ref object baseTechSession)
        {
            // Both writes run inside one transaction, so a failure cancels them together.
            try
            {
                ((Echelon.LNS.Interop.ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();
                SaveLNSEntities(false);
                ((Echelon.LNS.Interop.ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch (COMException e)
            {
                ((Echelon.LNS.Interop.ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                // A device-not-updated COM error is swallowed after the cancel, so the caller sees
                // no error; any other COM error is rethrown.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(e.ErrorCode))
                {
                    throw e;
                }
            }
            catch
            {
                ((Echelon.LNS.Interop.ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                throw;
            }
        }
        #endregion

        private void SaveLNSEntities(bool saveOnlyMinDeltaTemp)
        {
            // true writes the min delta alone; false writes the offset first and then the min
            // delta. A null base value is skipped.
            if (!saveOnlyMinDeltaTemp && _SCPToffsetTemp_BV != null)
                _SCPToffsetTemp_BV.Save();
            if (_NvoTsTemp__SCPTminDeltaTemp_BV != null)
                _NvoTsTemp__SCPTminDeltaTemp_BV.Save();
        }
        #region BaseValues

        //SCPToffsetTemp_BV
        //----------------------------------------------
        private float SCPToffsetTemp
        {
            get
            {
                // A missing base value reads as 0 and ignores writes; the min delta property below
                // behaves the same way.
                return _SCPToffsetTemp_BV == null ?
                    0f :
                    Convert.ToSingle(_SCPToffsetTemp_BV.Value);
            }
            set
            {
                if (_SCPToffsetTemp_BV != null)
                    _SCPToffsetTemp_BV.Value = value;
            }
        }

        //NvoTsTemp__SCPTminDeltaTemp_BV
        //----------------------------------------------
        private float NvoTsTemp__SCPTminDeltaTemp
        {
            get
            {
                return _NvoTsTemp__SCPTminDeltaTemp_BV == null ?
                    0f :
                    Convert.ToSingle(_NvoTsTemp__SCPTminDeltaTemp_BV.Value);
            }
            set
            {
                if (_NvoTsTemp__SCPTminDeltaTemp_BV != null)
                    _NvoTsTemp__SCPTminDeltaTemp_BV.Value = value;
            }
        }

        //Calculated values
        //----------------------------------------------
        private float NvoTsTemp
        {
            get
            {
                // An empty reading counts as 0; any other text is parsed with the current culture.
                return string.IsNullOrWhiteSpace(_NvoTsTemp) ?
                    0f :
                    Convert.ToSingle(_NvoTsTemp);
            }
        }

        #endregion

        #region Business rules

        //IsValid
        //---------------------------------------------------
        private bool IsValid
        {
            get
            {
                // Each read reruns CheckRules and replaces the broken-rules list, so BrokenRules
                // must be read after IsValid.
                return CheckRules();
            }
        }

        //BrokenRules
        //---------------------------------------------------
        private List<string> BrokenRules
        {
            get
            {
                return _brokenRules;
            }
        }

        //CheckRules
        //--------------------------------------------------
        private bool CheckRules()
        {
            bool valid = true;
            // A new list is made on each call, so messages from earlier checks never remain.
            _brokenRules = new List<string>();
            if (_SCPToffsetTemp_BV != null)
            {
                List<string> baseProperties;
                // The value is taken before CheckRange and inserted first into the properties
                // given to messages 63 and 8, which are both added for a failed range check.
                object invalidValue_SCPToffsetTemp = _SCPToffsetTemp_BV.Value;
                if (!_SCPToffsetTemp_BV.CheckRange(out baseProperties, false))
                {
                    baseProperties.Insert(0, Convert.ToString(invalidValue_SCPToffsetTemp));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("63", true, baseProperties));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("8", false, baseProperties));
                    valid = false;
                }
            }
            return valid;
        }

        #endregion
    }
}
