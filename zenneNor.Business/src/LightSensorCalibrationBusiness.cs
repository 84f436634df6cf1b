/*
 * Calibrates a light sensor's gain on an LNS network from an illumination value measured on site.
 * The static entry point creates one instance per call, then reads the gain pair and the lux
 * output's minimum delta from the device. It writes neutral settings, reads the raw lux output,
 * and stores the measured value and the raw reading as the new gain multiplier and divisor. Fields
 * hold the values read at the start, so any failure after the first write can put the device back
 * to its previous settings. Only the LNS tech type does any work.
 */
using Echelon.LNS.Interop;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// Business-Logik der Lichtsensor Kalibrierung.
    /// </summary>
    public class LightSensorCalibrationBusiness
    {
        #region private Fields

        /// <summary>
        /// Gain list read in FetchLNS; item 0 is the multiplier and item 1 the divisor, and either
        /// may be missing.
        /// </summary>
        private BaseLNSValueListe _SCPTgain_BVL;
        /// <summary>
        /// Multiplier as read before any change, used by RestoreStoredSettings and by the rollback
        /// in Calibrate; 0 when the item is missing.
        /// </summary>
        private float _SCPTgain_Multiplier;
        private BaseValue _SCPTgain_Multiplier_BV;
        /// <summary>
        /// Overwritten in FetchLNS with the divisor read from the device, or 0 if that item is
        /// missing.
        /// </summary>
        private float _SCPTgain_Divisor = 1;
        private BaseValue _SCPTgain_Divisor_BV;
        /// <summary>
        /// Raw text of the lux output read in FetchLNS_NV; stays empty when that output is not
        /// found.
        /// </summary>
        private string _NvoLsLuxLevel = string.Empty;
        /// <summary>
        /// Minimum delta as read before FetchLNS_NV sets it to 0.
        /// </summary>
        private float _NvoLsLuxLevel__UCPTminDeltaLux;
        private BaseValue _NvoLsLuxLevel__UCPTminDeltaLux_BV;
        /// <summary>
        /// Rebuilt on every CheckRules call, so it only holds the result of the latest validation.
        /// </summary>
        private List<string> _brokenRules = new List<string>();

        #endregion

        #region Constructors

        /// <summary>
        /// Instances exist only inside the static Calibrate, so no state is shared between
        /// calibrations.
        /// </summary>
        private LightSensorCalibrationBusiness()
        {
            //Need private c'tor because Calibrate is static.
        }

        #endregion

        #region Public Methods

        public static void Calibrate(BusinessEnums.TechType techType,
                                     object baseTechSession,
                                     ConfigData configData,
                                     string programID,
                                     LoginProfile loggedUser,
                                     float measuredIllumination)
        {
            try
            {
                LightSensorCalibrationBusiness calibration = new LightSensorCalibrationBusiness();

                // Other tech types fall through without doing anything and without an error.
                if (techType == BusinessEnums.TechType.LNS)
                {
                    // Fetching already writes neutral settings to the device, so a failure after
                    // this point may need a restore, which FetchLNS_NV does itself for bad
                    // readings.
                    calibration.FetchLNS(configData, baseTechSession, programID, loggedUser);
                    try
                    {
                        // On failed validation the in-memory gains are reset, but only this catch
                        // writes the stored values back to the device.
                        calibration.Calibrate(measuredIllumination);
                    }
                    catch (Exception ex1)
                    {
                        // The previous gains and minimum delta go back to the device; a failure
                        // there is swallowed so the original exception reaches the caller.
                        calibration.RestoreStoredSettings(ref baseTechSession);
                        throw ex1;
                    }
                    // Writes the new gains together with the restored minimum delta in one
                    // transaction.
                    calibration.SaveLNS(ref baseTechSession);
                    // Reached only after the save returned without throwing.
                    BusinessUtilities.SetLastCalibrationValue(baseTechSession);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the business exceptions raised during fetch or
                // validation, reaches the caller wrapped in this exception as its inner exception.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex),
                                                    "LightSensorCalibrationBusiness.Calibrate");
            }
        }

        #endregion

        #region Private Methods

        private void FetchLNS(ConfigData configData,
                               object baseTechSession,
                               string programID,
                               LoginProfile loggedUser)
        {
            //We need the xml files of the project to find the correct UCPTs.
            //But only the ones which are needed. 
            XElement allconfigNodePlugIn = configData.File1;
            XElement fileScopes = configData.File2;
            LcaConfigProperties configPropertiesPLC = ((BaseLNSSession)baseTechSession).GetConfigProperties();

            // Narrows the plug-in configuration to the nodes that match this program and device
            // path; later lookups use only this subset.
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(configPropertiesPLC, programID, ((BaseLNSSession)baseTechSession).Path, allconfigNodePlugIn.Elements());

            //Get all needed UCPTS

            _SCPTgain_BVL = BaseLNSValueListe.Create("SCPTgain", configPropertiesPLC, configNodePlugIn, fileScopes, loggedUser); //Get BaseValues for SCPTgain...

            // A missing item leaves its value null; the properties then read as 0 and ignore
            // writes.
            _SCPTgain_Multiplier_BV = _SCPTgain_BVL.ItemIsNotNull(0) ? _SCPTgain_BVL[0] : null;
            _SCPTgain_Divisor_BV = _SCPTgain_BVL.ItemIsNotNull(1) ? _SCPTgain_BVL[1] : null;
            // Both reads must happen after the value objects are assigned, otherwise the stored
            // originals would be 0.
            _SCPTgain_Multiplier = SCPTgain_Multiplier; //Werte auf raw Werte zurücksetzen
            _SCPTgain_Divisor = SCPTgain_Divisor;       //Werte auf raw Werte zurücksetzen

            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, fileScopes, configData, loggedUser);
        }

        private void FetchLNS_NVsCPs(object baseTechSession,
                                      IEnumerable<XElement> configNodePlugIn,
                                      XElement resourceFileScopes,
                                      ConfigData configData,
                                      LoginProfile loggedUser)
        {
            LcaConfigProperties configPropertiesLNSEC;

            // An index of 0 means no matching lux output; then the minimum delta and the reading
            // stay unset, NvoLsLuxLevel reads 0, and Calibrate stores 0 as divisor before range
            // checking.
            int nNVsoLsLuxLevel = BaseValue.GetConfigPropertyNVIndex("NvoLsLuxLevel.*", configNodePlugIn);

            if (nNVsoLsLuxLevel != 0)
            {
                configPropertiesLNSEC = ((BaseLNSSession)baseTechSession).GetConfigProperties(nNVsoLsLuxLevel);
                // Configuration properties of the lux output itself, not of the device, are needed
                // to find its minimum delta.
                _NvoLsLuxLevel__UCPTminDeltaLux_BV = BaseValue.Create("NvoLsLuxLevel.UCPTminDeltaLux", configPropertiesLNSEC, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoLsLuxLevel__UCPTminDeltaLux = NvoLsLuxLevel__UCPTminDeltaLux;

                FetchLNS_NV(baseTechSession, nNVsoLsLuxLevel);
            }
        }

        private void FetchLNS_NV(object baseTechSession,
                                  int nvIndex)
        {
            // Neutral settings (delta 0, gain 1/1) are written before the reading, so the value
            // read is the raw level that Calibrate uses as divisor.
            NvoLsLuxLevel__UCPTminDeltaLux = 0;
            SCPTgain_Multiplier = 1;
            SCPTgain_Divisor = 1;
            SaveLNS(ref baseTechSession);
            // Six-second pause between writing the neutral settings and reading the output.
            Thread.Sleep(6000);
            MonitoringEntity me;
            me = ((BaseLNSSession)baseTechSession).GetNetworkVariableValue(nvIndex);
            _NvoLsLuxLevel = me.Value;
            if (String.IsNullOrWhiteSpace(_NvoLsLuxLevel))
            {
                RestoreStoredSettings(ref baseTechSession);
                // The output's name is passed into the message.
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("61", true, me.Name));
            }

            // A reading equal to 0xFFFF (65535) is rejected. The stored settings are written back
            // before the throw; a failed restore is ignored.
            if (_NvoLsLuxLevel.Equals(Convert.ToString(0xFFFF)))
            {
                RestoreStoredSettings(ref baseTechSession);
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("192", true));
            }
        }

        /// <summary>
        /// Puts the stored minimum delta and gains back and writes them to the device. A failed
        /// write is ignored, so the error that led here is the one the caller sees.
        /// </summary>
        private void RestoreStoredSettings(ref object baseTechSession)
        {
            // Values come from the fields filled in FetchLNS and FetchLNS_NVsCPs; items whose
            // value objects are null are skipped by the setters.
            NvoLsLuxLevel__UCPTminDeltaLux = _NvoLsLuxLevel__UCPTminDeltaLux;
            SCPTgain_Multiplier = _SCPTgain_Multiplier;
            SCPTgain_Divisor = _SCPTgain_Divisor;
            try
            {
                SaveLNS(ref baseTechSession);
            }
            catch { }
        }

        /// <summary>
        /// Start, save and commit form one transaction; any failure cancels it before the exception
        /// is handled.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();
                SaveLNSEntities();
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch (COMException ex)
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                // A COM error that BaseLNSErrors classes as a device-not-updated error is
                // swallowed after the cancel, so the caller carries on as if the save had
                // succeeded.
                if (!(BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode)))
                {
                    throw ex;
                }
            }
            catch
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                // Any other exception is rethrown unchanged after the cancel.
                throw;
            }
        }

        /// <summary>
        /// Only value objects that were found are saved; nothing is saved for a missing gain list
        /// or a missing minimum delta.
        /// </summary>
        private void SaveLNSEntities()
        {
            if (_SCPTgain_BVL != null)
            {
                _SCPTgain_BVL.Save();
            }
            if (_NvoLsLuxLevel__UCPTminDeltaLux_BV != null)
            {
                _NvoLsLuxLevel__UCPTminDeltaLux_BV.Save();
            }
        }

        #endregion

        #region Properties

        #region plcProperties


        /// <summary>
        /// Reads return 0 and writes are ignored when the device has no multiplier item; the same
        /// pattern is used by the divisor and minimum delta properties below.
        /// </summary>
        private float SCPTgain_Multiplier
        {
            get
            {
                if (_SCPTgain_Multiplier_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_SCPTgain_Multiplier_BV.Value);
                }
            }
            set
            {
                if (_SCPTgain_Multiplier_BV != null)
                {
                    _SCPTgain_Multiplier_BV.Value = value;
                }
            }
        }

        private float SCPTgain_Divisor
        {
            get
            {
                if (_SCPTgain_Divisor_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_SCPTgain_Divisor_BV.Value);
                }
            }
            set
            {
                if (_SCPTgain_Divisor_BV != null)
                {
                    _SCPTgain_Divisor_BV.Value = value;
                }
            }
        }

        private float NvoLsLuxLevel__UCPTminDeltaLux
        {
            get
            {
                if (_NvoLsLuxLevel__UCPTminDeltaLux_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_NvoLsLuxLevel__UCPTminDeltaLux_BV.Value);
                }
            }
            set
            {
                if (_NvoLsLuxLevel__UCPTminDeltaLux_BV != null)
                {
                    _NvoLsLuxLevel__UCPTminDeltaLux_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Read-only; parses the stored reading with Convert.ToSingle, which uses the current
        /// culture and throws on text that is not a number.
        /// </summary>
        private float NvoLsLuxLevel
        {
            get
            {
                if (String.IsNullOrWhiteSpace(_NvoLsLuxLevel))
                {
                    return 0;
                }
                else
                {
                    return Convert.ToSingle(_NvoLsLuxLevel);
                }
            }
        }

        #endregion

        #region Validation


        /// <summary>
        /// Each read runs CheckRules again and replaces BrokenRules, so read BrokenRules only after
        /// IsValid.
        /// </summary>
        private bool IsValid
        {
            get
            {
                return CheckRules();
            }
        }

        private List<string> BrokenRules
        {
            get
            {
                return _brokenRules;
            }
        }

        /// <summary>
        /// Only the two gain values are range-checked; the minimum delta is not validated.
        /// </summary>
        private bool CheckRules()
        {
            bool errorfreeValidation = true;
            List<string> inputArguments;

            _brokenRules = new List<string>();

            if (_SCPTgain_Multiplier_BV != null)
            {
                object value = _SCPTgain_Multiplier_BV.Value;
                if (!_SCPTgain_Multiplier_BV.CheckRange(out inputArguments, false))
                {
                    // The rejected value goes first, ahead of the arguments CheckRange returns,
                    // and two messages are added for each failing value.
                    inputArguments.Insert(0, Convert.ToString(value));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("63", true, inputArguments));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("8", false, inputArguments));
                    errorfreeValidation = false;
                }
            }

            if (_SCPTgain_Divisor_BV != null)
            {
                object value = _SCPTgain_Divisor_BV.Value;
                if (!_SCPTgain_Divisor_BV.CheckRange(out inputArguments, false))
                {
                    inputArguments.Insert(0, Convert.ToString(value));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("63", true, inputArguments));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("8", false, inputArguments));
                    errorfreeValidation = false;
                }
            }
            return errorfreeValidation;
        }

        #endregion

        #endregion

        #region Calibration

        /// <summary>
        /// Example: measuring 500 lux while the neutral reading was "250" stores multiplier 500 and
        /// divisor 250, a ratio of 2.
        /// </summary>
        private void Calibrate(float measuredIllumination)
        {
            SCPTgain_Multiplier = measuredIllumination;
            SCPTgain_Divisor = NvoLsLuxLevel;
            // Undoes the 0 written in FetchLNS_NV, so the save after calibration keeps the old
            // minimum delta.
            NvoLsLuxLevel__UCPTminDeltaLux = _NvoLsLuxLevel__UCPTminDeltaLux;
            if (!IsValid)
            {
                // Only the in-memory values are reset here; the static Calibrate catches the
                // exception and writes the stored settings back to the device.
                SCPTgain_Multiplier = _SCPTgain_Multiplier;
                SCPTgain_Divisor = _SCPTgain_Divisor;

                throw new ValtevelFachException(BrokenRules);
            }
        }

        #endregion
    }
}
