/*
 * Turns strings and raw bytes into members of a set of byte-backed enums, and then into byte
 * codes, so that values arriving as text or bytes can be stored as one byte. Each converter runs
 * Enum.TryParse, which accepts a member name or a decimal number, and then Enum.IsDefined, which
 * rejects numbers that parse but match no member. On either failure it substitutes a fallback
 * member, usually the one valued 255. Byte overloads format the byte as decimal text and reuse the
 * same parse. The Is...Value predicates convert first and then test the result against fixed
 * members. No state is kept, so calls may come in any order.
 */
using System;

namespace zenneNor.Business
{
	/// <summary>
	/// Stateless holder for the converters and the nested enums; outside code reaches the enums as
	/// nested types of this class.
	/// </summary>
	public static class BaseLNSEnums
	{
		#region conversion methods *****************************
		/// <summary>
		/// Returns the byte code, not the enum. Example: "EV_UP" and "3" both yield 3. "99" parses
		/// to an undefined value and "ev_up" fails the case-sensitive parse, so both yield
		/// EV_NO_MSG, which is 14 and not EV_NUL (255).
		/// </summary>
		public static byte ToPush_Event_T(string value)
		{
			Push_Event_T enumValue;
			switch (Enum.TryParse<Push_Event_T>(value, out enumValue))
			{
				// Null or non-matching text lands here. TryParse leaves enumValue at 0 when it
				// fails, so the value must be overwritten.
				case false:
					enumValue = Push_Event_T.EV_NO_MSG;     //push no message
					break;
				default:
					// This check catches numeric strings, because TryParse accepts a number such
					// as "200" without testing it against the members.
					switch (Enum.IsDefined(typeof(Push_Event_T), enumValue))
					{
						case false:
							enumValue = Push_Event_T.EV_NO_MSG; //push no message
							break;
					}
					break;
			}
			return (byte)enumValue;
		}
		/// <summary>
		/// Formats the object with Convert.ToString before parsing, so a boxed Push_Event_T (as its
		/// name) or a number (as digits) takes the same path. A null object gives text that does
		/// not parse, so the result is EV_NO_MSG.
		/// </summary>
		internal static byte ToPush_Event_T(object value)
		{
			return ToPush_Event_T(Convert.ToString(value));
		}
		/// <summary>
		/// Returns the enum itself, unlike ToPush_Event_T; the fallback OC_NUL is 255.
		/// </summary>
		public static Occup_T ToOccup_T(string value)
		{
			Occup_T enumValue;
			switch (Enum.TryParse<Occup_T>(value, out enumValue))
			{
				case false:
					enumValue = Occup_T.OC_NUL;     //OC_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Occup_T), enumValue))
					{
						case false:
							enumValue = Occup_T.OC_NUL; //OC_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		/// <summary>
		/// Round-trips a raw byte through its decimal text: 3 becomes "3", parses to OC_STANDBY and
		/// comes back as 3, while 200 is undefined and comes back as 255.
		/// </summary>
		internal static byte ToOccup_T(byte value)
		{
			return (byte)ToOccup_T(value.ToString());
		}
		public static LedType_T ToLedType_T(string value)
		{
			LedType_T enumValue;
			switch (Enum.TryParse<LedType_T>(value, out enumValue))
			{
				case false:
					enumValue = LedType_T.LED_NUL;     //LED_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(LedType_T), enumValue))
					{
						case false:
							enumValue = LedType_T.LED_NUL; //LED_NUL
							break;
					}
					break;
			}
			return enumValue;
		}

		/// <summary>
		/// Same two-step pattern: a defined name or number gives its member, and anything else
		/// gives OCL_NUL.
		/// </summary>
		public static Occ_Lamp_Mode_T ToOcc_Lamp_Mode_T(string value)
		{
			Occ_Lamp_Mode_T enumValue;
			switch (Enum.TryParse<Occ_Lamp_Mode_T>(value, out enumValue))
			{
				case false:
					enumValue = Occ_Lamp_Mode_T.OCL_NUL;     //OCL_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Occ_Lamp_Mode_T), enumValue))
					{
						case false:
							enumValue = Occ_Lamp_Mode_T.OCL_NUL; //OCL_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		public static Occ_Ctrl_Mode_T ToOcc_Ctrl_Mode_T(string value)
		{
			Occ_Ctrl_Mode_T enumValue;
			switch (Enum.TryParse<Occ_Ctrl_Mode_T>(value, out enumValue))
			{
				case false:
					enumValue = Occ_Ctrl_Mode_T.OCC_NUL;     //OCC_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Occ_Ctrl_Mode_T), enumValue))
					{
						case false:
							enumValue = Occ_Ctrl_Mode_T.OCC_NUL; //OCC_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		public static Occbehave_T ToOccbehave_T(string value)
		{
			Occbehave_T enumValue;
			switch (Enum.TryParse<Occbehave_T>(value, out enumValue))
			{
				case false:
					enumValue = Occbehave_T.OCB_NUL;     //OCB_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Occbehave_T), enumValue))
					{
						case false:
							enumValue = Occbehave_T.OCB_NUL; //OCB_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		public static Occ_Mode_T ToOcc_Mode_T(string value)
		{
			Occ_Mode_T enumValue;
			switch (Enum.TryParse<Occ_Mode_T>(value, out enumValue))
			{
				case false:
					enumValue = Occ_Mode_T.OM_NUL;     //OM_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Occ_Mode_T), enumValue))
					{
						case false:
							enumValue = Occ_Mode_T.OM_NUL; //OM_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		/// <summary>
		/// Only 0, 1 and 255 are defined, so "2" yields BOOL_NUL. The words true and false are not
		/// member names, so they also yield BOOL_NUL.
		/// </summary>
		public static Boolean_T ToBoolean_T(string value)
		{
			Boolean_T enumValue;
			switch (Enum.TryParse<Boolean_T>(value, out enumValue))
			{
				case false:
					enumValue = Boolean_T.BOOL_NUL;     //BOOL_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Boolean_T), enumValue))
					{
						case false:
							enumValue = Boolean_T.BOOL_NUL; //BOOL_NUL
							break;
					}
					break;
			}
			return enumValue;
		}

		public static Setting_T ToSetting_T(string value)
		{
			Setting_T enumValue;
			switch (Enum.TryParse<Setting_T>(value, out enumValue))
			{
				case false:
					enumValue = Setting_T.SET_NUL;     //Setting_T.SET_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Setting_T), enumValue))
					{
						case false:
							enumValue = Setting_T.SET_NUL; //Setting_T.SET_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		/// <summary>
		/// Byte form of ToSetting_T; text that does not parse gives 255.
		/// </summary>
		public static byte ToSetting_Tbyte(string value)
		{
			return (byte)ToSetting_T(value);
		}
		/// <summary>
		/// Members run from 0 to 23, so "24" or any higher number falls back to SC_NUL.
		/// </summary>
		public static Scene_T ToScene_T(string value)
		{
			Scene_T enumValue;
			switch (Enum.TryParse<Scene_T>(value, out enumValue))
			{
				case false:
					enumValue = Scene_T.SC_NUL;     //Scene_T.SC_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Scene_T), enumValue))
					{
						case false:
							enumValue = Scene_T.SC_NUL; //Scene_T.SC_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		public static Temp_Mode_T ToTemp_Mode_T(string value)
		{
			Temp_Mode_T enumValue;
			switch (Enum.TryParse<Temp_Mode_T>(value, out enumValue))
			{
				case false:
					enumValue = Temp_Mode_T.TM_NUL;     //TM_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Temp_Mode_T), enumValue))
					{
						case false:
							enumValue = Temp_Mode_T.TM_NUL; //TM_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		/// <summary>
		/// Calls ToString on the object directly and then uses the string overload, so a null
		/// argument throws NullReferenceException here instead of falling back to HVAC_NUL.
		/// </summary>
		internal static byte ToHvac_T(object value)
		{
			return (byte)ToHvac_T(value.ToString());
		}
		/// <summary>
		/// Example: 16 formats as "16", parses to HVAC_EMERG_COOL and returns 16. 21 lies past
		/// HVAC_NO_LOAD, so it returns 255.
		/// </summary>
		internal static byte ToHvac_T(byte value)
		{
			return (byte)ToHvac_T(value.ToString());
		}
		/// <summary>
		/// Both overloads above end here, because they pass text. HVAC_NUL (255) covers every
		/// failed or undefined input.
		/// </summary>
		public static Hvac_T ToHvac_T(string value)
		{
			Hvac_T enumValue;
			switch (Enum.TryParse<Hvac_T>(value, out enumValue))
			{
				case false:
					enumValue = Hvac_T.HVAC_NUL;     //HVAC_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Hvac_T), enumValue))
					{
						case false:
							enumValue = Hvac_T.HVAC_NUL; //HVAC_NUL
							break;
					}
					break;
			}
			return enumValue;
		}


		/// <summary>
		/// Fan_Mode_T has no members for 3 and 4, so "3" and "4" fall back to FM_NUL even though 2
		/// and 5 are valid.
		/// </summary>
		public static Fan_Mode_T ToFan_Mode_T(string value)
		{
			Fan_Mode_T enumValue;
			switch (Enum.TryParse<Fan_Mode_T>(value, out enumValue))
			{
				case false:
					enumValue = Fan_Mode_T.FM_NUL;     //FM_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Fan_Mode_T), enumValue))
					{
						case false:
							enumValue = Fan_Mode_T.FM_NUL; //FM_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		/// <summary>
		/// Accepts the member names exactly as declared, including the unprefixed ones such as
		/// "Pressure" and "Contact"; matching is case-sensitive.
		/// </summary>
		public static Analog_Input_Type_T ToAnalog_Input_Type_T(string value)
		{
			Analog_Input_Type_T enumValue;
			switch (Enum.TryParse<Analog_Input_Type_T>(value, out enumValue))
			{
				case false:
					enumValue = Analog_Input_Type_T.AIT_NUL;     //Analog_Input_Type_T.AIT_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Analog_Input_Type_T), enumValue))
					{
						case false:
							enumValue = Analog_Input_Type_T.AIT_NUL; //Analog_Input_Type_T.AIT_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		/// <summary>
		/// Byte round trip: 0 to 6 come back unchanged, and any other byte comes back as 255.
		/// </summary>
		public static byte ToAnalog_Input_Type_T(byte value)
		{
			return (byte)ToAnalog_Input_Type_T(value.ToString());
		}
		public static Hvac_Out_Type_T ToHvac_Out_Type_T(string value)
		{
			Hvac_Out_Type_T enumValue;
			switch (Enum.TryParse<Hvac_Out_Type_T>(value, out enumValue))
			{
				case false:
					enumValue = Hvac_Out_Type_T.HOT_NUL;     //Hvac_Out_Type_T.HOT_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Hvac_Out_Type_T), enumValue))
					{
						case false:
							enumValue = Hvac_Out_Type_T.HOT_NUL; //Hvac_Out_Type_T.HOT_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		/// <summary>
		/// Byte round trip: 0 to 5 come back unchanged, and any other byte comes back as 255.
		/// </summary>
		public static byte ToHvac_Out_Type_T(byte value)
		{
			return (byte)ToHvac_Out_Type_T(value.ToString());
		}
		public static Temp_Sensor_Type_T ToTemp_Sensor_Type_T(string value)
		{
			Temp_Sensor_Type_T enumValue;
			switch (Enum.TryParse<Temp_Sensor_Type_T>(value, out enumValue))
			{
				case false:
					enumValue = Temp_Sensor_Type_T.TST_NUL;     //Temp_Sensor_Type_T.TST_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Temp_Sensor_Type_T), enumValue))
					{
						case false:
							enumValue = Temp_Sensor_Type_T.TST_NUL; //Temp_Sensor_Type_T.TST_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		/// <summary>
		/// Only 3 (TST_NTC10K25) and 255 survive the round trip; any other byte becomes 255.
		/// </summary>
		internal static byte ToTemp_Sensor_Type_T(byte value)
		{
			return (byte)ToTemp_Sensor_Type_T(value.ToString());
		}
		/// <summary>
		/// Returns the byte code, so the only possible results are 0, 1, 2 and 255.
		/// </summary>
		public static byte ToAq_Mode_T(string value)
		{
			Aq_Mode_T enumValue;
			switch (Enum.TryParse<Aq_Mode_T>(value, out enumValue))
			{
				case false:
					enumValue = Aq_Mode_T.AQM_NUL;     //AQM_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Aq_Mode_T), enumValue))
					{
						case false:
							enumValue = Aq_Mode_T.AQM_NUL; //AQM_NUL
							break;
					}
					break;
			}
			return (byte)enumValue;
		}
		internal static byte ToAq_Mode_T(byte value)
		{
			return ToAq_Mode_T(value.ToString());
		}
		/// <summary>
		/// Compares byte codes, so text that does not parse equals AQM_NUL: IsEqualTo("x",
		/// Aq_Mode_T.AQM_NUL) is true. "2" and "AQM_IAQ" both match AQM_IAQ.
		/// </summary>
		public static bool IsEqualTo(string value1, Aq_Mode_T value2)
		{
			return ToAq_Mode_T(value1).Equals((byte)value2);
		}
		public static byte ToNight_Purge_Mode_T(string value)
		{
			Night_Purge_Mode_T enumValue;
			switch (Enum.TryParse<Night_Purge_Mode_T>(value, out enumValue))
			{
				case false:
					enumValue = Night_Purge_Mode_T.NPM_NUL;     //NPM_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Night_Purge_Mode_T), enumValue))
					{
						case false:
							enumValue = Night_Purge_Mode_T.NPM_NUL; //NPM_NUL
							break;
					}
					break;
			}
			return (byte)enumValue;
		}
		/// <summary>
		/// Same byte comparison as the Aq_Mode_T overload: "NPM_WINDOW" and "3" both match
		/// NPM_WINDOW, and unparsable text matches NPM_NUL.
		/// </summary>
		public static bool IsEqualTo(string value1, Night_Purge_Mode_T value2)
		{
			return ToNight_Purge_Mode_T(value1).Equals((byte)value2);
		}
		/// <summary>
		/// Winter_Comp_Level_T has no NUL member, so an undefined byte falls back to WCL_ALL (0). 1
		/// and 2 come back unchanged, and 3 through 255 all return 0.
		/// </summary>
		internal static byte ToWinter_Comp_Level_T(byte value)
		{
			Winter_Comp_Level_T enumValue;
			switch (Enum.TryParse<Winter_Comp_Level_T>(value.ToString(), out enumValue))
			{
				case false:
					enumValue = Winter_Comp_Level_T.WCL_ALL; //WCL_ALL
					break;
				default:
					switch (Enum.IsDefined(typeof(Winter_Comp_Level_T), enumValue))
					{
						case false:
							enumValue = Winter_Comp_Level_T.WCL_ALL; //WCL_ALL
							break;
					}
					break;
			}
			return (byte)enumValue;
		}
		/// <summary>
		/// Shared by ToMan_Control_Tbyte and the three predicates below. Bytes 0 to 28 map to their
		/// members, and any byte above 28 maps to CO_NUL.
		/// </summary>
		internal static Man_Control_T ToMan_Control_T(byte value)
		{
			Man_Control_T enumValue;
			switch (Enum.TryParse<Man_Control_T>(value.ToString(), out enumValue))
			{
				case false:
					enumValue = Man_Control_T.CO_NUL;     //CO_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Man_Control_T), enumValue))
					{
						case false:
							enumValue = Man_Control_T.CO_NUL; //CO_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		internal static byte ToMan_Control_Tbyte(byte value)
		{
			return (byte)ToMan_Control_T(value);
		}
		/// <summary>
		/// True for the six codes 17, 19, 20, 22, 27 and 28. Codes 19 (CO_AUXHC) and 22 also
		/// satisfy IsAuxCoolValue. CO_NUL satisfies neither predicate.
		/// </summary>
		internal static bool IsAuxHeatValue(byte value)
		{
			Man_Control_T enumValue = ToMan_Control_T(value);
			return enumValue.Equals(Man_Control_T.CO_AUXH)
				|| enumValue.Equals(Man_Control_T.CO_AUXHC)
				|| enumValue.Equals(Man_Control_T.CO_AUXH_IAQ)
				|| enumValue.Equals(Man_Control_T.CO_AUXHC_IAQ)
				|| enumValue.Equals(Man_Control_T.CO_COOL_AUXH)
				|| enumValue.Equals(Man_Control_T.CO_COOL_AUXH_IAQ);
		}
		/// <summary>
		/// True for 18, 19, 21, 22, 25 and 26. The heat-plus-auxiliary-cool codes 25 and 26 count
		/// here but not in IsAuxHeatValue.
		/// </summary>
		internal static bool IsAuxCoolValue(byte value)
		{
			Man_Control_T enumValue = ToMan_Control_T(value);
			return enumValue.Equals(Man_Control_T.CO_AUXC)
				|| enumValue.Equals(Man_Control_T.CO_AUXHC)
				|| enumValue.Equals(Man_Control_T.CO_AUXC_IAQ)
				|| enumValue.Equals(Man_Control_T.CO_AUXHC_IAQ)
				|| enumValue.Equals(Man_Control_T.CO_HEAT_AUXC)
				|| enumValue.Equals(Man_Control_T.CO_HEAT_AUXC_IAQ);
		}
		/// <summary>
		/// True for 14, 15, 23 and 24, the four members whose names contain OAD; any other byte,
		/// including undefined ones, gives false.
		/// </summary>
		internal static bool IsOADValue(byte value)
		{
			Man_Control_T enumValue = ToMan_Control_T(value);
			return enumValue.Equals(Man_Control_T.CO_OAD)
				|| enumValue.Equals(Man_Control_T.CO_OAD_IAQ)
				|| enumValue.Equals(Man_Control_T.CO_FAN_OAD)
				|| enumValue.Equals(Man_Control_T.CO_FAN_OAD_IAQ);
		}
		/// <summary>
		/// Seq_Relation_T has no NUL member, so SEQ_NONE (0) serves as the fallback. An undefined
		/// byte therefore cannot be told apart from an explicit 0.
		/// </summary>
		private static Seq_Relation_T ToSeq_Relation_enum(byte value)
		{
			Seq_Relation_T enumValue;
			switch (Enum.TryParse<Seq_Relation_T>(value.ToString(), out enumValue))
			{
				case false:
					enumValue = Seq_Relation_T.SEQ_NONE;     //SEQ_NONE
					break;
				default:
					switch (Enum.IsDefined(typeof(Seq_Relation_T), enumValue))
					{
						case false:
							enumValue = Seq_Relation_T.SEQ_NONE; //SEQ_NONE
							break;
					}
					break;
			}
			return enumValue;
		}
		/// <summary>
		/// Example: 2 returns 2, while 4 or 255 return 0.
		/// </summary>
		internal static byte ToSeq_Relation_T(byte value)
		{
			return (byte)ToSeq_Relation_enum(value);
		}
		/// <summary>
		/// True only for 1, 2 and 3. Both 0 and every undefined byte convert to SEQ_NONE, so they
		/// give false.
		/// </summary>
		internal static bool IsVAVValue(byte value)
		{
			return !ToSeq_Relation_enum(value).Equals(Seq_Relation_T.SEQ_NONE);
		}
		/// <summary>
		/// The fallback is FSEQ_NUL (255). FSEQ_HEAT is 0, so a zero byte is a valid heat sequence
		/// and not an empty value.
		/// </summary>
		private static Fan_Seq_T ToFan_Seq_T(byte value)
		{
			Fan_Seq_T enumValue;
			switch (Enum.TryParse<Fan_Seq_T>(value.ToString(), out enumValue))
			{
				case false:
					enumValue = Fan_Seq_T.FSEQ_NUL;     //FSEQ_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Fan_Seq_T), enumValue))
					{
						case false:
							enumValue = Fan_Seq_T.FSEQ_NUL; //FSEQ_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		internal static byte ToFan_Seq_Tbyte(byte value)
		{
			return (byte)ToFan_Seq_T(value);
		}
		/// <summary>
		/// True for 0, 2, 3, 4, 5 and 6. 1 and 7 give false, as does 255 or any other undefined
		/// byte.
		/// </summary>
		internal static bool IsFanHeatValue(byte value)
		{
			Fan_Seq_T enumValue = ToFan_Seq_T(value);
			return enumValue.Equals(Fan_Seq_T.FSEQ_HEAT)
				|| enumValue.Equals(Fan_Seq_T.FSEQ_HEAT_COOL)
				|| enumValue.Equals(Fan_Seq_T.FSEQ_AUXH)
				|| enumValue.Equals(Fan_Seq_T.FSEQ_HEAT_AUXH)
				|| enumValue.Equals(Fan_Seq_T.FSEQ_COOL_AUXH)
				|| enumValue.Equals(Fan_Seq_T.FSEQ_HEAT_COOL_AUXH);
		}
		/// <summary>
		/// True for 1, 2, 5, 6 and 7. Codes 2, 5 and 6 also satisfy IsFanHeatValue, so one byte can
		/// answer true to both predicates.
		/// </summary>
		internal static bool IsFanCoolValue(byte value)
		{
			Fan_Seq_T enumValue = ToFan_Seq_T(value);
			return enumValue.Equals(Fan_Seq_T.FSEQ_COOL)
				|| enumValue.Equals(Fan_Seq_T.FSEQ_HEAT_COOL)
				|| enumValue.Equals(Fan_Seq_T.FSEQ_AUXC)
				|| enumValue.Equals(Fan_Seq_T.FSEQ_COOL_AUXH)
				|| enumValue.Equals(Fan_Seq_T.FSEQ_HEAT_COOL_AUXH);
		}
		/// <summary>
		/// The fallback is EHS_NUL (255), which IsElecHeaterValue treats the same as EHS_NO_SEQ.
		/// </summary>
		private static Elec_Heat_Seq_T ToElec_Heat_Seq_enum(byte value)
		{
			Elec_Heat_Seq_T enumValue;
			switch (Enum.TryParse<Elec_Heat_Seq_T>(value.ToString(), out enumValue))
			{
				case false:
					enumValue = Elec_Heat_Seq_T.EHS_NUL;     //EHS_NUL
					break;
				default:
					switch (Enum.IsDefined(typeof(Elec_Heat_Seq_T), enumValue))
					{
						case false:
							enumValue = Elec_Heat_Seq_T.EHS_NUL; //EHS_NUL
							break;
					}
					break;
			}
			return enumValue;
		}
		internal static byte ToElec_Heat_Seq_T(byte value)
		{
			return (byte)ToElec_Heat_Seq_enum(value);
		}
		/// <summary>
		/// True for 1 to 6. 0, and any byte outside 0 to 6 (which converts to EHS_NUL), give false.
		/// </summary>
		internal static bool IsElecHeaterValue(byte value)
		{
			Elec_Heat_Seq_T enumValue = ToElec_Heat_Seq_enum(value);
			return !enumValue.Equals(Elec_Heat_Seq_T.EHS_NO_SEQ)
				&& !enumValue.Equals(Elec_Heat_Seq_T.EHS_NUL);
		}
		#endregion conversion methods **************************
		#region static accessors *******************************
		/// <summary>
		/// Casts the runtime value to byte through dynamic binding, so an enum member yields its
		/// number and not its name: Hvac_T.HVAC_COOL gives "3". A value with no explicit conversion
		/// to byte fails at run time.
		/// </summary>
		public static string ToString(dynamic value)
		{
			return Convert.ToString((byte)value);
		}
		/// <summary>
		/// Compares numbers after the runtime cast: IsEqualTo(3, Hvac_T.HVAC_COOL) and
		/// IsEqualTo(255, Boolean_T.BOOL_NUL) are both true.
		/// </summary>
		public static bool IsEqualTo(byte value1, dynamic value2)
		{
			return value1.Equals((byte)value2);
		}
		/// <summary>
		/// Returns the constant 28 formatted as decimal text, "28".
		/// </summary>
		public static string LcaClassIdLonMarkObjectToString()
		{
			return Convert.ToString((short)28);
		}
		#endregion static accessors ****************************

		#region enums ******************************************
		/// <summary>
		/// The stored byte for "no value" (the NUL members below use the same 255).
		/// </summary>
		public const byte NO_VALUE = 255;
		/// <summary>
		/// Has two members, 0 and 0xFF.
		/// </summary>
		public enum Output_Mapping_Function_T : byte
		{
			OMF_ON_TRUE = 0x00,
			OMF_NUL_IGNORE_EVENT = 0xFF,
		}
		public enum Analog_Input_Type_T : byte
		{
			AIT_AIR_QUALITY = 0x00,
			AIT_REL_HUMIDITY = 0x01,
			Voltage0_10V = 0x02,
			AIT_TEMP_SENSOR = 0x03,
			AIT_SETPOINT = 0x04,
			Pressure = 0x05,
			Contact = 0x06,
			AIT_NUL = 0xFF,
		}
		/// <summary>
		/// AQM_NUL is declared first, but TryParse and IsDefined work by value, so declaration
		/// order does not affect conversion.
		/// </summary>
		public enum Aq_Mode_T : byte
		{
			AQM_NUL = 0xFF,
			AQM_OFF = 0x00,
			AQM_OCC = 0x01,
			AQM_IAQ = 0x02,
		}
		public enum Boolean_T : byte
		{
			BOOL_FALSE = 0,
			BOOL_TRUE = 1,
			BOOL_NUL = 255,
		}
		/// <summary>
		/// Internal, so only this assembly can name it; other callers pass raw bytes to
		/// ToElec_Heat_Seq_T and IsElecHeaterValue.
		/// </summary>
		internal enum Elec_Heat_Seq_T : byte
		{
			EHS_NUL = 255,
			EHS_NO_SEQ = 0,
			EHS_1_SEQ = 1,
			EHS_2_SEQ = 2,
			EHS_FAN_1_SEQ = 3,
			EHS_FAN_2_SEQ = 4,
			EHS_VAV_1_SEQ = 5,
			EHS_VAV_2_SEQ = 6,
		}
		/// <summary>
		/// The gap at 3 and 4 is what makes those codes fall back to FM_NUL.
		/// </summary>
		public enum Fan_Mode_T : byte
		{
			FM_OFF = 0,
			FM_SPACE_TEMP = 1,
			FM_VALVE_POS = 2,
			FM_SPACE_TEMP_NO_LOCK = 5,
			FM_VALVE_POS_NO_LOCK = 6,
			FM_NUL = 255,
		}
		internal enum Fan_Seq_T : byte
		{
			FSEQ_NUL = 255,
			FSEQ_HEAT = 0,
			FSEQ_COOL = 1,
			FSEQ_HEAT_COOL = 2,
			FSEQ_AUXH = 3,
			FSEQ_HEAT_AUXH = 4,
			FSEQ_COOL_AUXH = 5,
			FSEQ_HEAT_COOL_AUXH = 6,
			FSEQ_AUXC = 7,
		}
		public enum Hvac_Out_Type_T : byte
		{
			HOT_NUL = 255,
			HOT_2P = 0,
			HOT_3P = 1,
			HOT_CONT = 2,
			HOT_6W = 3,
			HOT_FAN = 4,
			HOT_FAN_CONT = 5,
		}
		internal enum Hvac_Seq_T : byte
		{
			HS_NUL = 255,
			HS_HEAT = 0,
			HS_COOL = 1,
			HS_HC_AUTO = 2,
			HS_HC_EXT = 3,
		}
		public enum Hvac_T : byte
		{
			HVAC_AUTO = 0,
			HVAC_HEAT = 1,
			HVAC_MRNG_WRMUP = 2,
			HVAC_COOL = 3,
			HVAC_NIGHT_PURGE = 4,
			HVAC_PRE_COOL = 5,
			HVAC_OFF = 6,
			HVAC_TEST = 7,
			HVAC_EMERG_HEAT = 8,
			HVAC_FAN_ONLY = 9,
			HVAC_FREE_COOL = 10,
			HVAC_ICE = 11,
			HVAC_MAX_HEAT = 12,
			HVAC_ECONOMY = 13,
			HVAC_DEHUMID = 14,
			HVAC_CALIBRATE = 15,
			HVAC_EMERG_COOL = 16,
			HVAC_EMERG_STEAM = 17,
			HVAC_MAX_COOL = 18,
			HVAC_HVC_LOAD = 19,
			HVAC_NO_LOAD = 20,
			HVAC_NUL = 255,
		}
		public enum LedType_T : byte
		{
			LED_SYNC = 0,
			LED_INVERT = 1,
			LED_BLINK = 2,
			LED_OFF = 3,
			LED_ON = 4,
			LED_PRESSED = 5,
			LED_UNTIL_FB = 6,
			LED_NUL = 255,
		}
		/// <summary>
		/// Codes 0 to 28 are contiguous, so any byte from 0 to 28, or 255, converts to a member.
		/// The predicates above group these codes.
		/// </summary>
		public enum Man_Control_T : byte
		{
			CO_NUL = 255,
			CO_OFF = 0,
			CO_HEAT = 1,
			CO_COOL = 2,
			CO_HEAT_COOL = 3,
			CO_HEAT_COOL_SIG = 4,
			CO_HEAT_LOCK = 5,
			CO_COOL_LOCK = 6,
			CO_CHANGEOVER_HEAT_COOL = 7,
			CO_CHANGEOVER_COOL_HEAT = 8,
			CO_IAQ = 9,
			CO_HEAT_IAQ = 10,
			CO_COOL_IAQ = 11,
			CO_HEAT_COOL_IAQ = 12,
			CO_FAN = 13,

			CO_OAD = 14,
			CO_OAD_IAQ = 15,
			CO_CHANGEOVER_SIG = 16,
			CO_AUXH = 17,
			CO_AUXC = 18,
			CO_AUXHC = 19,
			CO_AUXH_IAQ = 20,
			CO_AUXC_IAQ = 21,
			CO_AUXHC_IAQ = 22,
			CO_FAN_OAD = 23,
			CO_FAN_OAD_IAQ = 24,
			CO_HEAT_AUXC = 25,
			CO_HEAT_AUXC_IAQ = 26,
			CO_COOL_AUXH = 27,
			CO_COOL_AUXH_IAQ = 28,
		}
		public enum Night_Purge_Mode_T : byte
		{
			NPM_NUL = 255,
			NPM_OFF = 0,
			NPM_DAMPER = 1,
			NPM_DAMPER_FAN = 2,
			NPM_WINDOW = 3,
		}
		public enum Occ_Ctrl_Mode_T : byte
		{
			OCC_ONOFF = 0,
			OCC_OFFONLY = 1,
			OCC_NUL = 255,
		}
		public enum Occ_Lamp_Mode_T : byte
		{
			OCL_ONOFF = 0,
			OCL_OFFONLY = 1,
			OCL_NUL = 255,
		}
		public enum Occ_Mode_T : byte
		{
			OM_ONOFF = 0,
			OM_OFF = 1,
			OM_NUL = 255,
		}
		public enum Occbehave_T : byte
		{
			OCB_LOGONOFF = 0,
			OCB_LOGOFF = 1,
			OCB_NO_ACTION = 2,
			OCB_NUL = 255,
		}
		public enum Occup_T : byte
		{
			OC_OCCUPIED = 0,
			OC_UNOCCUPIED = 1,
			OC_BYPASS = 2,
			OC_STANDBY = 3,
			OC_NUL = 255,
		}
		public enum Push_Event_T : byte
		{
			EV_OFF = 0,
			EV_ON = 1,
			EV_DOWN = 2,
			EV_UP = 3,
			EV_STOP = 4,
			EV_SB_DOWN = 5,
			EV_SB_UP = 6,
			EV_SLAT_DOWN = 7,
			EV_SLAT_UP = 8,
			EV_TOGGLE = 9,
			EV_DIM = 10,
			EV_SB_TOGGLE = 11,
			EV_SCENE_RCL_A = 12,
			EV_SCENE_LRN_A = 13,
			/// <summary>
			/// EV_NO_MSG is the fallback in ToPush_Event_T. EV_NUL comes back from that method only
			/// when the input names it, as "EV_NUL" or "255".
			/// </summary>
			EV_NO_MSG  = 14,
			EV_TEMP_DOWN = 15,
			EV_TEMP_UP = 16,
			EV_FAN_DOWN = 17,
			EV_FAN_UP = 18,
			EV_FAN_AUTO = 19,
			EV_DOUBLE = 20,
			EV_STEP_DOWN = 21,
			EV_STEP_UP = 22,
			EV_SCENE_RCL_B = 23,
			EV_LOOP = 24,
			EV_NUL = 255,
		}
		public enum Scene_T : byte
		{
			SC_RECALL = 0,
			SC_LEARN = 1,
			SC_DISPLAY = 2,
			SC_GROUP_OFF = 3,
			SC_GROUP_ON = 4,
			SC_STATUS_OFF = 5,
			SC_STATUS_ON = 6,
			SC_STATUS_MIXED = 7,
			SC_GROUP_STATUS = 8,
			SC_FLICK = 9,
			SC_TIMEOUT = 10,
			SC_TIMEOUT_FLICK = 11,
			SC_DELAYOFF = 12,
			SC_DELAYOFF_FLICK = 13,
			SC_DELAYON = 14,
			SC_ENABLE_GROUP = 15,
			SC_DISABLE_GROUP = 16,
			SC_CLEANON = 17,
			SC_CLEANOFF = 18,
			SC_WINK = 19,
			SC_RESET = 20,
			SC_MODE1 = 21,
			SC_MODE2 = 22,
			SC_MODE3 = 23,
			SC_NUL = 255,
		}
		internal enum Seq_Relation_T : byte
		{
			SEQ_NONE = 0,
			SEQ_FIRST
			= 1,
			SEQ_SECOND = 2,
			SEQ_BOTH = 3,
		}
		public enum Setting_T : byte
		{
			SET_OFF = 0,
			SET_ON = 1,
			SET_DOWN = 2,
			SET_UP = 3,
			SET_STOP = 4,
			SET_STATE = 5,
			SET_NUL = 255,
		}
		public enum Temp_Mode_T : byte
		{
			TM_SEPARATE = 0,
			TM_AVERAGE = 1,
			TM_INTERNAL = 2,
			TM_NUL = 255,
		}
		/// <summary>
		/// Defines only 3 and 255, so every other sensor code converts to TST_NUL.
		/// </summary>
		public enum Temp_Sensor_Type_T : byte
		{
			TST_NUL = 255,
			TST_NTC10K25 = 3,
		}
		/// <summary>
		/// Starts at 0 and has no NUL member, so its converter falls back to WCL_ALL, which is 0.
		/// </summary>
		internal enum Winter_Comp_Level_T : byte
		{
			WCL_ALL = 0x00,
			WCL_UNOCC = 0x01,
			WCL_OCC = 0x02,
		}
		#endregion enums ***************************************
	}
}
