/*
 * Loads a device's LNS configuration properties into value lists and per-item fields, and writes
 * the permitted lists back in one transaction. FetchLNS creates or reuses the LNS application and
 * initializes the session. It reads the configuration properties, checks the first resource file
 * against them, then builds one BaseLNSValueListe per property name. It binds selected indices of
 * each list to BaseValue fields, leaving a field null where an item is absent. SaveLNS wraps
 * SaveLNSEntities in a transaction, and SaveLNSEntities gathers entities from each list whose
 * access permission is Save. FetchLNS must run before a save, because SaveLNSEntities dereferences
 * the list fields that FetchLNS assigns.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    public partial class CylenorDL110MRConfigurationBusiness
    {
        // <portDefinition>
        #region ports

        private BaseLNSValueListe _UCPTconfigState_BVL;

        /// <summary>
        /// Each list field holds the values of one configuration property. FetchLNS creates it by
        /// name and SaveLNSEntities writes it back. The BaseValue fields below point into these
        /// lists by fixed index.
        /// </summary>
        private BaseLNSValueListe _UCPTdisplayConfig_BVL;
		private BaseLNSValueListe _UCPTdisplayFormats_BVL;
        private BaseLNSValueListe _UCPTmenuBaseConfig_BVL;
        private BaseLNSValueListe _UCPTmsConfig_BVL;
        private BaseLNSValueListe _UCPTanalogInputConfig_BVL;
        private BaseLNSValueListe _UCPTbinaryInputConfig_BVL;
        private BaseLNSValueListe _UCPTmaintTimeSpan_BVL;
        private BaseLNSValueListe _UCPTtempSensType_BVL;
        private BaseLNSValueListe _UCPToutputMapping_BVL;
        private BaseLNSValueListe _UCPThvacOutConfig_BVL;
        #endregion ports
        // </portDefinition>

        // <variableDefinition>
        #region Variables

        private const float Stage_Max__NotInUseValue = 127.5F;
        /// <summary>
        /// Indexes read from the fourth resource file, keyed by the program ID that
        /// GetConfigProperties leaves in FetchLNS; assigned as the very last step of FetchLNS.
        /// </summary>
        private List<byte> _softwareConfigurationObjectsIndexes;

        #endregion Variables
        // </variableDefinition>

        // <bindingVariables>
        private BaseValue _WallModuleType_BV;
        /// <summary>
        /// Each binding field is either the list item at a fixed index or null when ItemIsNotNull
        /// reports no item there, so any code reading these fields has to allow for null.
        /// </summary>
        private BaseValue _MultisensorType_BV;
        /// <summary>
        /// The _B fields take later indices of the same list as their unsuffixed counterparts, for
        /// example WallModuleType at index 0 and WallModuleType_B at index 2 of the UCPTconfigState
        /// list.
        /// </summary>
        private BaseValue _WallModuleType_B_BV;
        private BaseValue _MultisensorType_B_BV;
        private BaseValue _UCPTdisplayConfig_Show_Type_BV;
        private BaseValue _UCPTdisplayConfig_Show_Alarm_BV;
        private BaseValue _UCPTdisplayConfig_Show_Occ_BV;
        private BaseValue _UCPTdisplayConfig_Show_Fan_BV;
        private BaseValue _UCPTdisplayConfig_Show_Heatcool_BV;
        private BaseValue _UCPTdisplayConfig_Show_Energyholdoff_BV;
        private BaseValue _UCPTdisplayConfig_Show_Dewpoint_BV;
        /// <summary>
        /// These _B display-config fields read indices 9 to 15, after the unsuffixed ones at 0 to
        /// 6, so indices 7 and 8 of the UCPTdisplayConfig list get no field.
        /// </summary>
        private BaseValue _UCPTdisplayConfig_Show_Type_B_BV;
        private BaseValue _UCPTdisplayConfig_Show_Alarm_B_BV;
        private BaseValue _UCPTdisplayConfig_Show_Occ_B_BV;
        private BaseValue _UCPTdisplayConfig_Show_Fan_B_BV;
        private BaseValue _UCPTdisplayConfig_Show_Heatcool_B_BV;
        private BaseValue _UCPTdisplayConfig_Show_Energyholdoff_B_BV;
        private BaseValue _UCPTdisplayConfig_Show_Dewpoint_B_BV;
        /// <summary>
        /// Display-format fields start at index 3 (unsuffixed 3 to 5, _B 11 to 13), so indices 0 to
        /// 2 and 6 to 10 of UCPTdisplayFormats are not bound to any field.
        /// </summary>
        private BaseValue _UCPTdisplayFormats_Temp_Format_BV;
        private BaseValue _UCPTdisplayFormats_Setpt_Mode_BV;
        private BaseValue _UCPTdisplayFormats_Temp_Resolution_BV;
        private BaseValue _UCPTdisplayFormats_Temp_Format_B_BV;
        private BaseValue _UCPTdisplayFormats_Setpt_Mode_B_BV;
        private BaseValue _UCPTdisplayFormats_Temp_Resolution_B_BV;
        /// <summary>
        /// Menu config binds four consecutive items: the unsuffixed fields at 0 and 1, the _B
        /// fields at 2 and 3.
        /// </summary>
        private BaseValue _UCPTmenuBaseConfig_Show_Stpt_Menu_BV;
        private BaseValue _UCPTmenuBaseConfig_Show_Fan_Menu_BV;
        private BaseValue _UCPTmenuBaseConfig_Show_Stpt_Menu_B_BV;
        private BaseValue _UCPTmenuBaseConfig_Show_Fan_Menu_B_BV;
        /// <summary>
        /// UCPTmsConfig indices 1 and 6 are skipped, so Ir_Code sits at 2 and its _B partner at 7,
        /// while Led_Use is at 0 and 5.
        /// </summary>
        private BaseValue _UCPTmsConfig_Led_Use_BV;
        private BaseValue _UCPTmsConfig_Ir_Code_BV;
        private BaseValue _UCPTmsConfig_Pir_Treatment_BV;
        private BaseValue _UCPTmsConfig_Pir_Threshold_BV;
        private BaseValue _UCPTmsConfig_Led_Use_B_BV;
        private BaseValue _UCPTmsConfig_Ir_Code_B_BV;
        private BaseValue _UCPTmsConfig_Pir_Treatment_B_BV;
        private BaseValue _UCPTmsConfig_Pir_Threshold_B_BV;
        private BaseValue _UCPTanalogInputConfig_Io_Type_BV;
        private BaseValue _UCPTanalogInputConfig_Io_Range_BV;
        private BaseValue _UCPTanalogInputConfig_Min_Value_BV;
        private BaseValue _UCPTanalogInputConfig_Max_Value_BV;
        private BaseValue _UCPTbinaryInputConfig1_BV;
        private BaseValue _UCPTbinaryInputConfig2_BV;
        private BaseValue _UCPTbinaryInputConfig3_BV;
        private BaseValue _UCPTbinaryInputConfig4_BV;
        private BaseValue _UCPTmaintTimeSpan__Start_Hour_BV;
        private BaseValue _UCPTmaintTimeSpan__Start_Min_BV;
        private BaseValue _UCPTmaintTimeSpan__Stop_Hour_BV;
        private BaseValue _UCPTmaintTimeSpan__Stop_Min_BV;
        private BaseValue _UCPTtempSensType1_BV;
        private BaseValue _UCPTtempSensType2_BV;
        /// <summary>
        /// Output mapping fields alternate object and function. Pair N uses indices 2(N-1) and
        /// 2(N-1)+1, so pair 3 reads indices 4 and 5 and pair 8 reads 14 and 15.
        /// </summary>
        private BaseValue _UCPToutputMapping_Object1_BV;
        private BaseValue _UCPToutputMapping_Function1_BV;
        private BaseValue _UCPToutputMapping_Object2_BV;
        private BaseValue _UCPToutputMapping_Function2_BV;
        private BaseValue _UCPToutputMapping_Object3_BV;
        private BaseValue _UCPToutputMapping_Function3_BV;
        private BaseValue _UCPToutputMapping_Object4_BV;
        private BaseValue _UCPToutputMapping_Function4_BV;
        private BaseValue _UCPToutputMapping_Object5_BV;
        private BaseValue _UCPToutputMapping_Function5_BV;
        private BaseValue _UCPToutputMapping_Object6_BV;
        private BaseValue _UCPToutputMapping_Function6_BV;
        private BaseValue _UCPToutputMapping_Object7_BV;
        private BaseValue _UCPToutputMapping_Function7_BV;
        private BaseValue _UCPToutputMapping_Object8_BV;
        private BaseValue _UCPToutputMapping_Function8_BV;
        /// <summary>
        /// Of the hvac output fields, FetchLNS itself assigns only the eight Output_Type fields.
        /// They sit at index 10(N-1) of UCPThvacOutConfig, so output 5 reads index 40.
        /// </summary>
        private BaseValue _UCPThvacOutConfig_Output_Type1_BV;
        private BaseValue _UCPThvacOutConfig_IO_Spec1_BV;
        private BaseValue _UCPThvacOutConfig_Item21_BV;
        private BaseValue _UCPThvacOutConfig_Item41_BV;
        private BaseValue _UCPThvacOutConfig_Item51_BV;
        private BaseValue _UCPThvacOutConfig_Item61_BV;
        private BaseValue _UCPThvacOutConfig_Output_Type2_BV;
        private BaseValue _UCPThvacOutConfig_Stage_Count1_BV;
        private BaseValue _UCPThvacOutConfig_IO_Spec2_BV;
        private BaseValue _UCPThvacOutConfig_Item22_BV;
        private BaseValue _UCPThvacOutConfig_Item42_BV;
        private BaseValue _UCPThvacOutConfig_Item52_BV;
        private BaseValue _UCPThvacOutConfig_Item62_BV;
        private BaseValue _UCPThvacOutConfig_Item72_BV;
        private BaseValue _UCPThvacOutConfig_Item82_BV;
        private BaseValue _UCPThvacOutConfig_Output_Type3_BV;
        private BaseValue _UCPThvacOutConfig_Stage_Count2_BV;
        private BaseValue _UCPThvacOutConfig_IO_Spec3_BV;
        private BaseValue _UCPThvacOutConfig_Item23_BV;
        private BaseValue _UCPThvacOutConfig_Item43_BV;
        private BaseValue _UCPThvacOutConfig_Item53_BV;
        private BaseValue _UCPThvacOutConfig_Item63_BV;
        private BaseValue _UCPThvacOutConfig_Item73_BV;
        private BaseValue _UCPThvacOutConfig_Item83_BV;
        private BaseValue _UCPThvacOutConfig_Output_Type4_BV;
        private BaseValue _UCPThvacOutConfig_Stage_Count3_BV;
        private BaseValue _UCPThvacOutConfig_IO_Spec4_BV;
        private BaseValue _UCPThvacOutConfig_Item24_BV;
        private BaseValue _UCPThvacOutConfig_Item44_BV;
        private BaseValue _UCPThvacOutConfig_Item54_BV;
        private BaseValue _UCPThvacOutConfig_Item64_BV;
        private BaseValue _UCPThvacOutConfig_Item74_BV;
        private BaseValue _UCPThvacOutConfig_Item84_BV;
        private BaseValue _UCPThvacOutConfig_Output_Type5_BV;
        private BaseValue _UCPThvacOutConfig_IO_Spec5_BV;
        private BaseValue _UCPThvacOutConfig_Item25_BV;
        private BaseValue _UCPThvacOutConfig_Item45_BV;
        private BaseValue _UCPThvacOutConfig_Item55_BV;
        private BaseValue _UCPThvacOutConfig_Item65_BV;
        private BaseValue _UCPThvacOutConfig_Calib_Function5_BV;
        private BaseValue _UCPThvacOutConfig_Output_Type6_BV;
        private BaseValue _UCPThvacOutConfig_IO_Spec6_BV;
        private BaseValue _UCPThvacOutConfig_Item26_BV;
        private BaseValue _UCPThvacOutConfig_Item46_BV;
        private BaseValue _UCPThvacOutConfig_Item56_BV;
        private BaseValue _UCPThvacOutConfig_Item66_BV;
        private BaseValue _UCPThvacOutConfig_Output_Type7_BV;
        private BaseValue _UCPThvacOutConfig_IO_Spec7_BV;
        private BaseValue _UCPThvacOutConfig_Item27_BV;
        private BaseValue _UCPThvacOutConfig_Item47_BV;
        private BaseValue _UCPThvacOutConfig_IO_Range7_BV;
        private BaseValue _UCPThvacOutConfig_Seq1MinPos7_BV;
        private BaseValue _UCPThvacOutConfig_Seq1MaxPos7_BV;
        private BaseValue _UCPThvacOutConfig_Seq2MinPos7_BV;
        private BaseValue _UCPThvacOutConfig_Seq2MaxPos7_BV;
        private BaseValue _UCPThvacOutConfig_Output_Type8_BV;
        private BaseValue _UCPThvacOutConfig_IO_Spec8_BV;
        private BaseValue _UCPThvacOutConfig_Item28_BV;
        private BaseValue _UCPThvacOutConfig_Item48_BV;
        private BaseValue _UCPThvacOutConfig_IO_Range8_BV;
        private BaseValue _UCPThvacOutConfig_Seq1MinPos8_BV;
        private BaseValue _UCPThvacOutConfig_Seq1MaxPos8_BV;
        private BaseValue _UCPThvacOutConfig_Seq2MinPos8_BV;
        private BaseValue _UCPThvacOutConfig_Seq2MaxPos8_BV;
        // </bindingVariables>
        
        private void FetchLNS(NameValueCollection initParams, ConfigData configData
            , ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState
            , ref string programID, LoginProfile loggedUser)
        {
            // File1 is checked against the device's properties below, while File2 is handed
            // unchanged to every BaseLNSValueListe.Create call.
            XElement resourceFile1 = configData.File1;
            XElement resourceFile2 = configData.File2;

            // The application is created only when the caller passes null. Because the parameter
            // is by reference, the caller keeps the new instance, and a later call skips creation.
            if (baseTechApplication == null)
            {
                baseTechApplication = BaseLNSApplication.Create(initParams);
            }
            // After this call baseTechSession must hold a BaseLNSSession, since every later use
            // casts it to that type; any other object would throw InvalidCastException at the
            // first cast.
            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, 7, ref baseTechSession);

            // The discrepancy state and program ID are passed by reference. The programID used
            // afterwards by VerifyLNSInit and FetchIndexesLNS is whatever value this call leaves.
            var lcaConfigProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);

            // All child elements of the first resource file are checked against the fetched
            // properties, the program ID and the session path. The resulting sequence is shared by
            // every list created below.
            IEnumerable<XElement> resourceFile1Entities = BaseValue.VerifyLNSInit(lcaConfigProperties, programID, ((BaseLNSSession)baseTechSession).Path, resourceFile1.Elements());

            // The string names the configuration property the list is built for. Each later Create
            // follows the same pattern with its own name and the same properties, entities, File2
            // and user.
            _UCPTconfigState_BVL = BaseLNSValueListe.Create("UCPTconfigState", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
// Every binding asks ItemIsNotNull before reading the indexer, so only a present item is read;
// otherwise the field is set to null.
_WallModuleType_BV = _UCPTconfigState_BVL.ItemIsNotNull(0)
			? _UCPTconfigState_BVL[0]
			: null;
            _MultisensorType_BV = _UCPTconfigState_BVL.ItemIsNotNull(1)
            ? _UCPTconfigState_BVL[1]
            : null;
            _WallModuleType_B_BV = _UCPTconfigState_BVL.ItemIsNotNull(2)
            ? _UCPTconfigState_BVL[2]
            : null;
            _MultisensorType_B_BV = _UCPTconfigState_BVL.ItemIsNotNull(3)
            ? _UCPTconfigState_BVL[3]
            : null;
            // Display config is bound in two ranges, 0 to 6 for the unsuffixed fields and 9 to 15
            // for the _B fields.
            _UCPTdisplayConfig_BVL = BaseLNSValueListe.Create("UCPTdisplayConfig", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
_UCPTdisplayConfig_Show_Type_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(0)
			? _UCPTdisplayConfig_BVL[0]
			: null;
            _UCPTdisplayConfig_Show_Alarm_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(1)
            ? _UCPTdisplayConfig_BVL[1]
            : null;
            _UCPTdisplayConfig_Show_Occ_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(2)
            ? _UCPTdisplayConfig_BVL[2]
            : null;
            _UCPTdisplayConfig_Show_Fan_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(3)
            ? _UCPTdisplayConfig_BVL[3]
            : null;
            _UCPTdisplayConfig_Show_Heatcool_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(4)
            ? _UCPTdisplayConfig_BVL[4]
            : null;
            _UCPTdisplayConfig_Show_Energyholdoff_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(5)
            ? _UCPTdisplayConfig_BVL[5]
            : null;
            _UCPTdisplayConfig_Show_Dewpoint_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(6)
            ? _UCPTdisplayConfig_BVL[6]
            : null;
            _UCPTdisplayConfig_Show_Type_B_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(9)
            ? _UCPTdisplayConfig_BVL[9]
            : null;
            _UCPTdisplayConfig_Show_Alarm_B_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(10)
            ? _UCPTdisplayConfig_BVL[10]
            : null;
            _UCPTdisplayConfig_Show_Occ_B_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(11)
            ? _UCPTdisplayConfig_BVL[11]
            : null;
            _UCPTdisplayConfig_Show_Fan_B_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(12)
            ? _UCPTdisplayConfig_BVL[12]
            : null;
            _UCPTdisplayConfig_Show_Heatcool_B_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(13)
            ? _UCPTdisplayConfig_BVL[13]
            : null;
            _UCPTdisplayConfig_Show_Energyholdoff_B_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(14)
            ? _UCPTdisplayConfig_BVL[14]
            : null;
            _UCPTdisplayConfig_Show_Dewpoint_B_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(15)
            ? _UCPTdisplayConfig_BVL[15]
            : null;
            _UCPTdisplayFormats_BVL = BaseLNSValueListe.Create("UCPTdisplayFormats", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
_UCPTdisplayFormats_Temp_Format_BV = _UCPTdisplayFormats_BVL.ItemIsNotNull(3)
			? _UCPTdisplayFormats_BVL[3]
			: null;
            _UCPTdisplayFormats_Setpt_Mode_BV = _UCPTdisplayFormats_BVL.ItemIsNotNull(4)
            ? _UCPTdisplayFormats_BVL[4]
            : null;
            _UCPTdisplayFormats_Temp_Resolution_BV = _UCPTdisplayFormats_BVL.ItemIsNotNull(5)
            ? _UCPTdisplayFormats_BVL[5]
            : null;
            _UCPTdisplayFormats_Temp_Format_B_BV = _UCPTdisplayFormats_BVL.ItemIsNotNull(11)
            ? _UCPTdisplayFormats_BVL[11]
            : null;
            _UCPTdisplayFormats_Setpt_Mode_B_BV = _UCPTdisplayFormats_BVL.ItemIsNotNull(12)
            ? _UCPTdisplayFormats_BVL[12]
            : null;
            _UCPTdisplayFormats_Temp_Resolution_B_BV = _UCPTdisplayFormats_BVL.ItemIsNotNull(13)
            ? _UCPTdisplayFormats_BVL[13]
            : null;
            _UCPTmenuBaseConfig_BVL = BaseLNSValueListe.Create("UCPTmenuBaseConfig", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
_UCPTmenuBaseConfig_Show_Stpt_Menu_BV = _UCPTmenuBaseConfig_BVL.ItemIsNotNull(0)
			? _UCPTmenuBaseConfig_BVL[0]
			: null;
            _UCPTmenuBaseConfig_Show_Fan_Menu_BV = _UCPTmenuBaseConfig_BVL.ItemIsNotNull(1)
            ? _UCPTmenuBaseConfig_BVL[1]
            : null;
            _UCPTmenuBaseConfig_Show_Stpt_Menu_B_BV = _UCPTmenuBaseConfig_BVL.ItemIsNotNull(2)
            ? _UCPTmenuBaseConfig_BVL[2]
            : null;
            _UCPTmenuBaseConfig_Show_Fan_Menu_B_BV = _UCPTmenuBaseConfig_BVL.ItemIsNotNull(3)
            ? _UCPTmenuBaseConfig_BVL[3]
            : null;
            _UCPTmsConfig_BVL = BaseLNSValueListe.Create("UCPTmsConfig", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
_UCPTmsConfig_Led_Use_BV = _UCPTmsConfig_BVL.ItemIsNotNull(0)
			? _UCPTmsConfig_BVL[0]
			: null;
            _UCPTmsConfig_Ir_Code_BV = _UCPTmsConfig_BVL.ItemIsNotNull(2)
            ? _UCPTmsConfig_BVL[2]
            : null;
            _UCPTmsConfig_Pir_Treatment_BV = _UCPTmsConfig_BVL.ItemIsNotNull(3)
            ? _UCPTmsConfig_BVL[3]
            : null;
            _UCPTmsConfig_Pir_Threshold_BV = _UCPTmsConfig_BVL.ItemIsNotNull(4)
            ? _UCPTmsConfig_BVL[4]
            : null;
            _UCPTmsConfig_Led_Use_B_BV = _UCPTmsConfig_BVL.ItemIsNotNull(5)
            ? _UCPTmsConfig_BVL[5]
            : null;
            _UCPTmsConfig_Ir_Code_B_BV = _UCPTmsConfig_BVL.ItemIsNotNull(7)
            ? _UCPTmsConfig_BVL[7]
            : null;
            _UCPTmsConfig_Pir_Treatment_B_BV = _UCPTmsConfig_BVL.ItemIsNotNull(8)
            ? _UCPTmsConfig_BVL[8]
            : null;
            _UCPTmsConfig_Pir_Threshold_B_BV = _UCPTmsConfig_BVL.ItemIsNotNull(9)
            ? _UCPTmsConfig_BVL[9]
            : null;
            // Analog input config binds four consecutive items, indices 0 to 3, with no gaps.
            _UCPTanalogInputConfig_BVL = BaseLNSValueListe.Create("UCPTanalogInputConfig", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
_UCPTanalogInputConfig_Io_Type_BV = _UCPTanalogInputConfig_BVL.ItemIsNotNull(0)
			? _UCPTanalogInputConfig_BVL[0]
			: null;
            _UCPTanalogInputConfig_Io_Range_BV = _UCPTanalogInputConfig_BVL.ItemIsNotNull(1)
            ? _UCPTanalogInputConfig_BVL[1]
            : null;
            _UCPTanalogInputConfig_Min_Value_BV = _UCPTanalogInputConfig_BVL.ItemIsNotNull(2)
            ? _UCPTanalogInputConfig_BVL[2]
            : null;
            _UCPTanalogInputConfig_Max_Value_BV = _UCPTanalogInputConfig_BVL.ItemIsNotNull(3)
            ? _UCPTanalogInputConfig_BVL[3]
            : null;
            // Binary inputs 1 to 4 map to indices 0 to 3, so input N reads index N-1.
            _UCPTbinaryInputConfig_BVL = BaseLNSValueListe.Create("UCPTbinaryInputConfig", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
_UCPTbinaryInputConfig1_BV = _UCPTbinaryInputConfig_BVL.ItemIsNotNull(0)
			? _UCPTbinaryInputConfig_BVL[0]
			: null;
            _UCPTbinaryInputConfig2_BV = _UCPTbinaryInputConfig_BVL.ItemIsNotNull(1)
            ? _UCPTbinaryInputConfig_BVL[1]
            : null;
            _UCPTbinaryInputConfig3_BV = _UCPTbinaryInputConfig_BVL.ItemIsNotNull(2)
            ? _UCPTbinaryInputConfig_BVL[2]
            : null;
            _UCPTbinaryInputConfig4_BV = _UCPTbinaryInputConfig_BVL.ItemIsNotNull(3)
            ? _UCPTbinaryInputConfig_BVL[3]
            : null;
            // Maintenance span binds start hour, start minute, stop hour and stop minute at
            // indices 0 to 3 in that order.
            _UCPTmaintTimeSpan_BVL = BaseLNSValueListe.Create("UCPTmaintTimeSpan", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
_UCPTmaintTimeSpan__Start_Hour_BV = _UCPTmaintTimeSpan_BVL.ItemIsNotNull(0)
			? _UCPTmaintTimeSpan_BVL[0]
			: null;
            _UCPTmaintTimeSpan__Start_Min_BV = _UCPTmaintTimeSpan_BVL.ItemIsNotNull(1)
            ? _UCPTmaintTimeSpan_BVL[1]
            : null;
            _UCPTmaintTimeSpan__Stop_Hour_BV = _UCPTmaintTimeSpan_BVL.ItemIsNotNull(2)
            ? _UCPTmaintTimeSpan_BVL[2]
            : null;
            _UCPTmaintTimeSpan__Stop_Min_BV = _UCPTmaintTimeSpan_BVL.ItemIsNotNull(3)
            ? _UCPTmaintTimeSpan_BVL[3]
            : null;
            // Only two temperature sensor type items are bound, at indices 0 and 1.
            _UCPTtempSensType_BVL = BaseLNSValueListe.Create("UCPTtempSensType", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
_UCPTtempSensType1_BV = _UCPTtempSensType_BVL.ItemIsNotNull(0)
			? _UCPTtempSensType_BVL[0]
			: null;
            _UCPTtempSensType2_BV = _UCPTtempSensType_BVL.ItemIsNotNull(1)
            ? _UCPTtempSensType_BVL[1]
            : null;
            _UCPToutputMapping_BVL = BaseLNSValueListe.Create("UCPToutputMapping", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
_UCPToutputMapping_Object1_BV = _UCPToutputMapping_BVL.ItemIsNotNull(0)
			? _UCPToutputMapping_BVL[0]
			: null;
            _UCPToutputMapping_Function1_BV = _UCPToutputMapping_BVL.ItemIsNotNull(1)
            ? _UCPToutputMapping_BVL[1]
            : null;
            _UCPToutputMapping_Object2_BV = _UCPToutputMapping_BVL.ItemIsNotNull(2)
            ? _UCPToutputMapping_BVL[2]
            : null;
            _UCPToutputMapping_Function2_BV = _UCPToutputMapping_BVL.ItemIsNotNull(3)
            ? _UCPToutputMapping_BVL[3]
            : null;
            _UCPToutputMapping_Object3_BV = _UCPToutputMapping_BVL.ItemIsNotNull(4)
            ? _UCPToutputMapping_BVL[4]
            : null;
            _UCPToutputMapping_Function3_BV = _UCPToutputMapping_BVL.ItemIsNotNull(5)
            ? _UCPToutputMapping_BVL[5]
            : null;
            _UCPToutputMapping_Object4_BV = _UCPToutputMapping_BVL.ItemIsNotNull(6)
            ? _UCPToutputMapping_BVL[6]
            : null;
            _UCPToutputMapping_Function4_BV = _UCPToutputMapping_BVL.ItemIsNotNull(7)
            ? _UCPToutputMapping_BVL[7]
            : null;
            _UCPToutputMapping_Object5_BV = _UCPToutputMapping_BVL.ItemIsNotNull(8)
            ? _UCPToutputMapping_BVL[8]
            : null;
            _UCPToutputMapping_Function5_BV = _UCPToutputMapping_BVL.ItemIsNotNull(9)
            ? _UCPToutputMapping_BVL[9]
            : null;
            _UCPToutputMapping_Object6_BV = _UCPToutputMapping_BVL.ItemIsNotNull(10)
            ? _UCPToutputMapping_BVL[10]
            : null;
            _UCPToutputMapping_Function6_BV = _UCPToutputMapping_BVL.ItemIsNotNull(11)
            ? _UCPToutputMapping_BVL[11]
            : null;
            _UCPToutputMapping_Object7_BV = _UCPToutputMapping_BVL.ItemIsNotNull(12)
            ? _UCPToutputMapping_BVL[12]
            : null;
            _UCPToutputMapping_Function7_BV = _UCPToutputMapping_BVL.ItemIsNotNull(13)
            ? _UCPToutputMapping_BVL[13]
            : null;
            _UCPToutputMapping_Object8_BV = _UCPToutputMapping_BVL.ItemIsNotNull(14)
            ? _UCPToutputMapping_BVL[14]
            : null;
            _UCPToutputMapping_Function8_BV = _UCPToutputMapping_BVL.ItemIsNotNull(15)
            ? _UCPToutputMapping_BVL[15]
            : null;
            // Only the eight Output_Type items are bound directly, one every ten indices. Each
            // Bind_Output_TypeN call comes right after its output's field is assigned, so that
            // field already holds its item or null when the call runs.
            _UCPThvacOutConfig_BVL = BaseLNSValueListe.Create("UCPThvacOutConfig", lcaConfigProperties, resourceFile1Entities, resourceFile2, loggedUser);
_UCPThvacOutConfig_Output_Type1_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(0)
			? _UCPThvacOutConfig_BVL[0]
			: null;

            // Keep each call after its own Output_Type assignment. Moving it earlier would run it
            // while the field is still null or still holds a value from a previous fetch.
            Bind_Output_Type1();
_UCPThvacOutConfig_Output_Type2_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(10)
			? _UCPThvacOutConfig_BVL[10]
			: null;

            Bind_Output_Type2();
_UCPThvacOutConfig_Output_Type3_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(20)
			? _UCPThvacOutConfig_BVL[20]
			: null;

            Bind_Output_Type3();
_UCPThvacOutConfig_Output_Type4_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(30)
			? _UCPThvacOutConfig_BVL[30]
			: null;

            Bind_Output_Type4();
_UCPThvacOutConfig_Output_Type5_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(40)
			? _UCPThvacOutConfig_BVL[40]
			: null;

            Bind_Output_Type5();
_UCPThvacOutConfig_Output_Type6_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(50)
			? _UCPThvacOutConfig_BVL[50]
			: null;

            Bind_Output_Type6();
_UCPThvacOutConfig_Output_Type7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(60)
			? _UCPThvacOutConfig_BVL[60]
			: null;

            Bind_Output_Type7();
_UCPThvacOutConfig_Output_Type8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(70)
			? _UCPThvacOutConfig_BVL[70]
			: null;

            Bind_Output_Type8();
            // Runs last, with the fourth resource file and the programID as updated by
            // GetConfigProperties.
            _softwareConfigurationObjectsIndexes = SoftwareConfigurationObjectListe.FetchIndexesLNS(configData.File4, programID);
        }
        /// <summary>
        /// Writes the collected entities inside one LNS system transaction: start, save, commit.
        /// Each failure path cancels the transaction before handling the exception.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();
                // SaveLNSEntities runs between start and commit, so every list it saves shares
                // this one transaction.
                SaveLNSEntities(baseTechSession);
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch (COMException ex)
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                // A COM error accepted by IsDeviceNotUpdatedError is swallowed after cancelling,
                // so the method returns normally. Any other COM error is rethrown.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode))
                {
                    throw ex;
                }
            }
            catch
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                // Any non-COM exception is also cancelled and then rethrown with its original
                // stack trace.
                throw;
            }
        }
        /// <summary>
        /// Calls ChangeUnionType_Output_TypeN for each of the eight outputs with the same scopes
        /// element. Outputs 2 to 4 pass the DigitalOutputUsage_F1 to F3 values; the others pass
        /// their UCPThvacOutConfig_Output_TypeN values.
        /// </summary>
        public void ChangeAllUnionTypes(XElement resourceFileScopes)
        {
            ChangeUnionType_Output_Type1(UCPThvacOutConfig_Output_Type1, resourceFileScopes);

            ChangeUnionType_Output_Type2(DigitalOutputUsage_F1, resourceFileScopes);

            ChangeUnionType_Output_Type3(DigitalOutputUsage_F2, resourceFileScopes);

            ChangeUnionType_Output_Type4(DigitalOutputUsage_F3, resourceFileScopes);

            ChangeUnionType_Output_Type5(UCPThvacOutConfig_Output_Type5, resourceFileScopes);

            ChangeUnionType_Output_Type6(UCPThvacOutConfig_Output_Type6, resourceFileScopes);

            ChangeUnionType_Output_Type7(UCPThvacOutConfig_Output_Type7, resourceFileScopes);

            ChangeUnionType_Output_Type8(UCPThvacOutConfig_Output_Type8, resourceFileScopes);

        }
        /// <summary>
        /// Gathers entities from every list the user may save. The shared _entitiesForWriting is
        /// cleared first, so entities from an earlier call are not carried over. It is then passed
        /// by reference to each permitted list's Save, in the same order the lists were created in
        /// FetchLNS. Lists without Save permission contribute nothing.
        /// </summary>
        private void SaveLNSEntities(object baseTechSession)
        {
            _entitiesForWriting.Clear();
			
			// This dereferences the list created by FetchLNS, so FetchLNS must have run before any
			// save.
			if (_UCPTconfigState_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPTconfigState_BVL.Save(ref _entitiesForWriting);
	        }
            if (_UCPTdisplayConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPTdisplayConfig_BVL.Save(ref _entitiesForWriting);
	        }
            // UCPTdisplayFormats is gated by the Temp_Format item's permission rather than the
            // list's own AccessPermission, so that one value decides whether the whole list is
            // written.
            if (this.UCPTdisplayFormats_Temp_Format_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPTdisplayFormats_BVL.Save(ref _entitiesForWriting);
	        }
            if (_UCPTmenuBaseConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPTmenuBaseConfig_BVL.Save(ref _entitiesForWriting);
	        }
            if (_UCPTmsConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPTmsConfig_BVL.Save(ref _entitiesForWriting);
	        }
            if (_UCPTanalogInputConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPTanalogInputConfig_BVL.Save(ref _entitiesForWriting);
	        }
            if (_UCPTbinaryInputConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPTbinaryInputConfig_BVL.Save(ref _entitiesForWriting);
	        }
            if (_UCPTmaintTimeSpan_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPTmaintTimeSpan_BVL.Save(ref _entitiesForWriting);
	        }
            if (_UCPTtempSensType_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPTtempSensType_BVL.Save(ref _entitiesForWriting);
	        }
            if (_UCPToutputMapping_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPToutputMapping_BVL.Save(ref _entitiesForWriting);
	        }
            // UCPThvacOutConfig is saved as a single list, so all eight outputs are written
            // together or not at all.
            if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
	        {
		        _UCPThvacOutConfig_BVL.Save(ref _entitiesForWriting);
	        }
        }
    }
}
