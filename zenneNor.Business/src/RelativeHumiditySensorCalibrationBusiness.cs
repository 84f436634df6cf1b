/*
 * Recalibrates a relative-humidity sensor over an LNS session by changing its offset configuration
 * property so that the sensor's reading matches a humidity the caller measured. The static
 * Calibrate creates an instance, loads the offset and the min-delta property of the humidity
 * output variable, then reads that variable's current value. The min-delta is written as zero
 * before the read. Its cached value is written back when the reading is blank, when calculation or
 * validation fails, and on success together with the new offset inside a transaction. Exceptions
 * raised inside Calibrate reach the caller wrapped as a Valtevel exception.
 */
using System;
using System.Threading;
using System.Xml.Linq;
using System.Collections.Generic;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    public class RelativeHumiditySensorCalibrationBusiness
    {
        /// <summary>
        /// Offset configuration property. When no entry is created it stays null, the offset reads
        /// as 0, and it is neither validated nor saved.
        /// </summary>
        private BaseValue _SCPToffsetRH_BV = null;
        /// <summary>
        /// Min-delta value as read in FetchLNS_NVsCPs, before FetchLNS_NV overwrites the entry with
        /// zero; it is the value written back afterwards.
        /// </summary>
        private float _NvoRhRelHumidity__SCPTminDeltaRH = 0f;
        /// <summary>
        /// Entry for the min-delta property of the humidity output variable; created only when that
        /// variable's index is found.
        /// </summary>
        private BaseValue _NvoRhRelHumidity__SCPTminDeltaRH_BV = null;
        /// <summary>
        /// Raw text of the network variable value read in FetchLNS_NV; empty until that read.
        /// </summary>
        private string _NvoRhRelHumidity = string.Empty;

        // Konstruktoren

        private RelativeHumiditySensorCalibrationBusiness()
        {
        }

        // LNS

        private void FetchLNS(
            ConfigData configData, object baseTechSession, string programID, LoginProfile loggedUser)
        {
            XElement resourceFile = configData.File1;
            XElement resourceFileScopes = configData.File2;
            LcaConfigProperties configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties();
            // File1's elements are checked against the session's config properties and the program
            // ID, giving the node entries that every BaseValue.Create below searches; File2 is
            // only passed along as scopes.
            System.Collections.Generic.IEnumerable<XElement> configNodePlugIn =
                BaseValue.VerifyLNSInit(configProperties, programID, ((BaseLNSSession)baseTechSession).Path, resourceFile.Elements());
            _SCPToffsetRH_BV = BaseValue.Create(
                "SCPToffsetRH", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
            // The variable-specific properties need the node entries found here, so they are
            // loaded after the node-level offset.
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, loggedUser);
        }

        /// <summary>
        /// Looks up the index of the humidity output variable, loads its min-delta through that
        /// variable's own config properties, caches the value and then takes the reading. An index
        /// of 0 means the variable was not found, and the calibration stops with a Fach exception.
        /// </summary>
        private void FetchLNS_NVsCPs(
            object baseTechSession, System.Collections.Generic.IEnumerable<XElement> configNodePlugIn,
            XElement resourceFileScopes, ConfigData configData, LoginProfile loggedUser)
        {
            LcaConfigProperties configProperties;
            // NvoRhRelHumidity
            int nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoRhRelHumidity.*", configNodePlugIn);
            if (nvIndex != 0)
            {
                // NvoRhRelHumidity.SCPTminDeltaRH
                configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(nvIndex);
                _NvoRhRelHumidity__SCPTminDeltaRH_BV = BaseValue.Create(
                    "NvoRhRelHumidity.SCPTminDeltaRH", configProperties, configNodePlugIn, resourceFileScopes,
                    loggedUser);
                // Cached here because FetchLNS_NV overwrites the entry with zero at once; with a
                // cache of 0 the blank-reading path skips its write-back.
                _NvoRhRelHumidity__SCPTminDeltaRH = NvoRhRelHumidity__SCPTminDeltaRH; // Wert cachen

                FetchLNS_NV(baseTechSession, nvIndex);
            }
            else
            {
                throw new ValtevelFachException(/*'Variable {0}' nicht aufgeschaltet. */LanguageKeys.FormatMessageKey("61", true, "NvoRhRelHumidity"));
            }
        }

        /// <summary>
        /// Writes a zero min-delta, waits six seconds, then reads the output variable through the
        /// session and keeps the value as text. A blank value counts as not bound: the cached
        /// min-delta is written back unless it is 0, and an exception naming the variable stops the
        /// calibration.
        /// </summary>
        private void FetchLNS_NV(object baseTechSession, int nvIndex)
        {
            // Wert holen

            NvoRhRelHumidity__SCPTminDeltaRH = 0f;
            // Only the min-delta is saved here; the offset stays untouched until SaveLNS.
            SaveLNSEntities(true);

            // The pause lies between the write of the zero and the read, and it blocks the calling
            // thread for the full six seconds.
            Thread.Sleep(6000);
            MonitoringEntity ntvarValues =
                ((BaseLNSSession)baseTechSession).GetNetworkVariableValue(nvIndex);
            _NvoRhRelHumidity = ntvarValues.Value;

            if (string.IsNullOrWhiteSpace(_NvoRhRelHumidity))
            {
                if (!_NvoRhRelHumidity__SCPTminDeltaRH.Equals(0f))
                {
                    NvoRhRelHumidity__SCPTminDeltaRH = _NvoRhRelHumidity__SCPTminDeltaRH; // ReSave
                    try
                    {
                        // Errors from this write are swallowed so that the caller sees the
                        // exception below, which reports the missing value.
                        _NvoRhRelHumidity__SCPTminDeltaRH_BV.Save(); // ReSave
                    }
                    catch { /* Passiert evtl., weil der Wert das letzte Mal gespeichert wurde */ }
                }
                throw new ValtevelFachException(/*'Variable {0}' nicht aufgeschaltet. */LanguageKeys.FormatMessageKey("61", true, ntvarValues.Name));
            }
        }

        /// <summary>
        /// Saves the offset and the min-delta in one LNS transaction. A COM error that
        /// BaseLNSErrors classes as device-not-updated cancels the transaction but is not rethrown,
        /// so Calibrate continues as if the save had worked; any other error cancels the
        /// transaction and propagates.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((BaseLNSSession)baseTechSession).System.StartTransaction();

                SaveLNSEntities(false);

                ((BaseLNSSession)baseTechSession).System.CommitTransaction();
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                ((BaseLNSSession)baseTechSession).System.CancelTransaction();
                // Wenn in einer Gruppe von Geräten ein Gerät offline ist, kommt es zu einer Fehlermeldung, wenn
                // mehrere dieser bearbeitet werden. Werden jedoch die einzelnen Geräten bearbeitet, die online sind,
                // kommt es zu keiner Fehlermeldung.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(e.ErrorCode))
                {
                    throw e;
                }
            }
            catch
            {
                ((BaseLNSSession)baseTechSession).System.CancelTransaction();
                throw;
            }
        }

        /// <summary>
        /// With true only the min-delta is written, which is how the fetch and failure paths reset
        /// it without touching the offset; with false both are written. Entries that were never
        /// created are skipped.
        /// </summary>
        private void SaveLNSEntities(bool saveOnlyMinDeltaRH)
        {
            if (!saveOnlyMinDeltaRH && _SCPToffsetRH_BV != null)
            {
                _SCPToffsetRH_BV.Save();
            }
            if (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null)
            {
                _NvoRhRelHumidity__SCPTminDeltaRH_BV.Save();
            }
        }
        
        // Eigenschaften

        private float SCPToffsetRH
        {
            get
            {
                if (_SCPToffsetRH_BV == null)
                {
                    return 0f;
                }
                else
                {
                    // Convert.ToSingle turns whatever object the entry holds into a float; a
                    // missing entry reads as 0.
                    return Convert.ToSingle(_SCPToffsetRH_BV.Value);
                }
            }
            set
            {
                if (_SCPToffsetRH_BV != null)
                {
                    _SCPToffsetRH_BV.Value = value;
                }
            }
        }

        private float NvoRhRelHumidity__SCPTminDeltaRH
        {
            get
            {
                if (_NvoRhRelHumidity__SCPTminDeltaRH_BV == null)
                {
                    return 0f;
                }
                else
                {
                    return Convert.ToSingle(_NvoRhRelHumidity__SCPTminDeltaRH_BV.Value);
                }
            }
            set
            {
                if (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null)
                {
                    _NvoRhRelHumidity__SCPTminDeltaRH_BV.Value = value;
                }
            }
        }

        private float NvoRhRelHumidity
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_NvoRhRelHumidity))
                {
                    return 0f;
                }
                else
                {
                    // The reading is parsed from text by Convert.ToSingle, which uses the current
                    // culture's number format.
                    return Convert.ToSingle(_NvoRhRelHumidity);
                }
            }
        }

        // Validierung

        private bool IsValid
        {
            get
            {
                // Each read reruns CheckRules and replaces BrokenRules.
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
        
        /// <summary>
        /// Checks only the offset. When CheckRange rejects it, the rejected value is put in front
        /// of the allowed ranges so that key 63 gets it as its first argument, and a second message
        /// built from the same list follows. The min-delta is not checked.
        /// </summary>
        private bool CheckRules()
        {
            bool isValid = true;
            _brokenRules = new List<string>();

            // SCPToffsetRH
            if (_SCPToffsetRH_BV != null)
            {
                System.Collections.Generic.List<string> ranges;
                // Read before CheckRange so that the message quotes the value that was checked.
                object invalidValue = _SCPToffsetRH_BV.Value;
                if (!_SCPToffsetRH_BV.CheckRange(out ranges, false))
                {
                    ranges.Insert(0, Convert.ToString(invalidValue));
                    _brokenRules.Add(
                        /*Der Wert '{0}' ist ungültig. Erlaubt sind {1}*/LanguageKeys.FormatMessageKey("63", true, ranges));
                    _brokenRules.Add(/*Die Variable wurde nicht gesendet!*/LanguageKeys.FormatMessageKey("8", false, ranges));
                    isValid = false;
                }
            }

            return isValid;
        }

        // Business-Funktion

        public static void Calibrate(BusinessEnums.TechType techType, object baseTechSession, ConfigData configData,
            string programID, LoginProfile loggedUser, float measuredRelativeHumidity)
        {
            try
            {
                RelativeHumiditySensorCalibrationBusiness business =
                    new RelativeHumiditySensorCalibrationBusiness();
                // Only the LNS technique is handled; for any other techType nothing is read or
                // written and the method returns without error.
                if (techType == BusinessEnums.TechType.LNS)
                {
                    business.FetchLNS(configData, baseTechSession, programID, loggedUser);

                    try
                    {
                        business.Calibrate(measuredRelativeHumidity);
                    }
                    catch (Exception exc)
                    {
                        // In den LNS-Entitäten aufräumen (Werte zurücksetzen)
                        try
                        {
                            // On failure, the cached min-delta is restored and written back without
                            // the offset. Errors from this write are ignored so the original
                            // exception is kept.
                            business.NvoRhRelHumidity__SCPTminDeltaRH = business._NvoRhRelHumidity__SCPTminDeltaRH;
                            business.SaveLNSEntities(true);
                        }
                        catch { /* Passiert evtl., weil der Wert das letzte Mal gespeichert wurde */ }
                        // Rethrown here so that the outer catch wraps it.
                        throw exc;
                    }

                    // Reached only after the instance Calibrate has passed validation. That method
                    // already reset the min-delta to its cached value, so this transaction writes
                    // the new offset and the original min-delta together.
                    business.SaveLNS(ref baseTechSession);
                    BusinessUtilities.SetLastCalibrationValue(baseTechSession);
                }
            }
            catch (Exception exc)
            {
                throw ValtevelException.CreateValtevelException(
                    new ValtevelTechException("Fehler beim Datenzugriff", exc),
                    "RelativeHumiditySensorCalibrationBusiness.Calibrate");
            }
        }

		/// <summary>
		/// Adds the gap between the measured and the reported humidity to the current offset. For
		/// example, offset 1.5, measured 48.0 and reading 45.0 give 1.5 + 48.0 − 45.0 = 4.5. If the
		/// offset entry is missing, its setter does nothing. The min-delta is then set back to its
		/// cached value so that both are saved together, and a failed range check throws the
		/// collected messages.
		/// </summary>
		private void Calibrate(float measuredRelativeHumidity)
		{
			SCPToffsetRH = SCPToffsetRH + measuredRelativeHumidity - NvoRhRelHumidity;

			NvoRhRelHumidity__SCPTminDeltaRH = _NvoRhRelHumidity__SCPTminDeltaRH;

			if (!IsValid)
			{
				throw new ValtevelFachException(BrokenRules);
			}
		}
    }
}
