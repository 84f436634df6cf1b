using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
	/// <summary>
	/// Gerätekonfiguration des DewPointCalculator.
	/// </summary>
	public class DewPointCalculatorConfigurationBusiness
	{
		#region Config-Eigenschaften
		/// <summary>
		/// This list is filled only by SaveLNSEntities and is cleared at the start of each save.
		/// </summary>
		private List<string> _entitiesForWriting = new List<string>();

		/// <summary>
		/// Eine Liste der Entitätsnamen, die gerade gespeichert werden. Enthält die ERP-nummer für NVs / den SCPT-Namen für CPs.
		/// </summary>
		public List<string> EntitiesForWriting
		{
			get { return _entitiesForWriting; }
		}

		#region UCPTconfigState

		/// <summary>
		/// Konfigurationsvorgabe. Bestimmt Einstellungen wie Hysteresewert und Dewpoint-Offset für einen gewissen Anwendungsbereich.
		/// </summary>
		[ValteVel(Import = true)]
		public byte UCPTconfigState
		{
			get
			{
				// 0xFF is returned when the device has no UCPTconfigState, which is the same value
				// CheckValteVelFunction uses for a user-defined preset.
				byte result = 0xFF;
				if (_UCPTconfigState_BV != null)
				{
					// The stored value is converted through its string form into a
					// DewPointCalculatorFunction byte, so the getter returns that mapping rather
					// than the raw stored value.
					result = BusinessEnums.ToDewPointCalculatorFunction(Convert.ToString(_UCPTconfigState_BV.Value));
				}
				return result;
			}
			set
			{
				if (_UCPTconfigState_BV != null)
				{
					_UCPTconfigState_BV.Value = value;
				}
			}
		}

		private BaseValue _UCPTconfigState_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft UCPTconfigState für das Gerät verfügbar ist.
		/// </summary>
		public bool UCPTconfigState_IsAvailable
		{
			get { return _UCPTconfigState_BV != null; }
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft UCPTconfigState des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
		{
			get
			{
				if (_UCPTconfigState_BV == null)
					return BusinessEnums.DataAccess.None;
				return _UCPTconfigState_BV.AccessPermission;
			}
		}

		#endregion

		#region SCPTminDeltaTemp

		/// <summary>
		/// Differenz zwischen Raum- und Kühlungsmitteltemperatur ab der die min/max-Temperaturfälle eintreten
		/// </summary>
		[ValteVel(Import = true)]
		public float SCPTminDeltaTemp
		{
			get
			{
				if (_SCPTminDeltaTemp_BV != null)
				{
					return Convert.ToSingle(_SCPTminDeltaTemp_BV.Value);
				}
				// With no device value, the getters return 0 and the setter is silently ignored.
				// Check SCPTminDeltaTemp_IsAvailable to tell an unavailable property from a real
				// 0.
				return 0;
			}
			set
			{
				if (_SCPTminDeltaTemp_BV != null)
				{
					_SCPTminDeltaTemp_BV.Value = value;
				}
			}
		}

		private BaseValue _SCPTminDeltaTemp_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft SCPTminDeltaTemp für das Gerät verfügbar ist.
		/// </summary>
		public bool SCPTminDeltaTemp_IsAvailable
		{
			get { return _SCPTminDeltaTemp_BV != null; }
		}

		/// <summary>
		/// Ermittelt den kleinsten zulässigen absoluten Wert für die Eigenschaft SCPTminDeltaTemp. Die Einheit dieses Werts entspricht SCPTt.
		/// </summary>
		public float SCPTminDeltaTemp_MinValue
		{
			get
			{
				if (_SCPTminDeltaTemp_BV == null)
					return 0f;
				return _SCPTminDeltaTemp_BV.MinValue;
			}
		}

		/// <summary>
		/// Ermittelt den größten zulässigen absoluten Wert für die Eigenschaft SCPTminDeltaTemp. Die Einheit dieses Werts entspricht SCPTt.
		/// </summary>
		public float SCPTminDeltaTemp_MaxValue
		{
			get
			{
				if (_SCPTminDeltaTemp_BV == null)
					return 0f;
				return _SCPTminDeltaTemp_BV.MaxValue;
			}
		}

		/// <summary>
		/// Ermittelt den null-Wert für die Eigenschaft SCPTminDeltaTemp. Die Einheit dieses Werts entspricht SCPTt.
		/// </summary>
		public float SCPTminDeltaTemp_NullValue
		{
			get
			{
				if (_SCPTminDeltaTemp_BV == null)
					return 0f;
				return _SCPTminDeltaTemp_BV.NullValue;
			}
		}

		/// <summary>
		/// Ermittelt die kleinst mögliche Wertänderung für die Eigenschaft SCPTminDeltaTemp. Die Einheit dieses Werts entspricht SCPTt.
		/// </summary>
		public float SCPTminDeltaTemp_Step
		{
			get
			{
				// The step falls back to 1 rather than 0 when the property is unavailable, so
				// callers that divide by the step or iterate over it do not get zero.
				if (_SCPTminDeltaTemp_BV == null)
					return 1f;
				return _SCPTminDeltaTemp_BV.Step;
			}
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft SCPTminDeltaTemp des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess SCPTminDeltaTemp_AccessPermission
		{
			get
			{
				if (_SCPTminDeltaTemp_BV == null)
					return BusinessEnums.DataAccess.None;
				return _SCPTminDeltaTemp_BV.AccessPermission;
			}
		}

		/// <summary>
		/// Gibt die ControlLibrary-Funktion zurück, die mit diesem SCPT-Wert verknüpft ist.
		/// </summary>
		public ValteVelFunctionEntity SCPTminDeltaTemp_FunctionEntity
		{
			// Unlike the other accessors this getter has no null check, so it throws when
			// SCPTminDeltaTemp is unavailable. Check _IsAvailable first.
			get { return _SCPTminDeltaTemp_BV.FunctionEntity; }
		}

		#endregion

		#region UCPTdewPtOffset

		/// <summary>
		/// Relativer Taupunkt-Offset zum errechneten Taupunkt bzw. im Extremfall (z.B. SpaceTemp &lt; ChilledWaterTemp.target) relativer DewPt-Offset zu der gemessenen Raumtemperatur.
		/// </summary>
		[ValteVel(Import = true)]
		public float UCPTdewPtOffset
		{
			get
			{
				if (_UCPTdewPtOffset_BV != null)
				{
					return Convert.ToSingle(_UCPTdewPtOffset_BV.Value);
				}
				return 0;
			}
			set
			{
				if (_UCPTdewPtOffset_BV != null)
				{
					_UCPTdewPtOffset_BV.Value = value;
				}
			}
		}

		private BaseValue _UCPTdewPtOffset_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft UCPTdewPtOffset für das Gerät verfügbar ist.
		/// </summary>
		public bool UCPTdewPtOffset_IsAvailable
		{
			get { return _UCPTdewPtOffset_BV != null; }
		}

		/// <summary>
		/// Ermittelt den kleinsten zulässigen absoluten Wert für die Eigenschaft UCPTdewPtOffset. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float UCPTdewPtOffset_MinValue
		{
			get
			{
				if (_UCPTdewPtOffset_BV == null)
					return 0f;
				return _UCPTdewPtOffset_BV.MinValue;
			}
		}

		/// <summary>
		/// Ermittelt den größten zulässigen absoluten Wert für die Eigenschaft UCPTdewPtOffset. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float UCPTdewPtOffset_MaxValue
		{
			get
			{
				if (_UCPTdewPtOffset_BV == null)
					return 0f;
				return _UCPTdewPtOffset_BV.MaxValue;
			}
		}

		/// <summary>
		/// Ermittelt den null-Wert für die Eigenschaft UCPTdewPtOffset. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float UCPTdewPtOffset_NullValue
		{
			get
			{
				if (_UCPTdewPtOffset_BV == null)
					return 0f;
				return _UCPTdewPtOffset_BV.NullValue;
			}
		}

		/// <summary>
		/// Ermittelt die kleinst mögliche Wertänderung für die Eigenschaft UCPTdewPtOffset. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float UCPTdewPtOffset_Step
		{
			get
			{
				if (_UCPTdewPtOffset_BV == null)
					return 1f;
				return _UCPTdewPtOffset_BV.Step;
			}
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft UCPTdewPtOffset des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess UCPTdewPtOffset_AccessPermission
		{
			get
			{
				if (_UCPTdewPtOffset_BV == null)
					return BusinessEnums.DataAccess.None;
				return _UCPTdewPtOffset_BV.AccessPermission;
			}
		}

		/// <summary>
		/// Gibt die ControlLibrary-Funktion zurück, die mit diesem UCPT-Wert verknüpft ist.
		/// </summary>
		public ValteVelFunctionEntity UCPTdewPtOffset_FunctionEntity
		{
			// There is no null check here, so this throws when UCPTdewPtOffset is unavailable.
			get { return _UCPTdewPtOffset_BV.FunctionEntity; }
		}

		#endregion

		#region UCPTtempHyst

		/// <summary>
		/// Hysteresewert für alle Temperatur-/Feuchteschaltpunkte
		/// </summary>
		[ValteVel(Import = true)]
		public float UCPTtempHyst
		{
			get
			{
				if (_UCPTtempHyst_BV != null)
				{
					return Convert.ToSingle(_UCPTtempHyst_BV.Value);
				}
				return 0;
			}
			set
			{
				if (_UCPTtempHyst_BV != null)
				{
					_UCPTtempHyst_BV.Value = value;
				}
			}
		}

		private BaseValue _UCPTtempHyst_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft UCPTtempHyst für das Gerät verfügbar ist.
		/// </summary>
		public bool UCPTtempHyst_IsAvailable
		{
			get { return _UCPTtempHyst_BV != null; }
		}

		/// <summary>
		/// Ermittelt den kleinsten zulässigen absoluten Wert für die Eigenschaft UCPTtempHyst. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float UCPTtempHyst_MinValue
		{
			get
			{
				if (_UCPTtempHyst_BV == null)
					return 0f;
				return _UCPTtempHyst_BV.MinValue;
			}
		}

		/// <summary>
		/// Ermittelt den größten zulässigen absoluten Wert für die Eigenschaft UCPTtempHyst. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float UCPTtempHyst_MaxValue
		{
			get
			{
				if (_UCPTtempHyst_BV == null)
					return 0f;
				return _UCPTtempHyst_BV.MaxValue;
			}
		}

		/// <summary>
		/// Ermittelt den null-Wert für die Eigenschaft UCPTtempHyst. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float UCPTtempHyst_NullValue
		{
			get
			{
				if (_UCPTtempHyst_BV == null)
					return 0f;
				return _UCPTtempHyst_BV.NullValue;
			}
		}

		/// <summary>
		/// Ermittelt die kleinst mögliche Wertänderung für die Eigenschaft UCPTtempHyst. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float UCPTtempHyst_Step
		{
			get
			{
				if (_UCPTtempHyst_BV == null)
					return 1f;
				return _UCPTtempHyst_BV.Step;
			}
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft UCPTtempHyst des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess UCPTtempHyst_AccessPermission
		{
			get
			{
				if (_UCPTtempHyst_BV == null)
					return BusinessEnums.DataAccess.None;
				return _UCPTtempHyst_BV.AccessPermission;
			}
		}

		/// <summary>
		/// Gibt die ControlLibrary-Funktion zurück, die mit diesem UCPT-Wert verknüpft ist.
		/// </summary>
		public ValteVelFunctionEntity UCPTtempHyst_FunctionEntity
		{
			// There is no null check here, so this throws when UCPTtempHyst is unavailable.
			get { return _UCPTtempHyst_BV.FunctionEntity; }
		}

		#endregion

		#region NviDpSpaceTemp__SCPTmaxRcvTime

		/// <summary>
		/// max. Zeitraum, innerhalb dem ein neuer Temperaturwert für den Raum empfangen werden muss
		/// </summary>
		[ValteVel(Import = true)]
		public int NviDpSpaceTemp__SCPTmaxRcvTime
		{
			get
			{
				if (_NviDpSpaceTemp__SCPTmaxRcvTime_BV != null)
				{
					// Timeouts are stored as object and converted with Convert.ToInt32, so a
					// stored value outside the int range throws OverflowException.
					return Convert.ToInt32(_NviDpSpaceTemp__SCPTmaxRcvTime_BV.Value);
				}
				return 0;
			}
			set
			{
				if (_NviDpSpaceTemp__SCPTmaxRcvTime_BV != null)
				{
					_NviDpSpaceTemp__SCPTmaxRcvTime_BV.Value = value;
				}
			}
		}

		private BaseValue _NviDpSpaceTemp__SCPTmaxRcvTime_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft NviDpSpaceTemp__SCPTmaxRcvTime für das Gerät verfügbar ist.
		/// </summary>
		public bool NviDpSpaceTemp__SCPTmaxRcvTime_IsAvailable
		{
			get { return _NviDpSpaceTemp__SCPTmaxRcvTime_BV != null; }
		}

		/// <summary>
		/// Ermittelt den kleinsten zulässigen absoluten Wert für die Eigenschaft NviDpSpaceTemp__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpSpaceTemp__SCPTmaxRcvTime_MinValue
		{
			get
			{
				if (_NviDpSpaceTemp__SCPTmaxRcvTime_BV == null)
					return 0;
				// The range limits are converted to int. Convert.ToInt32 rounds a fractional limit
				// to the nearest integer, with halves rounded to even.
				return Convert.ToInt32(_NviDpSpaceTemp__SCPTmaxRcvTime_BV.MinValue);
			}
		}

		/// <summary>
		/// Ermittelt den größten zulässigen absoluten Wert für die Eigenschaft NviDpSpaceTemp__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpSpaceTemp__SCPTmaxRcvTime_MaxValue
		{
			get
			{
				if (_NviDpSpaceTemp__SCPTmaxRcvTime_BV == null)
					return 0;
				return Convert.ToInt32(_NviDpSpaceTemp__SCPTmaxRcvTime_BV.MaxValue);
			}
		}

		/// <summary>
		/// Ermittelt den null-Wert für die Eigenschaft NviDpSpaceTemp__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpSpaceTemp__SCPTmaxRcvTime_NullValue
		{
			get
			{
				if (_NviDpSpaceTemp__SCPTmaxRcvTime_BV == null)
					return 0;
				return Convert.ToInt32(_NviDpSpaceTemp__SCPTmaxRcvTime_BV.NullValue);
			}
		}

		/// <summary>
		/// Ermittelt die kleinst mögliche Wertänderung für die Eigenschaft NviDpSpaceTemp__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpSpaceTemp__SCPTmaxRcvTime_Step
		{
			get
			{
				if (_NviDpSpaceTemp__SCPTmaxRcvTime_BV == null)
					return 1;
				return Convert.ToInt32(_NviDpSpaceTemp__SCPTmaxRcvTime_BV.Step);
			}
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft NviDpSpaceTemp__SCPTmaxRcvTime des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess NviDpSpaceTemp__SCPTmaxRcvTime_AccessPermission
		{
			get
			{
				if (_NviDpSpaceTemp__SCPTmaxRcvTime_BV == null)
					return BusinessEnums.DataAccess.None;
				return _NviDpSpaceTemp__SCPTmaxRcvTime_BV.AccessPermission;
			}
		}

		/// <summary>
		/// Gibt die ControlLibrary-Funktion zurück, die mit diesem SCPT-Wert verknüpft ist.
		/// </summary>
		public ValteVelFunctionEntity NviDpSpaceTemp__SCPTmaxRcvTime_FunctionEntity
		{
			// There is no null check here, so this throws when NviDpSpaceTemp has no
			// config-property index.
			get { return _NviDpSpaceTemp__SCPTmaxRcvTime_BV.FunctionEntity; }
		}

		#endregion

		#region NviDpSpaceTemp__UCPTtimeoutTemp

		/// <summary>
		/// sinnvolle Default-Raumtemperatur, mit der im Fehlerfall gerechnet werden soll
		/// </summary>
		[ValteVel(Import = true)]
		public float NviDpSpaceTemp__UCPTtimeoutTemp
		{
			get
			{
				if (_NviDpSpaceTemp__UCPTtimeoutTemp_BV != null)
				{
					return Convert.ToSingle(_NviDpSpaceTemp__UCPTtimeoutTemp_BV.Value);
				}
				return 0;
			}
			set
			{
				if (_NviDpSpaceTemp__UCPTtimeoutTemp_BV != null)
				{
					_NviDpSpaceTemp__UCPTtimeoutTemp_BV.Value = value;
				}
			}
		}

		private BaseValue _NviDpSpaceTemp__UCPTtimeoutTemp_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft NviDpSpaceTemp__UCPTtimeoutTemp für das Gerät verfügbar ist.
		/// </summary>
		public bool NviDpSpaceTemp__UCPTtimeoutTemp_IsAvailable
		{
			get { return _NviDpSpaceTemp__UCPTtimeoutTemp_BV != null; }
		}

		/// <summary>
		/// Ermittelt den kleinsten zulässigen absoluten Wert für die Eigenschaft NviDpSpaceTemp__UCPTtimeoutTemp. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpSpaceTemp__UCPTtimeoutTemp_MinValue
		{
			get
			{
				if (_NviDpSpaceTemp__UCPTtimeoutTemp_BV == null)
					return 0f;
				return _NviDpSpaceTemp__UCPTtimeoutTemp_BV.MinValue;
			}
		}

		/// <summary>
		/// Ermittelt den größten zulässigen absoluten Wert für die Eigenschaft NviDpSpaceTemp__UCPTtimeoutTemp. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpSpaceTemp__UCPTtimeoutTemp_MaxValue
		{
			get
			{
				if (_NviDpSpaceTemp__UCPTtimeoutTemp_BV == null)
					return 0f;
				return _NviDpSpaceTemp__UCPTtimeoutTemp_BV.MaxValue;
			}
		}

		/// <summary>
		/// Ermittelt den null-Wert für die Eigenschaft NviDpSpaceTemp__UCPTtimeoutTemp. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpSpaceTemp__UCPTtimeoutTemp_NullValue
		{
			get
			{
				if (_NviDpSpaceTemp__UCPTtimeoutTemp_BV == null)
					return 0f;
				return _NviDpSpaceTemp__UCPTtimeoutTemp_BV.NullValue;
			}
		}

		/// <summary>
		/// Ermittelt die kleinst mögliche Wertänderung für die Eigenschaft NviDpSpaceTemp__UCPTtimeoutTemp. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpSpaceTemp__UCPTtimeoutTemp_Step
		{
			get
			{
				if (_NviDpSpaceTemp__UCPTtimeoutTemp_BV == null)
					return 1f;
				return _NviDpSpaceTemp__UCPTtimeoutTemp_BV.Step;
			}
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft NviDpSpaceTemp__UCPTtimeoutTemp des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess NviDpSpaceTemp__UCPTtimeoutTemp_AccessPermission
		{
			get
			{
				if (_NviDpSpaceTemp__UCPTtimeoutTemp_BV == null)
					return BusinessEnums.DataAccess.None;
				return _NviDpSpaceTemp__UCPTtimeoutTemp_BV.AccessPermission;
			}
		}

		/// <summary>
		/// Gibt die ControlLibrary-Funktion zurück, die mit diesem UCPT-Wert verknüpft ist.
		/// </summary>
		public ValteVelFunctionEntity NviDpSpaceTemp__UCPTtimeoutTemp_FunctionEntity
		{
			// There is no null check here, so this throws when NviDpSpaceTemp has no
			// config-property index.
			get { return _NviDpSpaceTemp__UCPTtimeoutTemp_BV.FunctionEntity; }
		}

		#endregion

		#region NviDpSpaceRH__SCPTmaxRcvTime

		/// <summary>
		/// max. Zeitraum, innerhalb dem ein neuer Feuchtewert für den Raum empfangen werden muss
		/// </summary>
		[ValteVel(Import = true)]
		public int NviDpSpaceRH__SCPTmaxRcvTime
		{
			get
			{
				if (_NviDpSpaceRH__SCPTmaxRcvTime_BV != null)
				{
					return Convert.ToInt32(_NviDpSpaceRH__SCPTmaxRcvTime_BV.Value);
				}
				return 0;
			}
			set
			{
				if (_NviDpSpaceRH__SCPTmaxRcvTime_BV != null)
				{
					_NviDpSpaceRH__SCPTmaxRcvTime_BV.Value = value;
				}
			}
		}

		private BaseValue _NviDpSpaceRH__SCPTmaxRcvTime_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft NviDpSpaceRH__SCPTmaxRcvTime für das Gerät verfügbar ist.
		/// </summary>
		public bool NviDpSpaceRH__SCPTmaxRcvTime_IsAvailable
		{
			get { return _NviDpSpaceRH__SCPTmaxRcvTime_BV != null; }
		}

		/// <summary>
		/// Ermittelt den kleinsten zulässigen absoluten Wert für die Eigenschaft NviDpSpaceRH__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpSpaceRH__SCPTmaxRcvTime_MinValue
		{
			get
			{
				if (_NviDpSpaceRH__SCPTmaxRcvTime_BV == null)
					return 0;
				return Convert.ToInt32(_NviDpSpaceRH__SCPTmaxRcvTime_BV.MinValue);
			}
		}

		/// <summary>
		/// Ermittelt den größten zulässigen absoluten Wert für die Eigenschaft NviDpSpaceRH__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpSpaceRH__SCPTmaxRcvTime_MaxValue
		{
			get
			{
				if (_NviDpSpaceRH__SCPTmaxRcvTime_BV == null)
					return 0;
				return Convert.ToInt32(_NviDpSpaceRH__SCPTmaxRcvTime_BV.MaxValue);
			}
		}

		/// <summary>
		/// Ermittelt den null-Wert für die Eigenschaft NviDpSpaceRH__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpSpaceRH__SCPTmaxRcvTime_NullValue
		{
			get
			{
				if (_NviDpSpaceRH__SCPTmaxRcvTime_BV == null)
					return 0;
				return Convert.ToInt32(_NviDpSpaceRH__SCPTmaxRcvTime_BV.NullValue);
			}
		}

		/// <summary>
		/// Ermittelt die kleinst mögliche Wertänderung für die Eigenschaft NviDpSpaceRH__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpSpaceRH__SCPTmaxRcvTime_Step
		{
			get
			{
				if (_NviDpSpaceRH__SCPTmaxRcvTime_BV == null)
					return 1;
				return Convert.ToInt32(_NviDpSpaceRH__SCPTmaxRcvTime_BV.Step);
			}
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft NviDpSpaceRH__SCPTmaxRcvTime des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess NviDpSpaceRH__SCPTmaxRcvTime_AccessPermission
		{
			get
			{
				if (_NviDpSpaceRH__SCPTmaxRcvTime_BV == null)
					return BusinessEnums.DataAccess.None;
				return _NviDpSpaceRH__SCPTmaxRcvTime_BV.AccessPermission;
			}
		}

		/// <summary>
		/// Gibt die ControlLibrary-Funktion zurück, die mit diesem SCPT-Wert verknüpft ist.
		/// </summary>
		public ValteVelFunctionEntity NviDpSpaceRH__SCPTmaxRcvTime_FunctionEntity
		{
			// There is no null check here, so this throws when NviDpSpaceRH has no config-property
			// index.
			get { return _NviDpSpaceRH__SCPTmaxRcvTime_BV.FunctionEntity; }
		}

		#endregion

		#region NviDpSpaceRH__UCPTtimeoutLevel

		/// <summary>
		/// sinnvoller relativer Default-Taupunkt-Offset, mit dem im Fehlerfall gerechnet werden soll
		/// </summary>
		[ValteVel(Import = true)]
		public float NviDpSpaceRH__UCPTtimeoutLevel
		{
			get
			{
				if (_NviDpSpaceRH__UCPTtimeoutLevel_BV != null)
				{
					return Convert.ToSingle(_NviDpSpaceRH__UCPTtimeoutLevel_BV.Value);
				}
				return 0;
			}
			set
			{
				if (_NviDpSpaceRH__UCPTtimeoutLevel_BV != null)
				{
					_NviDpSpaceRH__UCPTtimeoutLevel_BV.Value = value;
				}
			}
		}

		private BaseValue _NviDpSpaceRH__UCPTtimeoutLevel_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft NviDpSpaceRH__UCPTtimeoutLevel für das Gerät verfügbar ist.
		/// </summary>
		public bool NviDpSpaceRH__UCPTtimeoutLevel_IsAvailable
		{
			get { return _NviDpSpaceRH__UCPTtimeoutLevel_BV != null; }
		}

		/// <summary>
		/// Ermittelt den kleinsten zulässigen absoluten Wert für die Eigenschaft NviDpSpaceRH__UCPTtimeoutLevel. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpSpaceRH__UCPTtimeoutLevel_MinValue
		{
			get
			{
				if (_NviDpSpaceRH__UCPTtimeoutLevel_BV == null)
					return 0f;
				return _NviDpSpaceRH__UCPTtimeoutLevel_BV.MinValue;
			}
		}

		/// <summary>
		/// Ermittelt den größten zulässigen absoluten Wert für die Eigenschaft NviDpSpaceRH__UCPTtimeoutLevel. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpSpaceRH__UCPTtimeoutLevel_MaxValue
		{
			get
			{
				if (_NviDpSpaceRH__UCPTtimeoutLevel_BV == null)
					return 0f;
				return _NviDpSpaceRH__UCPTtimeoutLevel_BV.MaxValue;
			}
		}

		/// <summary>
		/// Ermittelt den null-Wert für die Eigenschaft NviDpSpaceRH__UCPTtimeoutLevel. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpSpaceRH__UCPTtimeoutLevel_NullValue
		{
			get
			{
				if (_NviDpSpaceRH__UCPTtimeoutLevel_BV == null)
					return 0f;
				return _NviDpSpaceRH__UCPTtimeoutLevel_BV.NullValue;
			}
		}

		/// <summary>
		/// Ermittelt die kleinst mögliche Wertänderung für die Eigenschaft NviDpSpaceRH__UCPTtimeoutLevel. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpSpaceRH__UCPTtimeoutLevel_Step
		{
			get
			{
				if (_NviDpSpaceRH__UCPTtimeoutLevel_BV == null)
					return 1f;
				return _NviDpSpaceRH__UCPTtimeoutLevel_BV.Step;
			}
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft NviDpSpaceRH__UCPTtimeoutLevel des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess NviDpSpaceRH__UCPTtimeoutLevel_AccessPermission
		{
			get
			{
				if (_NviDpSpaceRH__UCPTtimeoutLevel_BV == null)
					return BusinessEnums.DataAccess.None;
				return _NviDpSpaceRH__UCPTtimeoutLevel_BV.AccessPermission;
			}
		}

		/// <summary>
		/// Gibt die ControlLibrary-Funktion zurück, die mit diesem UCPT-Wert verknüpft ist.
		/// </summary>
		public ValteVelFunctionEntity NviDpSpaceRH__UCPTtimeoutLevel_FunctionEntity
		{
			// There is no null check here, so this throws when NviDpSpaceRH has no config-property
			// index.
			get { return _NviDpSpaceRH__UCPTtimeoutLevel_BV.FunctionEntity; }
		}

		#endregion

		#region NviDpCoolSrcTemp__SCPTmaxRcvTime

		/// <summary>
		/// max. Zeitraum, innerhalb dem ein neuer Temperaturwert für das Kühlmittel empfangen werden muss
		/// </summary>
		[ValteVel(Import = true)]
		public int NviDpCoolSrcTemp__SCPTmaxRcvTime
		{
			get
			{
				if (_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV != null)
				{
					return Convert.ToInt32(_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.Value);
				}
				return 0;
			}
			set
			{
				if (_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV != null)
				{
					_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.Value = value;
				}
			}
		}

		private BaseValue _NviDpCoolSrcTemp__SCPTmaxRcvTime_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft NviDpCoolSrcTemp__SCPTmaxRcvTime für das Gerät verfügbar ist.
		/// </summary>
		public bool NviDpCoolSrcTemp__SCPTmaxRcvTime_IsAvailable
		{
			get { return _NviDpCoolSrcTemp__SCPTmaxRcvTime_BV != null; }
		}

		/// <summary>
		/// Ermittelt den kleinsten zulässigen absoluten Wert für die Eigenschaft NviDpCoolSrcTemp__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpCoolSrcTemp__SCPTmaxRcvTime_MinValue
		{
			get
			{
				if (_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV == null)
					return 0;
				return Convert.ToInt32(_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.MinValue);
			}
		}

		/// <summary>
		/// Ermittelt den größten zulässigen absoluten Wert für die Eigenschaft NviDpCoolSrcTemp__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpCoolSrcTemp__SCPTmaxRcvTime_MaxValue
		{
			get
			{
				if (_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV == null)
					return 0;
				return Convert.ToInt32(_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.MaxValue);
			}
		}

		/// <summary>
		/// Ermittelt den null-Wert für die Eigenschaft NviDpCoolSrcTemp__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpCoolSrcTemp__SCPTmaxRcvTime_NullValue
		{
			get
			{
				if (_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV == null)
					return 0;
				return Convert.ToInt32(_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.NullValue);
			}
		}

		/// <summary>
		/// Ermittelt die kleinst mögliche Wertänderung für die Eigenschaft NviDpCoolSrcTemp__SCPTmaxRcvTime. Die Einheit dieses Werts entspricht SCPTmaxRcvTime.
		/// </summary>
		public int NviDpCoolSrcTemp__SCPTmaxRcvTime_Step
		{
			get
			{
				if (_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV == null)
					return 1;
				return Convert.ToInt32(_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.Step);
			}
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft NviDpCoolSrcTemp__SCPTmaxRcvTime des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess NviDpCoolSrcTemp__SCPTmaxRcvTime_AccessPermission
		{
			get
			{
				if (_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV == null)
					return BusinessEnums.DataAccess.None;
				return _NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.AccessPermission;
			}
		}

		/// <summary>
		/// Gibt die ControlLibrary-Funktion zurück, die mit diesem SCPT-Wert verknüpft ist.
		/// </summary>
		public ValteVelFunctionEntity NviDpCoolSrcTemp__SCPTmaxRcvTime_FunctionEntity
		{
			// There is no null check here, so this throws when NviDpCoolSrcTemp has no
			// config-property index.
			get { return _NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.FunctionEntity; }
		}

		#endregion

		#region NviDpCoolSrcTemp__UCPTtimeoutTemp

		/// <summary>
		/// sinnvolle Default-Kühlmittel-Temperatur, mit der im Fehlerfall gerechnet werden soll
		/// </summary>
		[ValteVel(Import = true)]
		public float NviDpCoolSrcTemp__UCPTtimeoutTemp
		{
			get
			{
				if (_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV != null)
				{
					return Convert.ToSingle(_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.Value);
				}
				return 0;
			}
			set
			{
				if (_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV != null)
				{
					_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.Value = value;
				}
			}
		}

		private BaseValue _NviDpCoolSrcTemp__UCPTtimeoutTemp_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft NviDpCoolSrcTemp__UCPTtimeoutTemp für das Gerät verfügbar ist.
		/// </summary>
		public bool NviDpCoolSrcTemp__UCPTtimeoutTemp_IsAvailable
		{
			get { return _NviDpCoolSrcTemp__UCPTtimeoutTemp_BV != null; }
		}

		/// <summary>
		/// Ermittelt den kleinsten zulässigen absoluten Wert für die Eigenschaft NviDpCoolSrcTemp__UCPTtimeoutTemp. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpCoolSrcTemp__UCPTtimeoutTemp_MinValue
		{
			get
			{
				if (_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV == null)
					return 0f;
				return _NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.MinValue;
			}
		}

		/// <summary>
		/// Ermittelt den größten zulässigen absoluten Wert für die Eigenschaft NviDpCoolSrcTemp__UCPTtimeoutTemp. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpCoolSrcTemp__UCPTtimeoutTemp_MaxValue
		{
			get
			{
				if (_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV == null)
					return 0f;
				return _NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.MaxValue;
			}
		}

		/// <summary>
		/// Ermittelt den null-Wert für die Eigenschaft NviDpCoolSrcTemp__UCPTtimeoutTemp. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpCoolSrcTemp__UCPTtimeoutTemp_NullValue
		{
			get
			{
				if (_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV == null)
					return 0f;
				return _NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.NullValue;
			}
		}

		/// <summary>
		/// Ermittelt die kleinst mögliche Wertänderung für die Eigenschaft NviDpCoolSrcTemp__UCPTtimeoutTemp. Die Einheit dieses Werts entspricht UCPTt.
		/// </summary>
		public float NviDpCoolSrcTemp__UCPTtimeoutTemp_Step
		{
			get
			{
				if (_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV == null)
					return 1f;
				return _NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.Step;
			}
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft NviDpCoolSrcTemp__UCPTtimeoutTemp des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess NviDpCoolSrcTemp__UCPTtimeoutTemp_AccessPermission
		{
			get
			{
				if (_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV == null)
					return BusinessEnums.DataAccess.None;
				return _NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.AccessPermission;
			}
		}

		/// <summary>
		/// Gibt die ControlLibrary-Funktion zurück, die mit diesem UCPT-Wert verknüpft ist.
		/// </summary>
		public ValteVelFunctionEntity NviDpCoolSrcTemp__UCPTtimeoutTemp_FunctionEntity
		{
			// There is no null check here, so this throws when NviDpCoolSrcTemp has no
			// config-property index.
			get { return _NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.FunctionEntity; }
		}

		#endregion

		#region NvoDpDewPoint__SCPTmaxSendTime

		/// <summary>
		/// max. Zeitraum, innerhalb dem dieser Wert wenigstens einmal neu gesendet werden muss
		/// </summary>
		[ValteVel(Import = true)]
		public int NvoDpDewPoint__SCPTmaxSendTime
		{
			get
			{
				if (_NvoDpDewPoint__SCPTmaxSendTime_BV != null)
				{
					return Convert.ToInt32(_NvoDpDewPoint__SCPTmaxSendTime_BV.Value);
				}
				return 0;
			}
			set
			{
				if (_NvoDpDewPoint__SCPTmaxSendTime_BV != null)
				{
					_NvoDpDewPoint__SCPTmaxSendTime_BV.Value = value;
				}
			}
		}

		private BaseValue _NvoDpDewPoint__SCPTmaxSendTime_BV;

		/// <summary>
		/// Überprüft, ob die Eigenschaft NvoDpDewPoint__SCPTmaxSendTime für das Gerät verfügbar ist.
		/// </summary>
		public bool NvoDpDewPoint__SCPTmaxSendTime_IsAvailable
		{
			get { return _NvoDpDewPoint__SCPTmaxSendTime_BV != null; }
		}

		/// <summary>
		/// Ermittelt den kleinsten zulässigen absoluten Wert für die Eigenschaft NvoDpDewPoint__SCPTmaxSendTime. Die Einheit dieses Werts entspricht SCPTmaxSendTime.
		/// </summary>
		public int NvoDpDewPoint__SCPTmaxSendTime_MinValue
		{
			get
			{
				if (_NvoDpDewPoint__SCPTmaxSendTime_BV == null)
					return 0;
				return Convert.ToInt32(_NvoDpDewPoint__SCPTmaxSendTime_BV.MinValue);
			}
		}

		/// <summary>
		/// Ermittelt den größten zulässigen absoluten Wert für die Eigenschaft NvoDpDewPoint__SCPTmaxSendTime. Die Einheit dieses Werts entspricht SCPTmaxSendTime.
		/// </summary>
		public int NvoDpDewPoint__SCPTmaxSendTime_MaxValue
		{
			get
			{
				if (_NvoDpDewPoint__SCPTmaxSendTime_BV == null)
					return 0;
				return Convert.ToInt32(_NvoDpDewPoint__SCPTmaxSendTime_BV.MaxValue);
			}
		}

		/// <summary>
		/// Ermittelt den null-Wert für die Eigenschaft NvoDpDewPoint__SCPTmaxSendTime. Die Einheit dieses Werts entspricht SCPTmaxSendTime.
		/// </summary>
		public int NvoDpDewPoint__SCPTmaxSendTime_NullValue
		{
			get
			{
				if (_NvoDpDewPoint__SCPTmaxSendTime_BV == null)
					return 0;
				return Convert.ToInt32(_NvoDpDewPoint__SCPTmaxSendTime_BV.NullValue);
			}
		}

		/// <summary>
		/// Ermittelt die kleinst mögliche Wertänderung für die Eigenschaft NvoDpDewPoint__SCPTmaxSendTime. Die Einheit dieses Werts entspricht SCPTmaxSendTime.
		/// </summary>
		public int NvoDpDewPoint__SCPTmaxSendTime_Step
		{
			get
			{
				if (_NvoDpDewPoint__SCPTmaxSendTime_BV == null)
					return 1;
				return Convert.ToInt32(_NvoDpDewPoint__SCPTmaxSendTime_BV.Step);
			}
		}

		/// <summary>
		/// Gibt die Zugriffsrechte für die Eigenschaft NvoDpDewPoint__SCPTmaxSendTime des Geräts zurück.
		/// </summary>
		public BusinessEnums.DataAccess NvoDpDewPoint__SCPTmaxSendTime_AccessPermission
		{
			get
			{
				if (_NvoDpDewPoint__SCPTmaxSendTime_BV == null)
					return BusinessEnums.DataAccess.None;
				return _NvoDpDewPoint__SCPTmaxSendTime_BV.AccessPermission;
			}
		}

		/// <summary>
		/// Gibt die ControlLibrary-Funktion zurück, die mit diesem SCPT-Wert verknüpft ist.
		/// </summary>
		public ValteVelFunctionEntity NvoDpDewPoint__SCPTmaxSendTime_FunctionEntity
		{
			// There is no null check here, so this throws when NvoDpDewPoint has no
			// config-property index.
			get { return _NvoDpDewPoint__SCPTmaxSendTime_BV.FunctionEntity; }
		}

		#endregion

		#endregion

		#region Init

		private XElement _functionsFile;

		#region FetchLNS

		/// <summary>
		/// The order matters here. The session must exist before the config properties are read,
		/// and the value objects must exist before _filter is set. _filter must be set before
		/// CheckValteVelFunction, which reads _functionsFile and _filter.
		/// </summary>
		private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
		{
			XElement configNodeLMO = configData.File1;
			XElement resourceFileLMO = configData.File2; // xref-Datei, die die Funktions-Locations enthält.
			_functionsFile = configData.File4;
			// The application object is created only on first use and is shared through the ref
			// parameter. The session is always initialised again.
			if (baseTechApplication == null)
			{
				baseTechApplication = BaseLNSApplication.Create(initParams);
			}
			BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, 0x1C, ref baseTechSession);

			//Applikationsweite LMO-Einstellungen:
			LcaConfigProperties configPropertiesLMO = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);
			// configNode is the verified subset of LMO config nodes. Every BaseValue.Create below
			// depends on it, and any property whose node is missing stays null, which makes it
			// unavailable.
			IEnumerable<XElement> configNode = BaseValue.VerifyLNSInit(configPropertiesLMO, programID, ((BaseLNSSession)baseTechSession).Path, configNodeLMO.Elements());

			_UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", configPropertiesLMO, configNode, resourceFileLMO, loggedUser);
			_SCPTminDeltaTemp_BV = BaseValue.Create("SCPTminDeltaTemp", configPropertiesLMO, configNode, resourceFileLMO, loggedUser);
			_UCPTdewPtOffset_BV = BaseValue.Create("UCPTdewPtOffset", configPropertiesLMO, configNode, resourceFileLMO, loggedUser);
			_UCPTtempHyst_BV = BaseValue.Create("UCPTtempHyst", configPropertiesLMO, configNode, resourceFileLMO, loggedUser);

			FetchLNS_NVsCPs(baseTechSession, configNode, resourceFileLMO, configData, ref entitiesDiscrepanciesState, loggedUser, configPropertiesLMO);

			//Filter setzen (Wert programID verwenden.)
			_filter = programID;
			//EVG-Vorgaben prüfen
			if (_UCPTconfigState_BV != null)
				_invalidValue_UCPTconfigState = CheckValteVelFunction();
		}

		/// <summary>
		/// Each group of network variables is read only when GetConfigPropertyNVIndex returns a
		/// non-zero index. For an index of 0 the group's value objects stay null, and the device
		/// reports those properties as unavailable.
		/// </summary>
		void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, ConfigData configData, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, LoginProfile loggedUser, LcaConfigProperties configPropertiesLMO)
		{
			LcaConfigProperties configPropertiesLNS;
			/*Erweiterte Konfigurationsglobale Netzwerkvariablen oder -Konfigurationsparameter der Applikation*/

			string programID = string.Empty;

			#region NviDpSpaceTemp
			int ConfigPropertyNVIndex = BaseValue.GetConfigPropertyNVIndex("NviDpSpaceTemp.*", configNodePlugIn);
			if (ConfigPropertyNVIndex != 0)
			{
				// The per-variable config properties are read with their own LNS call, passing the
				// variable's index and true, instead of the application-wide LMO properties.
				configPropertiesLNS = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, ConfigPropertyNVIndex, true);
				_NviDpSpaceTemp__SCPTmaxRcvTime_BV = BaseValue.Create("NviDpSpaceTemp.SCPTmaxRcvTime", configPropertiesLNS, configNodePlugIn, resourceFileScopes, loggedUser);
				_NviDpSpaceTemp__UCPTtimeoutTemp_BV = BaseValue.Create("NviDpSpaceTemp.UCPTtimeoutTemp", configPropertiesLNS, configNodePlugIn, resourceFileScopes, loggedUser);
			}
			#endregion

			#region NviDpSpaceRH
			ConfigPropertyNVIndex = BaseValue.GetConfigPropertyNVIndex("NviDpSpaceRH.*", configNodePlugIn);
			if (ConfigPropertyNVIndex != 0)
			{
				configPropertiesLNS = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, ConfigPropertyNVIndex, true);
				_NviDpSpaceRH__SCPTmaxRcvTime_BV = BaseValue.Create("NviDpSpaceRH.SCPTmaxRcvTime", configPropertiesLNS, configNodePlugIn, resourceFileScopes, loggedUser);
				_NviDpSpaceRH__UCPTtimeoutLevel_BV = BaseValue.Create("NviDpSpaceRH.UCPTtimeoutLevel", configPropertiesLNS, configNodePlugIn, resourceFileScopes, loggedUser);
			}
			#endregion

			#region NviDpCoolSrcTemp
			ConfigPropertyNVIndex = BaseValue.GetConfigPropertyNVIndex("NviDpCoolSrcTemp.*", configNodePlugIn);
			if (ConfigPropertyNVIndex != 0)
			{
				configPropertiesLNS = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, ConfigPropertyNVIndex, true);
				_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV = BaseValue.Create("NviDpCoolSrcTemp.SCPTmaxRcvTime", configPropertiesLNS, configNodePlugIn, resourceFileScopes, loggedUser);
				_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV = BaseValue.Create("NviDpCoolSrcTemp.UCPTtimeoutTemp", configPropertiesLNS, configNodePlugIn, resourceFileScopes, loggedUser);
			}
			#endregion

			#region NvoDpDewPoint
			ConfigPropertyNVIndex = BaseValue.GetConfigPropertyNVIndex("NvoDpDewPoint.*", configNodePlugIn);
			if (ConfigPropertyNVIndex != 0)
			{
				configPropertiesLNS = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, ConfigPropertyNVIndex, true);
				_NvoDpDewPoint__SCPTmaxSendTime_BV = BaseValue.Create("NvoDpDewPoint.SCPTmaxSendTime", configPropertiesLNS, configNodePlugIn, resourceFileScopes, loggedUser);
			}
			#endregion
		}

		#endregion

		#region SaveLNS

		/// <summary>
		/// All writes happen inside one LNS transaction. Any exception cancels the transaction. A
		/// COMException is swallowed only when LNS reports that the device was not updated, which
		/// leaves the changes discarded and no error raised.
		/// </summary>
		void SaveLNS(ref object baseTechSession)
		{
			try
			{
				((BaseLNSSession)baseTechSession).System.StartTransaction();

				#region Speichern der LNS-Entitäten

				SaveLNSEntities();

				#endregion

				((BaseLNSSession)baseTechSession).System.CommitTransaction();
			}
			catch (System.Runtime.InteropServices.COMException comex)
			{
				((BaseLNSSession)baseTechSession).System.CancelTransaction();

				if (!BaseLNSErrors.IsDeviceNotUpdatedError(comex.ErrorCode))
					throw comex;
			}
			catch
			{
				((BaseLNSSession)baseTechSession).System.CancelTransaction();
				throw;
			}
		}

		void SaveLNSEntities()
		{
			// The list is cleared first, so after a save it holds only the entities written in
			// that save. Each BaseValue.Save appends to it by reference.
			_entitiesForWriting.Clear();
			// Only properties with Save access are written. A missing property reports None
			// through its AccessPermission getter, so the null value objects are never
			// dereferenced here.
			if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_UCPTconfigState_BV.Save(ref _entitiesForWriting);
			}
			if (SCPTminDeltaTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_SCPTminDeltaTemp_BV.Save(ref _entitiesForWriting);
			}
			if (UCPTdewPtOffset_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_UCPTdewPtOffset_BV.Save(ref _entitiesForWriting);
			}
			if (UCPTtempHyst_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_UCPTtempHyst_BV.Save(ref _entitiesForWriting);
			}
			if (NviDpSpaceTemp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NviDpSpaceTemp__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
			}
			if (NviDpSpaceTemp__UCPTtimeoutTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NviDpSpaceTemp__UCPTtimeoutTemp_BV.Save(ref _entitiesForWriting);
			}
			if (NviDpSpaceRH__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NviDpSpaceRH__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
			}
			if (NviDpSpaceRH__UCPTtimeoutLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NviDpSpaceRH__UCPTtimeoutLevel_BV.Save(ref _entitiesForWriting);
			}
			if (NviDpCoolSrcTemp__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
			}
			if (NviDpCoolSrcTemp__UCPTtimeoutTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.Save(ref _entitiesForWriting);
			}
			if (NvoDpDewPoint__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NvoDpDewPoint__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
			}
		}

		#endregion

		#endregion

		#region Überprüfung der Gültigkeit von Eingabewerten

		/// <summary>
		/// Gibt an, ob das Geräteobjekt gültig ist.
		/// </summary>
		public bool IsValid
		{
			// Every read re-runs all the checks and rebuilds BrokenRules, and it may reset
			// UCPTconfigState to 255.
			get { return CheckRules(); }
		}

		private List<string> _brokenRules = new List<string>();

		/// <summary>
		/// Verletzte Gültigkeitsregeln
		/// </summary>
		public List<string> BrokenRules
		{
			get { return _brokenRules; }
		}
		private string _invalidValue_UCPTconfigState = string.Empty;
		private string _filter = string.Empty;

		/// <summary>
		/// Prüft das Objekt auf verletzte Gültigkeitsregeln.
		/// </summary>
		/// <returns>True: wenn keine verletzten Regeln gefunden wurden. False: wenn mindestens eine Regel verletzt wurde.</returns>
		bool CheckRules()
		{
			bool result = true;
			_brokenRules = new List<string>();
			List<string> bounds;

			#region UCPTconfigState

			if (_UCPTconfigState_BV != null)
			{
				// The preset check runs again only when no earlier rejection is pending. A
				// rejection found during FetchLNS is therefore reported once, on the first call to
				// CheckRules.
				if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
				{
					//EVG-Vorgaben prüfen
					_invalidValue_UCPTconfigState = CheckValteVelFunction();
				}
				if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
					// The pending rejection is cleared after it has been reported, so a later call
					// to IsValid checks the preset afresh instead of repeating the same message.
					_invalidValue_UCPTconfigState = string.Empty;
					result = false;
				}
			}
			#endregion

			#region SCPTminDeltaTemp

			if (_SCPTminDeltaTemp_BV != null)
			{
				// The value is captured before CheckRange runs, so the message shows the value
				// that was checked. This matters if CheckRange changes the stored value, which is
				// possible given the out bounds and the flag.
				object value = _SCPTminDeltaTemp_BV.Value;
				if (!_SCPTminDeltaTemp_BV.CheckRange(out bounds, true))
				{
					// Each failed range check adds two entries: the property's value message, then
					// the shared bounds message with key "2".
					_brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(value)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bounds));
					result = false;
				}
			}

			#endregion

			#region UCPTdewPtOffset

			if (_UCPTdewPtOffset_BV != null)
			{
				object value = _UCPTdewPtOffset_BV.Value;
				if (!_UCPTdewPtOffset_BV.CheckRange(out bounds, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("3", false, Convert.ToString(value)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bounds));
					result = false;
				}
			}

			#endregion

			#region UCPTtempHyst

			if (_UCPTtempHyst_BV != null)
			{
				object value = _UCPTtempHyst_BV.Value;
				if (!_UCPTtempHyst_BV.CheckRange(out bounds, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("5", false, Convert.ToString(value)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bounds));
					result = false;
				}
			}

			#endregion

			#region NviDpSpaceTemp__SCPTmaxRcvTime

			if (_NviDpSpaceTemp__SCPTmaxRcvTime_BV != null)
			{
				object value = _NviDpSpaceTemp__SCPTmaxRcvTime_BV.Value;
				if (!_NviDpSpaceTemp__SCPTmaxRcvTime_BV.CheckRange(out bounds, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("15", false, Convert.ToString(value)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bounds));
					result = false;
				}
			}

			#endregion

			#region NviDpSpaceTemp__UCPTtimeoutTemp

			if (_NviDpSpaceTemp__UCPTtimeoutTemp_BV != null)
			{
				object value = _NviDpSpaceTemp__UCPTtimeoutTemp_BV.Value;
				// The timeout temperature ranges pass false as the second CheckRange argument,
				// while the time and offset ranges pass true. Keep this flag per property when
				// adding or copying rules.
				if (!_NviDpSpaceTemp__UCPTtimeoutTemp_BV.CheckRange(out bounds, false))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("14", false, Convert.ToString(value)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bounds));
					result = false;
				}
			}

			#endregion

			#region NviDpSpaceRH__SCPTmaxRcvTime

			if (_NviDpSpaceRH__SCPTmaxRcvTime_BV != null)
			{
				object value = _NviDpSpaceRH__SCPTmaxRcvTime_BV.Value;
				if (!_NviDpSpaceRH__SCPTmaxRcvTime_BV.CheckRange(out bounds, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("17", false, Convert.ToString(value)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bounds));
					result = false;
				}
			}

			#endregion

			#region NviDpSpaceRH__UCPTtimeoutLevel

			if (_NviDpSpaceRH__UCPTtimeoutLevel_BV != null)
			{
				object value = _NviDpSpaceRH__UCPTtimeoutLevel_BV.Value;
				if (!_NviDpSpaceRH__UCPTtimeoutLevel_BV.CheckRange(out bounds, false))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("16", false, Convert.ToString(value)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bounds));
					result = false;
				}
			}

			#endregion

			#region NviDpCoolSrcTemp__SCPTmaxRcvTime

			if (_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV != null)
			{
				object value = _NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.Value;
				if (!_NviDpCoolSrcTemp__SCPTmaxRcvTime_BV.CheckRange(out bounds, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("19", false, Convert.ToString(value)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bounds));
					result = false;
				}
			}

			#endregion

			#region NviDpCoolSrcTemp__UCPTtimeoutTemp

			if (_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV != null)
			{
				object value = _NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.Value;
				if (!_NviDpCoolSrcTemp__UCPTtimeoutTemp_BV.CheckRange(out bounds, false))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("18", false, Convert.ToString(value)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bounds));
					result = false;
				}
			}

			#endregion

			#region NvoDpDewPoint__SCPTmaxSendTime

			if (_NvoDpDewPoint__SCPTmaxSendTime_BV != null)
			{
				object value = _NvoDpDewPoint__SCPTmaxSendTime_BV.Value;
				if (!_NvoDpDewPoint__SCPTmaxSendTime_BV.CheckRange(out bounds, true))
				{
					// This message key is formatted with true as the second argument, unlike the
					// other value messages, which use false.
					_brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(value)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bounds));
					result = false;
				}
			}

			#endregion

			return result;
		}

		/// <summary>
		/// Checks the selected preset against the current settings. If the preset is not
		/// UserDefined, or its text cannot be parsed, and the settings do not fit that preset,
		/// UCPTconfigState is set to 255 and the entities are fetched again for 255. The return
		/// value is the rejected preset text, or empty if the preset fits or is UserDefined.
		/// </summary>
		string CheckValteVelFunction()
		{
			string innervalueProgramID = string.Empty;
			// This throws a NullReferenceException when the device has no UCPTconfigState.
			// CheckRules and FetchLNS only call this method inside a null check.
			string value = Convert.ToString(_UCPTconfigState_BV.Value);
			BusinessEnums.DewPointCalculatorFunction function;
			bool isvalid = BusinessEnums.TryConvertToDewPointCalculatorFunction(value, out function);
			//Prüfung der zulässigen Werte ist nur für UCPTconfigState nötig, da der EVG den UCPTconfigState immer auf 255 / Benutzerdefiniert setzt, falls die anderen Einstellungen im GUI angepasst werden.
			ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)function, false, this, _functionsFile, _filter);
			// An unparsable value is also compared against the functions file, because !isvalid
			// alone is enough to enter this branch. A UserDefined preset skips the fit check,
			// since any combination of settings is allowed under it.
			if (!isvalid || !function.Equals(BusinessEnums.DewPointCalculatorFunction.UserDefined))
			{
				string determinativeValues = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, value);
				if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, value, _filter, determinativeValues))
				{
					// The old preset text is kept for the broken-rule message before
					// UCPTconfigState is overwritten, because after the next line the original
					// value can no longer be read.
					innervalueProgramID = value;
					UCPTconfigState = 255;
					// The entities are fetched again for the new value, so that the linked
					// function entities match 255 rather than the preset that was rejected.
					ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
				}
			}
			return innervalueProgramID;
		}
		#endregion

		#region " Factory "

		/// <summary>
		/// A TechType other than LNS returns an instance with nothing loaded. Every property then
		/// reports as unavailable, and every getter returns its default value. Any exception is
		/// wrapped as a ValtevelTechException.
		/// </summary>
		public static DewPointCalculatorConfigurationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
		{
			try
			{
				var instance = new DewPointCalculatorConfigurationBusiness();

				if (techType == BusinessEnums.TechType.LNS)
					instance.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);

				return instance;
			}
			catch (Exception ex)
			{
				throw ValtevelException.CreateValtevelException(
					new ValtevelTechException("Fehler beim Datenzugriff", ex),
					"DewPointCalculatorConfigurationBusiness.Get");
			}
		}

		#endregion

		#region " Save "

		/// <summary>
		/// Save does nothing for any TechType other than LNS. Errors are wrapped the same way as in
		/// Get.
		/// </summary>
		public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
		{
			try
			{
				if (techType == BusinessEnums.TechType.LNS)
					SaveLNS(ref baseTechSession);
			}
			catch (Exception ex)
			{
				throw ValtevelException.CreateValtevelException(
					new ValtevelTechException("Fehler beim Datenzugriff", ex),
					"DewPointCalculatorConfigurationBusiness.Save");
			}
		}

		#endregion
	}
}
