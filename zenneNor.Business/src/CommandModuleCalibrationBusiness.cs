/*
 * Calibrates the temperature offset of a command module against a temperature that the caller
 * measured. The static Calibrate loads the current offset and the module's space-temperature
 * reading, shifts the offset by the difference, checks its range, and writes it in one
 * transaction. After that it records the calibration through BusinessUtilities. A missing NV, an
 * empty or rejected reading, or an out-of-range offset stops the run with a ValtevelFachException,
 * which the public method wraps like any other exception.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    /// <summary>
    /// Reachable only through the static Calibrate, because the constructor is private.
    /// </summary>
    public class CommandModuleCalibrationBusiness
    {
        private BaseValue _SCPToffsetTemp_BV;
        /// <summary>
        /// Raw text of the space-temperature reading; it stays empty until FetchLNS_NV runs.
        /// </summary>
        private string _NvoCmSpaceTemp = string.Empty;

        private CommandModuleCalibrationBusiness()
        {
        }

        private void FetchLNS(ConfigData configData, object baseTechSession, string programID, LoginProfile loggedUser)
        {
            XElement programFile = configData.File1;
            XElement resourceFileScopes = configData.File2;

            // Here the session's properties are read without ref outputs; programID comes from the
            // caller.
            LcaConfigProperties configPropertiesLMO = ((BaseLNSSession)baseTechSession).GetConfigProperties();

            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(configPropertiesLMO, programID, ((BaseLNSSession)baseTechSession).Path, programFile.Elements());
            _SCPToffsetTemp_BV = BaseValue.Create("SCPToffsetTemp", configPropertiesLMO, configNodePlugIn, resourceFileScopes, loggedUser);

            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, loggedUser);
        }

        // Network Variables (+ Config Properties)
        private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, ConfigData configData, LoginProfile loggedUser)
        {
            int nvIndex;

            nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoCmSpaceTemp.*", configNodePlugIn);
            // A zero index means the program file has no NvoCmSpaceTemp; then no reading is taken
            // and the calibration stops with an error.
            if (nvIndex != 0)
            {
                FetchLNS_NV(baseTechSession, nvIndex);
            }
            else
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("61", true, "NvoCmSpaceTemp"));
            }
        }

        private void FetchLNS_NV(object baseTechSession, int nvIndex)
        {
            // Reads the current value of the network variable at the given index, as text.
            MonitoringEntity monitoringEntity = ((BaseLNSSession)baseTechSession).GetNetworkVariableValue(nvIndex);

            _NvoCmSpaceTemp = monitoringEntity.Value;

            // An empty reading stops the calibration, and the message names the network variable.
            if (string.IsNullOrWhiteSpace(_NvoCmSpaceTemp))
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("61", true, monitoringEntity.Name));
            }

            // Rückgabewert des BE: 327.67
            if (_NvoCmSpaceTemp.Equals(Convert.ToString(327.67)))
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("191", true));
            }
        }

        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();

                SaveLNSEntities();

                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                if (!BaseLNSErrors.IsDeviceNotUpdatedError(e.ErrorCode))
                    throw e;
            }
            catch
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                throw;
            }
        }

        private void SaveLNSEntities()
        {
            // The offset is written whenever it exists, without the permission check used in the
            // binary-input save path.
            if (_SCPToffsetTemp_BV != null)
            {
                _SCPToffsetTemp_BV.Save();
            }
        }

        #region properties
        private float SCPToffsetTemp
        {
            get
            {
                if (_SCPToffsetTemp_BV != null)
                {
                    return Convert.ToSingle(_SCPToffsetTemp_BV.Value);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (_SCPToffsetTemp_BV != null)
                {
                    _SCPToffsetTemp_BV.Value = value;
                }
            }
        }

        private float NvoCmSpaceTemp
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_NvoCmSpaceTemp))
                {
                    return 0;
                }
                else
                {
                    // Convert.ToSingle uses the current culture, as does the Convert.ToString in
                    // the 327.67 comparison in FetchLNS_NV.
                    return Convert.ToSingle(_NvoCmSpaceTemp);
                }
            }
        }

        private bool IsValid
        {
            get
            {
                return CheckRules();
            }
        }

        private List<string> _brokenRules = new List<string>();
        private List<string> BrokenRules
        {
            get
            {
                return _brokenRules;
            }
        }

        private bool CheckRules()
        {
            bool result = true;

            _brokenRules = new List<string>();

            // SCPToffsetTemp
            if (_SCPToffsetTemp_BV != null)
            {
                List<string> rangeString;
                object propertyValue = _SCPToffsetTemp_BV.Value;
                if (!_SCPToffsetTemp_BV.CheckRange(out rangeString, false))
                {
                    // The offending value is put first in the range list, so both messages get the
                    // value followed by the range.
                    rangeString.Insert(0, Convert.ToString(propertyValue));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("63", true, rangeString));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("8", false, rangeString));
                    result = false;
                }
            }

            return result;
        }
        #endregion properties

        #region forPresentation
        /// <summary>
        /// The steps run in order: fetch, adjust and check, save, then record the last calibration
        /// value. A throw in any step skips the later ones, so an out-of-range offset is never
        /// saved.
        /// </summary>
        public static void Calibrate(BusinessEnums.TechType techType, object baseTechSession, ConfigData configData, string programID, LoginProfile loggedUser, float measuredTemperature)
        {
            try
            {
                CommandModuleCalibrationBusiness calibration = new CommandModuleCalibrationBusiness();

                if (techType == BusinessEnums.TechType.LNS)
                {
                    calibration.FetchLNS(configData, baseTechSession, programID, loggedUser);
                    calibration.Calibrate(measuredTemperature);
                    calibration.SaveLNS(ref baseTechSession);
                    BusinessUtilities.SetLastCalibrationValue(baseTechSession);
                }
            }
            catch (Exception e)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", e), "CommandModuleCalibrationBusiness.Calibrate");
            }
        }
        #endregion forPresentation

        private void Calibrate(float measuredTemperature)
        {
            // For example, an offset of 0.5, a module reading of 21.0 and a measured 22.0 give 0.5
            // + 22.0 - 21.0 = 1.5.
            SCPToffsetTemp = SCPToffsetTemp + measuredTemperature - NvoCmSpaceTemp;

            // An out-of-range new offset throws before SaveLNS runs. The in-memory offset keeps
            // the new value.
            if (!IsValid)
            {
                throw new ValtevelFachException(BrokenRules);
            }
        }
    }
}
