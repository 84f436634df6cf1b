/*
 * Reads a thermo controller's configuration properties from an LNS network session and exposes
 * each one as a typed property, together with its range, step and access permission. It also
 * validates the values and writes the permitted ones back. The static Get factory builds an
 * instance and, for the LNS tech type, runs FetchLNS. FetchLNS opens or reuses the application and
 * session passed in by reference, reads the device-level values and lists, and then calls
 * FetchLNS_NVsCPs for the values attached to individual network variables. Each value lives in a
 * BaseValue field that stays null when the property is absent, and all accessors except the
 * _FunctionEntity ones fall back to a default in that case. IsValid runs CheckRules, which
 * rebuilds BrokenRules from range checks, two ordering rules and the plug-in fit check done by
 * CheckValteVelFunction. Save runs SaveLNSEntities inside an LNS transaction, and failures in Get
 * and Save are rethrown wrapped in a ValtevelException.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Linq;
using Echelon.LNS.Interop;
using Enums =  zenneNor.Business.BusinessEnums;  // macht den Umgang mit den Enum-Werten einfacher   

namespace zenneNor.Business
{
    /// <summary>
    /// The class declares no constructor, so the implicit one leaves every value field null. Only
    /// FetchLNS fills them, which means an instance created directly, or by Get with a tech type
    /// other than LNS, reports every property as unavailable and saves nothing.
    /// </summary>
    public class ThermoControllerConfigurationBusiness
    {
        #region private Declarations

        /// <summary>
        /// Filled in FetchLNS_NVsCPs, and only when the NviThCtrlSetting variable has a nonzero
        /// index in the plug-in nodes. Only its element 0 is mapped to a member. SaveLNSEntities
        /// saves the whole list, gated on that member's permission.
        /// </summary>
        private BaseLNSValueListe _NviThCtrlSetting__SCPTpowerupState_BVL;
        /// <summary>
        /// The setpoint list as a whole. Only positions 3 and 0 are mapped to members.
        /// SaveLNSEntities writes this list, not the two mapped members, and uses the list's own
        /// AccessPermission to decide.
        /// </summary>
        private BaseLNSValueListe _SCPTsetPnts_BVL;
        /// <summary>
        /// Holds nine positions, 0 to 8, mapped to the Heat, Cool and Off groups, each with
        /// Function, Setting and Rotation. Like the setpoint list, it is saved as a list under its
        /// own AccessPermission.
        /// </summary>
        private BaseLNSValueListe _UCPTthermoCtrlConfig_BVL;

        /// <summary>
        /// Source of the UCPTconfigState byte and the input to CheckValteVelFunction. When it is
        /// null, both the plug-in fit check in FetchLNS and the one in CheckRules are skipped.
        /// </summary>
        private BaseValue _UCPTconfigState_BV;
        /// <summary>
        /// Set from configData.File4 at the start of FetchLNS and handed to every
        /// ValteVelFunctionEntity call in CheckValteVelFunction. It must therefore be set before
        /// that check runs.
        /// </summary>
        private XElement _functionsFile;

        /// <summary>
        /// Element 0 of the powerup-state list. It stays null when NviThCtrlSetting is not in the
        /// plug-in or the list has no item 0, and in that case its getter returns 0 rather than
        /// 255.
        /// </summary>
        private BaseValue _NviThCtrlSetting__SCPTpowerupState_Function_BV;
        /// <summary>
        /// Created only when GetConfigPropertyNVIndex finds NviThOccupancy. CheckRules range-checks
        /// it with true as the second CheckRange argument.
        /// </summary>
        private BaseValue _NviThOccupancy__SCPTmaxRcvTime_BV;
        /// <summary>
        /// Created only when NviThOutdoorLux has a nonzero index. Like the occupancy value, it is
        /// range-checked with true as the second CheckRange argument.
        /// </summary>
        private BaseValue _NviThOutdoorLux__SCPTmaxRcvTime_BV;
        /// <summary>
        /// A device-level property created directly in FetchLNS from the session's main config
        /// properties, not through a network-variable lookup.
        /// </summary>
        private BaseValue _UCPTtempHyst_BV;
        /// <summary>
        /// Taken from position 3 of the setpoint list. When both setpoints exist, CheckRules
        /// requires this value to be strictly below the cool setpoint.
        /// </summary>
        private BaseValue _SCPTsetPnts_Occupied_Heat_BV;
        /// <summary>
        /// Taken from position 0 of the setpoint list, so it sits at a lower index than the heat
        /// setpoint even though it is declared after it.
        /// </summary>
        private BaseValue _SCPTsetPnts_Occupied_Cool_BV;
        /// <summary>
        /// Upper lux threshold. When both thresholds exist, CheckRules requires it to be strictly
        /// greater than _UCPTluxHystLow_BV.
        /// </summary>
        private BaseValue _UCPTluxHystHigh_BV;
        /// <summary>
        /// Lower lux threshold and the second half of the ordering rule with _UCPTluxHystHigh_BV.
        /// </summary>
        private BaseValue _UCPTluxHystLow_BV;
        /// <summary>
        /// On-delay value. CheckRules checks only its own range, with no rule tying it to the
        /// off-delay.
        /// </summary>
        private BaseValue _UCPThystOnDelay_BV;
        /// <summary>
        /// Off-delay value. As with the on-delay, CheckRules checks only its own range.
        /// </summary>
        private BaseValue _UCPThystOffDelay_BV;
        /// <summary>
        /// First of the nine members cut from _UCPTthermoCtrlConfig_BVL (position 0). The three
        /// Function members are exposed as byte with a default of 255; the Setting and Rotation
        /// members are exposed as float with range metadata.
        /// </summary>
        private BaseValue _UCPTthermoCtrlConfig_Heat_Function_BV;
        /// <summary>
        /// Position 1 of the thermo control list. CheckRules range-checks it.
        /// </summary>
        private BaseValue _UCPTthermoCtrlConfig_Heat_Setting_BV;
        /// <summary>
        /// Position 2, the last member of the heat group. CheckRules range-checks it.
        /// </summary>
        private BaseValue _UCPTthermoCtrlConfig_Heat_Rotation_BV;
        /// <summary>
        /// Position 3, first of the cool group. CheckRules range-checks only the Setting and
        /// Rotation members, never the three Function members.
        /// </summary>
        private BaseValue _UCPTthermoCtrlConfig_Cool_Function_BV;
        /// <summary>
        /// Position 4 of the thermo control list.
        /// </summary>
        private BaseValue _UCPTthermoCtrlConfig_Cool_Setting_BV;
        /// <summary>
        /// Position 5, closing the cool group.
        /// </summary>
        private BaseValue _UCPTthermoCtrlConfig_Cool_Rotation_BV;
        /// <summary>
        /// Position 6, first of the off group. Its getter returns 255 when it is absent, like the
        /// other two Function members.
        /// </summary>
        private BaseValue _UCPTthermoCtrlConfig_Off_Function_BV;
        /// <summary>
        /// Position 7 of the thermo control list.
        /// </summary>
        private BaseValue _UCPTthermoCtrlConfig_Off_Setting_BV;
        /// <summary>
        /// Position 8, the last index mapped from the thermo control list.
        /// </summary>
        private BaseValue _UCPTthermoCtrlConfig_Off_Rotation_BV;
        /// <summary>
        /// Created from the NvoThSetting lookup, the last of the four per-variable lookups in
        /// FetchLNS_NVsCPs. CheckRules checks it with true as the second CheckRange argument.
        /// </summary>
        private BaseValue _NvoThSetting__SCPTmaxSendTime_BV;

        /// <summary>
        /// Holds the library reference string of a plug-in that failed the fit check; empty means
        /// no pending failure. FetchLNS sets it, CheckRules may refresh it, and CheckRules clears
        /// it again once it has added the matching message.
        /// </summary>
        private string _invalidValue_UCPTconfigState = string.Empty;
        /// <summary>
        /// Set to the program ID in FetchLNS and passed to every ValteVelFunctionEntity call. It
        /// stays empty until that assignment, which is why the assignment comes before the fit
        /// check.
        /// </summary>
        private string _filter = string.Empty;

        #endregion

        #region FetchData

        /// <summary>
        /// Loads every value from LNS in a fixed order: the resource, device and functions files,
        /// the application and session, the main config properties, the plug-in nodes, the
        /// device-level values and lists, the per-variable values, and finally the fit check.
        /// programID is passed by reference into GetConfigProperties, so the ID it yields reaches
        /// the caller of Get through its filter argument. The same ID then becomes _filter.
        /// </summary>
        private void FetchLNS(   NameValueCollection initParams
                               , ConfigData configData
                               , ref object baseTechApplication
                               , ref object baseTechSession
                               , ref EntitiesDiscrepanciesState entitiesDiscrepanciesState
                               , ref string programID
                               , LoginProfile loggedUser
                               ) {

            // den configNode aus dem ResourceFile holen
            XElement configNodeResourceFile   = configData.File1;  
            // den configNode aus dem deviceConfigFile holen
            XElement configNodeDeviceConfigFile = configData.File2;
            // der functionsFile 
            _functionsFile = configData.File4;

            // An application passed in by the caller is reused. Because the parameter is ref, a
            // newly created one is handed back, so later calls can pass it in again instead of
            // creating another.
            if (baseTechApplication == null)
                baseTechApplication = BaseLNSApplication.Create(initParams);
            // The cast assumes the caller supplied an application created by BaseLNSApplication;
            // any other object makes the cast throw InvalidCastException, which Get then wraps.
            // The session is also passed by reference, so the caller keeps the initialised session
            // for Save.
            BaseLNSSession.Init(   ((BaseLNSApplication) baseTechApplication).Networks
                                 , initParams
                                 , (short) 28
                                 , ref baseTechSession);

            // die ConfigProperties besorgen
            LcaConfigProperties configProperties = ((BaseLNSSession) baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);
            // The node set returned here is the configNodePlugIn passed to every Create call in
            // this method and to FetchLNS_NVsCPs. It must therefore be obtained before any value
            // is built.
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(configProperties, programID, ((BaseLNSSession)baseTechSession).Path, configNodeResourceFile.Elements());

            // This value is created first, but CheckValteVelFunction runs only at the end of
            // FetchLNS, after every other value exists, because the fit check is handed this whole
            // object. The class treats a null result of Create as "property not present"
            // throughout.
            _UCPTconfigState_BV = BaseValue.Create(  "UCPTconfigState"
                                                   , configProperties
                                                   , configNodePlugIn
                                                   , configNodeDeviceConfigFile
                                                   , loggedUser
                                                   );

            // Built from the same config properties and nodes as the other device-level values. A
            // null result leaves every UCPTtempHyst accessor on its default.
            _UCPTtempHyst_BV = BaseValue.Create(  "UCPTtempHyst"
                                                   , configProperties
                                                   , configNodePlugIn
                                                   , configNodeDeviceConfigFile
                                                   , loggedUser
                                                   );

            // die SCPTsetPnts_BVL Liste besorgen
            _SCPTsetPnts_BVL = BaseLNSValueListe.Create(  "SCPTsetPnts"
                                                       , configProperties
                                                       , configNodePlugIn
                                                       , configNodeDeviceConfigFile
                                                       , loggedUser
                                                       );
            // und nun die einzelnen Positionen den Membern zuordnen
            // Die Reihenfolde sind immer die Werte des von der SNVT-Datei vorgegebenen Enums
            _SCPTsetPnts_Occupied_Heat_BV = _SCPTsetPnts_BVL.ItemIsNotNull(3) ? _SCPTsetPnts_BVL[3] : null;
            // Each mapping checks ItemIsNotNull before indexing, so a missing item leaves the
            // member null instead of reading the list. The indexes must follow the enum order;
            // swapping 3 and 0 would swap heat and cool, and the Cool-above-Heat rule in
            // CheckRules would then reject valid data.
            _SCPTsetPnts_Occupied_Cool_BV = _SCPTsetPnts_BVL.ItemIsNotNull(0) ? _SCPTsetPnts_BVL[0] : null;

            // Created independently of the low threshold, so either can be present without the
            // other. The ordering rule in CheckRules runs only when both are non-null.
            _UCPTluxHystHigh_BV = BaseValue.Create(  "UCPTluxHystHigh"
                                                   , configProperties
                                                   , configNodePlugIn
                                                   , configNodeDeviceConfigFile
                                                   , loggedUser
                                                   );
            // Counterpart to the high threshold. If only one of the two exists, only its range is
            // validated.
            _UCPTluxHystLow_BV = BaseValue.Create(  "UCPTluxHystLow"
                                                   , configProperties
                                                   , configNodePlugIn
                                                   , configNodeDeviceConfigFile
                                                   , loggedUser
                                                   );
            // The on-delay and off-delay are created separately. Each has its own full set of
            // range accessors and its own message key in CheckRules.
            _UCPThystOnDelay_BV = BaseValue.Create(  "UCPThystOnDelay"
                                                   , configProperties
                                                   , configNodePlugIn
                                                   , configNodeDeviceConfigFile
                                                   , loggedUser
                                                   );
            // Last device-level single value. After this only the thermo control list and the
            // per-variable values remain to be loaded.
            _UCPThystOffDelay_BV = BaseValue.Create(  "UCPThystOffDelay"
                                                   , configProperties
                                                   , configNodePlugIn
                                                   , configNodeDeviceConfigFile
                                                   , loggedUser
                                                   );

            // die UCPTthermoCtrlConfig_BVL Liste besorgen
            _UCPTthermoCtrlConfig_BVL = BaseLNSValueListe.Create(  "UCPTthermoCtrlConfig"
                                                       , configProperties
                                                       , configNodePlugIn
                                                       , configNodeDeviceConfigFile
                                                       , loggedUser
                                                       );
            // und nun die einzelnen Positionen den Membern zuordnen
            // Die Reihenfolde sind immer die Werte des von der SNVT-Datei vorgegebenen Enums
            _UCPTthermoCtrlConfig_Heat_Function_BV = _UCPTthermoCtrlConfig_BVL.ItemIsNotNull(0) ? _UCPTthermoCtrlConfig_BVL[0] : null;
            // Positions come in threes: heat uses 0 to 2, cool 3 to 5 and off 6 to 8, each ordered
            // as function, setting, rotation. For example, position 4 is the cool setting.
            _UCPTthermoCtrlConfig_Heat_Setting_BV = _UCPTthermoCtrlConfig_BVL.ItemIsNotNull(1) ? _UCPTthermoCtrlConfig_BVL[1] : null;
            // The heat rotation member at position 2 closes the first group of three.
            _UCPTthermoCtrlConfig_Heat_Rotation_BV = _UCPTthermoCtrlConfig_BVL.ItemIsNotNull(2) ? _UCPTthermoCtrlConfig_BVL[2] : null;
            // The cool group starts at 3, which is the heat group's base of 0 plus 3.
            _UCPTthermoCtrlConfig_Cool_Function_BV = _UCPTthermoCtrlConfig_BVL.ItemIsNotNull(3) ? _UCPTthermoCtrlConfig_BVL[3] : null;
            // The cool setting sits at 3 + 1 = 4.
            _UCPTthermoCtrlConfig_Cool_Setting_BV = _UCPTthermoCtrlConfig_BVL.ItemIsNotNull(4) ? _UCPTthermoCtrlConfig_BVL[4] : null;
            // The cool rotation sits at 3 + 2 = 5.
            _UCPTthermoCtrlConfig_Cool_Rotation_BV = _UCPTthermoCtrlConfig_BVL.ItemIsNotNull(5) ? _UCPTthermoCtrlConfig_BVL[5] : null;
            // The off group starts at 6, which is the cool group's base plus 3.
            _UCPTthermoCtrlConfig_Off_Function_BV = _UCPTthermoCtrlConfig_BVL.ItemIsNotNull(6) ? _UCPTthermoCtrlConfig_BVL[6] : null;
            // The off setting sits at 6 + 1 = 7.
            _UCPTthermoCtrlConfig_Off_Setting_BV = _UCPTthermoCtrlConfig_BVL.ItemIsNotNull(7) ? _UCPTthermoCtrlConfig_BVL[7] : null;
            // Index 8 is the highest position read. An item beyond it in the list is saved with
            // the list but has no member.
            _UCPTthermoCtrlConfig_Off_Rotation_BV = _UCPTthermoCtrlConfig_BVL.ItemIsNotNull(8) ? _UCPTthermoCtrlConfig_BVL[8] : null;

            // alle NVs- und CPs- Instanzen bilden
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, configNodeDeviceConfigFile, configData, ref entitiesDiscrepanciesState, loggedUser);

            // _filter must be set before CheckValteVelFunction runs, because that method passes it
            // to every ValteVelFunctionEntity call. Moving this line below the check would make
            // the check use an empty filter.
            _filter = programID;

            // prüfen ob das von der Software geladene Config-Plugin dem UCPTconfigState zugeordnet ist
            if (_UCPTconfigState_BV != null)
                _invalidValue_UCPTconfigState = CheckValteVelFunction();

        }

        /// <summary>
        /// Runs the same step for four network-variable name patterns. It looks up the variable's
        /// index in the plug-in nodes, and only if the index is nonzero it fetches that variable's
        /// own config properties and creates the value from them. The resourceFileScopes parameter
        /// receives the device config file node from FetchLNS. filterLNSEntities starts empty and
        /// is passed by reference to every GetConfigProperties call, so a value set by one call
        /// carries into the next.
        /// </summary>
        private void FetchLNS_NVsCPs(   object baseTechSession
                                      , IEnumerable<XElement> configNodePlugIn
                                      , XElement resourceFileScopes
                                      , ConfigData configData
                                      , ref EntitiesDiscrepanciesState entitiesDiscrepanciesState
                                      , LoginProfile loggedUser) {

            // Reassigned inside each block and used only there. A block whose index is zero leaves
            // it untouched, and the next block never reads the previous block's value.
            LcaConfigProperties configProperties;

            // Variable FilterLNSEntities durch Aufruf besetzen
            string filterLNSEntities = string.Empty;

            // Die LNS-Network-Variable verarbeiten
            int varIndex;
            // --
            varIndex = BaseValue.GetConfigPropertyNVIndex("NviThCtrlSetting.*", configNodePlugIn);
            // A zero index is treated as "variable not in this plug-in". Its fields then stay
            // null, and every accessor for them returns defaults and permission None.
            if (varIndex != 0) {
                configProperties = ((BaseLNSSession) baseTechSession).GetConfigProperties(   configData.SecureMode
                                                                                            , ref entitiesDiscrepanciesState
                                                                                            , ref filterLNSEntities
                                                                                            , varIndex
                                                                                            , true);
                // reading the name of the configured functionList entry for powerupState 
                _NviThCtrlSetting__SCPTpowerupState_BVL = BaseLNSValueListe.Create(   "NviThCtrlSetting.SCPTpowerupState"
                                                                                    , configProperties
                                                                                    , configNodePlugIn
                                                                                    , resourceFileScopes
                                                                                    , loggedUser);

                // und nun den einzelnen Positionen den Memebern zuordnen
                _NviThCtrlSetting__SCPTpowerupState_Function_BV = _NviThCtrlSetting__SCPTpowerupState_BVL.ItemIsNotNull(0) ? _NviThCtrlSetting__SCPTpowerupState_BVL[0] : null;

            }

            // --
            varIndex = BaseValue.GetConfigPropertyNVIndex("NviThOccupancy.*", configNodePlugIn);
            // Same pattern for the occupancy variable: a single value, maxRcvTime, is created from
            // that variable's properties.
            if (varIndex != 0) {
                configProperties = ((BaseLNSSession) baseTechSession).GetConfigProperties(configData.SecureMode
                                                                                            , ref entitiesDiscrepanciesState
                                                                                            , ref filterLNSEntities
                                                                                            , varIndex
                                                                                            , true);
                // reading the name of the configured maxRcvTime 
                _NviThOccupancy__SCPTmaxRcvTime_BV = BaseValue.Create(  "NviThOccupancy.SCPTmaxRcvTime"
                                                                      , configProperties
                                                                      , configNodePlugIn
                                                                      , resourceFileScopes
                                                                      , loggedUser);

            }

            // --
            varIndex = BaseValue.GetConfigPropertyNVIndex("NviThOutdoorLux.*", configNodePlugIn);
            // Same pattern for the outdoor lux variable. Its maxRcvTime is independent of the
            // occupancy one, and each gets its own message key in CheckRules.
            if (varIndex != 0) {
                configProperties = ((BaseLNSSession) baseTechSession).GetConfigProperties(   configData.SecureMode
                                                                                            , ref entitiesDiscrepanciesState
                                                                                            , ref filterLNSEntities
                                                                                            , varIndex
                                                                                            , true);
                // reading the name of the configured maxRcvTime 
                _NviThOutdoorLux__SCPTmaxRcvTime_BV = BaseValue.Create(  "NviThOutdoorLux.SCPTmaxRcvTime"
                                                                       , configProperties
                                                                       , configNodePlugIn
                                                                       , resourceFileScopes
                                                                       , loggedUser);

            }

            // --
            varIndex = BaseValue.GetConfigPropertyNVIndex("NvoThSetting.*", configNodePlugIn);
            // Last lookup. Unlike the first block, this one and the two before it create a single
            // BaseValue rather than a list.
            if (varIndex != 0) {
                configProperties = ((BaseLNSSession) baseTechSession).GetConfigProperties(   configData.SecureMode
                                                                                            , ref entitiesDiscrepanciesState
                                                                                            , ref filterLNSEntities
                                                                                            , varIndex
                                                                                            , true);
                // reading the name of the configured maxSendTime 
                _NvoThSetting__SCPTmaxSendTime_BV = BaseValue.Create(  "NvoThSetting.SCPTmaxSendTime"
                                                                      , configProperties
                                                                      , configNodePlugIn
                                                                      , resourceFileScopes
                                                                      , loggedUser);
            }
 
        }

        #endregion

        #region SaveData

        /// <summary>
        /// Wraps the collection of entities in one LNS transaction, so either all collected writes
        /// are committed together or the transaction is cancelled. Any exception inside the try
        /// cancels the transaction before leaving the method.
        /// </summary>
        private void SaveLNS(ref object baseTechSession) {

            // and save the modified value
            try {
                ((ILcaSystem) ((BaseLNSSession) baseTechSession).System).StartTransaction();
                // Runs between StartTransaction and CommitTransaction, so every Save call on the
                // values happens inside the open transaction.
                SaveLNSEntities();

                ((ILcaSystem) ((BaseLNSSession) baseTechSession).System).CommitTransaction();
            }
            catch (System.Runtime.InteropServices.COMException e) {
                ((ILcaSystem) ((BaseLNSSession) baseTechSession).System).CancelTransaction();
                // When the COM error code is one BaseLNSErrors classifies as "device not updated",
                // the transaction is cancelled and the method returns normally. Save's caller then
                // sees no exception, while every other COM error is rethrown after the cancel.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(e.ErrorCode))
                    throw e;
            }
            catch {
                ((ILcaSystem) ((BaseLNSSession) baseTechSession).System).CancelTransaction();
                // A bare throw keeps the original exception and its stack, which Save then wraps.
                throw;
            }
        }

        /// <summary>
        ///     Fill the List of the entitiies to save for LNS
        /// </summary>
        private void SaveLNSEntities() {

            // Emptied first so the list reflects only this save. Each Save(ref ...) call below
            // then adds to it.
            _entitiesForWriting.Clear();

            // Each value is saved only when its permission equals DataAccess.Save. An absent value
            // reports DataAccess.None from its accessor, so it is skipped without a separate null
            // test.
            if (UCPTconfigState_AccessPermission.Equals(Enums.DataAccess.Save))
                _UCPTconfigState_BV.Save(ref _entitiesForWriting);

            // The permission comes from the mapped element 0, but the whole powerup-state list is
            // saved.
            if (NviThCtrlSetting__SCPTpowerupState_Function_AccessPermission.Equals(Enums.DataAccess.Save))
                _NviThCtrlSetting__SCPTpowerupState_BVL.Save(ref _entitiesForWriting);

            // Gated on the occupancy value's own permission. When the variable was not found, the
            // permission reads None and nothing is written.
            if (NviThOccupancy__SCPTmaxRcvTime_AccessPermission.Equals(Enums.DataAccess.Save))
                _NviThOccupancy__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);

            // Same gate for the outdoor lux maxRcvTime.
            if (NviThOutdoorLux__SCPTmaxRcvTime_AccessPermission.Equals(Enums.DataAccess.Save))
                _NviThOutdoorLux__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);

            // Device-level temperature hysteresis, written only with Save permission.
            if (UCPTtempHyst_AccessPermission.Equals(Enums.DataAccess.Save))
                _UCPTtempHyst_BV.Save(ref _entitiesForWriting);

            // Unlike the single values, this gate reads the list's own AccessPermission rather
            // than one of the members cut from it, and saves all positions at once.
            if (_SCPTsetPnts_BVL.AccessPermission.Equals(Enums.DataAccess.Save))
                _SCPTsetPnts_BVL.Save(ref _entitiesForWriting);

            // High and low lux thresholds are saved independently. The ordering rule is enforced
            // only by CheckRules, not here.
            if (UCPTluxHystHigh_AccessPermission.Equals(Enums.DataAccess.Save))
                _UCPTluxHystHigh_BV.Save(ref _entitiesForWriting);

            // The low threshold is saved under its own permission.
            if (UCPTluxHystLow_AccessPermission.Equals(Enums.DataAccess.Save))
                _UCPTluxHystLow_BV.Save(ref _entitiesForWriting);

            // The on-delay is written only with Save permission.
            if (UCPThystOnDelay_AccessPermission.Equals(Enums.DataAccess.Save))
                _UCPThystOnDelay_BV.Save(ref _entitiesForWriting);

            // The off-delay is written only with Save permission.
            if (UCPThystOffDelay_AccessPermission.Equals(Enums.DataAccess.Save))
                _UCPThystOffDelay_BV.Save(ref _entitiesForWriting);

            // All nine thermo control positions go out together under the list's permission,
            // whatever the individual member permissions are.
            if (_UCPTthermoCtrlConfig_BVL.AccessPermission.Equals(Enums.DataAccess.Save))
                _UCPTthermoCtrlConfig_BVL.Save(ref _entitiesForWriting);

            // Last entry. The order of these calls sets the order of entries in
            // EntitiesForWriting.
            if (NvoThSetting__SCPTmaxSendTime_AccessPermission.Equals(Enums.DataAccess.Save))
                _NvoThSetting__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
        }
        #endregion

        #region public Properties

        #region ListOfEntitiesForWriting

        /// <summary>
        /// Passed by reference into every Save call in SaveLNSEntities, which adds to it. It starts
        /// empty and is cleared at the start of each save.
        /// </summary>
        private List<string> _entitiesForWriting = new List<string>();
        // macht die Liste zugreifbar
        public List<string> EntitiesForWriting {
            // Returns whatever list the field currently holds after the last SaveLNSEntities run.
            get { return (_entitiesForWriting); }
        }
        #endregion

        #region UCPTconfigState

        /// <summary>
        /// Zugriff auf UCPTconfigState, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTconfigState {
            // Converts the stored value to a string and maps it through
            // Enums.ToThermoControllerFunction to a byte, so the underlying value is read as text
            // even when the setter stored a byte.
            get {
                // 255 is returned when the property is absent, the same value
                // CheckValteVelFunction uses to mark the state as invalid.
                byte retVal = 255;
                if (_UCPTconfigState_BV != null)
                    retVal = Enums.ToThermoControllerFunction(Convert.ToString(_UCPTconfigState_BV.Value));
                return retVal;
            }
            // The setter stores the byte as is. CheckValteVelFunction uses it to write 255 when
            // the plug-in no longer fits.
            set {
                // Writes are ignored when the property is absent, so setting it on an unloaded
                // instance changes nothing.
                if (_UCPTconfigState_BV != null)
                    _UCPTconfigState_BV.Value = value;
            }
        }

        /// <summary>
        /// Each _IsAvailable property is a plain null test on its field. Callers should check it
        /// before reading the matching _FunctionEntity, which has no null guard.
        /// </summary>
        public bool UCPTconfigState_IsAvailable {
            get { return _UCPTconfigState_BV != null; }
        }

        /// <summary>
        /// Returns None for an absent value. That is how SaveLNSEntities skips it without a null
        /// check.
        /// </summary>
        public Enums.DataAccess UCPTconfigState_AccessPermission {
            get {
                if (_UCPTconfigState_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTconfigState_BV.AccessPermission;
            }
        }
        #endregion

        #region NviThCtrlSetting__SCPTpowerupState_Function

        /// <summary>
        /// Zugriff auf NviThCtrlSetting__SCPTpowerupState_Function, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviThCtrlSetting__SCPTpowerupState_Function {
            // Defaults to 0 when absent, unlike the three thermo control Function members, which
            // default to 255. Convert.ToByte throws for a stored value outside 0 to 255.
            get {
                byte retVal = 0;
                if (_NviThCtrlSetting__SCPTpowerupState_Function_BV != null)
                    retVal = Convert.ToByte(_NviThCtrlSetting__SCPTpowerupState_Function_BV.Value);
                return retVal;
            }
            // Ignored when element 0 of the powerup list was not loaded.
            set {
                if (_NviThCtrlSetting__SCPTpowerupState_Function_BV != null)
                    _NviThCtrlSetting__SCPTpowerupState_Function_BV.Value = value;
            }
        }

        public bool NviThCtrlSetting__SCPTpowerupState_Function_IsAvailable {
            get { return _NviThCtrlSetting__SCPTpowerupState_Function_BV != null; }
        }

        /// <summary>
        /// Also used by SaveLNSEntities to decide whether the whole powerup list is written.
        /// </summary>
        public Enums.DataAccess NviThCtrlSetting__SCPTpowerupState_Function_AccessPermission {
            get {
                if (_NviThCtrlSetting__SCPTpowerupState_Function_BV == null)
                    return Enums.DataAccess.None;
                return _NviThCtrlSetting__SCPTpowerupState_Function_BV.AccessPermission;
            }
        }
        /// <summary>
        /// There is no null guard here. When NviThCtrlSetting was not found, reading this throws
        /// NullReferenceException, so check the matching _IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity NviThCtrlSetting__SCPTpowerupState_Function_FunctionEntity {
            get {
                return (_NviThCtrlSetting__SCPTpowerupState_Function_BV.FunctionEntity);
            }
        }
        #endregion

        #region NviThOccupancy__SCPTmaxRcvTime

        /// <summary>
        /// Zugriff auf NviThOccupancy__SCPTmaxRcvTime, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float NviThOccupancy__SCPTmaxRcvTime {
            // Returns 0 when absent; otherwise Convert.ToSingle of the stored value, so a numeric
            // string or any convertible number is accepted.
            get {
                if (_NviThOccupancy__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToSingle(_NviThOccupancy__SCPTmaxRcvTime_BV.Value);
            }
            // The float is stored boxed in Value. CheckRules later reads it back through
            // CheckRange and Convert.ToString for the message.
            set {
                if (_NviThOccupancy__SCPTmaxRcvTime_BV != null)
                    _NviThOccupancy__SCPTmaxRcvTime_BV.Value = value;
            }
        }

        public bool NviThOccupancy__SCPTmaxRcvTime_IsAvailable {
            get { return _NviThOccupancy__SCPTmaxRcvTime_BV != null; }
        }

        /// <summary>
        /// The minimum, maximum and null value all fall back to 0 when the property is absent, so
        /// an unavailable field reports an empty 0 to 0 range.
        /// </summary>
        public float NviThOccupancy__SCPTmaxRcvTime_MinValue {
            get {
                if (_NviThOccupancy__SCPTmaxRcvTime_BV == null)
                    return 0;
                return _NviThOccupancy__SCPTmaxRcvTime_BV.MinValue;
            }
        }

        /// <summary>
        /// Same fallback as the minimum. Together they describe the range that CheckRange validates
        /// against.
        /// </summary>
        public float NviThOccupancy__SCPTmaxRcvTime_MaxValue {
            get {
                if (_NviThOccupancy__SCPTmaxRcvTime_BV == null)
                    return 0;
                return _NviThOccupancy__SCPTmaxRcvTime_BV.MaxValue;
            }
        }

        /// <summary>
        /// Reports the value the BaseValue uses as its null value, or 0 when absent.
        /// </summary>
        public float NviThOccupancy__SCPTmaxRcvTime_NullValue {
            get {
                if (_NviThOccupancy__SCPTmaxRcvTime_BV == null)
                    return 0;
                return _NviThOccupancy__SCPTmaxRcvTime_BV.NullValue;
            }
        }

        /// <summary>
        /// Falls back to 1 rather than 0, unlike the other metadata accessors, so an absent
        /// property still reports a non-zero step.
        /// </summary>
        public float NviThOccupancy__SCPTmaxRcvTime_Step {
            get {
                if (_NviThOccupancy__SCPTmaxRcvTime_BV == null)
                    return 1f;
                return _NviThOccupancy__SCPTmaxRcvTime_BV.Step;
            }
        }

        /// <summary>
        /// The Save gate in SaveLNSEntities reads this. It is None when the occupancy variable is
        /// not in the plug-in.
        /// </summary>
        public Enums.DataAccess NviThOccupancy__SCPTmaxRcvTime_AccessPermission {
            get {
                if (_NviThOccupancy__SCPTmaxRcvTime_BV == null)
                    return Enums.DataAccess.None;
                return _NviThOccupancy__SCPTmaxRcvTime_BV.AccessPermission;
            }
        }
        /// <summary>
        /// No null guard. Reading this when NviThOccupancy__SCPTmaxRcvTime_IsAvailable is false
        /// throws NullReferenceException.
        /// </summary>
        public ValteVelFunctionEntity NviThOccupancy__SCPTmaxRcvTime_FunctionEntity {
            get {
                return (_NviThOccupancy__SCPTmaxRcvTime_BV.FunctionEntity);
            }
        }
        #endregion

        #region NviThOutdoorLux__SCPTmaxRcvTime

        /// <summary>
        /// Zugriff auf NviThOutdoorLux__SCPTmaxRcvTime, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float NviThOutdoorLux__SCPTmaxRcvTime {
            // Same float pattern as the occupancy value: 0 when absent, otherwise Convert.ToSingle
            // of the stored value.
            get {
                if (_NviThOutdoorLux__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToSingle(_NviThOutdoorLux__SCPTmaxRcvTime_BV.Value);
            }
            // A write while the variable is absent is dropped silently.
            set {
                if (_NviThOutdoorLux__SCPTmaxRcvTime_BV != null)
                    _NviThOutdoorLux__SCPTmaxRcvTime_BV.Value = value;
            }
        }

        public bool NviThOutdoorLux__SCPTmaxRcvTime_IsAvailable {
            get { return _NviThOutdoorLux__SCPTmaxRcvTime_BV != null; }
        }

        /// <summary>
        /// Falls back to 0 when absent, like the other range metadata.
        /// </summary>
        public float NviThOutdoorLux__SCPTmaxRcvTime_MinValue {
            get {
                if (_NviThOutdoorLux__SCPTmaxRcvTime_BV == null)
                    return 0;
                return _NviThOutdoorLux__SCPTmaxRcvTime_BV.MinValue;
            }
        }

        /// <summary>
        /// Upper bound reported to callers, or 0 when absent.
        /// </summary>
        public float NviThOutdoorLux__SCPTmaxRcvTime_MaxValue {
            get {
                if (_NviThOutdoorLux__SCPTmaxRcvTime_BV == null)
                    return 0;
                return _NviThOutdoorLux__SCPTmaxRcvTime_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value of the BaseValue, or 0 when absent.
        /// </summary>
        public float NviThOutdoorLux__SCPTmaxRcvTime_NullValue {
            get {
                if (_NviThOutdoorLux__SCPTmaxRcvTime_BV == null)
                    return 0;
                return _NviThOutdoorLux__SCPTmaxRcvTime_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float NviThOutdoorLux__SCPTmaxRcvTime_Step {
            get {
                if (_NviThOutdoorLux__SCPTmaxRcvTime_BV == null)
                    return 1f;
                return _NviThOutdoorLux__SCPTmaxRcvTime_BV.Step;
            }
        }

        /// <summary>
        /// Gates the write in SaveLNSEntities.
        /// </summary>
        public Enums.DataAccess NviThOutdoorLux__SCPTmaxRcvTime_AccessPermission {
            get {
                if (_NviThOutdoorLux__SCPTmaxRcvTime_BV == null)
                    return Enums.DataAccess.None;
                return _NviThOutdoorLux__SCPTmaxRcvTime_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check NviThOutdoorLux__SCPTmaxRcvTime_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity NviThOutdoorLux__SCPTmaxRcvTime_FunctionEntity {
            get {
                return (_NviThOutdoorLux__SCPTmaxRcvTime_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTtempHyst

        /// <summary>
        /// Zugriff auf UCPTtempHyst, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTtempHyst {
            // Returns 0 when absent. CheckRules range-checks this value with false as the second
            // CheckRange argument, unlike the maxRcvTime values.
            get {
                if (_UCPTtempHyst_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTtempHyst_BV.Value);
            }
            // Stores the float, which CheckRules then checks against the BaseValue's own range.
            set {
                if (_UCPTtempHyst_BV != null)
                    _UCPTtempHyst_BV.Value = value;
            }
        }

        public bool UCPTtempHyst_IsAvailable {
            get { return _UCPTtempHyst_BV != null; }
        }

        /// <summary>
        /// Minimum allowed hysteresis, or 0 when the property was not loaded.
        /// </summary>
        public float UCPTtempHyst_MinValue {
            get {
                if (_UCPTtempHyst_BV == null)
                    return 0;
                return _UCPTtempHyst_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum allowed hysteresis, or 0 when absent.
        /// </summary>
        public float UCPTtempHyst_MaxValue {
            get {
                if (_UCPTtempHyst_BV == null)
                    return 0;
                return _UCPTtempHyst_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPTtempHyst_NullValue {
            get {
                if (_UCPTtempHyst_BV == null)
                    return 0;
                return _UCPTtempHyst_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPTtempHyst_Step {
            get {
                if (_UCPTtempHyst_BV == null)
                    return 1f;
                return _UCPTtempHyst_BV.Step;
            }
        }

        /// <summary>
        /// None when absent, otherwise the BaseValue's own permission.
        /// </summary>
        public Enums.DataAccess UCPTtempHyst_AccessPermission {
            get {
                if (_UCPTtempHyst_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTtempHyst_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Throws NullReferenceException if UCPTtempHyst was not loaded.
        /// </summary>
        public ValteVelFunctionEntity UCPTtempHyst_FunctionEntity {
            get {
                return (_UCPTtempHyst_BV.FunctionEntity);
            }
        }
        #endregion

        #region SCPTsetPnts_Occupied_Heat

        /// <summary>
        /// Zugriff auf SCPTsetPnts_Occupied_Heat, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float SCPTsetPnts_Occupied_Heat {
            // Returns 0 when absent. CheckRules compares this getter's result with
            // SCPTsetPnts_Occupied_Cool, so the two accessors, not the raw values, decide the
            // ordering rule.
            get {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                    return 0;
                return Convert.ToSingle(_SCPTsetPnts_Occupied_Heat_BV.Value);
            }
            // Changing this can break the Cool-above-Heat rule. For example, setting Heat to 24
            // while Cool is 23 makes IsValid false on its next read.
            set {
                if (_SCPTsetPnts_Occupied_Heat_BV != null)
                    _SCPTsetPnts_Occupied_Heat_BV.Value = value;
            }
        }

        public bool SCPTsetPnts_Occupied_Heat_IsAvailable {
            get { return _SCPTsetPnts_Occupied_Heat_BV != null; }
        }

        /// <summary>
        /// Lower bound for the heat setpoint, or 0 when position 3 of the list was missing.
        /// </summary>
        public float SCPTsetPnts_Occupied_Heat_MinValue {
            get {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                    return 0;
                return _SCPTsetPnts_Occupied_Heat_BV.MinValue;
            }
        }

        /// <summary>
        /// Upper bound for the heat setpoint, or 0 when absent.
        /// </summary>
        public float SCPTsetPnts_Occupied_Heat_MaxValue {
            get {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                    return 0;
                return _SCPTsetPnts_Occupied_Heat_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float SCPTsetPnts_Occupied_Heat_NullValue {
            get {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                    return 0;
                return _SCPTsetPnts_Occupied_Heat_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float SCPTsetPnts_Occupied_Heat_Step {
            get {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                    return 1f;
                return _SCPTsetPnts_Occupied_Heat_BV.Step;
            }
        }

        /// <summary>
        /// This member's permission is exposed to callers, but SaveLNSEntities decides on the
        /// setpoint list's permission instead.
        /// </summary>
        public Enums.DataAccess SCPTsetPnts_Occupied_Heat_AccessPermission {
            get {
                if (_SCPTsetPnts_Occupied_Heat_BV == null)
                    return Enums.DataAccess.None;
                return _SCPTsetPnts_Occupied_Heat_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check SCPTsetPnts_Occupied_Heat_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity SCPTsetPnts_Occupied_Heat_FunctionEntity {
            get {
                return (_SCPTsetPnts_Occupied_Heat_BV.FunctionEntity);
            }
        }
        #endregion

        #region SCPTsetPnts_Occupied_Cool

        /// <summary>
        /// Zugriff auf SCPTsetPnts_Occupied_Cool, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float SCPTsetPnts_Occupied_Cool {
            // Returns 0 when absent. The ordering rule runs only when both setpoint fields are
            // non-null, so this default never takes part in it.
            get {
                if (_SCPTsetPnts_Occupied_Cool_BV == null)
                    return 0;
                return Convert.ToSingle(_SCPTsetPnts_Occupied_Cool_BV.Value);
            }
            // Setting Cool equal to Heat fails validation, because CheckRules rejects Cool <=
            // Heat: Heat 21 with Cool 21 adds message key 40.
            set {
                if (_SCPTsetPnts_Occupied_Cool_BV != null)
                    _SCPTsetPnts_Occupied_Cool_BV.Value = value;
            }
        }

        public bool SCPTsetPnts_Occupied_Cool_IsAvailable {
            get { return _SCPTsetPnts_Occupied_Cool_BV != null; }
        }

        /// <summary>
        /// Lower bound for the cool setpoint, or 0 when position 0 was missing.
        /// </summary>
        public float SCPTsetPnts_Occupied_Cool_MinValue {
            get {
                if (_SCPTsetPnts_Occupied_Cool_BV == null)
                    return 0;
                return _SCPTsetPnts_Occupied_Cool_BV.MinValue;
            }
        }
        /// <summary>
        /// Upper bound, or 0 when absent.
        /// </summary>
        public float SCPTsetPnts_Occupied_Cool_MaxValue {
            get {
                if (_SCPTsetPnts_Occupied_Cool_BV == null)
                    return 0;
                return _SCPTsetPnts_Occupied_Cool_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float SCPTsetPnts_Occupied_Cool_NullValue {
            get {
                if (_SCPTsetPnts_Occupied_Cool_BV == null)
                    return 0;
                return _SCPTsetPnts_Occupied_Cool_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float SCPTsetPnts_Occupied_Cool_Step {
            get {
                if (_SCPTsetPnts_Occupied_Cool_BV == null)
                    return 1f;
                return _SCPTsetPnts_Occupied_Cool_BV.Step;
            }
        }

        /// <summary>
        /// As with the heat setpoint, saving goes by the list's permission, not this one.
        /// </summary>
        public Enums.DataAccess SCPTsetPnts_Occupied_Cool_AccessPermission {
            get {
                if (_SCPTsetPnts_Occupied_Cool_BV == null)
                    return Enums.DataAccess.None;
                return _SCPTsetPnts_Occupied_Cool_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check SCPTsetPnts_Occupied_Cool_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity SCPTsetPnts_Occupied_Cool_FunctionEntity {
            get {
                return (_SCPTsetPnts_Occupied_Cool_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTluxHystHigh

        /// <summary>
        /// Zugriff auf UCPTluxHystHigh, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTluxHystHigh {
            // Returns 0 when absent. CheckRules uses this getter in the rule that High must exceed
            // Low.
            get {
                if (_UCPTluxHystHigh_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTluxHystHigh_BV.Value);
            }
            // For example, High 300 with Low 300 fails that rule and adds message key 41, while
            // High 301 passes.
            set {
                if (_UCPTluxHystHigh_BV != null)
                    _UCPTluxHystHigh_BV.Value = value;
            }
        }

        public bool UCPTluxHystHigh_IsAvailable {
            get { return _UCPTluxHystHigh_BV != null; }
        }

        /// <summary>
        /// Minimum of the high threshold, or 0 when absent.
        /// </summary>
        public float UCPTluxHystHigh_MinValue {
            get {
                if (_UCPTluxHystHigh_BV == null)
                    return 0;
                return _UCPTluxHystHigh_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum of the high threshold, or 0 when absent.
        /// </summary>
        public float UCPTluxHystHigh_MaxValue {
            get {
                if (_UCPTluxHystHigh_BV == null)
                    return 0;
                return _UCPTluxHystHigh_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPTluxHystHigh_NullValue {
            get {
                if (_UCPTluxHystHigh_BV == null)
                    return 0;
                return _UCPTluxHystHigh_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPTluxHystHigh_Step {
            get {
                if (_UCPTluxHystHigh_BV == null)
                    return 1f;
                return _UCPTluxHystHigh_BV.Step;
            }
        }

        /// <summary>
        /// Gates the write in SaveLNSEntities.
        /// </summary>
        public Enums.DataAccess UCPTluxHystHigh_AccessPermission {
            get {
                if (_UCPTluxHystHigh_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTluxHystHigh_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTluxHystHigh_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTluxHystHigh_FunctionEntity {
            get {
                return (_UCPTluxHystHigh_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTluxHystLow

        /// <summary>
        /// Zugriff auf UCPTluxHystLow, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTluxHystLow {
            // Returns 0 when absent. It is compared against UCPTluxHystHigh only when both fields
            // are loaded.
            get {
                if (_UCPTluxHystLow_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTluxHystLow_BV.Value);
            }
            // Raising Low to or above High makes the next IsValid read false.
            set {
                if (_UCPTluxHystLow_BV != null)
                    _UCPTluxHystLow_BV.Value = value;
            }
        }

        public bool UCPTluxHystLow_IsAvailable {
            get { return _UCPTluxHystLow_BV != null; }
        }

        /// <summary>
        /// Minimum of the low threshold, or 0 when absent.
        /// </summary>
        public float UCPTluxHystLow_MinValue {
            get {
                if (_UCPTluxHystLow_BV == null)
                    return 0;
                return _UCPTluxHystLow_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum, or 0 when absent.
        /// </summary>
        public float UCPTluxHystLow_MaxValue {
            get {
                if (_UCPTluxHystLow_BV == null)
                    return 0;
                return _UCPTluxHystLow_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPTluxHystLow_NullValue {
            get {
                if (_UCPTluxHystLow_BV == null)
                    return 0;
                return _UCPTluxHystLow_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPTluxHystLow_Step {
            get {
                if (_UCPTluxHystLow_BV == null)
                    return 1f;
                return _UCPTluxHystLow_BV.Step;
            }
        }

        /// <summary>
        /// Gates the write in SaveLNSEntities.
        /// </summary>
        public Enums.DataAccess UCPTluxHystLow_AccessPermission {
            get {
                if (_UCPTluxHystLow_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTluxHystLow_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTluxHystLow_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTluxHystLow_FunctionEntity {
            get {
                return (_UCPTluxHystLow_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPThystOnDelay

        /// <summary>
        /// Zugriff auf UCPThystOnDelay, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThystOnDelay {
            // Returns 0 when absent, otherwise the stored value converted to float.
            get {
                if (_UCPThystOnDelay_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPThystOnDelay_BV.Value);
            }
            // The value is stored without a range check; the range is enforced only when IsValid
            // runs CheckRules.
            set {
                if (_UCPThystOnDelay_BV != null)
                    _UCPThystOnDelay_BV.Value = value;
            }
        }

        public bool UCPThystOnDelay_IsAvailable {
            get { return _UCPThystOnDelay_BV != null; }
        }

        /// <summary>
        /// Minimum on-delay, or 0 when absent.
        /// </summary>
        public float UCPThystOnDelay_MinValue {
            get {
                if (_UCPThystOnDelay_BV == null)
                    return 0;
                return _UCPThystOnDelay_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum, or 0 when absent.
        /// </summary>
        public float UCPThystOnDelay_MaxValue {
            get {
                if (_UCPThystOnDelay_BV == null)
                    return 0;
                return _UCPThystOnDelay_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPThystOnDelay_NullValue {
            get {
                if (_UCPThystOnDelay_BV == null)
                    return 0;
                return _UCPThystOnDelay_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPThystOnDelay_Step {
            get {
                if (_UCPThystOnDelay_BV == null)
                    return 1f;
                return _UCPThystOnDelay_BV.Step;
            }
        }

        /// <summary>
        /// Gates the write in SaveLNSEntities.
        /// </summary>
        public Enums.DataAccess UCPThystOnDelay_AccessPermission {
            get {
                if (_UCPThystOnDelay_BV == null)
                    return Enums.DataAccess.None;
                return _UCPThystOnDelay_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPThystOnDelay_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPThystOnDelay_FunctionEntity {
            get {
                return (_UCPThystOnDelay_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPThystOffDelay

        /// <summary>
        /// Zugriff auf UCPThystOffDelay, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPThystOffDelay {
            // Returns 0 when absent, otherwise the stored value converted to float.
            get {
                if (_UCPThystOffDelay_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPThystOffDelay_BV.Value);
            }
            // As with the on-delay, a write here is validated only later, by CheckRules.
            set {
                if (_UCPThystOffDelay_BV != null)
                    _UCPThystOffDelay_BV.Value = value;
            }
        }

        public bool UCPThystOffDelay_IsAvailable {
            get { return _UCPThystOffDelay_BV != null; }
        }

        /// <summary>
        /// Minimum off-delay, or 0 when absent.
        /// </summary>
        public float UCPThystOffDelay_MinValue {
            get {
                if (_UCPThystOffDelay_BV == null)
                    return 0;
                return _UCPThystOffDelay_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum, or 0 when absent.
        /// </summary>
        public float UCPThystOffDelay_MaxValue {
            get {
                if (_UCPThystOffDelay_BV == null)
                    return 0;
                return _UCPThystOffDelay_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPThystOffDelay_NullValue {
            get {
                if (_UCPThystOffDelay_BV == null)
                    return 0;
                return _UCPThystOffDelay_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPThystOffDelay_Step {
            get {
                if (_UCPThystOffDelay_BV == null)
                    return 1f;
                return _UCPThystOffDelay_BV.Step;
            }
        }

        /// <summary>
        /// Gates the write in SaveLNSEntities.
        /// </summary>
        public Enums.DataAccess UCPThystOffDelay_AccessPermission {
            get {
                if (_UCPThystOffDelay_BV == null)
                    return Enums.DataAccess.None;
                return _UCPThystOffDelay_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPThystOffDelay_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPThystOffDelay_FunctionEntity {
            get {
                return (_UCPThystOffDelay_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTthermoCtrlConfig_Heat_Function

        /// <summary>
        /// Zugriff auf UCPTthermoCtrlConfig_Heat_Function, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTthermoCtrlConfig_Heat_Function {
            // Defaults to 255 when position 0 is missing, matching the value UCPTconfigState
            // returns when absent. The Function members expose no range metadata and are not
            // range-checked.
            get {
                byte retVal = 255;
                if (_UCPTthermoCtrlConfig_Heat_Function_BV != null)
                    retVal = Convert.ToByte(_UCPTthermoCtrlConfig_Heat_Function_BV.Value);
                return retVal;
            }
            // The byte goes straight into the list element's value. It is persisted only when the
            // thermo control list's own permission is Save.
            set {
                if (_UCPTthermoCtrlConfig_Heat_Function_BV != null)
                    _UCPTthermoCtrlConfig_Heat_Function_BV.Value = value;
            }
        }

        public bool UCPTthermoCtrlConfig_Heat_Function_IsAvailable {
            get { return _UCPTthermoCtrlConfig_Heat_Function_BV != null; }
        }

        /// <summary>
        /// Exposed to callers only. SaveLNSEntities looks at the list's permission instead.
        /// </summary>
        public Enums.DataAccess UCPTthermoCtrlConfig_Heat_Function_AccessPermission {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Function_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTthermoCtrlConfig_Heat_Function_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTthermoCtrlConfig_Heat_Function_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTthermoCtrlConfig_Heat_Function_FunctionEntity {
            get {
                return (_UCPTthermoCtrlConfig_Heat_Function_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTthermoCtrlConfig_Heat_Setting

        /// <summary>
        /// Zugriff auf UCPTthermoCtrlConfig_Heat_Setting, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTthermoCtrlConfig_Heat_Setting {
            // Returns 0 when position 1 is missing. CheckRules range-checks it with message key
            // 33.
            get {
                if (_UCPTthermoCtrlConfig_Heat_Setting_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTthermoCtrlConfig_Heat_Setting_BV.Value);
            }
            // Persisted only through the list save.
            set {
                if (_UCPTthermoCtrlConfig_Heat_Setting_BV != null)
                    _UCPTthermoCtrlConfig_Heat_Setting_BV.Value = value;
            }
        }

        public bool UCPTthermoCtrlConfig_Heat_Setting_IsAvailable {
            get { return _UCPTthermoCtrlConfig_Heat_Setting_BV != null; }
        }

        /// <summary>
        /// Minimum for position 1, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Heat_Setting_MinValue {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Setting_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Heat_Setting_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Heat_Setting_MaxValue {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Setting_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Heat_Setting_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Heat_Setting_NullValue {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Setting_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Heat_Setting_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Heat_Setting_Step {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Setting_BV == null)
                    return 1f;
                return _UCPTthermoCtrlConfig_Heat_Setting_BV.Step;
            }
        }

        /// <summary>
        /// Not consulted by SaveLNSEntities, which reads the list's permission.
        /// </summary>
        public Enums.DataAccess UCPTthermoCtrlConfig_Heat_Setting_AccessPermission {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Setting_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTthermoCtrlConfig_Heat_Setting_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTthermoCtrlConfig_Heat_Setting_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTthermoCtrlConfig_Heat_Setting_FunctionEntity {
            get {
                return (_UCPTthermoCtrlConfig_Heat_Setting_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTthermoCtrlConfig_Heat_Rotation

        /// <summary>
        /// Zugriff auf UCPTthermoCtrlConfig_Heat_Rotation, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTthermoCtrlConfig_Heat_Rotation {
            // Returns 0 when position 2 is missing. CheckRules range-checks it with message key
            // 34.
            get {
                if (_UCPTthermoCtrlConfig_Heat_Rotation_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTthermoCtrlConfig_Heat_Rotation_BV.Value);
            }
            // Persisted only through the list save.
            set {
                if (_UCPTthermoCtrlConfig_Heat_Rotation_BV != null)
                    _UCPTthermoCtrlConfig_Heat_Rotation_BV.Value = value;
            }
        }

        public bool UCPTthermoCtrlConfig_Heat_Rotation_IsAvailable {
            get { return _UCPTthermoCtrlConfig_Heat_Rotation_BV != null; }
        }

        /// <summary>
        /// Minimum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Heat_Rotation_MinValue {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Rotation_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Heat_Rotation_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Heat_Rotation_MaxValue {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Rotation_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Heat_Rotation_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Heat_Rotation_NullValue {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Rotation_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Heat_Rotation_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Heat_Rotation_Step {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Rotation_BV == null)
                    return 1f;
                return _UCPTthermoCtrlConfig_Heat_Rotation_BV.Step;
            }
        }

        /// <summary>
        /// Informational. The save decision uses the list's permission.
        /// </summary>
        public Enums.DataAccess UCPTthermoCtrlConfig_Heat_Rotation_AccessPermission {
            get {
                if (_UCPTthermoCtrlConfig_Heat_Rotation_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTthermoCtrlConfig_Heat_Rotation_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTthermoCtrlConfig_Heat_Rotation_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTthermoCtrlConfig_Heat_Rotation_FunctionEntity {
            get {
                return (_UCPTthermoCtrlConfig_Heat_Rotation_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTthermoCtrlConfig_Cool_Function

        /// <summary>
        /// Zugriff auf UCPTthermoCtrlConfig_Cool_Function, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTthermoCtrlConfig_Cool_Function {
            // Defaults to 255 when position 3 is missing, the same default as the other two
            // Function members.
            get {
                byte retVal = 255;
                if (_UCPTthermoCtrlConfig_Cool_Function_BV != null)
                    retVal = Convert.ToByte(_UCPTthermoCtrlConfig_Cool_Function_BV.Value);
                return retVal;
            }
            // Persisted only through the list save.
            set {
                if (_UCPTthermoCtrlConfig_Cool_Function_BV != null)
                    _UCPTthermoCtrlConfig_Cool_Function_BV.Value = value;
            }
        }

        public bool UCPTthermoCtrlConfig_Cool_Function_IsAvailable {
            get { return _UCPTthermoCtrlConfig_Cool_Function_BV != null; }
        }

        /// <summary>
        /// Informational. The save decision uses the list's permission.
        /// </summary>
        public Enums.DataAccess UCPTthermoCtrlConfig_Cool_Function_AccessPermission {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Function_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTthermoCtrlConfig_Cool_Function_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTthermoCtrlConfig_Cool_Function_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTthermoCtrlConfig_Cool_Function_FunctionEntity {
            get {
                return (_UCPTthermoCtrlConfig_Cool_Function_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTthermoCtrlConfig_Cool_Setting

        /// <summary>
        /// Zugriff auf UCPTthermoCtrlConfig_Cool_Setting, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTthermoCtrlConfig_Cool_Setting {
            // Returns 0 when position 4 is missing. CheckRules range-checks it with message key
            // 35.
            get {
                if (_UCPTthermoCtrlConfig_Cool_Setting_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTthermoCtrlConfig_Cool_Setting_BV.Value);
            }
            // Persisted only through the list save.
            set {
                if (_UCPTthermoCtrlConfig_Cool_Setting_BV != null)
                    _UCPTthermoCtrlConfig_Cool_Setting_BV.Value = value;
            }
        }

        public bool UCPTthermoCtrlConfig_Cool_Setting_IsAvailable {
            get { return _UCPTthermoCtrlConfig_Cool_Setting_BV != null; }
        }

        /// <summary>
        /// Minimum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Cool_Setting_MinValue {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Setting_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Cool_Setting_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Cool_Setting_MaxValue {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Setting_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Cool_Setting_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Cool_Setting_NullValue {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Setting_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Cool_Setting_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Cool_Setting_Step {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Setting_BV == null)
                    return 1f;
                return _UCPTthermoCtrlConfig_Cool_Setting_BV.Step;
            }
        }

        /// <summary>
        /// Informational. The save decision uses the list's permission.
        /// </summary>
        public Enums.DataAccess UCPTthermoCtrlConfig_Cool_Setting_AccessPermission {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Setting_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTthermoCtrlConfig_Cool_Setting_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTthermoCtrlConfig_Cool_Setting_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTthermoCtrlConfig_Cool_Setting_FunctionEntity {
            get {
                return (_UCPTthermoCtrlConfig_Cool_Setting_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTthermoCtrlConfig_Cool_Rotation

        /// <summary>
        /// Zugriff auf UCPTthermoCtrlConfig_Cool_Rotation, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTthermoCtrlConfig_Cool_Rotation {
            // Returns 0 when position 5 is missing. CheckRules range-checks it with message key
            // 36.
            get {
                if (_UCPTthermoCtrlConfig_Cool_Rotation_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTthermoCtrlConfig_Cool_Rotation_BV.Value);
            }
            // Persisted only through the list save.
            set {
                if (_UCPTthermoCtrlConfig_Cool_Rotation_BV != null)
                    _UCPTthermoCtrlConfig_Cool_Rotation_BV.Value = value;
            }
        }

        public bool UCPTthermoCtrlConfig_Cool_Rotation_IsAvailable {
            get { return _UCPTthermoCtrlConfig_Cool_Rotation_BV != null; }
        }

        /// <summary>
        /// Minimum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Cool_Rotation_MinValue {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Rotation_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Cool_Rotation_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Cool_Rotation_MaxValue {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Rotation_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Cool_Rotation_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Cool_Rotation_NullValue {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Rotation_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Cool_Rotation_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Cool_Rotation_Step {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Rotation_BV == null)
                    return 1f;
                return _UCPTthermoCtrlConfig_Cool_Rotation_BV.Step;
            }
        }

        /// <summary>
        /// Informational. The save decision uses the list's permission.
        /// </summary>
        public Enums.DataAccess UCPTthermoCtrlConfig_Cool_Rotation_AccessPermission {
            get {
                if (_UCPTthermoCtrlConfig_Cool_Rotation_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTthermoCtrlConfig_Cool_Rotation_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTthermoCtrlConfig_Cool_Rotation_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTthermoCtrlConfig_Cool_Rotation_FunctionEntity {
            get {
                return (_UCPTthermoCtrlConfig_Cool_Rotation_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTthermoCtrlConfig_Off_Function

        /// <summary>
        /// Zugriff auf UCPTthermoCtrlConfig_Off_Function, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTthermoCtrlConfig_Off_Function {
            // Defaults to 255 when position 6 is missing. Convert.ToByte throws for a stored value
            // outside 0 to 255.
            get {
                byte retVal = 255;
                if (_UCPTthermoCtrlConfig_Off_Function_BV != null)
                    retVal =Convert.ToByte(_UCPTthermoCtrlConfig_Off_Function_BV.Value);
                return retVal;
            }
            // Persisted only through the list save.
            set {
                if (_UCPTthermoCtrlConfig_Off_Function_BV != null)
                    _UCPTthermoCtrlConfig_Off_Function_BV.Value = value;
            }
        }

        public bool UCPTthermoCtrlConfig_Off_Function_IsAvailable {
            get { return _UCPTthermoCtrlConfig_Off_Function_BV != null; }
        }

        /// <summary>
        /// Informational. The save decision uses the list's permission.
        /// </summary>
        public Enums.DataAccess UCPTthermoCtrlConfig_Off_Function_AccessPermission {
            get {
                if (_UCPTthermoCtrlConfig_Off_Function_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTthermoCtrlConfig_Off_Function_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTthermoCtrlConfig_Off_Function_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTthermoCtrlConfig_Off_Function_FunctionEntity {
            get {
                return (_UCPTthermoCtrlConfig_Off_Function_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTthermoCtrlConfig_Off_Setting

        /// <summary>
        /// Zugriff auf UCPTthermoCtrlConfig_Off_Setting, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTthermoCtrlConfig_Off_Setting {
            // Returns 0 when position 7 is missing. CheckRules range-checks it with message key
            // 37.
            get {
                if (_UCPTthermoCtrlConfig_Off_Setting_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTthermoCtrlConfig_Off_Setting_BV.Value);
            }
            // Persisted only through the list save.
            set {
                if (_UCPTthermoCtrlConfig_Off_Setting_BV != null)
                    _UCPTthermoCtrlConfig_Off_Setting_BV.Value = value;
            }
        }

        public bool UCPTthermoCtrlConfig_Off_Setting_IsAvailable {
            get { return _UCPTthermoCtrlConfig_Off_Setting_BV != null; }
        }

        /// <summary>
        /// Minimum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Off_Setting_MinValue {
            get {
                if (_UCPTthermoCtrlConfig_Off_Setting_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Off_Setting_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Off_Setting_MaxValue {
            get {
                if (_UCPTthermoCtrlConfig_Off_Setting_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Off_Setting_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Off_Setting_NullValue {
            get {
                if (_UCPTthermoCtrlConfig_Off_Setting_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Off_Setting_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Off_Setting_Step {
            get {
                if (_UCPTthermoCtrlConfig_Off_Setting_BV == null)
                    return 1f;
                return _UCPTthermoCtrlConfig_Off_Setting_BV.Step;
            }
        }

        /// <summary>
        /// Informational. The save decision uses the list's permission.
        /// </summary>
        public Enums.DataAccess UCPTthermoCtrlConfig_Off_Setting_AccessPermission {
            get {
                if (_UCPTthermoCtrlConfig_Off_Setting_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTthermoCtrlConfig_Off_Setting_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTthermoCtrlConfig_Off_Setting_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTthermoCtrlConfig_Off_Setting_FunctionEntity {
            get {
                return (_UCPTthermoCtrlConfig_Off_Setting_BV.FunctionEntity);
            }
        }
        #endregion

        #region UCPTthermoCtrlConfig_Off_Rotation

        /// <summary>
        /// Zugriff auf UCPTthermoCtrlConfig_Off_Rotation, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTthermoCtrlConfig_Off_Rotation {
            // Returns 0 when position 8 is missing. CheckRules range-checks it with message key
            // 38, the last of the thermo control checks.
            get {
                if (_UCPTthermoCtrlConfig_Off_Rotation_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTthermoCtrlConfig_Off_Rotation_BV.Value);
            }
            // Persisted only through the list save.
            set {
                if (_UCPTthermoCtrlConfig_Off_Rotation_BV != null)
                    _UCPTthermoCtrlConfig_Off_Rotation_BV.Value = value;
            }
        }

        public bool UCPTthermoCtrlConfig_Off_Rotation_IsAvailable {
            get { return _UCPTthermoCtrlConfig_Off_Rotation_BV != null; }
        }

        /// <summary>
        /// Minimum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Off_Rotation_MinValue {
            get {
                if (_UCPTthermoCtrlConfig_Off_Rotation_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Off_Rotation_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Off_Rotation_MaxValue {
            get {
                if (_UCPTthermoCtrlConfig_Off_Rotation_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Off_Rotation_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Off_Rotation_NullValue {
            get {
                if (_UCPTthermoCtrlConfig_Off_Rotation_BV == null)
                    return 0;
                return _UCPTthermoCtrlConfig_Off_Rotation_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float UCPTthermoCtrlConfig_Off_Rotation_Step {
            get {
                if (_UCPTthermoCtrlConfig_Off_Rotation_BV == null)
                    return 1f;
                return _UCPTthermoCtrlConfig_Off_Rotation_BV.Step;
            }
        }

        /// <summary>
        /// Informational. The save decision uses the list's permission.
        /// </summary>
        public Enums.DataAccess UCPTthermoCtrlConfig_Off_Rotation_AccessPermission {
            get {
                if (_UCPTthermoCtrlConfig_Off_Rotation_BV == null)
                    return Enums.DataAccess.None;
                return _UCPTthermoCtrlConfig_Off_Rotation_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check UCPTthermoCtrlConfig_Off_Rotation_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTthermoCtrlConfig_Off_Rotation_FunctionEntity {
            get {
                return (_UCPTthermoCtrlConfig_Off_Rotation_BV.FunctionEntity);
            }
        }
        #endregion

        #region NvoThSetting__SCPTmaxSendTime

        /// <summary>
        /// Zugriff auf NvoThSetting__SCPTmaxSendTime, wenn vorhanden.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoThSetting__SCPTmaxSendTime {
            // Returns 0 when NvoThSetting was not found. Its range check is the last one
            // CheckRules runs.
            get {
                if (_NvoThSetting__SCPTmaxSendTime_BV == null)
                    return 0;
                return Convert.ToSingle(_NvoThSetting__SCPTmaxSendTime_BV.Value);
            }
            // A write while the variable is absent is dropped silently.
            set {
                if (_NvoThSetting__SCPTmaxSendTime_BV != null)
                    _NvoThSetting__SCPTmaxSendTime_BV.Value = value;
            }
        }

        public bool NvoThSetting__SCPTmaxSendTime_IsAvailable {
            get { return _NvoThSetting__SCPTmaxSendTime_BV != null; }
        }

        /// <summary>
        /// Minimum, or 0 when absent.
        /// </summary>
        public float NvoThSetting__SCPTmaxSendTime_MinValue {
            get {
                if (_NvoThSetting__SCPTmaxSendTime_BV == null)
                    return 0;
                return _NvoThSetting__SCPTmaxSendTime_BV.MinValue;
            }
        }

        /// <summary>
        /// Maximum, or 0 when absent.
        /// </summary>
        public float NvoThSetting__SCPTmaxSendTime_MaxValue {
            get {
                if (_NvoThSetting__SCPTmaxSendTime_BV == null)
                    return 0;
                return _NvoThSetting__SCPTmaxSendTime_BV.MaxValue;
            }
        }

        /// <summary>
        /// Null value, or 0 when absent.
        /// </summary>
        public float NvoThSetting__SCPTmaxSendTime_NullValue {
            get {
                if (_NvoThSetting__SCPTmaxSendTime_BV == null)
                    return 0;
                return _NvoThSetting__SCPTmaxSendTime_BV.NullValue;
            }
        }

        /// <summary>
        /// Step of 1 when absent.
        /// </summary>
        public float NvoThSetting__SCPTmaxSendTime_Step {
            get {
                if (_NvoThSetting__SCPTmaxSendTime_BV == null)
                    return 1f;
                return _NvoThSetting__SCPTmaxSendTime_BV.Step;
            }
        }

        /// <summary>
        /// Gates the write in SaveLNSEntities; None when the variable is absent.
        /// </summary>
        public Enums.DataAccess NvoThSetting__SCPTmaxSendTime_AccessPermission {
            get {
                if (_NvoThSetting__SCPTmaxSendTime_BV == null)
                    return Enums.DataAccess.None;
                return _NvoThSetting__SCPTmaxSendTime_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Unguarded. Check NvoThSetting__SCPTmaxSendTime_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity NvoThSetting__SCPTmaxSendTime_FunctionEntity {
            get {
                return (_NvoThSetting__SCPTmaxSendTime_BV.FunctionEntity);
            }
        }
        #endregion

        #region public Validations

        /// <summary>
        /// Runs CheckRules anew on every read, so read IsValid before BrokenRules to get messages
        /// that match the current values. Because the fit check can rewrite UCPTconfigState,
        /// reading IsValid can change data.
        /// </summary>
        public bool IsValid {
            get { return CheckRules(); }
        }

        #region BrokenRules

        /// <summary>
        /// Replaced with a new list at the start of every CheckRules run. A reference obtained from
        /// BrokenRules earlier keeps the old messages and does not see new ones.
        /// </summary>
        private List<string> _brokenRules = new List<string>();
        public List<string> BrokenRules {
            get { return _brokenRules; }
        }

        #endregion

        #endregion

        #region private Validations

        /// <summary>
        /// Checks every rule instead of stopping at the first failure, so one call collects all
        /// messages. Each failed range check adds two entries: a value-specific message carrying
        /// the offending value, then key 2 with the valid range.
        /// </summary>
        private bool CheckRules() {
            bool isValid = true;
            _brokenRules = new List<string>();
            List<string> validRange;

            // prüfen ob das von der Software geladene Config-Plugin dem UCPTconfigState zugeordnet ist
            if (_UCPTconfigState_BV != null) {
                // When no failure is pending from FetchLNS, the fit check is repeated here. A
                // plug-in that stops fitting because of edits made after loading is then still
                // caught, and the check may set UCPTconfigState to 255.
                if (String.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                    _invalidValue_UCPTconfigState = CheckValteVelFunction();
                // A non-empty string means the plug-in did not fit. The message is built from the
                // library reference stored by CheckValteVelFunction.
                if (!String.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState)) {
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
                    // danach wieder Invalid setzen
                    _invalidValue_UCPTconfigState = String.Empty;
                    // The field was cleared just above, so the message appears once per failure.
                    // The next IsValid read runs the check again from scratch.
                    isValid = false;
                }
            }

            // --
            if (_NviThOccupancy__SCPTmaxRcvTime_BV != null) {
                // The value is read here only for the text of the message if CheckRange fails.
                object value = _NviThOccupancy__SCPTmaxRcvTime_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (! _NviThOccupancy__SCPTmaxRcvTime_BV.CheckRange(out validRange, true)) {
                    // The occupancy maxRcvTime uses message key 4 and true as the second
                    // CheckRange argument.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("4", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_NviThOutdoorLux__SCPTmaxRcvTime_BV != null) {
                // Same two-message pattern as the occupancy check.
                object value = _NviThOutdoorLux__SCPTmaxRcvTime_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (! _NviThOutdoorLux__SCPTmaxRcvTime_BV.CheckRange(out validRange, true)) {
                    // The outdoor lux maxRcvTime uses message key 7.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("7", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_UCPTtempHyst_BV != null) {
                // From here on, the device-level checks pass false as the second CheckRange
                // argument.
                object value = _UCPTtempHyst_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (! _UCPTtempHyst_BV.CheckRange(out validRange, false)) {
                    // UCPTtempHyst uses message key 11.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("11", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_SCPTsetPnts_Occupied_Heat_BV != null) {
                // The heat setpoint range is checked before the ordering rule, so an out-of-range
                // value can produce both its own pair of messages and key 40.
                object value = _SCPTsetPnts_Occupied_Heat_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (! _SCPTsetPnts_Occupied_Heat_BV.CheckRange(out validRange, false)) {
                    // The heat setpoint uses message key 15.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("15", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_SCPTsetPnts_Occupied_Cool_BV != null) {
                // The cool setpoint range is checked next.
                object value = _SCPTsetPnts_Occupied_Cool_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (! _SCPTsetPnts_Occupied_Cool_BV.CheckRange(out validRange, false)) {
                    // The cool setpoint uses message key 16.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("16", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }

            // Compares through the public getters and runs only when both setpoints exist. It
            // fails when Cool <= Heat: Heat 20 with Cool 20 fails, Heat 20 with Cool 20.5 passes.
            if (_SCPTsetPnts_Occupied_Heat_BV != null && _SCPTsetPnts_Occupied_Cool_BV != null)
                if (SCPTsetPnts_Occupied_Cool <= SCPTsetPnts_Occupied_Heat) {
                    // This rule adds a single message with no value or range attached.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("40"));
                    isValid = false;
                }

            // --
            if (_UCPTluxHystHigh_BV != null) {
                // Range check of the high lux threshold.
                object value = _UCPTluxHystHigh_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (! _UCPTluxHystHigh_BV.CheckRange(out validRange, false)) {
                    // The high threshold uses message key 24.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("24", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_UCPTluxHystLow_BV != null) {
                // Range check of the low lux threshold.
                object value = _UCPTluxHystLow_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (! _UCPTluxHystLow_BV.CheckRange(out validRange, false)) {
                    // The low threshold uses message key 26; the on-delay's key 25 comes between
                    // the two lux keys in number.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("26", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_UCPThystOnDelay_BV != null) {
                // Range check of the on-delay.
                object value = _UCPThystOnDelay_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (! _UCPThystOnDelay_BV.CheckRange(out validRange, false)) {
                    // The on-delay uses message key 25.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("25", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_UCPThystOffDelay_BV != null) {
                // Range check of the off-delay.
                object value = _UCPThystOffDelay_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (! _UCPThystOffDelay_BV.CheckRange(out validRange, false)) {
                    // The off-delay uses message key 27.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("27", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }

            // Runs only when both thresholds exist and fails on equality. For example, High 500
            // with Low 500 adds key 41.
            if (_UCPTluxHystHigh_BV != null && _UCPTluxHystLow_BV != null)
                if (UCPTluxHystHigh <= UCPTluxHystLow) {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("41"));
                    isValid = false;
                }

            // --
            if (_UCPTthermoCtrlConfig_Heat_Setting_BV != null) {
                // The thermo control checks cover only the six Setting and Rotation members, from
                // key 33 to key 38.
                object value = _UCPTthermoCtrlConfig_Heat_Setting_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (!_UCPTthermoCtrlConfig_Heat_Setting_BV.CheckRange(out validRange, false)) {
                    // The heat setting uses message key 33.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("33", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_UCPTthermoCtrlConfig_Heat_Rotation_BV != null) {
                // Range check of the heat rotation.
                object value = _UCPTthermoCtrlConfig_Heat_Rotation_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (!_UCPTthermoCtrlConfig_Heat_Rotation_BV.CheckRange(out validRange, false)) {
                    // The heat rotation uses message key 34.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("34", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_UCPTthermoCtrlConfig_Cool_Setting_BV != null) {
                // Range check of the cool setting.
                object value = _UCPTthermoCtrlConfig_Cool_Setting_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (!_UCPTthermoCtrlConfig_Cool_Setting_BV.CheckRange(out validRange, false)) {
                    // The cool setting uses message key 35.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("35", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_UCPTthermoCtrlConfig_Cool_Rotation_BV != null) {
                // Range check of the cool rotation.
                object value = _UCPTthermoCtrlConfig_Cool_Rotation_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (!_UCPTthermoCtrlConfig_Cool_Rotation_BV.CheckRange(out validRange, false)) {
                    // The cool rotation uses message key 36.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("36", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_UCPTthermoCtrlConfig_Off_Setting_BV != null) {
                // Range check of the off setting.
                object value = _UCPTthermoCtrlConfig_Off_Setting_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (!_UCPTthermoCtrlConfig_Off_Setting_BV.CheckRange(out validRange, false)) {
                    // The off setting uses message key 37.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("37", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            if (_UCPTthermoCtrlConfig_Off_Rotation_BV != null) {
                // Range check of the off rotation.
                object value = _UCPTthermoCtrlConfig_Off_Rotation_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (!_UCPTthermoCtrlConfig_Off_Rotation_BV.CheckRange(out validRange, false)) {
                    // The off rotation uses message key 38.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("38", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }
            // --
            // prüfen ob maxSendTime im gültigen Bereich

            if (_NvoThSetting__SCPTmaxSendTime_BV != null) {
                // Checked with true as the second CheckRange argument, like the maxRcvTime values.
                object value = _NvoThSetting__SCPTmaxSendTime_BV.Value;
                // prüfen, ob der wert im erlaubten Bereich ist
                if (! _NvoThSetting__SCPTmaxSendTime_BV.CheckRange(out validRange, true)) {
                    // Unlike the other value-specific messages, key 45 is formatted with true as
                    // its second argument.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validRange));
                    isValid = false;
                }
            }

            // This is false if any rule above failed, and BrokenRules then holds every message
            // added in this run.
            return isValid;
        }

        // Prüfen ob die Function-Entity passt, sollte das nicht der Fall sein, die Function auf invalid stellen
        private string CheckValteVelFunction() {

            // Stays empty when the plug-in fits or the check is skipped; otherwise it receives the
            // library reference string, which the caller uses as the failure marker.
            string enumStringValue = string.Empty;

            // jetzt zu überprüfen, ob das Plugin noch passt
            string libraryReference = Convert.ToString(_UCPTconfigState_BV.Value);
            // TryConvertToThermoControllerFunction assigns this even when conversion fails. The
            // byte cast below then passes on whatever value it left.
            Enums.ThermoControllerFunction thermoControllerFunction;
            // The conversion result decides whether the fit check below runs at all.
            bool convert = Enums.TryConvertToThermoControllerFunction(libraryReference, out thermoControllerFunction);
            // The entities are fetched before the fit check.
            // GetValteVelFunctionDeterminativeValues below reads from this object, so the order
            // matters.
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte) thermoControllerFunction, false, this, _functionsFile, _filter);

            // The fit check runs when the string did not convert or converted to something other
            // than UserDefined. Only a successfully converted UserDefined skips it and returns an
            // empty string.
            if (!convert || !thermoControllerFunction.Equals(Enums.ThermoControllerFunction.UserDefined)) {

                // Built from this object's current property values and the library reference, so a
                // value edited after loading changes the result.
                string determinativeValues = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, libraryReference);

                // prüfen ob alle bestimmenden Werte für die Funktion noch passen
                if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, libraryReference, _filter, determinativeValues)) {

                    // The original reference is kept for the message before UCPTconfigState is
                    // overwritten.
                    enumStringValue = libraryReference;
                    // setzen der UCPTconfigState auf invalid, das Ergebnis wurde oben im String (enumStringValue) gespeichert
                    UCPTconfigState = 255;
                    // Entities are fetched again for whatever UCPTconfigState now reads back after
                    // the write of 255, so the loaded entities match the invalid state.
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
                }
            }

            // Empty means no failure. FetchLNS and CheckRules both store this in
            // _invalidValue_UCPTconfigState.
            return (enumStringValue);
        }

        #endregion

        #region factories

        /// <summary>
        /// Factory and the only place FetchLNS is called. The caller's filter is passed as
        /// FetchLNS's programID, so after a successful LNS load the caller holds the program ID.
        /// The application and session passed by reference can be reused in later calls, including
        /// Save.
        /// </summary>
        public static ThermoControllerConfigurationBusiness Get(  Enums.TechType techType
                                                                , NameValueCollection initParams
                                                                , ConfigData configData
                                                                , ref object baseTechApplication
                                                                , ref object baseTechSession
                                                                , ref EntitiesDiscrepanciesState entitiesDiscrepanciesState
                                                                , ref string filter
                                                                , LoginProfile loggedUser
                                                                ) {

            // The constructor call is inside the try as well, so any failure during construction
            // or loading leaves as a wrapped ValtevelException.
            try {
                ThermoControllerConfigurationBusiness thermoControllerConfigurationBus = new ThermoControllerConfigurationBusiness();
                
                // For any other tech type nothing is loaded, and the returned instance has all
                // values absent.
                if (techType == Enums.TechType.LNS)
                    thermoControllerConfigurationBus.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);

                // The instance is returned only after FetchLNS has run the fit check, so
                // _invalidValue_UCPTconfigState already holds any failure for the first IsValid
                // read.
                return (thermoControllerConfigurationBus);
            }
            catch (Exception ex) {
                // Any failure while loading is wrapped in an ValtevelException that names this
                // method.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "ThermoControllerConfigurationBusiness.Get");
            }
        }
        #endregion

        #region Save

        /// <summary>
        /// Pass the session obtained through Get. For any tech type other than LNS the method does
        /// nothing.
        /// </summary>
        public void Save(Enums.TechType techType, ref object baseTechSession) {
            try {
                // SaveLNS itself swallows device-not-updated COM errors, so those never reach the
                // catch below.
                if (techType == Enums.TechType.LNS) {
                    // das speichert alle Mitglieder
                    SaveLNS(ref  baseTechSession);
                }
            }
            catch (Exception ex) {
                // Every other failure, including those SaveLNS rethrows after cancelling the
                // transaction, is wrapped here and names this method.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "ThermoControllerConfigurationBusiness.Save");
            }
        }
        #endregion

        #endregion

    }
}
