/*
 * Reads a device's configuration properties through an LNS session into value lists, exposes
 * single items of those lists as BaseValue fields, and writes the permitted lists back inside one
 * LNS transaction. FetchLNS creates or reuses the application, initialises the session, gets the
 * device properties and file scopes, and then creates one BaseLNSValueListe per configuration
 * property and binds fields to fixed item indexes. The HVAC output configuration is a union of
 * eight blocks, each with a type item. The Bind methods pick which of a block's items are exposed
 * for that type, so they must run again whenever a ChangeUnionType method rebuilds the union
 * items. SaveLNS wraps SaveLNSEntities in a transaction and cancels it on failure.
 */
using Echelon.LNS.Interop;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Linq;


namespace zenneNor.Business
{
    public partial class CylenorDL110ConfigurationBusiness
	{
        /// <summary>
        /// One value list per configuration property. Each is created in FetchLNS from the device
        /// properties, file scopes, File2 and the logged user. It is the unit that SaveLNSEntities
        /// saves when its AccessPermission is Save.
        /// </summary>
        private BaseLNSValueListe _UCPTconfigState_BVL;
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
		private const float Stage_Max__NotInUseValue = 127.5f;

		/// <summary>
		/// Indexes returned by SoftwareConfigurationObjectListe.FetchIndexesLNS for File4 and the
		/// program ID; set as the last step of FetchLNS.
		/// </summary>
		private List<byte> _softwareConfigurationObjectsIndexes;
        /// <summary>
        /// Last preconfiguration read from the device extension during FetchLNS. SaveLNSEntities
        /// writes it back as a string, but only when it is not null.
        /// </summary>
        private XElement _preconfiguration;

        /// <summary>
        /// Items 0 and 1 of the config-state list. Like every BaseValue field below, each holds the
        /// list item when ItemIsNotNull reports one at its index and is null otherwise, so code
        /// reading these fields must allow for null.
        /// </summary>
        private BaseValue _WallModuleType_BV;
        private BaseValue _MultisensorType_BV;
        
        /// <summary>
        /// Items 0 to 6 of the display-config list, bound in declaration order.
        /// </summary>
        private BaseValue _UCPTdisplayConfig_Show_Type_BV;
		private BaseValue _UCPTdisplayConfig_Show_Alarm_BV;
		private BaseValue _UCPTdisplayConfig_Show_Occ_BV;
		private BaseValue _UCPTdisplayConfig_Show_Fan_BV;
		private BaseValue _UCPTdisplayConfig_Show_Heatcool_BV;
		private BaseValue _UCPTdisplayConfig_Show_Energyholdoff_BV;
		private BaseValue _UCPTdisplayConfig_Show_Dewpoint_BV;

		/// <summary>
		/// Items 3 to 5 of the display-formats list; indexes 0 to 2 are not bound to any field.
		/// </summary>
		private BaseValue _UCPTdisplayFormats_Temp_Format_BV;
		private BaseValue _UCPTdisplayFormats_Setpt_Mode_BV;
		private BaseValue _UCPTdisplayFormats_Temp_Resolution_BV;

		private BaseValue _UCPTmenuBaseConfig_Show_Stpt_Menu_BV;
		private BaseValue _UCPTmenuBaseConfig_Show_Fan_Menu_BV;

		/// <summary>
		/// Items 0, 2, 3 and 4 of the UCPTmsConfig list; index 1 is not bound.
		/// </summary>
		private BaseValue _UCPTmsConfig_Led_Use_BV;
		private BaseValue _UCPTmsConfig_Ir_Code_BV;
		private BaseValue _UCPTmsConfig_Pir_Treatment_BV;
		private BaseValue _UCPTmsConfig_Pir_Threshold_BV;

        /// <summary>
        /// Items 0 to 3 of the analog-input list, in declaration order.
        /// </summary>
        private BaseValue _UCPTanalogInputConfig_Io_Type_BV;
        private BaseValue _UCPTanalogInputConfig_Io_Range_BV;
        private BaseValue _UCPTanalogInputConfig_Min_Value_BV;
        private BaseValue _UCPTanalogInputConfig_Max_Value_BV;

        private BaseValue _UCPTbinaryInputConfig1_BV;
        private BaseValue _UCPTbinaryInputConfig2_BV;
        private BaseValue _UCPTbinaryInputConfig3_BV;
        private BaseValue _UCPTbinaryInputConfig4_BV;

        /// <summary>
        /// Items 0 to 3 of the maintenance time span list: start hour, start minute, stop hour,
        /// stop minute.
        /// </summary>
        private BaseValue _UCPTmaintTimeSpan__Start_Hour_BV;
        private BaseValue _UCPTmaintTimeSpan__Start_Min_BV;
        private BaseValue _UCPTmaintTimeSpan__Stop_Hour_BV;
        private BaseValue _UCPTmaintTimeSpan__Stop_Min_BV;

        private BaseValue _UCPTtempSensType1_BV;
        private BaseValue _UCPTtempSensType2_BV;

        /// <summary>
        /// Pairs taken in order from the output-mapping list: Object n comes from index 2(n-1) and
        /// Function n from index 2(n-1)+1, so pair 8 uses indexes 14 and 15.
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
        /// Items of the HVAC output union list. Block n occupies ten indexes starting at 10(n-1),
        /// with its type item first. The other fields of a block are set only by its Bind method
        /// and stay null when the current type does not use them. The digits in the names do not
        /// always match the block, e.g. Stage_Count1 belongs to block 2.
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

		/// <summary>
		/// Loads all configuration values from the device. The ref parameters let the caller keep
		/// the application and session across calls, and receive the discrepancy state and program
		/// ID reported by GetConfigProperties. The order of steps matters. The session must exist
		/// before properties are read. The file scopes from VerifyLNSInit are needed by every list.
		/// Each output type must be set before its Bind call.
		/// </summary>
		private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
		{
			// File1 supplies the elements checked by VerifyLNSInit and File2 is passed to every
			// value list; File4 is used separately for the software configuration indexes.
			XElement file1 = configData.File1;
			XElement file2 = configData.File2;

			// An existing application object is reused; only a null reference causes a new one to
			// be created from initParams.
			if (baseTechApplication == null)
			{
				baseTechApplication = BaseLNSApplication.Create(initParams);
			}
			// The session is initialised on the application's networks and handed back through
			// baseTechSession, which the following calls cast to BaseLNSSession.
			BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, 7, ref baseTechSession);
			// Get selected device properties
			LcaConfigProperties deviceProperties = ((BaseLNSSession)((BaseLNSSession)baseTechSession)).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);
			// The scopes are built from the device properties, the program ID, the session path
			// and the File1 elements. They are shared by all value list creations below.
			IEnumerable<XElement> fileScopes = BaseValue.VerifyLNSInit(deviceProperties, programID, ((BaseLNSSession)((BaseLNSSession)baseTechSession)).Path, file1.Elements());
			// Fetch preconfiguration
			_preconfiguration = ((BaseLNSSession)((BaseLNSSession)baseTechSession)).AppDeviceExtensionGetValueAsXML(BusinessEnums.ExtensionType.LastPreconfiguration);
            
            // Fetch LNS values
            _UCPTconfigState_BVL = BaseLNSValueListe.Create("UCPTconfigState", deviceProperties, fileScopes, file2, loggedUser);
            // Each field is taken from its list by a fixed index and left null when ItemIsNotNull
            // is false, so a missing item does not stop the fetch.
            _WallModuleType_BV = _UCPTconfigState_BVL.ItemIsNotNull(0) ? _UCPTconfigState_BVL[0] : null;
            _MultisensorType_BV = _UCPTconfigState_BVL.ItemIsNotNull(1) ? _UCPTconfigState_BVL[1] : null;
            _UCPTdisplayConfig_BVL = BaseLNSValueListe.Create("UCPTdisplayConfig", deviceProperties, fileScopes, file2, loggedUser);
			_UCPTdisplayConfig_Show_Type_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(0) ? _UCPTdisplayConfig_BVL[0] : null;
			_UCPTdisplayConfig_Show_Alarm_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(1) ? _UCPTdisplayConfig_BVL[1] : null;
			_UCPTdisplayConfig_Show_Occ_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(2) ? _UCPTdisplayConfig_BVL[2] : null;
			_UCPTdisplayConfig_Show_Fan_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(3) ? _UCPTdisplayConfig_BVL[3] : null;
			_UCPTdisplayConfig_Show_Heatcool_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(4) ? _UCPTdisplayConfig_BVL[4] : null;
			_UCPTdisplayConfig_Show_Energyholdoff_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(5) ? _UCPTdisplayConfig_BVL[5] : null;
			_UCPTdisplayConfig_Show_Dewpoint_BV = _UCPTdisplayConfig_BVL.ItemIsNotNull(6) ? _UCPTdisplayConfig_BVL[6] : null;
			_UCPTdisplayFormats_BVL = BaseLNSValueListe.Create("UCPTdisplayFormats", deviceProperties, fileScopes, file2, loggedUser);
			_UCPTdisplayFormats_Temp_Format_BV = _UCPTdisplayFormats_BVL.ItemIsNotNull(3) ? _UCPTdisplayFormats_BVL[3] : null;
			_UCPTdisplayFormats_Setpt_Mode_BV = _UCPTdisplayFormats_BVL.ItemIsNotNull(4) ? _UCPTdisplayFormats_BVL[4] : null;
			_UCPTdisplayFormats_Temp_Resolution_BV = _UCPTdisplayFormats_BVL.ItemIsNotNull(5) ? _UCPTdisplayFormats_BVL[5] : null;
			_UCPTmenuBaseConfig_BVL = BaseLNSValueListe.Create("UCPTmenuBaseConfig", deviceProperties, fileScopes, file2, loggedUser);
			_UCPTmenuBaseConfig_Show_Stpt_Menu_BV = _UCPTmenuBaseConfig_BVL.ItemIsNotNull(0) ? _UCPTmenuBaseConfig_BVL[0] : null;
			_UCPTmenuBaseConfig_Show_Fan_Menu_BV = _UCPTmenuBaseConfig_BVL.ItemIsNotNull(1) ? _UCPTmenuBaseConfig_BVL[1] : null;
			_UCPTmsConfig_BVL = BaseLNSValueListe.Create("UCPTmsConfig", deviceProperties, fileScopes, file2, loggedUser);
			_UCPTmsConfig_Led_Use_BV = _UCPTmsConfig_BVL.ItemIsNotNull(0) ? _UCPTmsConfig_BVL[0] : null;
			_UCPTmsConfig_Ir_Code_BV = _UCPTmsConfig_BVL.ItemIsNotNull(2) ? _UCPTmsConfig_BVL[2] : null;
			_UCPTmsConfig_Pir_Treatment_BV = _UCPTmsConfig_BVL.ItemIsNotNull(3) ? _UCPTmsConfig_BVL[3] : null;
			_UCPTmsConfig_Pir_Threshold_BV = _UCPTmsConfig_BVL.ItemIsNotNull(4) ? _UCPTmsConfig_BVL[4] : null;
            _UCPTanalogInputConfig_BVL = BaseLNSValueListe.Create("UCPTanalogInputConfig", deviceProperties, fileScopes, file2, loggedUser);
            _UCPTanalogInputConfig_Io_Type_BV = _UCPTanalogInputConfig_BVL.ItemIsNotNull(0) ? _UCPTanalogInputConfig_BVL[0] : null;
            _UCPTanalogInputConfig_Io_Range_BV = _UCPTanalogInputConfig_BVL.ItemIsNotNull(1) ? _UCPTanalogInputConfig_BVL[1] : null;
            _UCPTanalogInputConfig_Min_Value_BV = _UCPTanalogInputConfig_BVL.ItemIsNotNull(2) ? _UCPTanalogInputConfig_BVL[2] : null;
            _UCPTanalogInputConfig_Max_Value_BV = _UCPTanalogInputConfig_BVL.ItemIsNotNull(3) ? _UCPTanalogInputConfig_BVL[3] : null;
            _UCPTbinaryInputConfig_BVL = BaseLNSValueListe.Create("UCPTbinaryInputConfig", deviceProperties, fileScopes, file2, loggedUser);
            _UCPTbinaryInputConfig1_BV = _UCPTbinaryInputConfig_BVL.ItemIsNotNull(0) ? _UCPTbinaryInputConfig_BVL[0] : null;
            _UCPTbinaryInputConfig2_BV = _UCPTbinaryInputConfig_BVL.ItemIsNotNull(1) ? _UCPTbinaryInputConfig_BVL[1] : null;
            _UCPTbinaryInputConfig3_BV = _UCPTbinaryInputConfig_BVL.ItemIsNotNull(2) ? _UCPTbinaryInputConfig_BVL[2] : null;
            _UCPTbinaryInputConfig4_BV = _UCPTbinaryInputConfig_BVL.ItemIsNotNull(3) ? _UCPTbinaryInputConfig_BVL[3] : null;
            _UCPTmaintTimeSpan_BVL = BaseLNSValueListe.Create("UCPTmaintTimeSpan", deviceProperties, fileScopes, file2, loggedUser);
            _UCPTmaintTimeSpan__Start_Hour_BV = _UCPTmaintTimeSpan_BVL.ItemIsNotNull(0) ? _UCPTmaintTimeSpan_BVL[0] : null;
            _UCPTmaintTimeSpan__Start_Min_BV = _UCPTmaintTimeSpan_BVL.ItemIsNotNull(1) ? _UCPTmaintTimeSpan_BVL[1] : null;
            _UCPTmaintTimeSpan__Stop_Hour_BV = _UCPTmaintTimeSpan_BVL.ItemIsNotNull(2) ? _UCPTmaintTimeSpan_BVL[2] : null;
            _UCPTmaintTimeSpan__Stop_Min_BV = _UCPTmaintTimeSpan_BVL.ItemIsNotNull(3) ? _UCPTmaintTimeSpan_BVL[3] : null;
            _UCPTtempSensType_BVL = BaseLNSValueListe.Create("UCPTtempSensType", deviceProperties, fileScopes, file2, loggedUser);
            _UCPTtempSensType1_BV = _UCPTtempSensType_BVL.ItemIsNotNull(0) ? _UCPTtempSensType_BVL[0] : null;
            _UCPTtempSensType2_BV = _UCPTtempSensType_BVL.ItemIsNotNull(1) ? _UCPTtempSensType_BVL[1] : null;
            _UCPToutputMapping_BVL = BaseLNSValueListe.Create("UCPToutputMapping", deviceProperties, fileScopes, file2, loggedUser);
            _UCPToutputMapping_Object1_BV = _UCPToutputMapping_BVL.ItemIsNotNull(0) ? _UCPToutputMapping_BVL[0] : null;
            _UCPToutputMapping_Function1_BV = _UCPToutputMapping_BVL.ItemIsNotNull(1) ? _UCPToutputMapping_BVL[1] : null;
            _UCPToutputMapping_Object2_BV = _UCPToutputMapping_BVL.ItemIsNotNull(2) ? _UCPToutputMapping_BVL[2] : null;
            _UCPToutputMapping_Function2_BV = _UCPToutputMapping_BVL.ItemIsNotNull(3) ? _UCPToutputMapping_BVL[3] : null;
            _UCPToutputMapping_Object3_BV = _UCPToutputMapping_BVL.ItemIsNotNull(4) ? _UCPToutputMapping_BVL[4] : null;
            _UCPToutputMapping_Function3_BV = _UCPToutputMapping_BVL.ItemIsNotNull(5) ? _UCPToutputMapping_BVL[5] : null;
            _UCPToutputMapping_Object4_BV = _UCPToutputMapping_BVL.ItemIsNotNull(6) ? _UCPToutputMapping_BVL[6] : null;
            _UCPToutputMapping_Function4_BV = _UCPToutputMapping_BVL.ItemIsNotNull(7) ? _UCPToutputMapping_BVL[7] : null;
            _UCPToutputMapping_Object5_BV = _UCPToutputMapping_BVL.ItemIsNotNull(8) ? _UCPToutputMapping_BVL[8] : null;
            _UCPToutputMapping_Function5_BV = _UCPToutputMapping_BVL.ItemIsNotNull(9) ? _UCPToutputMapping_BVL[9] : null;
            _UCPToutputMapping_Object6_BV = _UCPToutputMapping_BVL.ItemIsNotNull(10) ? _UCPToutputMapping_BVL[10] : null;
            _UCPToutputMapping_Function6_BV = _UCPToutputMapping_BVL.ItemIsNotNull(11) ? _UCPToutputMapping_BVL[11] : null;
            _UCPToutputMapping_Object7_BV = _UCPToutputMapping_BVL.ItemIsNotNull(12) ? _UCPToutputMapping_BVL[12] : null;
            _UCPToutputMapping_Function7_BV = _UCPToutputMapping_BVL.ItemIsNotNull(13) ? _UCPToutputMapping_BVL[13] : null;
            _UCPToutputMapping_Object8_BV = _UCPToutputMapping_BVL.ItemIsNotNull(14) ? _UCPToutputMapping_BVL[14] : null;
            _UCPToutputMapping_Function8_BV = _UCPToutputMapping_BVL.ItemIsNotNull(15) ? _UCPToutputMapping_BVL[15] : null;
            _UCPThvacOutConfig_BVL = BaseLNSValueListe.Create("UCPThvacOutConfig", deviceProperties, fileScopes, file2, loggedUser);
			// HVAC blocks are bound in two steps. First the type item of block n is read from
			// index 10(n-1), e.g. block 4 from index 30. Then the Bind call right after it fills
			// that block's other fields according to that type.
			_UCPThvacOutConfig_Output_Type1_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(0) ? _UCPThvacOutConfig_BVL[0] : null;
			Bind_Output_Type1();
			_UCPThvacOutConfig_Output_Type2_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(10) ? _UCPThvacOutConfig_BVL[10] : null;
			Bind_Output_Type2();
			_UCPThvacOutConfig_Output_Type3_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(20) ? _UCPThvacOutConfig_BVL[20] : null;
			Bind_Output_Type3();
			_UCPThvacOutConfig_Output_Type4_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(30) ? _UCPThvacOutConfig_BVL[30] : null;
			Bind_Output_Type4();
			_UCPThvacOutConfig_Output_Type5_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(40) ? _UCPThvacOutConfig_BVL[40] : null;
			Bind_Output_Type5();
			_UCPThvacOutConfig_Output_Type6_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(50) ? _UCPThvacOutConfig_BVL[50] : null;
			Bind_Output_Type6();
			_UCPThvacOutConfig_Output_Type7_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(60) ? _UCPThvacOutConfig_BVL[60] : null;
			Bind_Output_Type7();
			_UCPThvacOutConfig_Output_Type8_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(70) ? _UCPThvacOutConfig_BVL[70] : null;
			Bind_Output_Type8();
			// Runs after all lists are bound and uses the programID that GetConfigProperties
			// filled in earlier.
			_softwareConfigurationObjectsIndexes = SoftwareConfigurationObjectListe.FetchIndexesLNS(configData.File4, programID);
        }

		/// <summary>
		/// Saves all permitted lists in one LNS transaction. Any failure cancels the transaction
		/// instead of committing it. A COMException whose error code IsDeviceNotUpdatedError
		/// accepts is swallowed after the cancel, so the caller sees a normal return; every other
		/// exception is passed on.
		/// </summary>
		private void SaveLNS(ref object baseTechSession)
		{
			try
			{
				((BaseLNSSession)baseTechSession).System.StartTransaction();
				// Runs between StartTransaction and CommitTransaction, so every list save and the
				// preconfiguration write fall inside the same transaction.
				SaveLNSEntities(baseTechSession);
				((BaseLNSSession)baseTechSession).System.CommitTransaction();
			}
			catch (COMException exception)
			{
				((BaseLNSSession)baseTechSession).System.CancelTransaction();
				// The cancel above has already run, whether or not this exception is then passed
				// on.
				if (!BaseLNSErrors.IsDeviceNotUpdatedError(exception.ErrorCode))
				{
					throw exception;
				}
			}
			catch
			{
				((BaseLNSSession)baseTechSession).System.CancelTransaction();
				// Rethrown after cancelling so the original exception reaches the caller.
				throw;
			}
		}

		/// <summary>
		/// Gathers the writes for one save. It clears _entitiesForWriting, stores the
		/// preconfiguration, and then lets each list whose access permission is Save add its
		/// entities through the ref parameter. Lists with any other permission are skipped.
		/// </summary>
		private void SaveLNSEntities(object baseTechSession)
		{
			// Cleared first so entities gathered by an earlier save are not written again.
			_entitiesForWriting.Clear();
            // A null preconfiguration, e.g. when none was read in FetchLNS, leaves the extension
            // unwritten.
            if (_preconfiguration != null)
			{
				((BaseLNSSession)baseTechSession).AppDeviceExtensionSetValue(BusinessEnums.ExtensionType.LastPreconfiguration, _preconfiguration.ToString());
			}

            if (_UCPTconfigState_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTconfigState_BVL.Save(ref _entitiesForWriting);
            }
            if (_UCPTdisplayConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTdisplayConfig_BVL.Save(ref _entitiesForWriting);
            }
            if (UCPTdisplayFormats_Temp_Format_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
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
            if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPThvacOutConfig_BVL.Save(ref _entitiesForWriting);
            }
		}

		/// <summary>
		/// Reapplies the current type of each of the eight HVAC output blocks, in order 1 to 8,
		/// rebuilding union items from resourceFileScopes and rebinding fields. Blocks 2 to 4 take
		/// their type from DigitalOutputUsage_F1 to F3 rather than from the
		/// UCPThvacOutConfig_Output_Type properties. As ChangeUnionType_Output_Type1 shows, a call
		/// changes nothing when the HVAC list lacks Save permission.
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
		/// Rebinds the fields of HVAC block 1 (indexes 0 to 9). All five fields are cleared first,
		/// so after a type change none still points at an item from the old union layout. Only type
		/// HOT_2P then binds indexes 1, 2, 4, 5 and 6, and index 3 is not bound. For any other
		/// type, all five fields stay null.
		/// </summary>
		private void Bind_Output_Type1()
		{
			_UCPThvacOutConfig_IO_Spec1_BV = null;
			_UCPThvacOutConfig_Item21_BV = null;
			_UCPThvacOutConfig_Item41_BV = null;
			_UCPThvacOutConfig_Item51_BV = null;
			_UCPThvacOutConfig_Item61_BV = null;
			// The enum member is converted to byte because the type is held and assigned as a
			// byte, as ChangeUnionType_Output_Type1 does.
			if (UCPThvacOutConfig_Output_Type1.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
			{
				_UCPThvacOutConfig_IO_Spec1_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(1) ? _UCPThvacOutConfig_BVL[1] : null;
				_UCPThvacOutConfig_Item21_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(2) ? _UCPThvacOutConfig_BVL[2] : null;
				_UCPThvacOutConfig_Item41_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(4) ? _UCPThvacOutConfig_BVL[4] : null;
				_UCPThvacOutConfig_Item51_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(5) ? _UCPThvacOutConfig_BVL[5] : null;
				_UCPThvacOutConfig_Item61_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(6) ? _UCPThvacOutConfig_BVL[6] : null;
			}
		}

		/// <summary>
		/// Switches block 1 to a new output type. Only with Save permission on the HVAC list are
		/// the type set, the union items rebuilt and the fields rebound; otherwise the method
		/// returns with nothing changed. Any exception is wrapped in a ValtevelException tagged
		/// with this method's name.
		/// </summary>
		public void ChangeUnionType_Output_Type1(byte type, XElement resourceFileScopes)
		{
			try
			{
				if (_UCPThvacOutConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
				{
					UCPThvacOutConfig_Output_Type1 = type;
					// Rebuilds the union items from the resource scopes after the new type is
					// stored. Bind_Output_Type1 runs last so the fields are taken from the list
					// after this rebuild.
					_UCPThvacOutConfig_BVL.RecreateUnionItems("UCPThvacOutConfig", "UCPThvacOutConfig_Union0", resourceFileScopes, 1);
					Bind_Output_Type1();
				}
			}
			catch (Exception ex)
			{
				throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Änderung des Union-Typs", ex), "CylenorDL110ConfigurationBusiness.ChangeUnionType_Output_Type1");
			}
		}

		/// <summary>
		/// Rebinds block 2 (indexes 10 to 19). After all eight fields are cleared, HOT_2P and
		/// HOT_FAN both bind indexes 11, 12, 14, 15 and 16, and HOT_FAN alone also binds 13, 17 and
		/// 18. With HOT_2P, for example, Stage_Count1, Item72 and Item82 stay null. Index 19 is
		/// never bound.
		/// </summary>
		private void Bind_Output_Type2()
		{
			_UCPThvacOutConfig_IO_Spec2_BV = null;
			_UCPThvacOutConfig_Item22_BV = null;
			_UCPThvacOutConfig_Stage_Count1_BV = null;
			_UCPThvacOutConfig_Item42_BV = null;
			_UCPThvacOutConfig_Item52_BV = null;
			_UCPThvacOutConfig_Item62_BV = null;
			_UCPThvacOutConfig_Item72_BV = null;
			_UCPThvacOutConfig_Item82_BV = null;
			if (UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)) || UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
			{
				_UCPThvacOutConfig_IO_Spec2_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(11) ? _UCPThvacOutConfig_BVL[11] : null;
				_UCPThvacOutConfig_Item22_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(12) ? _UCPThvacOutConfig_BVL[12] : null;
				_UCPThvacOutConfig_Item42_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(14) ? _UCPThvacOutConfig_BVL[14] : null;
				_UCPThvacOutConfig_Item52_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(15) ? _UCPThvacOutConfig_BVL[15] : null;
				_UCPThvacOutConfig_Item62_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(16) ? _UCPThvacOutConfig_BVL[16] : null;
			}
			// This is a second check rather than an else, because HOT_FAN needs both the shared
			// fields bound above and these three extra ones.
			if (UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
			{
				_UCPThvacOutConfig_Stage_Count1_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(13) ? _UCPThvacOutConfig_BVL[13] : null;
				_UCPThvacOutConfig_Item72_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(17) ? _UCPThvacOutConfig_BVL[17] : null;
				_UCPThvacOutConfig_Item82_BV = _UCPThvacOutConfig_BVL.ItemIsNotNull(18) ? _UCPThvacOutConfig_BVL[18] : null;
			}
		}
	}
}
