/*
 * Loads a device's configuration values through an LNS session: one config-state value and four
 * values under NvoTsTemp. Each value is exposed as a typed property with availability, range and
 * permission companions; the values are validated and then written back inside a transaction. Get
 * creates the instance and runs FetchLNS; callers then read or set properties, check IsValid and
 * BrokenRules, and call Save. Every value sits in a BaseValue wrapper that stays null when it was
 * not loaded, and each accessor falls back to a fixed default in that case. The config state is
 * also matched against a functions file and is set to 0xFF when it does not fit.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
   public class TempSensorConfigurationBusiness
   {
		#region BaseValue (BV) Felder

		/// <summary>
		/// Wrapper for the config-state value; while it is null, FetchLNS and CheckRules both skip
		/// the function check.
		/// </summary>
		private BaseValue _UCPTconfigState_BV;
		/// <summary>
		/// Functions file taken from configData.File4; CheckValteVelFunction queries it together
		/// with _filter.
		/// </summary>
		private XElement _functionsFile;
		/// <summary>
		/// These four NvoTsTemp wrappers are created in a single step in FetchLNS_NVsCPs and all
		/// stay null if that step is skipped.
		/// </summary>
		private BaseValue _NvoTsTemp__SCPTmaxSendTime_BV;
		private BaseValue _NvoTsTemp__SCPTminSendTime_BV;
		private BaseValue _NvoTsTemp__SCPTminDeltaTemp_BV;
		private BaseValue _NvoTsTemp__UCPTdisablSndChg_BV;

		#endregion BaseValue (BV) Felder

		/// <summary>
		/// Filled by SaveLNSEntities through each wrapper's Save and cleared at the start of every
		/// save, so it only ever reflects the most recent save.
		/// </summary>
		private List<string> _entitiesForWriting = new List<string>();
		/// <summary>
		/// Holds the config-state text that failed the function check; FetchLNS sets it, and
		/// CheckRules reports it and then clears it.
		/// </summary>
		private string _invalidValue_UCPTconfigState = string.Empty; 
		/// <summary>
		/// Holds the program ID and is used as the filter into the functions file; FetchLNS sets it
		/// just before the function check.
		/// </summary>
		private string _filter = string.Empty;

		#region FetchLNS

		/// <summary>
		/// Load order matters: the functions file and the program ID must be set before
		/// CheckValteVelFunction runs at the end, because that check reads both.
		/// </summary>
		private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
		{
			XElement resourceFileDevices = configData.File1;
			XElement resourceFileScopes = configData.File2;
			_functionsFile = configData.File4;

			// An existing application object is reused and only a null one is created; the caller
			// receives it back through ref.
			if (baseTechApplication == null)
			{
				baseTechApplication = BaseLNSApplication.Create(initParams);
			}
			// The session is passed by ref, so Init can set the object that the casts below rely
			// on being a BaseLNSSession.
			BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, 28, ref baseTechSession);

			// programID is passed by ref here; whatever this read leaves in it flows back to the
			// caller of Get through the filter argument.
			var lcaConfigProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);
			// The result is handed to every BaseValue.Create call and to the network-variable
			// index lookup in FetchLNS_NVsCPs.
			var configNodePlugIn = BaseValue.VerifyLNSInit(lcaConfigProperties, programID, ((BaseLNSSession)baseTechSession).Path, resourceFileDevices.Elements());

			_UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", lcaConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);
			FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, ref entitiesDiscrepanciesState, loggedUser);



			_filter = programID;
			// The check runs only when the config-state wrapper exists, because
			// CheckValteVelFunction reads its Value without a null check.
			if (!(_UCPTconfigState_BV == null))
			{
				_invalidValue_UCPTconfigState = CheckValteVelFunction();
			}
		}

		/// <summary>
		/// Reads the four NvoTsTemp values with a second, index-specific config-property read. It
		/// uses a local programID, so any ID this read returns is discarded and not passed back to
		/// the caller.
		/// </summary>
		private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, ConfigData configData, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, LoginProfile loggedUser)
		{
			LcaConfigProperties lcaConfigProperties;
			string programID = string.Empty;
			int configPropertyNVIndex;

			// When the lookup returns 0, the read is skipped and all four wrappers stay null.
			configPropertyNVIndex = BaseValue.GetConfigPropertyNVIndex("NvoTsTemp.*", configNodePlugIn);
			if ((configPropertyNVIndex != 0))
			{
				lcaConfigProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, configPropertyNVIndex, true);
				_NvoTsTemp__SCPTmaxSendTime_BV = BaseValue.Create("NvoTsTemp.SCPTmaxSendTime", lcaConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);
				_NvoTsTemp__SCPTminSendTime_BV = BaseValue.Create("NvoTsTemp.SCPTminSendTime", lcaConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);
				_NvoTsTemp__SCPTminDeltaTemp_BV = BaseValue.Create("NvoTsTemp.SCPTminDeltaTemp", lcaConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);
				_NvoTsTemp__UCPTdisablSndChg_BV = BaseValue.Create("NvoTsTemp.UCPTdisablSndChg", lcaConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);
			}
		}

		#endregion FetchLNS

		#region SaveLNS

		/// <summary>
		/// All writes happen inside one LNS transaction, which is committed on success and
		/// cancelled on any exception before the error is rethrown or, for the ignored COM case,
		/// dropped.
		/// </summary>
		private void SaveLNS(ref object baseTechSession)
		{
			try
			{
				((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();
				SaveLNSEntities();
				((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
			}
			catch (System.Runtime.InteropServices.COMException comException)
			{
				((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
				// a device-not-updated error is ignored
				if (!BaseLNSErrors.IsDeviceNotUpdatedError(comException.ErrorCode))
				{
					throw comException;
				}
			}
			catch (Exception)
			{
				((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
				// A bare throw keeps the original exception, which Save then wraps.
				throw;
			}
		}

		/// <summary>
		/// A value is written only when its permission is exactly Save. A missing wrapper reports
		/// None, so the null-guarded permission check also keeps Save from being called on a null
		/// wrapper.
		/// </summary>
		private void SaveLNSEntities()
		{
			_entitiesForWriting.Clear();

			if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_UCPTconfigState_BV.Save(ref _entitiesForWriting);
			}
			if (NvoTsTemp__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NvoTsTemp__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
			}
			if (NvoTsTemp__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NvoTsTemp__SCPTminSendTime_BV.Save(ref _entitiesForWriting);
			}
			if (NvoTsTemp__SCPTminDeltaTemp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NvoTsTemp__SCPTminDeltaTemp_BV.Save(ref _entitiesForWriting);
			}
			if (NvoTsTemp__UCPTdisablSndChg_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
			{
				_NvoTsTemp__UCPTdisablSndChg_BV.Save(ref _entitiesForWriting);
			}
		}

		/// <summary>
		/// Returns the internal list itself rather than a copy.
		/// </summary>
		public List<string> EntitiesForWriting
		{
			get { return _entitiesForWriting; }
		}

		#endregion SaveLNS

		#region CP UCPTconfigState

		/// <summary>
		/// When no wrapper exists the getter returns 0xFF, the same value CheckValteVelFunction
		/// writes to reset an unmatched mode.
		/// </summary>
		[ValteVel(Import = true)]
		public byte UCPTconfigState
		{
			get
			{
				// The stored value is converted to text and mapped through ToTempSensorFunction,
				// so the getter returns the mapped byte rather than the raw stored value.
				byte value = 0xFF;
				if (!(_UCPTconfigState_BV == null))
				{
					value = BusinessEnums.ToTempSensorFunction(System.Convert.ToString(_UCPTconfigState_BV.Value));
				}
				return value;
			}
			set
			{
				if (!(_UCPTconfigState_BV == null))
				{
					// The setter stores the byte as given, without mapping; when no wrapper
					// exists, the value is silently dropped.
					_UCPTconfigState_BV.Value = value;
				}
			}
		}

		public bool UCPTconfigState_IsAvailable
		{
			get { return (_UCPTconfigState_BV != null); }
		}

		/// <summary>
		/// A missing wrapper reports None, which SaveLNSEntities treats as not writable.
		/// </summary>
		public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
		{
			get
			{
				if (_UCPTconfigState_BV == null)
				{
					return BusinessEnums.DataAccess.None;
				}
				else
				{
					return _UCPTconfigState_BV.AccessPermission;
				}
			}
		}

		#endregion CP UCPTconfigState

		#region NvoTsTemp::SCPTmaxSendTime

		/// <summary>
		/// The stored value is read as a float through Convert.ToSingle; without a wrapper the
		/// getter returns 0 and the setter ignores writes.
		/// </summary>
		[ValteVel(Import = true)]
		public float NvoTsTemp__SCPTmaxSendTime
		{
			get
			{
				if (_NvoTsTemp__SCPTmaxSendTime_BV == null)
				{
					return 0;
				}
				else
				{
					return System.Convert.ToSingle(_NvoTsTemp__SCPTmaxSendTime_BV.Value);
				}
			}
			set
			{
				if (!(_NvoTsTemp__SCPTmaxSendTime_BV == null))
				{
					_NvoTsTemp__SCPTmaxSendTime_BV.Value = value;
				}
			}
		}

		public bool NvoTsTemp__SCPTmaxSendTime_IsAvailable
		{
			get { return (_NvoTsTemp__SCPTmaxSendTime_BV != null); }
		}

		/// <summary>
		/// Without a wrapper, MinValue, MaxValue and NullValue default to 0 and Step defaults to 1.
		/// </summary>
		public float NvoTsTemp__SCPTmaxSendTime_MinValue
		{
			get
			{
				if (_NvoTsTemp__SCPTmaxSendTime_BV == null)
				{
					return 0;
				}
				else
				{
					return _NvoTsTemp__SCPTmaxSendTime_BV.MinValue;
				}
			}
		}
		public float NvoTsTemp__SCPTmaxSendTime_MaxValue
		{
			get
			{
				if (_NvoTsTemp__SCPTmaxSendTime_BV == null)
				{
					return 0;
				}
				else
				{
					return _NvoTsTemp__SCPTmaxSendTime_BV.MaxValue;
				}
			}
		}
		/// <summary>
		/// CheckRules compares the current value against this NullValue to decide whether the
		/// max-above-min rule applies.
		/// </summary>
		public float NvoTsTemp__SCPTmaxSendTime_NullValue
		{
			get
			{
				if (_NvoTsTemp__SCPTmaxSendTime_BV == null)
				{
					return 0;
				}
				else
				{
					return _NvoTsTemp__SCPTmaxSendTime_BV.NullValue;
				}
			}
		}
		public float NvoTsTemp__SCPTmaxSendTime_Step
		{
			get
			{
				if (_NvoTsTemp__SCPTmaxSendTime_BV == null)
				{
					return 1;
				}
				else
				{
					return _NvoTsTemp__SCPTmaxSendTime_BV.Step;
				}
			}
		}

		public BusinessEnums.DataAccess NvoTsTemp__SCPTmaxSendTime_AccessPermission
		{
			get
			{
				if (_NvoTsTemp__SCPTmaxSendTime_BV == null)
				{
					return BusinessEnums.DataAccess.None;
				}
				else
				{
					return _NvoTsTemp__SCPTmaxSendTime_BV.AccessPermission;
				}
			}
		}

		/// <summary>
		/// Unlike the other accessors this one has no fallback, so the value must be loaded (see
		/// _IsAvailable) before it is read.
		/// </summary>
		public ValteVelFunctionEntity NvoTsTemp__SCPTmaxSendTime_FunctionEntity
		{
			get { return _NvoTsTemp__SCPTmaxSendTime_BV.FunctionEntity; }
		}

		#endregion NvoTsTemp::SCPTmaxSendTime

		#region NvoTsTemp::SCPTminSendTime

		/// <summary>
		/// Follows the same pattern as the max send time accessors: defaults of 0, a step of 1, and
		/// a FunctionEntity with no fallback.
		/// </summary>
		[ValteVel(Import = true)]
		public float NvoTsTemp__SCPTminSendTime
		{
			get
			{
				if (_NvoTsTemp__SCPTminSendTime_BV == null)
				{
					return 0;
				}
				else
				{
					return System.Convert.ToSingle(_NvoTsTemp__SCPTminSendTime_BV.Value);
				}
			}
			set
			{
				if (!(_NvoTsTemp__SCPTminSendTime_BV == null))
				{
					_NvoTsTemp__SCPTminSendTime_BV.Value = value;
				}
			}
		}

		public bool NvoTsTemp__SCPTminSendTime_IsAvailable
		{
			get { return (_NvoTsTemp__SCPTminSendTime_BV != null); }
		}

		public float NvoTsTemp__SCPTminSendTime_MinValue
		{
			get
			{
				if (_NvoTsTemp__SCPTminSendTime_BV == null)
				{
					return 0;
				}
				else
				{
					return _NvoTsTemp__SCPTminSendTime_BV.MinValue;
				}
			}
		}
		public float NvoTsTemp__SCPTminSendTime_MaxValue
		{
			get
			{
				if (_NvoTsTemp__SCPTminSendTime_BV == null)
				{
					return 0;
				}
				else
				{
					return _NvoTsTemp__SCPTminSendTime_BV.MaxValue;
				}
			}
		}
		public float NvoTsTemp__SCPTminSendTime_NullValue
		{
			get
			{
				if (_NvoTsTemp__SCPTminSendTime_BV == null)
				{
					return 0;
				}
				else
				{
					return _NvoTsTemp__SCPTminSendTime_BV.NullValue;
				}
			}
		}
		public float NvoTsTemp__SCPTminSendTime_Step
		{
			get
			{
				if (_NvoTsTemp__SCPTminSendTime_BV == null)
				{
					return 1;
				}
				else
				{
					return _NvoTsTemp__SCPTminSendTime_BV.Step;
				}
			}
		}

		public BusinessEnums.DataAccess NvoTsTemp__SCPTminSendTime_AccessPermission
		{
			get
			{
				if (_NvoTsTemp__SCPTminSendTime_BV == null)
				{
					return BusinessEnums.DataAccess.None;
				}
				else
				{
					return _NvoTsTemp__SCPTminSendTime_BV.AccessPermission;
				}
			}
		}

		public ValteVelFunctionEntity NvoTsTemp__SCPTminSendTime_FunctionEntity
		{
			get { return _NvoTsTemp__SCPTminSendTime_BV.FunctionEntity; }
		}

		#endregion NvoTsTemp::SCPTminSendTime

		#region NvoTsTemp::SCPTminDeltaTemp

		/// <summary>
		/// Follows the same pattern as the send time accessors, but CheckRules validates it with
		/// CheckRange(false) and its own message keys.
		/// </summary>
		[ValteVel(Import = true)]
		public float NvoTsTemp__SCPTminDeltaTemp
		{
			get
			{
				if (_NvoTsTemp__SCPTminDeltaTemp_BV == null)
				{
					return 0;
				}
				else
				{
					return System.Convert.ToSingle(_NvoTsTemp__SCPTminDeltaTemp_BV.Value);
				}
			}
			set
			{
				if (!(_NvoTsTemp__SCPTminDeltaTemp_BV == null))
				{
					_NvoTsTemp__SCPTminDeltaTemp_BV.Value = value;
				}
			}
		}

		public bool NvoTsTemp__SCPTminDeltaTemp_IsAvailable
		{
			get { return (_NvoTsTemp__SCPTminDeltaTemp_BV != null); }
		}

		public float NvoTsTemp__SCPTminDeltaTemp_MinValue
		{
			get
			{
				if (_NvoTsTemp__SCPTminDeltaTemp_BV == null)
				{
					return 0;
				}
				else
				{
					return _NvoTsTemp__SCPTminDeltaTemp_BV.MinValue;
				}
			}
		}
		public float NvoTsTemp__SCPTminDeltaTemp_MaxValue
		{
			get
			{
				if (_NvoTsTemp__SCPTminDeltaTemp_BV == null)
				{
					return 0;
				}
				else
				{
					return _NvoTsTemp__SCPTminDeltaTemp_BV.MaxValue;
				}
			}
		}
		public float NvoTsTemp__SCPTminDeltaTemp_NullValue
		{
			get
			{
				if (_NvoTsTemp__SCPTminDeltaTemp_BV == null)
				{
					return 0;
				}
				else
				{
					return _NvoTsTemp__SCPTminDeltaTemp_BV.NullValue;
				}
			}
		}
		public float NvoTsTemp__SCPTminDeltaTemp_Step
		{
			get
			{
				if (_NvoTsTemp__SCPTminDeltaTemp_BV == null)
				{
					return 1;
				}
				else
				{
					return _NvoTsTemp__SCPTminDeltaTemp_BV.Step;
				}
			}
		}

		public BusinessEnums.DataAccess NvoTsTemp__SCPTminDeltaTemp_AccessPermission
		{
			get
			{
				if (_NvoTsTemp__SCPTminDeltaTemp_BV == null)
				{
					return BusinessEnums.DataAccess.None;
				}
				else
				{
					return _NvoTsTemp__SCPTminDeltaTemp_BV.AccessPermission;
				}
			}
		}

		public ValteVelFunctionEntity NvoTsTemp__SCPTminDeltaTemp_FunctionEntity
		{
			get { return _NvoTsTemp__SCPTminDeltaTemp_BV.FunctionEntity; }
		}

		#endregion NvoTsTemp::SCPTminDeltaTemp

		#region NvoTsTemp::UCPTdisablSndChg

		/// <summary>
		/// Stored as a byte: reading treats only 1 as true and any other byte as false, while
		/// writing stores Convert.ToByte of the bool, which is 1 or 0.
		/// </summary>
		[ValteVel(Import = true)]
		public bool NvoTsTemp__UCPTdisablSndChg
		{
			get
			{
				if (_NvoTsTemp__UCPTdisablSndChg_BV == null)
				{
					return false;
				}
				else
				{
					return (System.Convert.ToByte(_NvoTsTemp__UCPTdisablSndChg_BV.Value) == 1);
				}
			}
			set
			{
				if (!(_NvoTsTemp__UCPTdisablSndChg_BV == null))
				{
					_NvoTsTemp__UCPTdisablSndChg_BV.Value = System.Convert.ToByte(value);
				}
			}
		}

		public bool NvoTsTemp__UCPTdisablSndChg_IsAvailable
		{
			get { return (_NvoTsTemp__UCPTdisablSndChg_BV != null); }
		}

		public BusinessEnums.DataAccess NvoTsTemp__UCPTdisablSndChg_AccessPermission
		{
			get
			{
				if (_NvoTsTemp__UCPTdisablSndChg_BV == null)
				{
					return BusinessEnums.DataAccess.None;
				}
				else
				{
					return _NvoTsTemp__UCPTdisablSndChg_BV.AccessPermission;
				}
			}
		}

		/// <summary>
		/// Has no fallback; the value must be loaded before this is read.
		/// </summary>
		public ValteVelFunctionEntity NvoTsTemp__UCPTdisablSndChg_FunctionEntity
		{
			get { return _NvoTsTemp__UCPTdisablSndChg_BV.FunctionEntity; }
		}

		#endregion NvoTsTemp::UCPTdisablSndChg

		#region Rules

		/// <summary>
		/// Every read reruns CheckRules, which rebuilds BrokenRules, so read IsValid first and
		/// BrokenRules afterwards to get current messages.
		/// </summary>
		public bool IsValid
		{
			get { return CheckRules(); }
		}

		private List<string> _brokenRules = new List<string>();
		/// <summary>
		/// Returns the list built by the most recent CheckRules; each check creates a new list, so
		/// a reference held from earlier goes stale.
		/// </summary>
		public List<string> BrokenRules
		{
			get { return _brokenRules; }
		}

		private bool CheckRules()
		{
			bool ok = true;
			_brokenRules = new List<string>();

			if (!(_UCPTconfigState_BV == null))
			{
				// When an earlier validation has already consumed the stored result, the function
				// check runs again so that each validation sees a fresh result.
				if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
				{
					_invalidValue_UCPTconfigState = CheckValteVelFunction();
				}
				if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
					// Cleared after reporting so that the next validation runs
					// CheckValteVelFunction again rather than repeating this message.
					_invalidValue_UCPTconfigState = string.Empty;
					ok = false;
				}
			}

			List<string> wertebereiche;
			if (!(_NvoTsTemp__SCPTmaxSendTime_BV == null))
			{
				// Each range failure adds two messages: one with the offending value and one with
				// the allowed ranges that CheckRange returns.
				object objectValue = _NvoTsTemp__SCPTmaxSendTime_BV.Value;
				if (!_NvoTsTemp__SCPTmaxSendTime_BV.CheckRange(out wertebereiche, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, System.Convert.ToString(objectValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, wertebereiche));
					ok = false;
				}
			}
			if (!(_NvoTsTemp__SCPTminSendTime_BV == null))
			{
				object objectValue = _NvoTsTemp__SCPTminSendTime_BV.Value;
				if (!_NvoTsTemp__SCPTminSendTime_BV.CheckRange(out wertebereiche, true))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("46", true, System.Convert.ToString(objectValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, wertebereiche));
					ok = false;
				}
			}

			// Cross-field rule: when neither time equals its NullValue, max must be strictly
			// greater than min. For example, max 60 with min 60 fails, while max 60 with min at
			// its NullValue passes.
			if (!(_NvoTsTemp__SCPTmaxSendTime_BV == null) && !(_NvoTsTemp__SCPTminSendTime_BV == null))
			{
				if (!NvoTsTemp__SCPTmaxSendTime.Equals(NvoTsTemp__SCPTmaxSendTime_NullValue))
				{
					if (!NvoTsTemp__SCPTminSendTime.Equals(NvoTsTemp__SCPTminSendTime_NullValue) && NvoTsTemp__SCPTmaxSendTime <= NvoTsTemp__SCPTminSendTime)
					{
						_brokenRules.Add(LanguageKeys.FormatMessageKey("142", true));
						ok = false;
					}
				}
			}

			if (!(_NvoTsTemp__SCPTminDeltaTemp_BV == null))
			{
				object objectValue = _NvoTsTemp__SCPTminDeltaTemp_BV.Value;
				// Unlike the two send times, this check passes false to CheckRange and to the
				// first message key.
				if (!_NvoTsTemp__SCPTminDeltaTemp_BV.CheckRange(out wertebereiche, false))
				{
					_brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, System.Convert.ToString(objectValue)));
					_brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, wertebereiche));
					ok = false;
				}
			}

			return ok;
		}

		/// <summary>
		/// Loads the function entities for the current config state. Unless the state parses as
		/// UserDefined, it checks whether this object's determinative values fit that state in the
		/// functions file. On a mismatch it returns the old state text, sets UCPTconfigState to
		/// 0xFF and reloads the entities; otherwise it returns an empty string.
		/// </summary>
		private string CheckValteVelFunction()
		{
			string invalidValues = string.Empty;

			string configState = System.Convert.ToString(_UCPTconfigState_BV.Value);
			BusinessEnums.TempSensorFunction configStateFunction;
			bool knownVersion = BusinessEnums.TryConvertToTempSensorFunction(configState, out configStateFunction);

			ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)configStateFunction, false, this, _functionsFile, _filter);

			// A state that fails to parse is never treated as UserDefined, so it always goes
			// through the fit check.
			if (!knownVersion || !(configStateFunction.Equals(BusinessEnums.TempSensorFunction.UserDefined)))
			{
				string determinativeValues = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, configState);
				if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, configState, _filter, determinativeValues))
				{
					invalidValues = configState;
					UCPTconfigState = 0xFF;
					// This reads back through the getter, which maps the stored value, so the
					// reload uses the mapped byte rather than 0xFF directly.
					ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
				}
			}

			return invalidValues;
		}

		#endregion Rules

		/// <summary>
		/// For LNS the instance is loaded through FetchLNS; for other technology types it is
		/// returned with nothing loaded, so every accessor gives its default. filter receives the
		/// program ID through ref, and any exception is wrapped by CreateValtevelException tagged
		/// with this method's name.
		/// </summary>
		public static TempSensorConfigurationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
		{
			try
			{
				TempSensorConfigurationBusiness entity = new TempSensorConfigurationBusiness();
				if (techType == BusinessEnums.TechType.LNS)
				{
					entity.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);
				}
				return entity;
			}
			catch (Exception exception)
			{
				throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", exception), "TempSensorConfigurationBusiness.Get");
			}
		}

		/// <summary>
		/// Only LNS writes anything; other technology types return without action. Save does not
		/// call CheckRules, so callers must validate first, and any error, including a COM error
		/// rethrown by SaveLNS, is wrapped the same way as in Get.
		/// </summary>
		public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
		{
			try
			{
				if (techType == BusinessEnums.TechType.LNS)
				{
					SaveLNS(ref baseTechSession);
				}
			}
			catch (Exception exception)
			{
				throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", exception), "TempSensorConfigurationBusiness.Save");
			}
		}
   }
}
