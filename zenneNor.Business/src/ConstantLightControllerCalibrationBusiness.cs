/*
 * Drives a step-by-step calibration of a constant light controller over an LNS session. Get loads
 * the device properties and works out which lamp outputs are bound. It builds one shared
 * correction table and right away writes calibration settings (maximum output 100, tracking off,
 * manual override on), keeping the original values in fields. NextStep and PreviousStep move the
 * wizard, write a manual override value for the new step, and record the measured lux level for
 * the step being left. Save writes the correction values and puts back the kept settings, while
 * RestoreCache puts them back without writing the table.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using static System.Environment;

namespace zenneNor.Business {
    public class ConstantLightControllerCalibrationBusiness {
        /// <summary>
        /// Stays null unless the lamp output has bindings; SaveLNSEntities uses this to tell where
        /// the window entries sit in the shared table.
        /// </summary>
        private BaseLNSValueListe _NvoClcLampValue__UCPTartificCorrTable_BVL;
        private BaseLNSValueListe _NvoClcWndLampVal__UCPTartificCorrTable_BVL;
        /// <summary>
        /// These NV indices are found by name pattern, and 0 means not found; every read or write
        /// of these NVs is skipped for 0.
        /// </summary>
        private int _nviClcLuxLevelIndex;
        private int _nviClcManOvrdIndex;
        private int _nviClcWndManOvrdIndex;
        private BusinessEnums.CalibrationBindingsState _bindingsState;
        private Wizard _calibrationWizard;
        /// <summary>
        /// Holds five entries per bound output, lamp entries first: with both outputs bound,
        /// indices 0–4 belong to the lamp output and 5–9 to the window output.
        /// </summary>
        private List<ConstantLightControllerCalibrationInfo> _artificCorrTable;
        private BaseValue _NvoClcLampValue__SCPTmaxOut_BV;
        /// <summary>
        /// Holds the value read at load time, before it is overwritten for calibration; a restore
        /// writes it back.
        /// </summary>
        private float _NvoClcLampValue__SCPTmaxOut;
        private BaseValue _NvoClcWndLampVal__SCPTmaxOut_BV;
        private float _NvoClcWndLampVal__SCPTmaxOut;
        private BaseValue _UCPTtrackOnMan_BV;
        private bool _UCPTtrackOnMan;


        /// <summary>
        /// Creates the application only when the caller passes none, and initialises the session
        /// through the ref parameters so the caller keeps both. After loading, it saves with doSave
        /// and restoreCache both false, which puts the device into calibration settings at once.
        /// </summary>
        private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, LoginProfile loggedUser) {
            var plugIn_ConfigXml = configData.File1;
            var userInfo_ConfigXml = configData.File2;

            if (baseTechApplication == null)
                baseTechApplication = BaseLNSApplication.Create(initParams);
            BaseLNSSession.Init((baseTechApplication as BaseLNSApplication).Networks, initParams, 28, ref baseTechSession);

            var configPropertiesList = (baseTechSession as BaseLNSSession).GetConfigProperties();
            var verifiedNodes = BaseValue.VerifyLNSInit(configPropertiesList, (baseTechSession as BaseLNSSession).ProgramID, (baseTechSession as BaseLNSSession).Path, plugIn_ConfigXml.Elements());

            this._UCPTtrackOnMan_BV = BaseValue.Create("UCPTtrackOnMan", configPropertiesList, verifiedNodes, userInfo_ConfigXml, loggedUser);
            // This must run before the SaveLNS call below, which overwrites the device value with
            // false.
            this._UCPTtrackOnMan = this.UCPTtrackOnMan;

            FetchLNS_NVsCPs(baseTechSession as BaseLNSSession, configData, loggedUser);

            SaveLNS(baseTechSession as BaseLNSSession, false, false);
        }

        private void FetchLNS_NVsCPs(BaseLNSSession baseLNSSession, ConfigData configData, LoginProfile loggedUser) {
            var plugIn_ConfigXml = configData.File1;
            var userInfo_ConfigXml = configData.File2;

            var verifiedNodes = BaseValue.VerifyLNSInit(baseLNSSession.ProgramID, plugIn_ConfigXml.Elements());

            this._nviClcLuxLevelIndex = BaseValue.GetConfigPropertyNVIndex("NviClcLuxLevel.*", verifiedNodes);

            // Nothing more is loaded unless the lux-level input has bindings; otherwise
            // BindingsState keeps its initial value and both override indices stay 0.
            if (baseLNSSession.HasBindings(this._nviClcLuxLevelIndex)) {
                Echelon.LNS.Interop.LcaConfigProperties configProperties;
                int nvIndex;

                nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoClcLampValue.*", verifiedNodes);
                // Index 0 means the output was not found, so neither its maximum output nor its
                // table is loaded.
                if (nvIndex.Equals(0) == false) {
                    configProperties = baseLNSSession.GetConfigProperties(nvIndex);
                    this._NvoClcLampValue__SCPTmaxOut_BV = BaseValue.Create("NvoClcLampValue.SCPTmaxOut", configProperties, verifiedNodes, userInfo_ConfigXml, loggedUser);
                    this._NvoClcLampValue__SCPTmaxOut = this.NvoClcLampValue__SCPTmaxOut;

                    // The table is read only when the output itself is bound; an unbound but found
                    // output still has its maximum output cached and later reset.
                    if (baseLNSSession.HasBindings(nvIndex)) {
                        this.BindingsState = BusinessEnums.CalibrationBindingsState.OnlyLampValue;
                        this._NvoClcLampValue__UCPTartificCorrTable_BVL = BaseLNSValueListe.Create("NvoClcLampValue.UCPTartificCorrTable", configProperties, verifiedNodes, userInfo_ConfigXml, loggedUser);
                        FetchLNS_ArtificCorrTable(this._NvoClcLampValue__UCPTartificCorrTable_BVL);
                    }
                }

                nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoClcWndLampVal.*", verifiedNodes);
                if (nvIndex.Equals(0) == false) {
                    configProperties = baseLNSSession.GetConfigProperties(nvIndex);
                    this._NvoClcWndLampVal__SCPTmaxOut_BV = BaseValue.Create("NvoClcWndLampVal.SCPTmaxOut", configProperties, verifiedNodes, userInfo_ConfigXml, loggedUser);
                    this._NvoClcWndLampVal__SCPTmaxOut = this.NvoClcWndLampVal__SCPTmaxOut;

                    if (baseLNSSession.HasBindings(nvIndex)) {
                        // Combines with the lamp result: lamp bound and then window bound gives
                        // All, and the window alone gives OnlyWndLampValue.
                        this.BindingsState = this.BindingsState.Equals(BusinessEnums.CalibrationBindingsState.OnlyLampValue) ? BusinessEnums.CalibrationBindingsState.All : BusinessEnums.CalibrationBindingsState.OnlyWndLampValue;
                        this._NvoClcWndLampVal__UCPTartificCorrTable_BVL = BaseLNSValueListe.Create("NvoClcWndLampVal.UCPTartificCorrTable", configProperties, verifiedNodes, userInfo_ConfigXml, loggedUser);
                        FetchLNS_ArtificCorrTable(this._NvoClcWndLampVal__UCPTartificCorrTable_BVL);
                    }
                }

                this._nviClcManOvrdIndex = BaseValue.GetConfigPropertyNVIndex("NviClcManOvrd.*", verifiedNodes);
                this._nviClcWndManOvrdIndex = BaseValue.GetConfigPropertyNVIndex("NviClcWndManOvrd.*", verifiedNodes);
            }
        }

        private void FetchLNS_ArtificCorrTable(BaseLNSValueListe bvl) {
            if (this._artificCorrTable == null)
                this._artificCorrTable = new List<ConstantLightControllerCalibrationInfo>();

            // Reads list elements 1 to 5 and appends one entry each, so each call grows the table
            // by five; a second call appends after the lamp entries.
            for (int i = 1; i < 6; i++)
                this._artificCorrTable.Add(ConstantLightControllerCalibrationInfo.Create(Convert.ToByte(bvl[i].Value)));
        }

        private void FetchLuxLevelLNS(BaseLNSSession baseLNSSession) {
            if (this._nviClcLuxLevelIndex.Equals(0) == false) {
                // Stores the measured value in the current step's entry. An empty or whitespace
                // value leaves the entry unchanged, and a non-numeric one throws from
                // Convert.ToInt32.
                var monitoringEntity = baseLNSSession.GetNetworkVariableValue(this._nviClcLuxLevelIndex);
                if (monitoringEntity != null && string.IsNullOrWhiteSpace(monitoringEntity.Value) == false)
                    this.ArtificCorrTable[this.CalibrationWizard.CurrentStep - 1].NVValue = Convert.ToInt32(monitoringEntity.Value);
            }
        }


        /// <summary>
        /// Uses the full save path: write the correction tables, then put back the cached settings.
        /// </summary>
        private void SaveLNS(BaseLNSSession baseLNSSession) {
            SaveLNS(baseLNSSession, true, false);
        }

        /// <summary>
        /// Runs all writes in one LNS transaction. With doSave true it writes the tables and
        /// restores. With doSave false it only applies the calibration settings (restoreCache
        /// false) or the cached ones (restoreCache true).
        /// </summary>
        private void SaveLNS(BaseLNSSession baseLNSSession, bool doSave, bool restoreCache) {
            try {
                baseLNSSession.System.StartTransaction();
                if (doSave)
                    SaveLNSEntities(baseLNSSession);
                else
                    SaveLNSEntities(baseLNSSession, restoreCache);
                baseLNSSession.System.CommitTransaction();

            } catch (System.Runtime.InteropServices.COMException ex) {
                baseLNSSession.System.CancelTransaction();
                // After the transaction is cancelled, a device-not-updated COM error is swallowed,
                // so the caller sees no failure; any other error is rethrown.
                if (BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode) == false) {
                    throw ex;
                }
            } catch {
                baseLNSSession.System.CancelTransaction();
                throw;
            }
        }

        private void SaveLNSEntities(BaseLNSSession baseLNSSession) {

            // A table is written only if it was loaded and its access permission is Save.
            if (this._NvoClcLampValue__UCPTartificCorrTable_BVL != null && this._NvoClcLampValue__UCPTartificCorrTable_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save)) {
                // Table entries 0–4 go to list elements 7–11, not to elements 1–5 where they were
                // read from.
                for (int i = 0; i < 5; i++)
                    this._NvoClcLampValue__UCPTartificCorrTable_BVL[i + 7].Value = this.ArtificCorrTable[i].CorrValue;
                this._NvoClcLampValue__UCPTartificCorrTable_BVL.Save();
            }

            if (this._NvoClcWndLampVal__UCPTartificCorrTable_BVL != null && this._NvoClcWndLampVal__UCPTartificCorrTable_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save)) {
                // A non-null lamp list means both outputs were bound, so the window entries are at
                // 5–9. Adding 2 maps them to elements 7–11 too, e.g. entry 5 goes to element 7.
                if (this._NvoClcLampValue__UCPTartificCorrTable_BVL != null) {
                    for (int i = 5; i < 10; i++)
                        this._NvoClcWndLampVal__UCPTartificCorrTable_BVL[i + 2].Value = this.ArtificCorrTable[i].CorrValue;
                }
                else {
                    for (int i = 0; i < 5; i++)
                        this._NvoClcWndLampVal__UCPTartificCorrTable_BVL[i + 7].Value = this.ArtificCorrTable[i].CorrValue;
                }
                this._NvoClcWndLampVal__UCPTartificCorrTable_BVL.Save();
            }

            // Logs every table entry before the settings are restored.
            var logStr = "Werte -> ArtificCorrTable:" + NewLine + "-----------------------------------------------------" + NewLine + NewLine;
            for (int i = 0; i < ArtificCorrTable.Count; i++)
                logStr += "Percent = " + ArtificCorrTable[i].PercentValue + " %  |  User-Value = " + ArtificCorrTable[i].RefValue + "  |  NV-Value = " + ArtificCorrTable[i].NVValue + NewLine;
            ValtevelLogger.LogInfo(logStr);

            // Puts back the cached maximum outputs, tracking flag and override values after the
            // table write, inside the same transaction.
            SaveLNSEntities(baseLNSSession, true);
        }

        /// <summary>
        /// With restoreCache true it writes back the cached values and override {0, 255}. With
        /// false it writes maximum output 100, tracking false and override {200, 1}. Each property
        /// is skipped when it was not loaded.
        /// </summary>
        private void SaveLNSEntities(BaseLNSSession baseLNSSession, bool restoreCache) {

            if (this._NvoClcLampValue__SCPTmaxOut_BV != null) {
                this.NvoClcLampValue__SCPTmaxOut = restoreCache ? this._NvoClcLampValue__SCPTmaxOut : 100f;
                this._NvoClcLampValue__SCPTmaxOut_BV.Save();
            }

            if (this._NvoClcWndLampVal__SCPTmaxOut_BV != null) {
                this.NvoClcWndLampVal__SCPTmaxOut = restoreCache ? this._NvoClcWndLampVal__SCPTmaxOut : 100f;
                this._NvoClcWndLampVal__SCPTmaxOut_BV.Save();
            }

            if (this._UCPTtrackOnMan_BV != null) {
                this.UCPTtrackOnMan = restoreCache ? this._UCPTtrackOnMan : false;
                this._UCPTtrackOnMan_BV.Save();
            }

            byte[] setClcManOvrd;

            if (restoreCache)
                setClcManOvrd = new byte[2] { 0, 255 };
            else
                setClcManOvrd = new byte[2] { 200, 1 };

            SaveLNSNVs(baseLNSSession, setClcManOvrd, setClcManOvrd);
        }

        /// <summary>
        /// Writes each override NV only if its index was found.
        /// </summary>
        private void SaveLNSNVs(BaseLNSSession baseLNSSession, byte[] nviClcManOvrd, byte[] nviClcWndManOvrd) {

            if (this._nviClcManOvrdIndex.Equals(0) == false)
                baseLNSSession.SaveNetworkVariableValue(this._nviClcManOvrdIndex, nviClcManOvrd);

            if (this._nviClcWndManOvrdIndex.Equals(0) == false)
                baseLNSSession.SaveNetworkVariableValue(this._nviClcWndManOvrdIndex, nviClcWndManOvrd);
        }


        #region Properties

        public BusinessEnums.CalibrationBindingsState BindingsState {
            get { return this._bindingsState; }
            private set { this._bindingsState = value; }
        }

        /// <summary>
        /// Any state other than None counts, including a single bound output.
        /// </summary>
        public bool CalibrationBindingsFound {
            get { return this.BindingsState.Equals(BusinessEnums.CalibrationBindingsState.None).Equals(false); }
        }

        public Wizard CalibrationWizard {
            get { return this._calibrationWizard; }
            private set { this._calibrationWizard = value; }
        }

        private List<ConstantLightControllerCalibrationInfo> ArtificCorrTable {
            get { return this._artificCorrTable; }
        }

        /// <summary>
        /// Reads and writes the table entry at index CurrentStep - 1; e.g. step 3 uses entry 2.
        /// </summary>
        public int RefValue {
            get {
                return this.ArtificCorrTable[this.CalibrationWizard.CurrentStep - 1].RefValue;
            }
            set {
                this.ArtificCorrTable[this.CalibrationWizard.CurrentStep - 1].RefValue = value;
            }
        }

        public byte PercentValue {
            get {
                return this.ArtificCorrTable[this.CalibrationWizard.CurrentStep - 1].PercentValue;
            }
        }

        /// <summary>
        /// Returns 0 when the property was not loaded and ignores writes in that case, so callers
        /// need no null check.
        /// </summary>
        public float NvoClcLampValue__SCPTmaxOut {
            get {
                if (this._NvoClcLampValue__SCPTmaxOut_BV == null)
                    return 0f;
                else
                    return Convert.ToSingle(this._NvoClcLampValue__SCPTmaxOut_BV.Value);
            }
            set {
                if (this._NvoClcLampValue__SCPTmaxOut_BV != null)
                    this._NvoClcLampValue__SCPTmaxOut_BV.Value = value;
            }
        }

        public float NvoClcWndLampVal__SCPTmaxOut {
            get {
                if (this._NvoClcWndLampVal__SCPTmaxOut_BV == null)
                    return 0f;
                else
                    return Convert.ToSingle(this._NvoClcWndLampVal__SCPTmaxOut_BV.Value);
            }
            set {
                if (this._NvoClcWndLampVal__SCPTmaxOut_BV != null)
                    this._NvoClcWndLampVal__SCPTmaxOut_BV.Value = value;
            }
        }

        /// <summary>
        /// Is true only when the stored byte is exactly 1; the setter stores true as 1 and false as
        /// 0.
        /// </summary>
        public bool UCPTtrackOnMan {
            get {
                if (this._UCPTtrackOnMan_BV == null)
                    return false;
                else
                    return Convert.ToByte(this._UCPTtrackOnMan_BV.Value).Equals(1);
            }
            set {
                if (this._UCPTtrackOnMan_BV != null)
                    this._UCPTtrackOnMan_BV.Value = Convert.ToByte(value);
            }
        }
        #endregion


        #region Construction
        /// <summary>
        /// Being private, instances come only from Get, which loads the data and sizes the wizard.
        /// </summary>
        private ConstantLightControllerCalibrationBusiness() {
        }

        /// <summary>
        /// Get Instance of this Business Class
        /// </summary>
        public static ConstantLightControllerCalibrationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, LoginProfile loggedUser) {
            try {
                var constantLightControllerCalibrationBusiness = new ConstantLightControllerCalibrationBusiness();

                if (techType.Equals(BusinessEnums.TechType.LNS))
                    constantLightControllerCalibrationBusiness.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, loggedUser);

                // The wizard gets 11 steps when both outputs are bound and 6 when only one is; any
                // other state keeps 0.
                ushort maximumStep = 0;
                switch (constantLightControllerCalibrationBusiness.BindingsState) {
                    case BusinessEnums.CalibrationBindingsState.All:
                        maximumStep = 11;
                        break;
                    case BusinessEnums.CalibrationBindingsState.OnlyLampValue:
                    case BusinessEnums.CalibrationBindingsState.OnlyWndLampValue:
                        maximumStep = 6;
                        break;
                }

                constantLightControllerCalibrationBusiness.CalibrationWizard = Wizard.Create(maximumStep);

                return constantLightControllerCalibrationBusiness;

            } catch (Exception ex) {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "ConstantLightControllerCalibrationBusiness.Get");
            }
        }
        #endregion


        /// <summary>
        /// Writes the correction values and restores the cached settings in one transaction, then
        /// records the calibration through BusinessUtilities. Nothing happens for a tech type other
        /// than LNS.
        /// </summary>
        public void Save(BusinessEnums.TechType techType, object baseTechSession) {
            try {
                if (techType.Equals(BusinessEnums.TechType.LNS)) {
                    SaveLNS(baseTechSession as BaseLNSSession);
                    BusinessUtilities.SetLastCalibrationValue(baseTechSession);
                }
            } catch (Exception ex) {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "ConstantLightControllerCalibrationBusiness.Save");
            }
        }

        /// <summary>
        /// Puts back the values cached at load time without writing any correction table.
        /// </summary>
        public void RestoreCache(BusinessEnums.TechType techType, object baseTechSession) {
            try {
                if (techType.Equals(BusinessEnums.TechType.LNS))
                    SaveLNS(baseTechSession as BaseLNSSession, false, true);
            } catch (Exception ex) {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "ConstantLightControllerCalibrationBusiness.RestoreCache");
            }
        }

        public void NextStep(BusinessEnums.TechType techType, object baseTechSession) {
            try {
                if (techType.Equals(BusinessEnums.TechType.LNS)) {
                    // The lux level is read before advancing, so it lands in the entry of the step
                    // being left; on the first step no reading is taken.
                    if (this.CalibrationWizard.IsFirstStep.Equals(false))
                        FetchLuxLevelLNS(baseTechSession as BaseLNSSession);

                    this.CalibrationWizard.NextStep();
                    SetCurrentRawValuesNVIs(baseTechSession as BaseLNSSession);
                }
            } catch (Exception ex) {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "ConstantLightControllerCalibrationBusiness.NextStep");
            }
        }

        public void PreviousStep(BusinessEnums.TechType techType, object baseTechSession) {
            try {
                if (techType.Equals(BusinessEnums.TechType.LNS)) {
                    // No lux reading is taken when going back, so an entry keeps its last measured
                    // value until its step is left forward again.
                    this.CalibrationWizard.PreviousStep();
                    SetCurrentRawValuesNVIs(baseTechSession as BaseLNSSession);
                }
            } catch (Exception ex) {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "ConstantLightControllerCalibrationBusiness.PreviousStep");
            }
        }

        /// <summary>
        /// On the first and last step both overrides get the default {200, 1}. On a middle step one
        /// output gets the entry's raw percent with flag 1, and the other gets {0, 0}.
        /// </summary>
        private void SetCurrentRawValuesNVIs(BaseLNSSession baseLNSSession) {
            byte[] setClcManOvrd = new byte[2] { 200, 1 };
            byte[] setClcWndManOvrd = new byte[2] { 200, 1 };

            // The lamp override is driven for OnlyLampValue, or for All below step 6, where the
            // entries are lamp entries 0–4. For example, All at step 3 sends entry 2's raw percent
            // to the lamp override.
            if (this.CalibrationWizard.IsFirstStep.Equals(false) && this.CalibrationWizard.IsLastStep.Equals(false) && (this.BindingsState.Equals(BusinessEnums.CalibrationBindingsState.OnlyLampValue) || (this.BindingsState.Equals(BusinessEnums.CalibrationBindingsState.All) && this.CalibrationWizard.CurrentStep < 6))) {
                setClcManOvrd[0] = this.ArtificCorrTable[this.CalibrationWizard.CurrentStep - 1].PercentRawValue;
                setClcManOvrd[1] = 1;

                setClcWndManOvrd[0] = 0;
                setClcWndManOvrd[1] = 0;
            }
            else if (this.CalibrationWizard.IsFirstStep.Equals(false) && this.CalibrationWizard.IsLastStep.Equals(false)) {
                setClcWndManOvrd[0] = this.ArtificCorrTable[this.CalibrationWizard.CurrentStep - 1].PercentRawValue;
                setClcWndManOvrd[1] = 1;

                setClcManOvrd[0] = 0;
                setClcManOvrd[1] = 0;
            }

            SaveLNSNVs(baseLNSSession, setClcManOvrd, setClcWndManOvrd);
        }
    }
}
