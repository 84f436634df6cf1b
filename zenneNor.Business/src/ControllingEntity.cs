/*
 * Describes one controllable channel of a device configuration. It holds the raw key, object
 * index, object name and value, plus a localized label, a flag saying whether the channel is in
 * use, and a fan stage count. Create is the only way to build one: it runs InitChannel first and
 * then stores the raw fields. InitChannel reads the configuration object that is passed in, either
 * a DL110 or a DL110MR configuration, and works from its wall module type, multisensor type,
 * analog and temperature sensor types, binary input bytes and HVAC output types. Any other key or
 * configuration type leaves Available true, Channel empty and StageCount 0.
 */
using System;

namespace zenneNor.Business
{
    public class ControllingEntity
    {
        #region Members

        /// <summary>
        /// Localized label, filled by InitChannel through LanguageKeys.FormatMessageKey. It stays
        /// empty when the key or the configuration type is not handled, and the public setter lets
        /// callers replace it later.
        /// </summary>
        private string _channel = string.Empty;
        /// <summary>
        /// Raw key passed to Create, stored unchanged, while Channel holds the localized label.
        /// </summary>
        private string _channelNV = string.Empty;
        /// <summary>
        /// Object index passed to Create, stored as given.
        /// </summary>
        private int _objectIndex = 0;
        private string _objectName = string.Empty;
        private string _value = string.Empty;
        /// <summary>
        /// Starts as true, so a key that InitChannel does not handle counts as available.
        /// </summary>
        private bool _available = true;
        /// <summary>
        /// Non-zero only for combined fan outputs: 2 or 3 on nvoHvValue_2, and 2 on nvoHvValue_3.
        /// Every other case leaves it at 0.
        /// </summary>
        private byte _stageCount = 0;

        #endregion

        #region Properties

        public string Channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        public string ChannelNV
        {
            get { return _channelNV; }
        }

        public int ObjectIndex
        {
            get { return _objectIndex; }
        }

        public string ObjectName
        {
            get { return _objectName; }
        }

        public string Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Written only inside InitChannel, so it reflects the configuration as it was when Create
        /// ran. Later changes to the configuration do not update it.
        /// </summary>
        public bool Available
        {
            get { return _available; }
            private set { _available = value; }
        }

        /// <summary>
        /// Set by InitChannel together with the combined label, so a non-zero value always comes
        /// with a comma-separated HVAC argument in Channel.
        /// </summary>
        public byte StageCount
        {
            get { return _stageCount; }
            private set { _stageCount = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so instances come only from Create, which always runs InitChannel before
        /// storing the other values.
        /// </summary>
        private ControllingEntity()
        {
        }

        #endregion

        #region Static Functions

        /// <summary>
        /// businessObject may be any object. Only CylenorDL110ConfigurationBusiness and
        /// CylenorDL110MRConfigurationBusiness affect Available, Channel and StageCount. Anything
        /// else, including null, gives the defaults, because both as-casts then yield null.
        /// </summary>
        internal static ControllingEntity Create(string channel, int objectIndex, string objectName, string value, object businessObject)
        {
            ControllingEntity newEntity = new ControllingEntity();

            // InitChannel runs before the raw fields are stored and may set Channel. The channel
            // argument itself goes only to _channelNV, so Channel never falls back to the raw key.
            newEntity.InitChannel(channel, businessObject);

            newEntity._channelNV = channel;
            newEntity._objectIndex = objectIndex;
            newEntity._objectName = objectName;
            newEntity._value = value;

            return newEntity;
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Chooses the branch by the runtime type of businessObject, then the case by key. Each
        /// handled case sets Available from one or more configuration properties. It then sets
        /// Channel through LanguageKeys.FormatMessageKey, with a message key and, in some cases, an
        /// argument such as "1" or "K1". Every case returns at once, so only one case ever applies.
        /// </summary>
        private void InitChannel(string key, object businessObject)
        {
            // For any other type the as-cast yields null, and control moves on to the MR check
            // below.
            CylenorDL110ConfigurationBusiness configuration_110 = businessObject as CylenorDL110ConfigurationBusiness;

            if (configuration_110 != null)
            {
                // Holds the argument text for HVAC outputs whose label can change. A comma in it
                // later selects a different message key than the single-output one.
                string hvac = string.Empty;

                switch (key)
                {
                    // Available only for the four wall module types listed. Any other wall module
                    // type makes the space temperature channel unavailable. The label uses key
                    // "51" with no argument.
                    case "nvoCmSpaceTemp":
                        {
                            Available = BusinessEnums.IsEqualTo(configuration_110.WallModuleType, BusinessEnums.WallModuleType.DWM11rH) ||
                                        BusinessEnums.IsEqualTo(configuration_110.WallModuleType, BusinessEnums.WallModuleType.DWM20) ||
                                        BusinessEnums.IsEqualTo(configuration_110.WallModuleType, BusinessEnums.WallModuleType.DWM21) ||
                                        BusinessEnums.IsEqualTo(configuration_110.WallModuleType, BusinessEnums.WallModuleType.DWM21rH);
                            Channel = LanguageKeys.FormatMessageKey("51");
                            return;
                        }
                    // Available whenever a multisensor type other than None is configured.
                    case "nvoOsOccSensor":
                        {
                            Available = !BusinessEnums.IsEqualTo(configuration_110.MultisensorType, BusinessEnums.MultisensorType.None);
                            Channel = LanguageKeys.FormatMessageKey("50");
                            return;
                        }
                    // Air quality, relative humidity and set point offset all read the same analog
                    // input type and share label key "25". Each is available only when that type
                    // equals its own value.
                    case "nvoAqAirQuality":
                        {
                            Available = BaseLNSEnums.IsEqualTo(configuration_110.UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_AIR_QUALITY);
                            Channel = LanguageKeys.FormatMessageKey("25");
                            return;
                        }
                    case "nvoRhRelHumidity":
                        {
                            Available = BaseLNSEnums.IsEqualTo(configuration_110.UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY);
                            Channel = LanguageKeys.FormatMessageKey("25");
                            return;
                        }
                    case "nvoCmSetptOffset":
                        {
                            Available = BaseLNSEnums.IsEqualTo(configuration_110.UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_SETPOINT);
                            Channel = LanguageKeys.FormatMessageKey("25");
                            return;
                        }
                    // Available unless the first temperature sensor type is TST_NUL. The label
                    // passes "1" as its argument.
                    case "nvoTsTemp_1":
                        {
                            Available = !BusinessEnums.IsEqualTo(configuration_110.UCPTtempSensType1, BaseLNSEnums.Temp_Sensor_Type_T.TST_NUL);
                            Channel = LanguageKeys.FormatMessageKey("38", false, "1");
                            return;
                        }
                    // The result depends on whether the analog input type is AIT_TEMP_SENSOR.
                    case "nvoTsTemp_2":
                        {
                            // If it is, the channel is always available and labeled with key "25".
                            // Otherwise it is available only when sensor type 2 is not TST_NUL,
                            // and it is labeled with key "38" and argument "2".
                            bool isSpaceTemp = BaseLNSEnums.IsEqualTo(configuration_110.UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_TEMP_SENSOR);
                            Available = (isSpaceTemp || (!isSpaceTemp && !BusinessEnums.IsEqualTo(configuration_110.UCPTtempSensType2, BaseLNSEnums.Temp_Sensor_Type_T.TST_NUL)));
                            Channel = isSpaceTemp ? LanguageKeys.FormatMessageKey("25") : LanguageKeys.FormatMessageKey("38", false, "2");
                            return;
                        }
                    // Each binary input is available unless its config byte equals 255. The input
                    // number, 1 to 4, is passed as the label argument with key "30".
                    case "nvoBiValue_1":
                        {
                            Available = !(configuration_110.UCPTbinaryInputConfig1.Equals((byte)255));
                            Channel = LanguageKeys.FormatMessageKey("30", false, "1");
                            return;
                        }
                    case "nvoBiValue_2":
                        {
                            Available = !(configuration_110.UCPTbinaryInputConfig2.Equals((byte)255));
                            Channel = LanguageKeys.FormatMessageKey("30", false, "2");
                            return;
                        }
                    case "nvoBiValue_3":
                        {
                            Available = !(configuration_110.UCPTbinaryInputConfig3.Equals((byte)255));
                            Channel = LanguageKeys.FormatMessageKey("30", false, "3");
                            return;
                        }
                    case "nvoBiValue_4":
                        {
                            Available = !(configuration_110.UCPTbinaryInputConfig4.Equals((byte)255));
                            Channel = LanguageKeys.FormatMessageKey("30", false, "4");
                            return;
                        }
                    // HVAC outputs are available unless their output type is HOT_NUL. Outputs 1,
                    // 4, 6, 7 and 8 always get fixed labels with key "37": K1, F3, Y2, Y3 and Y4
                    // respectively.
                    case "nvoHvValue_1":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type1, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            Channel = LanguageKeys.FormatMessageKey("37", false, "K1");
                            return;
                        }
                    case "nvoHvValue_2":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type2, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            // Default single label. It is kept when output 2 is not HOT_FAN, or
                            // when Stage_Count1 is neither 2 nor 3.
                            hvac = "F1";

                            // Example: output type 2 is HOT_FAN and Stage_Count1 is 3. This gives
                            // "F1, 2, 3" and StageCount 3, and because of the comma, message key
                            // "55". With Stage_Count1 equal to 1, the label stays "F1" with key
                            // "37" and StageCount stays 0.
                            if (BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type2, BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                            {
                                if (configuration_110.UCPThvacOutConfig_Stage_Count1.Equals((byte)3))
                                {
                                    hvac = "F1, 2, 3";
                                    StageCount = 3;
                                }
                                else if (configuration_110.UCPThvacOutConfig_Stage_Count1.Equals((byte)2))
                                {
                                    hvac = "F1, 2";
                                    StageCount = 2;
                                }
                            }

                            // The comma test is the only thing that switches between key "37" and
                            // key "55".
                            Channel = LanguageKeys.FormatMessageKey(hvac.Contains(",") ? "55" : "37", false, hvac);
                            return;
                        }
                    // Availability depends only on output type 3 not being HOT_NUL, independent of
                    // the stage logic that follows.
                    case "nvoHvValue_3":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type3, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            // Only HOT_FAN with Stage_Count2 equal to 2 gives "F2, 3" and
                            // StageCount 2. Any other combination, including a count of 3, gives
                            // "F2" with key "37".
                            if (BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type3, BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN) &&
                                configuration_110.UCPThvacOutConfig_Stage_Count2.Equals((byte)2))
                            {
                                hvac = "F2, 3";
                                StageCount = 2;
                            }
                            else
                            {
                                hvac = "F2";
                            }

                            Channel = LanguageKeys.FormatMessageKey(hvac.Contains(",") ? "55" : "37", false, hvac);
                            return;

                        }
                    case "nvoHvValue_4":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type4, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            Channel = LanguageKeys.FormatMessageKey("37", false, "F3");
                            return;
                        }
                    // Available unless output type 5 is HOT_NUL. StageCount is never set in this
                    // case.
                    case "nvoHvValue_5":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type5, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            // A HOT_3P output type gives "Y1, 2", which the comma test turns into
                            // key "55". Any other type gives "Y1" with key "37".
                            hvac = BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type5, BaseLNSEnums.Hvac_Out_Type_T.HOT_3P) ? "Y1, 2" : "Y1";
                            Channel = LanguageKeys.FormatMessageKey(hvac.Contains(",") ? "55" : "37", false, hvac);
                            return;
                        }
                    case "nvoHvValue_6":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type6, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            Channel = LanguageKeys.FormatMessageKey("37", false, "Y2");
                            return;
                        }
                    case "nvoHvValue_7":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type7, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            Channel = LanguageKeys.FormatMessageKey("37", false, "Y3");
                            return;
                        }
                    case "nvoHvValue_8":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110.UCPThvacOutConfig_Output_Type8, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            Channel = LanguageKeys.FormatMessageKey("37", false, "Y4");
                            return;
                        }
                }

                // Returning here stops a DL110 configuration with an unhandled key from reaching
                // the MR checks. That entity keeps the defaults.
                return;
            }

            // Reached only when businessObject is not a DL110 configuration. If it is neither
            // type, this cast also fails and no property changes.
            CylenorDL110MRConfigurationBusiness configuration_110MR = businessObject as CylenorDL110MRConfigurationBusiness;

            // The MR variant has two wall modules and two multisensors, under keys ending in _1
            // and _2; the second set reads the _B properties. Combined HVAC labels use key "46"
            // instead of "55". The remaining cases follow the DL110 branch except where noted
            // below.
            if(configuration_110MR != null)
            {
                string hvac = string.Empty;

                switch(key)
                {
                    // Same four wall module types as the DL110 branch, read from WallModuleType,
                    // with label key "66".
                    case "nvoCmSpaceTemp_1":
                        {
                            Available = BusinessEnums.IsEqualTo(configuration_110MR.WallModuleType, BusinessEnums.WallModuleType.DWM11rH) ||
                                        BusinessEnums.IsEqualTo(configuration_110MR.WallModuleType, BusinessEnums.WallModuleType.DWM20) ||
                                        BusinessEnums.IsEqualTo(configuration_110MR.WallModuleType, BusinessEnums.WallModuleType.DWM21) ||
                                        BusinessEnums.IsEqualTo(configuration_110MR.WallModuleType, BusinessEnums.WallModuleType.DWM21rH);
                            Channel = LanguageKeys.FormatMessageKey("66");
                            return;
                        }
                    // Second wall module: the same four types are checked on WallModuleType_B,
                    // with label key "67".
                    case "nvoCmSpaceTemp_2":
                        {
                            Available = BusinessEnums.IsEqualTo(configuration_110MR.WallModuleType_B, BusinessEnums.WallModuleType.DWM11rH) ||
                                        BusinessEnums.IsEqualTo(configuration_110MR.WallModuleType_B, BusinessEnums.WallModuleType.DWM20) ||
                                        BusinessEnums.IsEqualTo(configuration_110MR.WallModuleType_B, BusinessEnums.WallModuleType.DWM21) ||
                                        BusinessEnums.IsEqualTo(configuration_110MR.WallModuleType_B, BusinessEnums.WallModuleType.DWM21rH);
                            Channel = LanguageKeys.FormatMessageKey("67");
                            return;
                        }
                    // Occupancy sensor _1 checks MultisensorType with label key "68". Sensor _2
                    // below checks MultisensorType_B with key "69".
                    case "nvoOsOccSensor_1":
                        {
                            Available = !BusinessEnums.IsEqualTo(configuration_110MR.MultisensorType, BusinessEnums.MultisensorType.None);
                            Channel = LanguageKeys.FormatMessageKey("68");
                            return;
                        }
                    case "nvoOsOccSensor_2":
                        {
                            Available = !BusinessEnums.IsEqualTo(configuration_110MR.MultisensorType_B, BusinessEnums.MultisensorType.None);
                            Channel = LanguageKeys.FormatMessageKey("69");
                            return;
                        }
                    // Only air quality keeps an unsuffixed key here. Relative humidity is matched
                    // as nvoRhRelHumidity_1, and there is no set point offset case, so
                    // nvoCmSetptOffset keeps the defaults in this branch.
                    case "nvoAqAirQuality":
                        {
                            Available = BaseLNSEnums.IsEqualTo(configuration_110MR.UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_AIR_QUALITY);
                            Channel = LanguageKeys.FormatMessageKey("25");
                            return;
                        }
                    case "nvoRhRelHumidity_1":
                        {
                            Available = BaseLNSEnums.IsEqualTo(configuration_110MR.UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY);
                            Channel = LanguageKeys.FormatMessageKey("25");
                            return;
                        }
                    case "nvoTsTemp_1":
                        {
                            Available = !BusinessEnums.IsEqualTo(configuration_110MR.UCPTtempSensType1, BaseLNSEnums.Temp_Sensor_Type_T.TST_NUL);
                            Channel = LanguageKeys.FormatMessageKey("38", false, "1");
                            return;
                        }
                    // Unlike the DL110 branch, temperature input 2 ignores the analog input type.
                    // It depends only on sensor type 2 and always uses key "38" with argument "2".
                    case "nvoTsTemp_2":
                        {
                            Available = !BusinessEnums.IsEqualTo(configuration_110MR.UCPTtempSensType2, BaseLNSEnums.Temp_Sensor_Type_T.TST_NUL);
                            Channel = LanguageKeys.FormatMessageKey("38", false, "2");
                            return;
                        }
                    // Same rule as the DL110 branch: a config byte of 255 makes the binary input
                    // unavailable.
                    case "nvoBiValue_1":
                        {
                            Available = !(configuration_110MR.UCPTbinaryInputConfig1.Equals((byte)255));
                            Channel = LanguageKeys.FormatMessageKey("30", false, "1");
                            return;
                        }
                    case "nvoBiValue_2":
                        {
                            Available = !(configuration_110MR.UCPTbinaryInputConfig2.Equals((byte)255));
                            Channel = LanguageKeys.FormatMessageKey("30", false, "2");
                            return;
                        }
                    case "nvoBiValue_3":
                        {
                            Available = !(configuration_110MR.UCPTbinaryInputConfig3.Equals((byte)255));
                            Channel = LanguageKeys.FormatMessageKey("30", false, "3");
                            return;
                        }
                    case "nvoBiValue_4":
                        {
                            Available = !(configuration_110MR.UCPTbinaryInputConfig4.Equals((byte)255));
                            Channel = LanguageKeys.FormatMessageKey("30", false, "4");
                            return;
                        }
                    // Output 1 has the same fixed K1 label with key "37" as in the DL110 branch.
                    case "nvoHvValue_1":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type1, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            Channel = LanguageKeys.FormatMessageKey("37", false, "K1");
                            return;
                        }
                    // Same stage logic as the DL110 branch. For example, HOT_FAN with Stage_Count1
                    // equal to 2 gives "F1, 2" and StageCount 2.
                    case "nvoHvValue_2":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type2, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            hvac = "F1";

                            if (BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type2, BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN))
                            {
                                if (configuration_110MR.UCPThvacOutConfig_Stage_Count1.Equals((byte)3))
                                {
                                    hvac = "F1, 2, 3";
                                    StageCount = 3;
                                }
                                else if (configuration_110MR.UCPThvacOutConfig_Stage_Count1.Equals((byte)2))
                                {
                                    hvac = "F1, 2";
                                    StageCount = 2;
                                }
                            }

                            // Combined labels use key "46" in this branch, and single labels still
                            // use "37".
                            Channel = LanguageKeys.FormatMessageKey(hvac.Contains(",") ? "46" : "37", false, hvac);
                            return;
                        }
                    // Only HOT_FAN with Stage_Count2 equal to 2 gives "F2, 3" and StageCount 2.
                    // Otherwise the label is "F2".
                    case "nvoHvValue_3":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type3, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            if (BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type3, BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN) &&
                                configuration_110MR.UCPThvacOutConfig_Stage_Count2.Equals((byte)2))
                            {
                                hvac = "F2, 3";
                                StageCount = 2;
                            }
                            else
                            {
                                hvac = "F2";
                            }

                            Channel = LanguageKeys.FormatMessageKey(hvac.Contains(",") ? "46" : "37", false, hvac);
                            return;

                        }
                    case "nvoHvValue_4":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type4, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            Channel = LanguageKeys.FormatMessageKey("37", false, "F3");
                            return;
                        }
                    // HOT_3P gives "Y1, 2" and therefore key "46". Any other type gives "Y1" with
                    // key "37".
                    case "nvoHvValue_5":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type5, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            hvac = BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type5, BaseLNSEnums.Hvac_Out_Type_T.HOT_3P) ? "Y1, 2" : "Y1";
                            Channel = LanguageKeys.FormatMessageKey(hvac.Contains(",") ? "46" : "37", false, hvac);
                            return;
                        }
                    case "nvoHvValue_6":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type6, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            Channel = LanguageKeys.FormatMessageKey("37", false, "Y2");
                            return;
                        }
                    case "nvoHvValue_7":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type7, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            Channel = LanguageKeys.FormatMessageKey("37", false, "Y3");
                            return;
                        }
                    // An unmatched key in this branch falls out of the switch and keeps the
                    // defaults, as in the DL110 branch.
                    case "nvoHvValue_8":
                        {
                            Available = !BaseLNSEnums.IsEqualTo(configuration_110MR.UCPThvacOutConfig_Output_Type8, BaseLNSEnums.Hvac_Out_Type_T.HOT_NUL);
                            Channel = LanguageKeys.FormatMessageKey("37", false, "Y4");
                            return;
                        }
                }
            }
        }

        #endregion
    }
}
