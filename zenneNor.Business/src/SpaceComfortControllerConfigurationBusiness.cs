/*
 * Loads a space comfort controller's configuration properties from an LNS network session and
 * wraps each one in a BaseValue or BaseLNSValueListe object held in this partial class. FetchLNS
 * gets its XML inputs from a ConfigData bundle, creates the LNS application if the caller has
 * none, opens the session, and reads the device's config properties and program ID. It then checks
 * those properties against the machine file. Every wrapper is built from the same inputs: the
 * properties, the verified set, the configuration file and the logged-in user. Structured
 * properties are split into their fields by position. Network-variable config properties are
 * handed to FetchLNS_NVsCPs, and last the program ID is stored and the configuration state is
 * checked.
 */
using System.Xml.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;

using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    public partial class SpaceComfortControllerConfigurationBusiness
    {
        #region Attributs

        #region BaseLNSValueListes

        /// <summary>
        /// Structured property lists. Each is built once per FetchLNS call, and its items are
        /// copied by index into the BaseValue fields declared below with the same prefix.
        /// </summary>
        private BaseLNSValueListe _SCPTsetPnts_BVL;
        private BaseLNSValueListe _UCPTstartOpt_BVL;
        private BaseLNSValueListe _UCPTstartOptParams_BVL;
        private BaseLNSValueListe _UCPTstartOptRates_BVL;
        private BaseLNSValueListe _UCPTfanGradiation_BVL;
        private BaseLNSValueListe _UCPTsummerComp_BVL;
        private BaseLNSValueListe _UCPTwinterComp_BVL;
        private BaseLNSValueListe _UCPTairQualParams2_BVL;
        private BaseLNSValueListe _UCPTsettingHystHigh_BVL;
        private BaseLNSValueListe _UCPTsettingHystLow_BVL;
        private BaseLNSValueListe _UCPTdischargeConfig_BVL;
        private BaseLNSValueListe _UCPTsupplyAirSeq_BVL;
        private BaseLNSValueListe _UCPTelecRegCooling_BVL;
        private BaseLNSValueListe _UCPTeconParams_BVL;
        private BaseLNSValueListe _UCPTdutyCycle_BVL;


        #endregion

        #region BaseValues

        /// <summary>
        /// Wrapper for the configuration state property. It may be null after FetchLNS, and
        /// CheckValteVelFunction is run only when it is not.
        /// </summary>
        private BaseValue _UCPTconfigState_BV;
        /// <summary>
        /// Set from configData.File4 as the first step of FetchLNS, before the session is opened.
        /// It therefore holds the new file even when a later step throws.
        /// </summary>
        private XElement _functionsFile;

        #region private BaseValue _SCPTsetPnts... 

        /// <summary>
        /// Items 0 to 5 of _SCPTsetPnts_BVL, in declaration order: the three cool setpoints take
        /// indexes 0 to 2 and the three heat setpoints take 3 to 5. Each field is null when
        /// ItemIsNotNull reports no item at its index.
        /// </summary>
        private BaseValue _SCPTsetPnts_Occupied_Cool_BV;
        private BaseValue _SCPTsetPnts_Standby_Cool_BV;
        private BaseValue _SCPTsetPnts_Unoccupied_Cool_BV;
        /// <summary>
        /// The protection setpoints are grouped with the setpoint items but are built as separate
        /// scalar properties, not taken from the list.
        /// </summary>
        private BaseValue _UCPTprotSetptCool_BV;
        private BaseValue _SCPTsetPnts_Occupied_Heat_BV;
        private BaseValue _SCPTsetPnts_Standby_Heat_BV;
        private BaseValue _SCPTsetPnts_Unoccupied_Heat_BV;
        private BaseValue _UCPTprotSetptHeat_BV;
        private BaseValue _UCPTprotSetptFrost_BV;

        #endregion
        private BaseValue _UCPToffsetOnStdby_BV;
        private BaseValue _UCPTfanOnAirSupply_BV;

        #region private BaseValue UCPTeconParams 

        /// <summary>
        /// Items 0 and 1 of _UCPTeconParams_BVL.
        /// </summary>
        private BaseValue _UCPTeconParams_Setpt_BV;
        private BaseValue _UCPTeconParams_Min_BV;

        #endregion
        private BaseValue _UCPTairQualMode_BV;
        private BaseValue _UCPTiaqSetpoint_BV;
        /// <summary>
        /// Items 0, 1 and 2 of _UCPTairQualParams2_BVL.
        /// </summary>
        private BaseValue _UCPTairQualParams2_V_Min_BV;
        private BaseValue _UCPTairQualParams2_V_Max_BV;
        private BaseValue _UCPTairQualParams2_Proportional_Gain_BV;
        private BaseValue _UCPTairQualDelay_BV;

        #region private BaseValue maxRcvTime 


        #endregion
        private BaseValue _UCPTheatXp_BV;
        private BaseValue _UCPTheatTi_BV;
        private BaseValue _UCPTheatLimitExp_BV;
        private BaseValue _UCPTheatAuxDelay_BV;
        private BaseValue _UCPTcoolXp_BV;
        private BaseValue _UCPTcoolTi_BV;
        private BaseValue _UCPTcoolLimitExp_BV;
        private BaseValue _UCPTcoolAuxDelay_BV;
        private BaseValue _UCPTcondensProt_BV;
        private BaseValue _UCPTfanOnCondens_BV;

        #region private BaseValue UCPTstartOpt 

        /// <summary>
        /// Items 0 to 3 of _UCPTstartOpt_BVL, in declaration order.
        /// </summary>
        private BaseValue _UCPTstartOpt_Mode_BV;
        private BaseValue _UCPTstartOpt_Max_Time_BV;
        private BaseValue _UCPTstartOpt_Heat_Weekend_Ext_BV;
        private BaseValue _UCPTstartOpt_Learn_Enable_BV;

        #endregion

        #region private BaseValue UCPTstartOptParams 

        /// <summary>
        /// Items 0 to 3 of the optional _UCPTstartOptParams_BVL. When the device cannot reach that
        /// property, FetchLNS does not assign these fields, so they keep whatever value they
        /// already held (null if they were never set).
        /// </summary>
        private BaseValue _UCPTstartOptParams_HeatRate_LowTemp_BV;
        private BaseValue _UCPTstartOptParams_HeatRate_HighTemp_BV;
        private BaseValue _UCPTstartOptParams_CoolRate_LowTemp_BV;
        private BaseValue _UCPTstartOptParams_CoolRate_HighTemp_BV;

        #endregion

        #region private BaseValue UCPTstartOptRates 

        /// <summary>
        /// Items 0 and 1 of _UCPTstartOptRates_BVL.
        /// </summary>
        private BaseValue _UCPTstartOptRates_HeatRate_BV;
        private BaseValue _UCPTstartOptRates_CoolRate_BV;

        #endregion
        private BaseValue _UCPTnightPrgMode_BV;
        private BaseValue _UCPTdeltaTempNightP_BV;
        private BaseValue _UCPTfanOnNightPurge_BV;

        #region private BaseValue UCPTsettingHysts 

        /// <summary>
        /// The high and low hysteresis lists have the same layout: index 0 is Function, 1 is
        /// Setting and 2 is Rotation.
        /// </summary>
        private BaseValue _UCPTsettingHystHigh_Function_BV;
        private BaseValue _UCPTsettingHystHigh_Setting_BV;
        private BaseValue _UCPTsettingHystHigh_Rotation_BV;
        private BaseValue _UCPTsettingHystLow_Function_BV;
        private BaseValue _UCPTsettingHystLow_Setting_BV;
        private BaseValue _UCPTsettingHystLow_Rotation_BV;

        #endregion
        private BaseValue _UCPTfanMode_BV;
        private BaseValue _UCPTdiscLevels_BV;
        private BaseValue _UCPTminRuntime_BV;
        private BaseValue _UCPTfanHyst_BV;

        #region private BaseValue UCPTfanGradiation 

        /// <summary>
        /// Items 0 to 3 of _UCPTfanGradiation_BVL; the hysteresis value comes last, at index 3.
        /// </summary>
        private BaseValue _UCPTfanGradiation_Stage1_BV;
        private BaseValue _UCPTfanGradiation_Stage2_BV;
        private BaseValue _UCPTfanGradiation_Stage3_BV;
        private BaseValue _UCPTfanGradiation_Hyst_BV;

        #endregion

        #region private BaseValue UCPTsummerComp 

        /// <summary>
        /// Items 0 to 2 of _UCPTsummerComp_BVL. The winter fields below use the same layout in
        /// _UCPTwinterComp_BVL.
        /// </summary>
        private BaseValue _UCPTsummerComp_Min_Temp_BV;
        private BaseValue _UCPTsummerComp_Max_Temp_BV;
        private BaseValue _UCPTsummerComp_Max_Offset_BV;

        #endregion

        #region private BaseValue UCPTwinterComp 

        private BaseValue _UCPTwinterComp_Min_Temp_BV;
        private BaseValue _UCPTwinterComp_Max_Temp_BV;
        private BaseValue _UCPTwinterComp_Max_Offset_BV;

        #endregion
        private BaseValue _UCPTwinterCompLvl_BV;
        private BaseValue _SCPTbypassTime_BV;

        #region private BaseValue dutyCyce's 

        /// <summary>
        /// Items 0 to 3 of _UCPTdutyCycle_BVL, in declaration order.
        /// </summary>
        private BaseValue _UCPTdutyCycle_OnTime_BV;
        private BaseValue _UCPTdutyCycle_OccOffTime_BV;
        private BaseValue _UCPTdutyCycle_UnoccOffTime_BV;
        private BaseValue _UCPTdutyCycle_RunLevel_BV;

        #endregion
        private BaseValue _SCPTminDeltaLevel_BV;

        #region private BaseLNSSCPTnvTypeListe _NvoScHeatOutput__SCPTnvTypeListe


        #endregion

        #region private BaseLNSSCPTnvTypeListe _NvoScSecHeatOut__SCPTnvTypeListe


        #endregion

        #region private BaseLNSSCPTnvTypeListe _NvoScAuxHeatOut__SCPTnvTypeListe


        #endregion

        #region private BaseLNSSCPTnvTypeListe _NvoScCoolOutput__SCPTnvTypeListe


        #endregion

        #region private BaseLNSSCPTnvTypeListe _NvoScSecCoolOut__SCPTnvTypeListe


        #endregion

        #region private BaseLNSSCPTnvTypeListe _NvoScAuxCoolOut__SCPTnvTypeListe


        #endregion

        #region private BaseLNSSCPTnvTypeListe _NvoScDamper__SCPTnvTypeListe


        #endregion
        /// <summary>
        /// A scalar property, built right after _SCPTminDeltaLevel_BV in FetchLNS.
        /// </summary>
        private BaseValue _SCPTmaxSendTime_BV;

        #region private BaseValue NvoScTermLoad 


        #endregion

        #region private BaseValue UCPTdischargeConfig 

        /// <summary>
        /// Items 0 to 2 of _UCPTdischargeConfig_BVL; the gain is at index 2.
        /// </summary>
        private BaseValue _UCPTdischargeConfig_Heat_Limit_BV;
        private BaseValue _UCPTdischargeConfig_Cool_Limit_BV;
        private BaseValue _UCPTdischargeConfig_Proportional_Gain_BV;

        #endregion

        #region private BaseLNSSCPTnvTypeListe _NviScOccSchedule__SCPTnvTypeListe


        #endregion

        #region private BaseValue UCPTsupplyAirSeq 

        /// <summary>
        /// Items 0 and 1 of _UCPTsupplyAirSeq_BVL.
        /// </summary>
        private BaseValue _UCPTsupplyAirSeq_Heating_BV;
        private BaseValue _UCPTsupplyAirSeq_Cooling_BV;

        #endregion

        #region private BaseValue UCPTelecHeat 

        /// <summary>
        /// Scalar properties, each built with its own BaseValue.Create call and not taken from a
        /// list.
        /// </summary>
        private BaseValue _UCPTelecHeatSeq_BV;
        private BaseValue _UCPTelecHeatLimit_BV;

        #endregion

        #region private BaseValue UCPTelecRegCooling 

        /// <summary>
        /// Items 0 to 2 of _UCPTelecRegCooling_BVL.
        /// </summary>
        private BaseValue _UCPTelecRegCooling_Cooling_Time_BV;
        private BaseValue _UCPTelecRegCooling_RelativeToOutput_BV;
        private BaseValue _UCPTelecRegCooling_Run_Level_BV;

        #endregion

        #region private BaseValue _NviScElHeatEnbl__SCPTpwrUpState... 


        #endregion

        #region private BaseValue UCPThvacSequences, UCPTvalveLockTime 

        /// <summary>
        /// Scalar properties, created near the end of FetchLNS just before the NV config properties
        /// are fetched.
        /// </summary>
        private BaseValue _UCPThvacSequences_BV;
        private BaseValue _UCPTvalveLockTime_BV;

        #endregion

        #region private BaseValue UCPTfanSequences 

        /// <summary>
        /// The last scalar built before FetchLNS_NVsCPs is called.
        /// </summary>
        private BaseValue _UCPTfanSequences_BV;

        #endregion

        #endregion

        #endregion

        #region Properties

        #region public byte UCPTconfigState... 


        #endregion
        #endregion

        #region Methodes

        #region APIs

        /// <summary>
        /// Fills every wrapper field from the LNS database. The application object is created only
        /// when the caller passes null, so a caller can reuse it across calls. The session is
        /// passed by reference to BaseLNSSession.Init. entitiesDiscrepanciesState and programID are
        /// written back through their references. The steps must run in this order: the session has
        /// to exist before the properties can be read, and programID has to be known before
        /// verification. Any exception other than the one caught for the optional
        /// start-optimisation parameters leaves the rest of the fields, _filter and the
        /// config-state check unchanged.
        /// </summary>
        private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
        {
            // File1 is used only to verify the device properties. File2 is passed to every
            // wrapper's Create call.
            XElement machineFile = configData.File1;
            XElement configurationFile = configData.File2;
            _functionsFile = configData.File4;

            if (baseTechApplication == null)
            {
                // Casts below assume that baseTechApplication is a BaseLNSApplication, whether the
                // caller supplied it or it was created here.
                baseTechApplication = BaseLNSApplication.Create(initParams);
            }

            #region Ouverture de la session LNSNetworks et récupération du programID affecté au Node

            // Opens or reuses the session on the application's Networks collection. The session
            // object comes back through the ref parameter and is cast to BaseLNSSession from here
            // on.
            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, 28, ref baseTechSession);

            // Reads the device's config properties in the mode given by configData.SecureMode. The
            // same call sets programID and may update entitiesDiscrepanciesState, and both values
            // are used by the steps that follow.
            LcaConfigProperties configProps = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);

            #endregion

            #region On récupère les checksums, formats et labels des propriétés de config du device

            // Builds the verified property set from the properties, the program ID, the session
            // path and the machine file's child elements. Every Create call below uses this set.
            IEnumerable<XElement> drivenConfigProps = BaseValue.VerifyLNSInit(configProps, programID, ((BaseLNSSession)baseTechSession).Path, machineFile.Elements());

            #endregion

            #region On fabrique les BaseValues en leur attribuant à chacune leurs caracs de config machine, de config Ui et l'user

            // Checked against null at the end of the method before the configuration-state check
            // runs.
            _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", configProps, drivenConfigProps, configurationFile, loggedUser);

            #region _SCPTsetPnts_BVL

            // The list is read from the device as one structured property. Its items are then
            // copied out by index, and each copy is guarded by ItemIsNotNull so that an absent
            // item gives a null field.
            _SCPTsetPnts_BVL = BaseLNSValueListe.Create((string)"SCPTsetPnts", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            // For example, if ItemIsNotNull(2) returns false, _SCPTsetPnts_Unoccupied_Cool_BV
            // becomes null while indexes 0, 1, 3, 4 and 5 are still assigned.
            _SCPTsetPnts_Occupied_Cool_BV = _SCPTsetPnts_BVL.ItemIsNotNull(0) ? _SCPTsetPnts_BVL[0] : null;
            _SCPTsetPnts_Standby_Cool_BV = _SCPTsetPnts_BVL.ItemIsNotNull(1) ? _SCPTsetPnts_BVL[1] : null;
            _SCPTsetPnts_Unoccupied_Cool_BV = _SCPTsetPnts_BVL.ItemIsNotNull(2) ? _SCPTsetPnts_BVL[2] : null;
            _SCPTsetPnts_Occupied_Heat_BV = _SCPTsetPnts_BVL.ItemIsNotNull(3) ? _SCPTsetPnts_BVL[3] : null;
            _SCPTsetPnts_Standby_Heat_BV = _SCPTsetPnts_BVL.ItemIsNotNull(4) ? _SCPTsetPnts_BVL[4] : null;
            _SCPTsetPnts_Unoccupied_Heat_BV = _SCPTsetPnts_BVL.ItemIsNotNull(5) ? _SCPTsetPnts_BVL[5] : null;

            // Three independent scalar properties, each built with the same set of inputs as every
            // other BaseValue.
            _UCPTprotSetptCool_BV = BaseValue.Create("UCPTprotSetptCool", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTprotSetptHeat_BV = BaseValue.Create("UCPTprotSetptHeat", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTprotSetptFrost_BV = BaseValue.Create("UCPTprotSetptFrost", configProps, drivenConfigProps, configurationFile, loggedUser);
            #endregion

            _UCPToffsetOnStdby_BV = BaseValue.Create("UCPToffsetOnStdby", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTfanOnAirSupply_BV = BaseValue.Create("UCPTfanOnAirSupply", configProps, drivenConfigProps, configurationFile, loggedUser);

            #region UCPTeconParams

            // Same index mapping pattern: index 0 is the setpoint and index 1 the minimum.
            _UCPTeconParams_BVL = BaseLNSValueListe.Create((string)"UCPTeconParams", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTeconParams_Setpt_BV = _UCPTeconParams_BVL.ItemIsNotNull(0) ? _UCPTeconParams_BVL[0] : null;
            _UCPTeconParams_Min_BV = _UCPTeconParams_BVL.ItemIsNotNull(1) ? _UCPTeconParams_BVL[1] : null;
            #endregion

            _UCPTairQualMode_BV = BaseValue.Create("UCPTairQualMode", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTiaqSetpoint_BV = BaseValue.Create("UCPTiaqSetpoint", configProps, drivenConfigProps, configurationFile, loggedUser);

            #region UCPTairQualParams2_BVL

            // Index 0 is V_Min, 1 is V_Max and 2 is the proportional gain.
            _UCPTairQualParams2_BVL = BaseLNSValueListe.Create((string)"UCPTairQualParams2", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTairQualParams2_V_Min_BV = _UCPTairQualParams2_BVL.ItemIsNotNull(0) ? _UCPTairQualParams2_BVL[0] : null;
            _UCPTairQualParams2_V_Max_BV = _UCPTairQualParams2_BVL.ItemIsNotNull(1) ? _UCPTairQualParams2_BVL[1] : null;
            _UCPTairQualParams2_Proportional_Gain_BV = _UCPTairQualParams2_BVL.ItemIsNotNull(2) ? _UCPTairQualParams2_BVL[2] : null;
            #endregion

            // Scalar heat and cool control parameters, built in sequence with no dependency
            // between them.
            _UCPTairQualDelay_BV = BaseValue.Create("UCPTairQualDelay", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTheatXp_BV = BaseValue.Create("UCPTheatXp", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTheatTi_BV = BaseValue.Create("UCPTheatTi", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTheatLimitExp_BV = BaseValue.Create("UCPTheatLimitExp", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTheatAuxDelay_BV = BaseValue.Create("UCPTheatAuxDelay", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTcoolXp_BV = BaseValue.Create("UCPTcoolXp", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTcoolTi_BV = BaseValue.Create("UCPTcoolTi", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTcoolLimitExp_BV = BaseValue.Create("UCPTcoolLimitExp", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTcoolAuxDelay_BV = BaseValue.Create("UCPTcoolAuxDelay", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTcondensProt_BV = BaseValue.Create("UCPTcondensProt", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTfanOnCondens_BV = BaseValue.Create("UCPTfanOnCondens", configProps, drivenConfigProps, configurationFile, loggedUser);

            #region UCPTstartOpt_BVL

            // Index 0 is Mode, 1 is Max_Time, 2 is Heat_Weekend_Ext and 3 is Learn_Enable.
            _UCPTstartOpt_BVL = BaseLNSValueListe.Create((string)"UCPTstartOpt", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTstartOpt_Mode_BV = _UCPTstartOpt_BVL.ItemIsNotNull(0) ? _UCPTstartOpt_BVL[0] : null;
            _UCPTstartOpt_Max_Time_BV = _UCPTstartOpt_BVL.ItemIsNotNull(1) ? _UCPTstartOpt_BVL[1] : null;
            _UCPTstartOpt_Heat_Weekend_Ext_BV = _UCPTstartOpt_BVL.ItemIsNotNull(2) ? _UCPTstartOpt_BVL[2] : null;
            _UCPTstartOpt_Learn_Enable_BV = _UCPTstartOpt_BVL.ItemIsNotNull(3) ? _UCPTstartOpt_BVL[3] : null;

            #endregion

            #region UCPTstartOptParams_BVL (optionnelle)

            // This list is optional on the device. If Create throws the not-reachable exception,
            // neither the list nor its four fields are assigned, and the method carries on with
            // the next property.
            try
            {
                _UCPTstartOptParams_BVL = BaseLNSValueListe.Create((string)"UCPTstartOptParams", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
                _UCPTstartOptParams_HeatRate_LowTemp_BV = _UCPTstartOptParams_BVL.ItemIsNotNull(0) ? _UCPTstartOptParams_BVL[0] : null;
                _UCPTstartOptParams_HeatRate_HighTemp_BV = _UCPTstartOptParams_BVL.ItemIsNotNull(1) ? _UCPTstartOptParams_BVL[1] : null;
                _UCPTstartOptParams_CoolRate_LowTemp_BV = _UCPTstartOptParams_BVL.ItemIsNotNull(2) ? _UCPTstartOptParams_BVL[2] : null;
                _UCPTstartOptParams_CoolRate_HighTemp_BV = _UCPTstartOptParams_BVL.ItemIsNotNull(3) ? _UCPTstartOptParams_BVL[3] : null;
            }
            catch (ValtevelLNSDeviceSpecificConfigPropertyNotReachableException)
            {
                // Nothing to do
            }
            catch
            {
                // Every other exception is rethrown unchanged, so the remaining fields and _filter
                // are not updated.
                throw;
            }

            #endregion

            // Not guarded like UCPTstartOptParams: any failure here ends FetchLNS.
            _UCPTstartOptRates_BVL = BaseLNSValueListe.Create((string)"UCPTstartOptRates", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTstartOptRates_HeatRate_BV = _UCPTstartOptRates_BVL.ItemIsNotNull(0) ? _UCPTstartOptRates_BVL[0] : null;
            _UCPTstartOptRates_CoolRate_BV = _UCPTstartOptRates_BVL.ItemIsNotNull(1) ? _UCPTstartOptRates_BVL[1] : null;
            _UCPTnightPrgMode_BV = BaseValue.Create("UCPTnightPrgMode", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTdeltaTempNightP_BV = BaseValue.Create("UCPTdeltaTempNightP", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTfanOnNightPurge_BV = BaseValue.Create("UCPTfanOnNightPurge", configProps, drivenConfigProps, configurationFile, loggedUser);
            #region UCPTsettingHystHigh_BVLs

            // The high and low hysteresis lists are built one after the other and mapped with the
            // same three indexes.
            _UCPTsettingHystHigh_BVL = BaseLNSValueListe.Create((string)"UCPTsettingHystHigh", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTsettingHystHigh_Function_BV = _UCPTsettingHystHigh_BVL.ItemIsNotNull(0) ? _UCPTsettingHystHigh_BVL[0] : null;
            _UCPTsettingHystHigh_Setting_BV = _UCPTsettingHystHigh_BVL.ItemIsNotNull(1) ? _UCPTsettingHystHigh_BVL[1] : null;
            _UCPTsettingHystHigh_Rotation_BV = _UCPTsettingHystHigh_BVL.ItemIsNotNull(2) ? _UCPTsettingHystHigh_BVL[2] : null;

            _UCPTsettingHystLow_BVL = BaseLNSValueListe.Create((string)"UCPTsettingHystLow", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTsettingHystLow_Function_BV = _UCPTsettingHystLow_BVL.ItemIsNotNull(0) ? _UCPTsettingHystLow_BVL[0] : null;
            _UCPTsettingHystLow_Setting_BV = _UCPTsettingHystLow_BVL.ItemIsNotNull(1) ? _UCPTsettingHystLow_BVL[1] : null;
            _UCPTsettingHystLow_Rotation_BV = _UCPTsettingHystLow_BVL.ItemIsNotNull(2) ? _UCPTsettingHystLow_BVL[2] : null;

            #endregion
            // Fan scalar properties, created before the fan gradiation list.
            _UCPTfanMode_BV = BaseValue.Create("UCPTfanMode", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTdiscLevels_BV = BaseValue.Create("UCPTdiscLevels", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTminRuntime_BV = BaseValue.Create("UCPTminRuntime", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTfanHyst_BV = BaseValue.Create("UCPTfanHyst", configProps, drivenConfigProps, configurationFile, loggedUser);

            #region UCPTfanGradiation_BVL

            // Index 0 to 2 are the three stages and index 3 the hysteresis.
            _UCPTfanGradiation_BVL = BaseLNSValueListe.Create((string)"UCPTfanGradiation", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTfanGradiation_Stage1_BV = _UCPTfanGradiation_BVL.ItemIsNotNull(0) ? _UCPTfanGradiation_BVL[0] : null;
            _UCPTfanGradiation_Stage2_BV = _UCPTfanGradiation_BVL.ItemIsNotNull(1) ? _UCPTfanGradiation_BVL[1] : null;
            _UCPTfanGradiation_Stage3_BV = _UCPTfanGradiation_BVL.ItemIsNotNull(2) ? _UCPTfanGradiation_BVL[2] : null;
            _UCPTfanGradiation_Hyst_BV = _UCPTfanGradiation_BVL.ItemIsNotNull(3) ? _UCPTfanGradiation_BVL[3] : null;

            #endregion

            #region UCPTsummerComp_BVL

            // Index 0 is Min_Temp, 1 is Max_Temp and 2 is Max_Offset. The winter list below uses
            // the same layout.
            _UCPTsummerComp_BVL = BaseLNSValueListe.Create((string)"UCPTsummerComp", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTsummerComp_Min_Temp_BV = _UCPTsummerComp_BVL.ItemIsNotNull(0) ? _UCPTsummerComp_BVL[0] : null;
            _UCPTsummerComp_Max_Temp_BV = _UCPTsummerComp_BVL.ItemIsNotNull(1) ? _UCPTsummerComp_BVL[1] : null;
            _UCPTsummerComp_Max_Offset_BV = _UCPTsummerComp_BVL.ItemIsNotNull(2) ? _UCPTsummerComp_BVL[2] : null;

            #endregion

            #region UCPTwinterComp_BVL

            _UCPTwinterComp_BVL = BaseLNSValueListe.Create((string)"UCPTwinterComp", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTwinterComp_Min_Temp_BV = _UCPTwinterComp_BVL.ItemIsNotNull(0) ? _UCPTwinterComp_BVL[0] : null;
            _UCPTwinterComp_Max_Temp_BV = _UCPTwinterComp_BVL.ItemIsNotNull(1) ? _UCPTwinterComp_BVL[1] : null;
            _UCPTwinterComp_Max_Offset_BV = _UCPTwinterComp_BVL.ItemIsNotNull(2) ? _UCPTwinterComp_BVL[2] : null;

            #endregion

            _UCPTwinterCompLvl_BV = BaseValue.Create("UCPTwinterCompLvl", configProps, drivenConfigProps, configurationFile, loggedUser);
            _SCPTbypassTime_BV = BaseValue.Create("SCPTbypassTime", configProps, drivenConfigProps, configurationFile, loggedUser);

            #region dutyCyce_BVs

            // Index 0 is OnTime, 1 is OccOffTime, 2 is UnoccOffTime and 3 is RunLevel.
            _UCPTdutyCycle_BVL = BaseLNSValueListe.Create((string)"UCPTdutyCycle", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTdutyCycle_OnTime_BV = _UCPTdutyCycle_BVL.ItemIsNotNull(0) ? _UCPTdutyCycle_BVL[0] : null;
            _UCPTdutyCycle_OccOffTime_BV = _UCPTdutyCycle_BVL.ItemIsNotNull(1) ? _UCPTdutyCycle_BVL[1] : null;
            _UCPTdutyCycle_UnoccOffTime_BV = _UCPTdutyCycle_BVL.ItemIsNotNull(2) ? _UCPTdutyCycle_BVL[2] : null;
            _UCPTdutyCycle_RunLevel_BV = _UCPTdutyCycle_BVL.ItemIsNotNull(3) ? _UCPTdutyCycle_BVL[3] : null;

            #endregion
            _SCPTminDeltaLevel_BV = BaseValue.Create("SCPTminDeltaLevel", configProps, drivenConfigProps, configurationFile, loggedUser);
            _SCPTmaxSendTime_BV = BaseValue.Create("SCPTmaxSendTime", configProps, drivenConfigProps, configurationFile, loggedUser);
            #region UCPTdischargeConfig_BVLs

            // Index 0 is the heat limit, 1 the cool limit and 2 the proportional gain.
            _UCPTdischargeConfig_BVL = BaseLNSValueListe.Create((string)"UCPTdischargeConfig", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTdischargeConfig_Heat_Limit_BV = _UCPTdischargeConfig_BVL.ItemIsNotNull(0) ? _UCPTdischargeConfig_BVL[0] : null;
            _UCPTdischargeConfig_Cool_Limit_BV = _UCPTdischargeConfig_BVL.ItemIsNotNull(1) ? _UCPTdischargeConfig_BVL[1] : null;
            _UCPTdischargeConfig_Proportional_Gain_BV = _UCPTdischargeConfig_BVL.ItemIsNotNull(2) ? _UCPTdischargeConfig_BVL[2] : null;

            #endregion

            #region UCPTsupplyAirSeq_BVLs

            // Index 0 is heating and index 1 is cooling.
            _UCPTsupplyAirSeq_BVL = BaseLNSValueListe.Create((string)"UCPTsupplyAirSeq", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTsupplyAirSeq_Heating_BV = _UCPTsupplyAirSeq_BVL.ItemIsNotNull(0) ? _UCPTsupplyAirSeq_BVL[0] : null;
            _UCPTsupplyAirSeq_Cooling_BV = _UCPTsupplyAirSeq_BVL.ItemIsNotNull(1) ? _UCPTsupplyAirSeq_BVL[1] : null;

            #endregion
            _UCPTelecHeatSeq_BV = BaseValue.Create("UCPTelecHeatSeq", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTelecHeatLimit_BV = BaseValue.Create("UCPTelecHeatLimit", configProps, drivenConfigProps, configurationFile, loggedUser);

            #region UCPTelecRegCooling_BVLs

            // Index 0 is Cooling_Time, 1 is RelativeToOutput and 2 is Run_Level.
            _UCPTelecRegCooling_BVL = BaseLNSValueListe.Create((string)"UCPTelecRegCooling", configProps, (IEnumerable<XElement>)drivenConfigProps, configurationFile, loggedUser);
            _UCPTelecRegCooling_Cooling_Time_BV = _UCPTelecRegCooling_BVL.ItemIsNotNull(0) ? _UCPTelecRegCooling_BVL[0] : null;
            _UCPTelecRegCooling_RelativeToOutput_BV = _UCPTelecRegCooling_BVL.ItemIsNotNull(1) ? _UCPTelecRegCooling_BVL[1] : null;
            _UCPTelecRegCooling_Run_Level_BV = _UCPTelecRegCooling_BVL.ItemIsNotNull(2) ? _UCPTelecRegCooling_BVL[2] : null;

            #endregion
            _UCPThvacSequences_BV = BaseValue.Create("UCPThvacSequences", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTvalveLockTime_BV = BaseValue.Create("UCPTvalveLockTime", configProps, drivenConfigProps, configurationFile, loggedUser);
            _UCPTfanSequences_BV = BaseValue.Create("UCPTfanSequences", configProps, drivenConfigProps, configurationFile, loggedUser);
            // Network-variable config properties are fetched last. They use the same session,
            // verified set and configuration file, and may further update
            // entitiesDiscrepanciesState.
            FetchLNS_NVsCPs(baseTechSession, drivenConfigProps, configurationFile, configData, ref entitiesDiscrepanciesState, loggedUser);

            // _filter gets the program ID from GetConfigProperties. Because it is assigned only
            // after every property has been built, a failure earlier in the method leaves it
            // unchanged.
            _filter = programID;

            // When the config-state property was not created, _invalidValue_UCPTconfigState is not
            // recomputed and keeps its previous value.
            if (_UCPTconfigState_BV != null)
            {
                _invalidValue_UCPTconfigState = CheckValteVelFunction();
            }
            #endregion


        }


        #endregion

        #endregion
    }
}
