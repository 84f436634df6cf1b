using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    /// <summary>
    /// Datenklasse zur Abbildung der möglichen LON-Plug-In-Ausprägungen eines Schalt-Funktionsblockes (SwitchFunction). Diese Klasse
    /// beinhaltet Fachlogik, kennt deshalb alle möglichen Datenquellen (Projektdatenbank und ValteVel-Datenbank) und repräsentiert
    /// die LON-CyreLia gemäß dem fachlich bedingten Zusammenhang.
    /// </summary>
    public class SwitchConfigurationBusiness
    {
        #region Deklarationen

        private BaseLNSValueListe _UCPTswitchEvents_BVL;
        private BaseLNSValueListe _UCPTbinaryCmds_BVL;
        private BaseValue _UCPTconfigState_BV;
        private XElement _functionsFile;
        private BaseValue _UCPTswitchOnVal_BV;
        private BaseValue _UCPTmemory_BV;
        private BaseValue _UCPTdimCycle_BV;
        private BaseValue _SCPTstepValue_BV;
        private BaseValue _UCPTminOut_BV;
        private BaseValue _SCPTmaxOut_BV;
        private BaseValue _UCPTslatAngleStep_BV;
        private BaseValue _UCPTrelativeDimming_BV;
        private BaseValue _NviSwSwitchFb__SCPTnvType_BV;
        private BaseValue _SwSwitch__SCPTnvType_BV;
        private BaseLNSSCPTnvTypeListe _SwSwitch__SCPTnvTypeListe;
        private BaseValue _UCPTbinaryCmdOn_BV;
        private BaseValue _UCPTbinaryCmdOff_BV;
        private BaseValue _NvoSwSwitch__SCPTmaxSendTime_BV;
        private BaseValue _UCPTswitchEvents_Push1_BV;
        private BaseValue _UCPTswitchEvents_Release1_BV;
        private BaseValue _UCPTswitchEvents_Hold1_BV;
        private BaseValue _UCPTswitchEvents_ReleaseLate1_BV;
        private BaseValue _UCPTswitchEvents_Push2_BV;
        private BaseValue _UCPTswitchEvents_Release2_BV;
        private BaseValue _UCPTswitchEvents_Hold2_BV;
        private BaseValue _UCPTswitchEvents_ReleaseLate2_BV;
        private BaseValue _InputFunction_BV;
        private BaseValue _UCPTshrtHldTime_BV;
        private BaseValue _SCPTholdTime_BV;

        #endregion

        #region Initialisierung und Daten holen

        private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
        {
            // a) Deklarationen
            XElement productCatalog    = configData.File1;
            XElement resourceFile      = configData.File2;
            _functionsFile             = configData.File4;

            // b) Initialisiere und hole Geräte-Konfigurations-Eigenschaften
            if (baseTechApplication == null)
            {
                // c) Initialisiere oder ermittle eine LNS-Applikation
                baseTechApplication = BaseLNSApplication.Create(initParams);
            }

            // d) Initialisiere die LNS-Sitzung
            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, 28, ref baseTechSession);

            // e) Initialisiere oder ermittle die Geräte-Konfigurations-Eigenschaften für LMO
            LcaConfigProperties configPropertiesLMO = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);

            // k) Verifiziere das LNS-Gerät (bzw. den LNS-Ausschnitt) hinsichtlich der unterstützten Ausprägungen ihrer Konfigurations-Eigenschaften
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(configPropertiesLMO, programID, ((BaseLNSSession)baseTechSession).Path, productCatalog.Elements());

            // l) Initialisiere die gerätespezifischen Ausprägungen der Klassen-Instanzen für Konfigurations-Eigenschaften des LMO
            _UCPTconfigState_BV   = BaseValue.Create("UCPTconfigState", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            _UCPTswitchOnVal_BV  = BaseValue.Create("UCPTswitchOnVal", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            _UCPTmemory_BV        = BaseValue.Create("UCPTmemory", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            _UCPTdimCycle_BV = BaseValue.Create("UCPTdimCycle", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            _SCPTstepValue_BV         = BaseValue.Create("SCPTstepValue", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            _UCPTminOut_BV        = BaseValue.Create("UCPTminOut", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            _SCPTmaxOut_BV        = BaseValue.Create("SCPTmaxOut", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            _UCPTslatAngleStep_BV  = BaseValue.Create("UCPTslatAngleStep", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            _UCPTrelativeDimming_BV  = BaseValue.Create("UCPTrelativeDimming", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            _UCPTbinaryCmds_BVL  = BaseLNSValueListe.Create("UCPTbinaryCmds", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            // A slot that is not present stays null. Every UCPTbinaryCmdOn member treats null as
            // not available.
            _UCPTbinaryCmdOn_BV = _UCPTbinaryCmds_BVL.ItemIsNotNull(0) ? _UCPTbinaryCmds_BVL[0] : null;
            _UCPTbinaryCmdOff_BV = _UCPTbinaryCmds_BVL.ItemIsNotNull(1) ? _UCPTbinaryCmds_BVL[1] : null;
            // This uses the UCPTconfigState getter, so _UCPTconfigState_BV has to be assigned
            // earlier in this method. If it is still missing, the getter yields 255.
            _InputFunction_BV = BaseValue.Create("InputFunction", true, configData.File4, UCPTconfigState, programID);
            _UCPTswitchEvents_BVL  = BaseLNSValueListe.Create("UCPTswitchEvents", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            // Slots 0 to 7 are in the fixed order Push, Release, Hold, ReleaseLate for input 1 and
            // then input 2. InputFunction joins and splits them in the same order.
            _UCPTswitchEvents_Push1_BV = _UCPTswitchEvents_BVL.ItemIsNotNull(0) ? _UCPTswitchEvents_BVL[0] : null;
            _UCPTswitchEvents_Release1_BV = _UCPTswitchEvents_BVL.ItemIsNotNull(1) ? _UCPTswitchEvents_BVL[1] : null;
            _UCPTswitchEvents_Hold1_BV = _UCPTswitchEvents_BVL.ItemIsNotNull(2) ? _UCPTswitchEvents_BVL[2] : null;
            _UCPTswitchEvents_ReleaseLate1_BV = _UCPTswitchEvents_BVL.ItemIsNotNull(3) ? _UCPTswitchEvents_BVL[3] : null;
            _UCPTswitchEvents_Push2_BV = _UCPTswitchEvents_BVL.ItemIsNotNull(4) ? _UCPTswitchEvents_BVL[4] : null;
            _UCPTswitchEvents_Release2_BV = _UCPTswitchEvents_BVL.ItemIsNotNull(5) ? _UCPTswitchEvents_BVL[5] : null;
            _UCPTswitchEvents_Hold2_BV = _UCPTswitchEvents_BVL.ItemIsNotNull(6) ? _UCPTswitchEvents_BVL[6] : null;
            _UCPTswitchEvents_ReleaseLate2_BV = _UCPTswitchEvents_BVL.ItemIsNotNull(7) ? _UCPTswitchEvents_BVL[7] : null;
            _UCPTshrtHldTime_BV   = BaseValue.Create("UCPTshrtHldTime", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);
            _SCPTholdTime_BV      = BaseValue.Create("SCPTholdTime", configPropertiesLMO, configNodePlugIn, resourceFile, loggedUser);

            // m) Initialisiere die gerätespezifischen Ausprägungen der Klassen-Instanzen für Konfigurations-Eigenschaften der Netzwerk-Variablen
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFile, configData, ref entitiesDiscrepanciesState, loggedUser, configPropertiesLMO);

            // n) Fülle die Interoperabilitäts-Eigenschaften
            _filter = programID;
            // This must run after FetchLNS_NVsCPs and after _filter is set, because the function
            // check reads _filter and the properties of the network variables through this.
            _invalidValue_UCPTconfigState = _UCPTconfigState_BV != null ? CheckValteVelFunction() : String.Empty;
        }

        /// <summary>
        /// Holt die Konfigurations-Eigenschaften der Netzwerk-Variablen.
        /// </summary>
        private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, ConfigData configData, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, LoginProfile loggedUser, LcaConfigProperties configPropertiesLMO)
        {
            LcaConfigProperties configPropertiesNV_CP;
            // This is a separate programID passed by ref only to satisfy the call. Whatever it
            // returns is not used.
            string programID = string.Empty;
            int keyNVIndex;

            // a) NviSwSwitchFb__<SCPTnvType> data_type
            keyNVIndex = BaseValue.GetConfigPropertyNVIndex("NviSwSwitchFb.*", configNodePlugIn);
            // An index of 0 means the network variable was not found in the plug-in catalogue. Its
            // fields then stay null and read as not available.
            if (keyNVIndex != 0)
            {
                configPropertiesNV_CP = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, keyNVIndex, true);
                _NviSwSwitchFb__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NviSwSwitchFb.SCPTnvType", configPropertiesNV_CP, configNodePlugIn, loggedUser);
            }

            // b) NvoSwSwitch__<SCPTnvType> data_type
            keyNVIndex = BaseValue.GetConfigPropertyNVIndex("NvoSwSwitch.*", configNodePlugIn);
            // The max send time is read only inside this branch, so it is unavailable whenever
            // NvoSwSwitch is missing.
            if (keyNVIndex != 0)
            {
                configPropertiesNV_CP = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, keyNVIndex, true);
                _SwSwitch__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NvoSwSwitch.SCPTnvType", configPropertiesNV_CP, configNodePlugIn, loggedUser);
                if (_SwSwitch__SCPTnvType_BV != null)
                {
                    // The type list is only built when the output type exists. Its contents depend
                    // on whether UCPTbinaryCmdOn is available, so the binary command list has to
                    // be read in FetchLNS before this call.
                    _SwSwitch__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForSwitch((byte[])_SwSwitch__SCPTnvType_BV.Value, UCPTbinaryCmdOn_IsAvailable);
                }
                // configPropertiesNV_CP here is the set fetched for NvoSwSwitch, not the set for
                // NviSwSwitchFb.
                _NvoSwSwitch__SCPTmaxSendTime_BV = BaseValue.Create("NvoSwSwitch.SCPTmaxSendTime", configPropertiesNV_CP, configNodePlugIn, resourceFileScopes, loggedUser);
            }
        }

        #endregion

        #region LNS Speichern

        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                // a) Starte eine LNS-Transaktion
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();

                // b) LNS-Gerät <--- ValteVel-Datenbank --- schreiben.
                SaveLNSEntities();

                // c) Beende die LNS-Transaktion
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch (COMException comException)
            {
                // a) Beende die LNS-Transaktion
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                // b) Überprüfe, ob das Gerät lediglich nicht aktualisiert wurde
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(comException.ErrorCode))
                {
                    // ... ansonsten reiche diese Meldung zurück
                    throw comException;
                }
            }
            catch
            {
                // a) Beende die LNS-Transaktion
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                // b) Zur übergeordneten Methode zurückkehren
                throw;
            }
        }

        private void SaveLNSEntities()
        {
            // a) Initialisiere die Liste der geschriebenen Einträge
            _entitiesForWriting.Clear();

            // b) Schreibe alle verfügbaren und schreibbaren LNS-Plug-In-Elemente
            if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTconfigState_BV.Save(ref _entitiesForWriting);
            }
            if (UCPTswitchOnVal_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTswitchOnVal_BV.Save(ref _entitiesForWriting);
            }
            if (UCPTmemory_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTmemory_BV.Save(ref _entitiesForWriting);
            }
            if (UCPTdimCycle_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTdimCycle_BV.Save(ref _entitiesForWriting);
            }
            if (SCPTstepValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _SCPTstepValue_BV.Save(ref _entitiesForWriting);
            }
            if (UCPTminOut_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTminOut_BV.Save(ref _entitiesForWriting);
            }
            if (SCPTmaxOut_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _SCPTmaxOut_BV.Save(ref _entitiesForWriting);
            }
            if (UCPTslatAngleStep_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTslatAngleStep_BV.Save(ref _entitiesForWriting);
            }
            if (UCPTrelativeDimming_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTrelativeDimming_BV.Save(ref _entitiesForWriting);
            }
            if (SwSwitch__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                byte[] tempSCPTvalue = SwSwitch__SCPTnvTypeListe.GetSelectedRawValue();
                if (tempSCPTvalue != null)
                {
                    // The chosen raw type is written to the output variable and, when present, to
                    // the input variable, so both leave with the same type.
                    _SwSwitch__SCPTnvType_BV.Value = BusinessUtilities.GetValue(tempSCPTvalue);
                    if (_NviSwSwitchFb__SCPTnvType_BV != null)
                    {
                        _NviSwSwitchFb__SCPTnvType_BV.Value = _SwSwitch__SCPTnvType_BV.Value;
                        _NviSwSwitchFb__SCPTnvType_BV.Save(ref _entitiesForWriting);
                    }
                    _SwSwitch__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }
            if (NvoSwSwitch__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoSwSwitch__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
            }
            // The binary command list and the switch event list are saved as whole lists, governed
            // by their own permission, not by the per-slot permissions.
            if (_UCPTbinaryCmds_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTbinaryCmds_BVL.Save(ref _entitiesForWriting);
            }
            if (_UCPTswitchEvents_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTswitchEvents_BVL.Save(ref _entitiesForWriting);
            }
            if (UCPTshrtHldTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTshrtHldTime_BV.Save(ref _entitiesForWriting);
            }
            if (SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _SCPTholdTime_BV.Save(ref _entitiesForWriting);
            }
        }

        #endregion

        #region Business-Logik

        /// <summary>
        /// Wählt beim Umschalten auf einen anderen <c>nvType</c> die entsprechende Ausprägung der Liste aus.
        /// </summary>
        public void ChangeSwSwitch__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            // Fall A) Der SCPT-Zugriff ist erlaubt
            if (SwSwitch__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // a) Wähle den nvType aus
                SwSwitch__SCPTnvTypeListe.SelectItem(typeName);
            }
        }

        #endregion

        #region Öffentliche Eigenschaften

        /// <summary>
        /// Gibt die Liste der geschriebenen Einträge wieder.
        /// </summary>
        public List<string> EntitiesForWriting
        {
            get { return _entitiesForWriting; }
        }

        #region UCPTconfigState

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTconfigState</b> wieder.
        /// </summary>
        /// <returns>Funktionsblock für das Schalten eines elektrischen Gerätes</returns>
        [ValteVel(Import = true)]
        public Byte UCPTconfigState
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 255;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTconfigState_BV != null)
                {
                    // a) Ermittle den Wert als System.Byte
                    value = BusinessEnums.ToSwitchFunction(Convert.ToString(_UCPTconfigState_BV.Value));
                }

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTconfigState_BV != null)
                {
                    // a) Lade den Wert
                    _UCPTconfigState_BV.Value = value;
                }
            }
        }
        public bool UCPTconfigState_IsAvailable
        {
            get { return _UCPTconfigState_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTconfigState_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTconfigState_BV.AccessPermission;
            }
        }

        #endregion

        #region UCPTswitchOnVal

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTswitchOnVal</b> wieder.
        /// </summary>
        /// <returns>Einschaltwert des Ausgangssignals bei einer Aktivierung (Schalten)</returns>
        [ValteVel(Import = true)]
        public float UCPTswitchOnVal
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchOnVal_BV != null) value = Convert.ToSingle(_UCPTswitchOnVal_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchOnVal_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTswitchOnVal_BV.Value = value;
                }
            }
        }
        public bool UCPTswitchOnVal_IsAvailable
        {
            get { return _UCPTswitchOnVal_BV != null; }
        }
        public float UCPTswitchOnVal_MinValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchOnVal_BV != null) value = _UCPTswitchOnVal_BV.MinValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTswitchOnVal_MaxValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchOnVal_BV != null) value = _UCPTswitchOnVal_BV.MaxValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTswitchOnVal_NullValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchOnVal_BV != null) value = _UCPTswitchOnVal_BV.NullValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTswitchOnVal_Step
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 1;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchOnVal_BV != null) value = _UCPTswitchOnVal_BV.Step;

                // c) Rückgabe
                return value;
            }
        }

        public BusinessEnums.DataAccess UCPTswitchOnVal_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTswitchOnVal_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTswitchOnVal_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity UCPTswitchOnVal_FunctionEntity
        {
            // Unlike the binary command and event entities, this accessor has no availability
            // check, so it throws when the property is missing. The same holds for the other
            // FunctionEntity accessors that lack a guard.
            get { return _UCPTswitchOnVal_BV.FunctionEntity; }
        }

        #endregion

        #region UCPTmemory

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTmemory</b> wieder.
        /// </summary>
        /// <returns>Netzausfallverhalten</returns>
        [ValteVel(Import = true)]
        public bool UCPTmemory
        {
            get
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTmemory_BV == null)
                {
                    return false;
                }

                // b) Rückgabe des typspezifischen Wertes
                return Convert.ToByte(_UCPTmemory_BV.Value).Equals((Byte)1) ? true : false;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTmemory_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTmemory_BV.Value = Convert.ToByte(value);
                }
            }
        }
        public bool UCPTmemory_IsAvailable
        {
            get { return _UCPTmemory_BV != null; }
        }
        public BusinessEnums.DataAccess UCPTmemory_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTmemory_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTmemory_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity UCPTmemory_FunctionEntity
        {
            get { return _UCPTmemory_BV.FunctionEntity; }
        }

        #endregion

        #region UCPTdimCycle

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTdimCycle</b> wieder.
        /// </summary>
        /// <returns>Pausenzeit zwischen dem Dimmen</returns>
        [ValteVel(Import = true)]
        public float UCPTdimCycle
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTdimCycle_BV != null) value = Convert.ToSingle(_UCPTdimCycle_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTdimCycle_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTdimCycle_BV.Value = value;
                }
            }
        }
        public bool UCPTdimCycle_IsAvailable
        {
            get { return _UCPTdimCycle_BV != null; }
        }

        public float UCPTdimCycle_MinValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTdimCycle_BV != null) value = _UCPTdimCycle_BV.MinValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTdimCycle_MaxValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTdimCycle_BV != null) value = _UCPTdimCycle_BV.MaxValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTdimCycle_NullValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTdimCycle_BV != null) value = _UCPTdimCycle_BV.NullValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTdimCycle_Step
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 1;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTdimCycle_BV != null) value = _UCPTdimCycle_BV.Step;

                // c) Rückgabe
                return value;
            }
        }

        public BusinessEnums.DataAccess UCPTdimCycle_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTdimCycle_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTdimCycle_BV.AccessPermission;
            }
        }

        #endregion

        #region SCPTstepValue

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>SCPTstepValue</b> wieder.
        /// </summary>
        /// <returns>Delta in % für schrittverzögerte Dimmung</returns>
        [ValteVel(Import = true)]
        public float SCPTstepValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTstepValue_BV != null)
                {
                    // a) Ermittle den Wert als System.Float
                    value = Convert.ToSingle(_SCPTstepValue_BV.Value);
                }

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_SCPTstepValue_BV != null)
                {
                    // a) Setze den Wert
                    _SCPTstepValue_BV.Value = value;
                }
            }
        }
        public bool SCPTstepValue_IsAvailable
        {
            get { return _SCPTstepValue_BV != null; }
        }

        public float SCPTstepValue_MinValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTstepValue_BV != null) value = _SCPTstepValue_BV.MinValue;

                // c) Rückgabe
                return value;
            }
        }

        public float SCPTstepValue_MaxValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTstepValue_BV != null) value = _SCPTstepValue_BV.MaxValue;

                // c) Rückgabe
                return value;
            }
        }

        public float SCPTstepValue_NullValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTstepValue_BV != null) value = _SCPTstepValue_BV.NullValue;

                // c) Rückgabe
                return value;
            }
        }

        public float SCPTstepValue_Step
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 1;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTstepValue_BV != null) value = _SCPTstepValue_BV.Step;

                // c) Rückgabe
                return value;
            }
        }

        public BusinessEnums.DataAccess SCPTstepValue_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_SCPTstepValue_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _SCPTstepValue_BV.AccessPermission;
            }
        }

        #endregion

        #region UCPTminOut

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTminOut</b> wieder.
        /// </summary>
        /// <returns>Minimum des Ausgangssignals beim Schalten</returns>
        [ValteVel(Import = true)]
        public float UCPTminOut
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTminOut_BV != null) value = Convert.ToSingle(_UCPTminOut_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTminOut_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTminOut_BV.Value = value;
                }
            }
        }
        public bool UCPTminOut_IsAvailable
        {
            get { return _UCPTminOut_BV != null; }
        }

        public float UCPTminOut_MinValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTminOut_BV != null) value = _UCPTminOut_BV.MinValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTminOut_MaxValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTminOut_BV != null) value = _UCPTminOut_BV.MaxValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTminOut_NullValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTminOut_BV != null) value = _UCPTminOut_BV.NullValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTminOut_Step
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 1;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTminOut_BV != null) value = _UCPTminOut_BV.Step;

                // c) Rückgabe
                return value;
            }
        }

        public BusinessEnums.DataAccess UCPTminOut_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTminOut_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTminOut_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity UCPTminOut_FunctionEntity
        {
            get { return _UCPTminOut_BV.FunctionEntity; }
        }

        #endregion

        #region SCPTmaxOut

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>SCPTmaxOut</b> wieder.
        /// </summary>
        /// <returns>Maximum des Ausgangssignals beim Schalten</returns>
        [ValteVel(Import = true)]
        public float SCPTmaxOut
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTmaxOut_BV != null) value = Convert.ToSingle(_SCPTmaxOut_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_SCPTmaxOut_BV != null)
                {
                    // a) Setze den Wert
                    _SCPTmaxOut_BV.Value = value;
                }
            }
        }
        public bool SCPTmaxOut_IsAvailable
        {
            get { return _SCPTmaxOut_BV != null; }
        }

        public float SCPTmaxOut_MinValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTmaxOut_BV != null) value = _SCPTmaxOut_BV.MinValue;

                // c) Rückgabe
                return value;
            }
        }

        public float SCPTmaxOut_MaxValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTmaxOut_BV != null) value = _SCPTmaxOut_BV.MaxValue;

                // c) Rückgabe
                return value;
            }
        }

        public float SCPTmaxOut_NullValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTmaxOut_BV != null) value = _SCPTmaxOut_BV.NullValue;

                // c) Rückgabe
                return value;
            }
        }

        public float SCPTmaxOut_Step
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 1;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTmaxOut_BV != null) value = _SCPTmaxOut_BV.Step;

                // c) Rückgabe
                return value;
            }
        }

        public BusinessEnums.DataAccess SCPTmaxOut_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_SCPTmaxOut_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _SCPTmaxOut_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity SCPTmaxOut_FunctionEntity
        {
            get { return _SCPTmaxOut_BV.FunctionEntity; }
        }

        #endregion

        #region UCPTslatAngleStep

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTslatAngleStep</b> wieder.
        /// </summary>
        /// <returns>Verhalten der Lamellen im Blendschutz: schrittweise Öffnen/Schließen oder Winkelwert</returns>
        [ValteVel(Import = true)]
        public Byte UCPTslatAngleStep
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTslatAngleStep_BV != null) value = Convert.ToByte(_UCPTslatAngleStep_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTslatAngleStep_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTslatAngleStep_BV.Value = value;
                }
            }
        }
        public bool UCPTslatAngleStep_IsAvailable
        {
            get { return _UCPTslatAngleStep_BV != null; }
        }

        public Byte UCPTslatAngleStep_MinValue
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTslatAngleStep_BV != null)
                {
                    // MinValue and MaxValue are converted to a byte here. A range outside 0 to 255
                    // throws on conversion.
                    value = Convert.ToByte(_UCPTslatAngleStep_BV.MinValue);
                }

                // c) Rückgabe
                return value;
            }
        }

        public Byte UCPTslatAngleStep_MaxValue
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTslatAngleStep_BV != null)
                {
                    value = Convert.ToByte(_UCPTslatAngleStep_BV.MaxValue);
                }

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTslatAngleStep_NullValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTslatAngleStep_BV != null) value = _UCPTslatAngleStep_BV.NullValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTslatAngleStep_Step
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 1;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTslatAngleStep_BV != null) value = _UCPTslatAngleStep_BV.Step;

                // c) Rückgabe
                return value;
            }
        }

        public BusinessEnums.DataAccess UCPTslatAngleStep_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTslatAngleStep_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTslatAngleStep_BV.AccessPermission;
            }
        }

        #endregion

        #region UCPTrelativeDimming

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTrelativeDimming</b> wieder.
        /// </summary>
        /// <returns>Dimm-Schritte relativ zur akt.Helligkeit</returns>
        [ValteVel(Import = true)]
        public bool UCPTrelativeDimming
        {
            get
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTrelativeDimming_BV == null)
                {
                    return false;
                }

                // b) Rückgabe des typspezifischen Wertes
                return Convert.ToByte(_UCPTrelativeDimming_BV.Value).Equals((Byte)1) ? true : false;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTrelativeDimming_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTrelativeDimming_BV.Value = Convert.ToByte(value);
                }
            }
        }
        public bool UCPTrelativeDimming_IsAvailable
        {
            get { return _UCPTrelativeDimming_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTrelativeDimming_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTrelativeDimming_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTrelativeDimming_BV.AccessPermission;
            }
        }

        #endregion

        #region SwSwitch__SCPTnvType

        /// <summary>
        /// Gibt den gesetzten <c>nvType</c> der Konfigurations-Eigenschaft <b>SwSwitch__SCPTnvType</b> wieder.
        /// </summary>
        /// <returns>Datentyp</returns>
        [ValteVel(ExportOnly = true, NVType = true)]
        public string SwSwitch__SCPTnvType
        {
            get
            {
                // a) Gib die typspezifische Ausprägung aus
                return SwSwitch__SCPTnvTypeListe.GetSelectedName();
            }
        }

        /// <summary>
        /// Gibt die Liste der möglichen <c>nvTypes</c>-Ausprägungen wieder.
        /// </summary>
        public BaseLNSSCPTnvTypeListe SwSwitch__SCPTnvTypeListe
        {
            get { return _SwSwitch__SCPTnvTypeListe; }
        }

        /// <summary>
        /// Gibt an, ob das Attribut verfügbar ist.
        /// </summary>
        public bool SwSwitch__SCPTnvTypeListe_IsAvailable
        {
            // An empty list counts as unavailable, so its permission reads as None and neither
            // ChangeSwSwitch__SCPTnvType nor SaveLNSEntities writes the type.
            get { return _SwSwitch__SCPTnvTypeListe != null && _SwSwitch__SCPTnvTypeListe.Count > 0; }
        }

        /// <summary>
        /// Gibt den Geräte-Datenzugriff der Konfigurations-Eigenschaft <b>SwSwitch__SCPTnvType</b>.
        /// </summary>
        public BusinessEnums.DataAccess SwSwitch__SCPTnvTypeListe_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (!SwSwitch__SCPTnvTypeListe_IsAvailable)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _SwSwitch__SCPTnvType_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Gibt die Projekt-Dateninteroperabilitäts-Eigenschaften der Konfigurations-Eigenschaft <b>SwSwitch__SCPTnvType</b>.
        /// </summary>
        public ValteVelFunctionEntity SwSwitch__SCPTnvTypeListe_FunctionEntity
        {
            get { return _SwSwitch__SCPTnvType_BV.FunctionEntity; }
        }

        #endregion

        #region UCPTbinaryCmdOn

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTbinaryCmdOn</b> wieder.
        /// </summary>
        /// <returns>NULL-Kodierung Einschalten</returns>
        [ValteVel(Import = true)]
        public Byte UCPTbinaryCmdOn
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 255;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTbinaryCmdOn_BV != null) value = Convert.ToByte(_UCPTbinaryCmdOn_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTbinaryCmdOn_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTbinaryCmdOn_BV.Value = value;
                }
            }
        }
        public bool UCPTbinaryCmdOn_IsAvailable
        {
            get { return _UCPTbinaryCmdOn_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTbinaryCmdOn_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTbinaryCmdOn_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTbinaryCmdOn_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity UCPTbinaryCmdOn_FunctionEntity
        {
            get
            {
                // A missing slot yields null, which HasBrokenRulesSwitchEvents treats as no
                // restriction.
                if (!UCPTbinaryCmdOn_IsAvailable)
                {
                    return null;
                }
                return _UCPTbinaryCmdOn_BV.FunctionEntity;
            }
        }

        #endregion

        #region UCPTbinaryCmdOff

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTbinaryCmdOff</b> wieder.
        /// </summary>
        /// <returns>NULL-Kodierung Ausschalten</returns>
        [ValteVel(Import = true)]
        public Byte UCPTbinaryCmdOff
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 255;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTbinaryCmdOff_BV != null) value = Convert.ToByte(_UCPTbinaryCmdOff_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTbinaryCmdOff_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTbinaryCmdOff_BV.Value = value;
                }
            }
        }
        public bool UCPTbinaryCmdOff_IsAvailable
        {
            get { return _UCPTbinaryCmdOff_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTbinaryCmdOff_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTbinaryCmdOff_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTbinaryCmdOff_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity UCPTbinaryCmdOff_FunctionEntity
        {
            get
            {
                if (!UCPTbinaryCmdOff_IsAvailable)
                {
                    return null;
                }
                return _UCPTbinaryCmdOff_BV.FunctionEntity;
            }
        }

        #endregion

        #region NvoSwSwitch__SCPTmaxSendTime

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>NvoSwSwitch__SCPTmaxSendTime</b> wieder.
        /// </summary>
        /// <returns>Maximale Zeit für das Senden.</returns>
        [ValteVel(Import = true)]
        public int NvoSwSwitch__SCPTmaxSendTime
        {
            get
            {
                // a) Definiere Rückgabewert
                int value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_NvoSwSwitch__SCPTmaxSendTime_BV != null) value = Convert.ToInt32(_NvoSwSwitch__SCPTmaxSendTime_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_NvoSwSwitch__SCPTmaxSendTime_BV != null)
                {
                    // a) Setze den Wert
                    _NvoSwSwitch__SCPTmaxSendTime_BV.Value = value;
                }
            }
        }
        public bool NvoSwSwitch__SCPTmaxSendTime_IsAvailable
        {
            get { return _NvoSwSwitch__SCPTmaxSendTime_BV != null; }
        }

        public int NvoSwSwitch__SCPTmaxSendTime_MinValue
        {
            get
            {
                // a) Definiere Rückgabewert
                int value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_NvoSwSwitch__SCPTmaxSendTime_BV != null) value = Convert.ToInt32(_NvoSwSwitch__SCPTmaxSendTime_BV.MinValue);

                // c) Rückgabe
                return value;
            }
        }

        public int NvoSwSwitch__SCPTmaxSendTime_MaxValue
        {
            get
            {
                // a) Definiere Rückgabewert
                int value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_NvoSwSwitch__SCPTmaxSendTime_BV != null) value = Convert.ToInt32(_NvoSwSwitch__SCPTmaxSendTime_BV.MaxValue);

                // c) Rückgabe
                return value;
            }
        }

        public int NvoSwSwitch__SCPTmaxSendTime_NullValue
        {
            get
            {
                // a) Definiere Rückgabewert
                int value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_NvoSwSwitch__SCPTmaxSendTime_BV != null) value = Convert.ToInt32(_NvoSwSwitch__SCPTmaxSendTime_BV.NullValue);

                // c) Rückgabe
                return value;
            }
        }

        public int NvoSwSwitch__SCPTmaxSendTime_Step
        {
            get
            {
                // a) Definiere Rückgabewert
                int value = 1;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_NvoSwSwitch__SCPTmaxSendTime_BV != null) value = Convert.ToInt32(_NvoSwSwitch__SCPTmaxSendTime_BV.Step);

                // c) Rückgabe
                return value;
            }
        }

        public BusinessEnums.DataAccess NvoSwSwitch__SCPTmaxSendTime_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_NvoSwSwitch__SCPTmaxSendTime_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _NvoSwSwitch__SCPTmaxSendTime_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity NvoSwSwitch__SCPTmaxSendTime_FunctionEntity
        {
            get { return _NvoSwSwitch__SCPTmaxSendTime_BV.FunctionEntity; }
        }

        #endregion

        #region UCPTswitchEvents_Push1

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTswitchEvents_Push1</b> wieder.
        /// </summary>
        /// <returns>Liste der Eingangsereignisse für Funktionen</returns>
        [ValteVel(Import = true)]
        public Byte UCPTswitchEvents_Push1
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 14;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Push1_BV != null) value = BaseLNSEnums.ToPush_Event_T(_UCPTswitchEvents_Push1_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Push1_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTswitchEvents_Push1_BV.Value = value;
                }
            }
        }
        public bool UCPTswitchEvents_Push1_IsAvailable
        {
            get { return _UCPTswitchEvents_Push1_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTswitchEvents_Push1_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTswitchEvents_Push1_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTswitchEvents_Push1_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity UCPTswitchEvents_Push1_FunctionEntity
        {
            get
            {
                if (!UCPTswitchEvents_Push1_IsAvailable)
                {
                    return null;
                }
                return _UCPTswitchEvents_Push1_BV.FunctionEntity;
            }
        }

        #endregion

        #region UCPTswitchEvents_Release1

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTswitchEvents_Release1</b> wieder.
        /// </summary>
        /// <returns>Liste der Eingangsereignisse für Funktionen</returns>
        [ValteVel(Import = true)]
        public Byte UCPTswitchEvents_Release1
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 14;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Release1_BV != null) value = BaseLNSEnums.ToPush_Event_T(_UCPTswitchEvents_Release1_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Release1_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTswitchEvents_Release1_BV.Value = value;
                }
            }
        }
        public bool UCPTswitchEvents_Release1_IsAvailable
        {
            get { return _UCPTswitchEvents_Release1_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTswitchEvents_Release1_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTswitchEvents_Release1_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTswitchEvents_Release1_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity UCPTswitchEvents_Release1_FunctionEntity
        {
            get
            {
                if (!UCPTswitchEvents_Release1_IsAvailable)
                {
                    return null;
                }
                return _UCPTswitchEvents_Release1_BV.FunctionEntity;
            }
        }

        #endregion

        #region UCPTswitchEvents_Hold1

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTswitchEvents_Hold1</b> wieder.
        /// </summary>
        /// <returns>Liste der Eingangsereignisse für Funktionen</returns>
        [ValteVel(Import = true)]
        public Byte UCPTswitchEvents_Hold1
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 14;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Hold1_BV != null) value = BaseLNSEnums.ToPush_Event_T(_UCPTswitchEvents_Hold1_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Hold1_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTswitchEvents_Hold1_BV.Value = value;
                }
            }
        }
        public bool UCPTswitchEvents_Hold1_IsAvailable
        {
            get { return _UCPTswitchEvents_Hold1_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTswitchEvents_Hold1_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTswitchEvents_Hold1_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTswitchEvents_Hold1_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity UCPTswitchEvents_Hold1_FunctionEntity
        {
            get
            {
                if (!UCPTswitchEvents_Hold1_IsAvailable)
                {
                    return null;
                }
                return _UCPTswitchEvents_Hold1_BV.FunctionEntity;
            }
        }

        #endregion

        #region UCPTswitchEvents_ReleaseLate1

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTswitchEvents_ReleaseLate1</b> wieder.
        /// </summary>
        /// <returns>Liste der Eingangsereignisse für Funktionen</returns>
        [ValteVel(Import = true)]
        public Byte UCPTswitchEvents_ReleaseLate1
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 14;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_ReleaseLate1_BV != null) value = BaseLNSEnums.ToPush_Event_T(_UCPTswitchEvents_ReleaseLate1_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_ReleaseLate1_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTswitchEvents_ReleaseLate1_BV.Value = value;
                }
            }
        }
        public bool UCPTswitchEvents_ReleaseLate1_IsAvailable
        {
            get { return _UCPTswitchEvents_ReleaseLate1_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTswitchEvents_ReleaseLate1_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTswitchEvents_ReleaseLate1_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTswitchEvents_ReleaseLate1_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity UCPTswitchEvents_ReleaseLate1_FunctionEntity
        {
            get
            {
                if (!UCPTswitchEvents_ReleaseLate1_IsAvailable)
                {
                    return null;
                }
                return _UCPTswitchEvents_ReleaseLate1_BV.FunctionEntity;
            }
        }

        #endregion

        #region UCPTswitchEvents_Push2

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTswitchEvents_Push2</b> wieder.
        /// </summary>
        /// <returns>Liste der Eingangsereignisse für Funktionen</returns>
        [ValteVel(Import = true)]
        public Byte UCPTswitchEvents_Push2
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 14;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Push2_BV != null) value = BaseLNSEnums.ToPush_Event_T(_UCPTswitchEvents_Push2_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Push2_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTswitchEvents_Push2_BV.Value = value;
                }
            }
        }
        public bool UCPTswitchEvents_Push2_IsAvailable
        {
            get { return _UCPTswitchEvents_Push2_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTswitchEvents_Push2_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTswitchEvents_Push2_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTswitchEvents_Push2_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity UCPTswitchEvents_Push2_FunctionEntity
        {
            get
            {
                if (!UCPTswitchEvents_Push2_IsAvailable)
                {
                    return null;
                }
                return _UCPTswitchEvents_Push2_BV.FunctionEntity;
            }
        }

        #endregion

        #region UCPTswitchEvents_Release2

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTswitchEvents_Release2</b> wieder.
        /// </summary>
        /// <returns>Liste der Eingangsereignisse für Funktionen</returns>
        [ValteVel(Import = true)]
        public Byte UCPTswitchEvents_Release2
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 14;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Release2_BV != null) value = BaseLNSEnums.ToPush_Event_T(_UCPTswitchEvents_Release2_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Release2_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTswitchEvents_Release2_BV.Value = value;
                }
            }
        }
        public bool UCPTswitchEvents_Release2_IsAvailable
        {
            get { return _UCPTswitchEvents_Release2_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTswitchEvents_Release2_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTswitchEvents_Release2_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTswitchEvents_Release2_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity UCPTswitchEvents_Release2_FunctionEntity
        {
            get
            {
                if (!UCPTswitchEvents_Release2_IsAvailable)
                {
                    return null;
                }
                return _UCPTswitchEvents_Release2_BV.FunctionEntity;
            }
        }

        #endregion

        #region UCPTswitchEvents_Hold2

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTswitchEvents_Hold2</b> wieder.
        /// </summary>
        /// <returns>Liste der Eingangsereignisse für Funktionen</returns>
        [ValteVel(Import = true)]
        public Byte UCPTswitchEvents_Hold2
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 14;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Hold2_BV != null) value = BaseLNSEnums.ToPush_Event_T(_UCPTswitchEvents_Hold2_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_Hold2_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTswitchEvents_Hold2_BV.Value = value;
                }
            }
        }
        public bool UCPTswitchEvents_Hold2_IsAvailable
        {
            get { return _UCPTswitchEvents_Hold2_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTswitchEvents_Hold2_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTswitchEvents_Hold2_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTswitchEvents_Hold2_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity UCPTswitchEvents_Hold2_FunctionEntity
        {
            get
            {
                if (!UCPTswitchEvents_Hold2_IsAvailable)
                {
                    return null;
                }
                return _UCPTswitchEvents_Hold2_BV.FunctionEntity;
            }
        }

        #endregion

        #region UCPTswitchEvents_ReleaseLate2

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTswitchEvents_ReleaseLate2</b> wieder.
        /// </summary>
        /// <returns>Liste der Eingangsereignisse für Funktionen</returns>
        [ValteVel(Import = true)]
        public Byte UCPTswitchEvents_ReleaseLate2
        {
            get
            {
                // a) Definiere Rückgabewert
                Byte value = 14;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_ReleaseLate2_BV != null) value = BaseLNSEnums.ToPush_Event_T(_UCPTswitchEvents_ReleaseLate2_BV.Value);

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTswitchEvents_ReleaseLate2_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTswitchEvents_ReleaseLate2_BV.Value = value;
                }
            }
        }
        public bool UCPTswitchEvents_ReleaseLate2_IsAvailable
        {
            get { return _UCPTswitchEvents_ReleaseLate2_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTswitchEvents_ReleaseLate2_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTswitchEvents_ReleaseLate2_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTswitchEvents_ReleaseLate2_BV.AccessPermission;
            }
        }
        public ValteVelFunctionEntity UCPTswitchEvents_ReleaseLate2_FunctionEntity
        {
            get
            {
                if (!UCPTswitchEvents_ReleaseLate2_IsAvailable)
                {
                    return null;
                }
                return _UCPTswitchEvents_ReleaseLate2_BV.FunctionEntity;
            }
        }

        #endregion

        public string InputFunction
        {
            get
            {
                // The format is eight comma-separated event values, for example
                // "14,14,14,14,14,14,14,14" when every slot is missing.
                return UCPTswitchEvents_Push1.ToString() + ","
                       + UCPTswitchEvents_Release1.ToString() + ","
                       + UCPTswitchEvents_Hold1.ToString() + ","
                       + UCPTswitchEvents_ReleaseLate1.ToString() + ","
                       + UCPTswitchEvents_Push2.ToString() + ","
                       + UCPTswitchEvents_Release2.ToString() + ","
                       + UCPTswitchEvents_Hold2.ToString() + ","
                       + UCPTswitchEvents_ReleaseLate2.ToString();
            }
            set
            {
                List<string> valuesList = BusinessUtilities.ConvertCommaSeparatedValuesToList(value);
                // Input that does not have exactly eight entries is ignored without any error, and
                // no slot changes.
                if (valuesList.Count.Equals(8))
                {
                    UCPTswitchEvents_Push1          = BaseLNSEnums.ToPush_Event_T(valuesList[0]);
                    UCPTswitchEvents_Release1       = BaseLNSEnums.ToPush_Event_T(valuesList[1]);
                    UCPTswitchEvents_Hold1    = BaseLNSEnums.ToPush_Event_T(valuesList[2]);
                    UCPTswitchEvents_ReleaseLate1    = BaseLNSEnums.ToPush_Event_T(valuesList[3]);
                    UCPTswitchEvents_Push2          = BaseLNSEnums.ToPush_Event_T(valuesList[4]);
                    UCPTswitchEvents_Release2       = BaseLNSEnums.ToPush_Event_T(valuesList[5]);
                    UCPTswitchEvents_Hold2    = BaseLNSEnums.ToPush_Event_T(valuesList[6]);
                    UCPTswitchEvents_ReleaseLate2    = BaseLNSEnums.ToPush_Event_T(valuesList[7]);
                }
            }
        }

        /// <summary>
        /// Gibt das Eigenschafts-Objekt der Projekt-Dateninteroperabilitäts-Eigenschaften wieder.
        /// </summary>
        public ValteVelFunctionEntity InputFunction_FunctionEntity
        {
            // _InputFunction_BV is created from the functions file, not from the device, so its
            // presence does not depend on the device's properties.
            get { return _InputFunction_BV.FunctionEntity; }
        }

        #region UCPTshrtHldTime

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>UCPTshrtHldTime</b> wieder.
        /// </summary>
        /// <returns>max. Zeit bis Ereignis NvoSwSwitch:Hold versendet wird</returns>
        [ValteVel(Import = true)]
        public float UCPTshrtHldTime
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTshrtHldTime_BV != null)
                {
                    // a) Ermittle den Wert als System.Float
                    value = Convert.ToSingle(_UCPTshrtHldTime_BV.Value);
                }

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_UCPTshrtHldTime_BV != null)
                {
                    // a) Setze den Wert
                    _UCPTshrtHldTime_BV.Value = value;
                }
            }
        }
        public bool UCPTshrtHldTime_IsAvailable
        {
            get { return _UCPTshrtHldTime_BV != null; }
        }

        public float UCPTshrtHldTime_MinValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTshrtHldTime_BV != null) value = _UCPTshrtHldTime_BV.MinValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTshrtHldTime_MaxValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTshrtHldTime_BV != null) value = _UCPTshrtHldTime_BV.MaxValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTshrtHldTime_NullValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTshrtHldTime_BV != null) value = _UCPTshrtHldTime_BV.NullValue;

                // c) Rückgabe
                return value;
            }
        }

        public float UCPTshrtHldTime_Step
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 1;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_UCPTshrtHldTime_BV != null) value = _UCPTshrtHldTime_BV.Step;

                // c) Rückgabe
                return value;
            }
        }

        public BusinessEnums.DataAccess UCPTshrtHldTime_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_UCPTshrtHldTime_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _UCPTshrtHldTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Gibt das Eigenschafts-Objekt der Projekt-Dateninteroperabilitäts-Eigenschaften wieder.
        /// </summary>
        public ValteVelFunctionEntity UCPTshrtHldTime_FunctionEntity
        {
            get { return _UCPTshrtHldTime_BV.FunctionEntity; }
        }

        #endregion

        #region SCPTholdTime

        /// <summary>
        /// Gibt den Wert der Konfigurations-Eigenschaft <b>SCPTholdTime</b> wieder.
        /// </summary>
        /// <returns>Setzt mehrfache max. Zeit bis Ereignis Hold versendet wird</returns>
        [ValteVel(Import = true)]
        public float SCPTholdTime
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTholdTime_BV != null)
                {
                    // a) Ermittle den Wert als System.Float
                    value = Convert.ToSingle(_SCPTholdTime_BV.Value);
                }

                // c) Rückgabe
                return value;
            }
            set
            {
                // a) Gilt die Eigenschaft als verfügbar?
                if (_SCPTholdTime_BV != null)
                {
                    // a) Setze den Wert
                    _SCPTholdTime_BV.Value = value;
                }
            }
        }
        public bool SCPTholdTime_IsAvailable
        {
            get { return _SCPTholdTime_BV != null; }
        }

        public float SCPTholdTime_MinValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTholdTime_BV != null) value = _SCPTholdTime_BV.MinValue;

                // c) Rückgabe
                return value;
            }
        }

        public float SCPTholdTime_MaxValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTholdTime_BV != null) value = _SCPTholdTime_BV.MaxValue;

                // c) Rückgabe
                return value;
            }
        }

        public float SCPTholdTime_NullValue
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 0;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTholdTime_BV != null) value = _SCPTholdTime_BV.NullValue;

                // c) Rückgabe
                return value;
            }
        }

        public float SCPTholdTime_Step
        {
            get
            {
                // a) Definiere Rückgabewert
                float value = 1;

                // b) Gilt die Eigenschaft als verfügbar?
                if (_SCPTholdTime_BV != null) value = _SCPTholdTime_BV.Step;

                // c) Rückgabe
                return value;
            }
        }

        public BusinessEnums.DataAccess SCPTholdTime_AccessPermission
        {
            get
            {
                // a) Gilt die Eigenschaft ohne Zugriff?
                if (_SCPTholdTime_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }

                // b) Rückgabe
                return _SCPTholdTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Gibt die Projekt-Dateninteroperabilitäts-Eigenschaften der Konfigurations-Eigenschaft <b>SCPTholdTime</b>.
        /// </summary>
        public ValteVelFunctionEntity SCPTholdTime_FunctionEntity
        {
            get { return _SCPTholdTime_BV.FunctionEntity; }
        }

        #endregion

        /// <summary>
        /// Prüft, ob das Objekt hinsichtlich der Parameterisierung (<c>Brokenrules</c>) gültig ist.
        /// </summary>
        public bool IsValid
        {
            // Every read re-runs all checks and can change values as it does (see CheckRules), so
            // the result is not a pure query.
            get { return CheckRules(); }
        }

        /// <summary>
        /// Gibt die Liste der ungültigen fachlichen Gültigkeitsregeln (<c>Brokenrules</c>) der Projekt-/Geräte-Daten.
        /// </summary>
        public List<string> BrokenRules
        {
            get { return _brokenRules; }
        }

        /// <summary>
        /// Prüft, ob die verfügbaren gerätespezifischen Konfigurations-Eigenschaften des <c>SwitchFunction</c>-Objektes hinsichtlich der Datenspeicherung (<c>Brokenrules</c>) gültig sind.
        /// </summary>
        private bool CheckRules()
        {
            // a) Deklarationen und Initialisierungen
            bool isValid = true;
            // The same out list is reused for each range check and refilled by every CheckRange
            // call.
            List<string> brokenRulesExceptValidaty = null;
            _brokenRules = new List<string>();

            // b) Prüfe die Konfigurations-Eigenschaft UCPTconfigState
            if (_UCPTconfigState_BV != null)
            {
                // If nothing invalid is cached from loading, the function is checked again. That
                // check can set UCPTconfigState to 255 and reload the function entities as a side
                // effect.
                if (String.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState)) _invalidValue_UCPTconfigState = CheckValteVelFunction();
                if (!String.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
                    // The stored message is cleared once it has been reported. On the next check,
                    // CheckValteVelFunction runs again, so an earlier rejection is reported only
                    // once.
                    _invalidValue_UCPTconfigState = String.Empty;
                    isValid = false;
                }
            }

            // c) Prüfe die Konfigurations-Eigenschaft UCPTswitchOnVal
            if (_UCPTswitchOnVal_BV != null)
            {
                object value = _UCPTswitchOnVal_BV.Value;
                if (!_UCPTswitchOnVal_BV.CheckRange(out brokenRulesExceptValidaty, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("12", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, brokenRulesExceptValidaty));
                    isValid = false;
                }
            }

            // f) Prüfe die Konfigurations-Eigenschaft UCPTdimCycle
            if (_UCPTdimCycle_BV != null)
            {
                object value = _UCPTdimCycle_BV.Value;
                if (!_UCPTdimCycle_BV.CheckRange(out brokenRulesExceptValidaty, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("19", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, brokenRulesExceptValidaty));
                    isValid = false;
                }
            }

            // h) Prüfe die Konfigurations-Eigenschaft SCPTstepValue
            if (_SCPTstepValue_BV != null)
            {
                object value = _SCPTstepValue_BV.Value;
                if (!_SCPTstepValue_BV.CheckRange(out brokenRulesExceptValidaty, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("10", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, brokenRulesExceptValidaty));
                    isValid = false;
                }
            }

            // j) Prüfe die Konfigurations-Eigenschaft UCPTminOut
            if (_UCPTminOut_BV != null)
            {
                object value = _UCPTminOut_BV.Value;
                if (!_UCPTminOut_BV.CheckRange(out brokenRulesExceptValidaty, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("13", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, brokenRulesExceptValidaty));
                    isValid = false;
                }
            }

            // k) Prüfe die Konfigurations-Eigenschaft SCPTmaxOut
            if (_SCPTmaxOut_BV != null)
            {
                object value = _SCPTmaxOut_BV.Value;
                if (!_SCPTmaxOut_BV.CheckRange(out brokenRulesExceptValidaty, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("14", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, brokenRulesExceptValidaty));
                    isValid = false;
                }
            }

            // l) Prüfe die Konfigurations-Eigenschaft UCPTslatAngleStep
            if (_UCPTslatAngleStep_BV != null)
            {
                object value = _UCPTslatAngleStep_BV.Value;
                if (!_UCPTslatAngleStep_BV.CheckRange(out brokenRulesExceptValidaty, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("11", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, brokenRulesExceptValidaty));
                    isValid = false;
                }
            }

            // p) Prüfe die Konfigurations-Eigenschaft NvoSwSwitch__SCPTmaxSendTime
            if (_NvoSwSwitch__SCPTmaxSendTime_BV != null)
            {
                object value = _NvoSwSwitch__SCPTmaxSendTime_BV.Value;
                // Only this range check passes true as the second flag, and its message key is
                // also formatted with true.
                if (!_NvoSwSwitch__SCPTmaxSendTime_BV.CheckRange(out brokenRulesExceptValidaty, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, brokenRulesExceptValidaty));
                    isValid = false;
                }
            }

            // t) Prüfe die Konfigurations-Eigenschaft UCPTswitchEvents_Push1
            if (HasBrokenRulesSwitchEvents(UCPTswitchEvents_Push1_FunctionEntity, UCPTswitchEvents_Push1))
            {
                // The message uses the value before it is reset to 14 on the next line, along with
                // the current function number.
                _brokenRules.Add(LanguageKeys.FormatMessageKey("36", false, Convert.ToString(UCPTswitchEvents_Push1), UCPTconfigState.ToString()));
                _brokenRules.Add(LanguageKeys.FormatMessageKey("35"));
                // A rejected event is reset to 14, the same value the getter returns when the
                // entry is missing. So IsValid changes state: a second call after a failure can
                // report the object as valid without anyone fixing the input.
                UCPTswitchEvents_Push1 = 14;
                isValid = false;
            }

            // u) Prüfe die Konfigurations-Eigenschaft UCPTswitchEvents_Release1
            if (HasBrokenRulesSwitchEvents(UCPTswitchEvents_Release1_FunctionEntity, UCPTswitchEvents_Release1))
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("37", false, Convert.ToString(UCPTswitchEvents_Release1), UCPTconfigState.ToString()));
                _brokenRules.Add(LanguageKeys.FormatMessageKey("35"));
                UCPTswitchEvents_Release1 = 14;
                isValid = false;
            }

            // v) Prüfe die Konfigurations-Eigenschaft UCPTswitchEvents_Hold1
            if (HasBrokenRulesSwitchEvents(UCPTswitchEvents_Hold1_FunctionEntity, UCPTswitchEvents_Hold1))
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("38", false, Convert.ToString(UCPTswitchEvents_Hold1), UCPTconfigState.ToString()));
                _brokenRules.Add(LanguageKeys.FormatMessageKey("35"));
                UCPTswitchEvents_Hold1 = 14;
                isValid = false;
            }

            // w) Prüfe die Konfigurations-Eigenschaft UCPTswitchEvents_ReleaseLate1
            if (HasBrokenRulesSwitchEvents(UCPTswitchEvents_ReleaseLate1_FunctionEntity, UCPTswitchEvents_ReleaseLate1))
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("39", false, Convert.ToString(UCPTswitchEvents_ReleaseLate1), UCPTconfigState.ToString()));
                _brokenRules.Add(LanguageKeys.FormatMessageKey("35"));
                UCPTswitchEvents_ReleaseLate1 = 14;
                isValid = false;
            }

            // x) Prüfe die Konfigurations-Eigenschaft UCPTswitchEvents_Push2
            if (HasBrokenRulesSwitchEvents(UCPTswitchEvents_Push2_FunctionEntity, UCPTswitchEvents_Push2))
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("40", false, Convert.ToString(UCPTswitchEvents_Push2), UCPTconfigState.ToString()));
                _brokenRules.Add(LanguageKeys.FormatMessageKey("35"));
                UCPTswitchEvents_Push2 = 14;
                isValid = false;
            }

            // y) Prüfe die Konfigurations-Eigenschaft UCPTswitchEvents_Release2
            if (HasBrokenRulesSwitchEvents(UCPTswitchEvents_Release2_FunctionEntity, UCPTswitchEvents_Release2))
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("41", false, Convert.ToString(UCPTswitchEvents_Release2), UCPTconfigState.ToString()));
                _brokenRules.Add(LanguageKeys.FormatMessageKey("35"));
                UCPTswitchEvents_Release2 = 14;
                isValid = false;
            }

            // z) Prüfe die Konfigurations-Eigenschaft UCPTswitchEvents_Hold2
            if (HasBrokenRulesSwitchEvents(UCPTswitchEvents_Hold2_FunctionEntity, UCPTswitchEvents_Hold2))
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("42", false, Convert.ToString(UCPTswitchEvents_Hold2), UCPTconfigState.ToString()));
                _brokenRules.Add(LanguageKeys.FormatMessageKey("35"));
                UCPTswitchEvents_Hold2 = 14;
                isValid = false;
            }

            // v) Prüfe die Konfigurations-Eigenschaft UCPTswitchEvents_ReleaseLate2
            if (HasBrokenRulesSwitchEvents(UCPTswitchEvents_ReleaseLate2_FunctionEntity, UCPTswitchEvents_ReleaseLate2))
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("43", false, Convert.ToString(UCPTswitchEvents_ReleaseLate2), UCPTconfigState.ToString()));
                _brokenRules.Add(LanguageKeys.FormatMessageKey("35"));
                UCPTswitchEvents_ReleaseLate2 = 14;
                isValid = false;
            }

            // t) Prüfe die Konfigurations-Eigenschaft UCPTshrtHldTime
            if (_UCPTshrtHldTime_BV != null)
            {
                object value = _UCPTshrtHldTime_BV.Value;
                if (!_UCPTshrtHldTime_BV.CheckRange(out brokenRulesExceptValidaty, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("48", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, brokenRulesExceptValidaty));
                    isValid = false;
                }
            }

            // u) Prüfe die Konfigurations-Eigenschaft SCPTholdTime
            if (_SCPTholdTime_BV != null)
            {
                object value = _SCPTholdTime_BV.Value;
                if (!_SCPTholdTime_BV.CheckRange(out brokenRulesExceptValidaty, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("49", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, brokenRulesExceptValidaty));
                    isValid = false;
                }
            }

            // ff) Gib das Prüfergebnis wieder
            return isValid;
        }

        private string CheckValteVelFunction()
        {
            // Deklarationen und Initialisierungen
            string invalidValue_UCPTconfigState = String.Empty;
            // This reads _UCPTconfigState_BV without a null check, so the caller must make sure
            // the configuration state exists. FetchLNS calls this right after loading when the
            // configuration state is present.
            string validValue_UCPTconfigState = Convert.ToString(_UCPTconfigState_BV.Value);

            // Ermittle den aktuellen Index der ValteVel-Funktion und prüfe ob dieser bekannt ist
            BusinessEnums.SwitchFunction swichFunction;
            // An unknown value takes the same path as a known non-user-defined one. Only a known
            // UserDefined function skips the fit test.
            bool swichFunctionIsKnown = BusinessEnums.TryConvertToSwitchFunction(validValue_UCPTconfigState, out swichFunction);
            // This runs before the UserDefined test, so the function entities are loaded even for
            // a user-defined function. If the conversion fails, swichFunction has its default
            // value and that is what gets loaded.
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)swichFunction, false, this, _functionsFile, _filter);

            // Fall A) Die ValteVel-Funktion ist unbekannt oder nicht benutzerdefiniert
            if (!swichFunctionIsKnown || !swichFunction.Equals(BusinessEnums.SwitchFunction.UserDefined))
            {
                // a) Ermittle das ausschlaggebende Konfigurations-Eigenschafts-Kriterium auf Basis der Funktion
                string currentValue = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, validValue_UCPTconfigState);

                // b) Prüfe, ob die Funktion mit den Konfigurations-Eigenschaften kompatibel ist
                if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, validValue_UCPTconfigState, _filter, currentValue))
                {
                    // The rejected function value is kept before the setter overwrites it, so the
                    // broken-rule message can still name the value the device actually held.
                    invalidValue_UCPTconfigState = validValue_UCPTconfigState;
                    // 255 is also the getter's result when UCPTconfigState is missing, so after a
                    // failed fit the function reads the same as unavailable.
                    UCPTconfigState = 255;
                    // The function entities are reloaded for the replacement value. Later
                    // allowed-value checks on the switch events then use the entities of 255, not
                    // those of the rejected function.
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
                }
            }

            // ff) Gib die Ergebnisse wieder
            return invalidValue_UCPTconfigState;
        }

        /// <summary>
        /// Prüft, ob die Ausprägung in den gültigen Einträgen der Input- und Output-Events vorhanden ist.
        /// </summary>
        private static bool HasBrokenRulesSwitchEvents(ValteVelFunctionEntity valteVelFunctionEntity, Byte switchEvent)
        {
            // With no entity or no allowed-value list, any value passes. The comparison is made on
            // the decimal text of the byte, for example "14".
            return valteVelFunctionEntity != null && valteVelFunctionEntity.AllowedValues != null && !valteVelFunctionEntity.AllowedValues.Contains(switchEvent.ToString());
        }

        #endregion

        /// <summary>
        /// Holt die zusammengesetzte programmatische Darstellung der gerätespezifischen Konfigurations-Eigenschaften des 
        /// <c>SwitchFunction</c>-Objektes im Rahmen der Vorgaben der Plug-In-XIF. Zudem werden die Geräte-Datenzugriffe (<c>DataAccess</c>)
        /// entsprechend gesetzt.
        /// </summary>
        /// <exception cref="ValtevelException">in allen Ausnahmefällen werden alle Exceptions in eine <b>ValtevelException</b>-Exception verpackt</exception>
        /// <param name="techType">der technologiespezifische Typ des Datenbereitstellungsziels</param>
        /// <param name="initParams">Initialisierungsparameter</param>
        /// <param name="configData">Informationen zur Konfiguration</param>
        /// <param name="baseTechApplication">das <b>BaseTechApplication</b>-Objekt als Behälter für die gerätetechnologiespezifischen Applikation. Ist dieses NULL-Wertig ist die Instanz noch nicht initialisert,
        /// ist dieses gesetzt und ungleich NULL, wird die Instanz wiederverwendet</param>
        /// <param name="baseTechSession">das <b>BaseTechSession</b>-Objekt als Behälter für die gerätetechnologiespezifische Session</param>
        /// <param name="entitiesDiscrepanciesState">der geräteseitige Zustand der Produktdaten für das ausgewählte Netzwerk</param>
        /// <param name="filter">die programID des Gerätes, bzw. der Schnittstelle</param>
        /// <param name="loggedUser">der angemeldete Benutzer</param>
        /// <returns>eine Instanz von <b>SwitchConfigurationBusiness</b></returns>
        public static SwitchConfigurationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
        {
            try
            {
                // a) Deklarationen
                SwitchConfigurationBusiness result = new SwitchConfigurationBusiness();

                // b) Verzweigung nach der anzuwendenden Gerätetechnologie
                if (techType == BusinessEnums.TechType.LNS)
                {
                    // For other technologies the instance is returned without any fetch, so every
                    // property reports as unavailable.
                    result.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);
                }

                // c) Gib die Instanz der Klasse
                return result;
            }
            catch (Exception exception)
            {
                // Every failure, including COM errors from the session, reaches the caller as an
                // ValtevelException that wraps the original.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", exception), "SwitchConfigurationBusiness.Get");
            }
        }

        public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
        {
            try
            {
                // Verzweigung nach der anzuwendenden Gerätetechnologie
                if (techType == BusinessEnums.TechType.LNS)
                {
                    // For non-LNS technologies Save does nothing and raises no error.
                    SaveLNS(ref baseTechSession);
                }
            }
            catch (Exception exception)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", exception), "SwitchConfigurationBusiness.Save");
            }
        }
		
		#region Interface - Variablen

        private List<string> _entitiesForWriting = new List<string>();
        private string _invalidValue_UCPTconfigState = String.Empty;
        private string _filter = string.Empty;

        #endregion

        #region Regelüberprüfung - Variablen

        /// <summary>
        /// Liste für die Speicherung der ungültigen fachlichen Gültigkeitsregeln von Projekt-/Geräte-Daten
        /// </summary>
        private List<string> _brokenRules = new List<string>();

        #endregion
    }
}
