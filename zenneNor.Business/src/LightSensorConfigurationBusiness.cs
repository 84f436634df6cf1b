/*
 * Loads a light sensor's configuration from LNS, exposes each value as a typed property with range
 * data, validates the values and writes them back to the device. Get builds an instance and, for
 * the LNS tech type, FetchLNS opens the application and session, reads the device's configuration
 * properties and wraps the config state and three NvoLsLuxLevel properties in BaseValue objects.
 * Callers then change values through the properties, read IsValid and BrokenRules, and call Save,
 * which writes every property with Save permission inside one LNS transaction. The BaseValue
 * fields, _filter and _functionsFile are set during the fetch and are read later by the checks and
 * by CheckValteVelFunction.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
  /// <summary>
  /// An instance only holds data after Get has fetched it, so callers obtain instances through Get
  /// and reuse the same object for Save.
  /// </summary>
  public class LightSensorConfigurationBusiness
  {
    /// <summary>
    /// Wrapper for the device's config state; it stays null when the device has none, and the
    /// accessors then fall back to default values.
    /// </summary>
    private BaseValue _UCPTconfigState_BV;
    /// <summary>
    /// Functions definition taken from configData.File4 during the fetch; CheckValteVelFunction
    /// passes it to every function lookup.
    /// </summary>
    private XElement _functionsFile;

    /// <summary>
    /// The three NvoLsLuxLevel wrappers remain null when FetchLNS_NVsCPs finds no matching NV
    /// index, so their getters return 0 (Step returns 1) and their permissions return None.
    /// </summary>
    private BaseValue _NvoLsLuxLevel__SCPTmaxSendTime_BV;
    private BaseValue _NvoLsLuxLevel__SCPTminSendTime_BV;
    private BaseValue _NvoLsLuxLevel__UCPTminDeltaLux_BV;

    /// <summary>
    /// Private so that instances are created only through Get.
    /// </summary>
    private LightSensorConfigurationBusiness()
    {
    }

    /// <summary>
    /// The application and session are passed by ref so that any the fetch creates go back to the
    /// caller for later calls and for Save; filter receives the program ID found on the device. For
    /// tech types other than LNS, an instance with every wrapper null is returned.
    /// </summary>
    public static LightSensorConfigurationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams,
      ConfigData configData, ref object baseTechApplication, ref object baseTechSession,
      ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
    {
      try
      {
        var result = new LightSensorConfigurationBusiness();
        if (techType == BusinessEnums.TechType.LNS)
        {
          result.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession,
            ref entitiesDiscrepanciesState, ref filter, loggedUser);
        }

        return result;
      }
      catch (Exception exc)
      {
        // Any failure during the fetch is rethrown as a wrapped tech exception that names this
        // method as its context.
        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", exc),
          "LightSensorConfigurationBusiness.Get");
      }
    }

    /// <summary>
    /// Only the LNS tech type writes anything; baseTechSession should be the session that Get
    /// filled in.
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
      catch (Exception exc)
      {
        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", exc),
          "LightSensorConfigurationBusiness.Save");
      }
    }

    #region FetchLNS

    /// <summary>
    /// The programID parameter is the caller's filter passed through by ref, so the value
    /// GetConfigProperties writes into it reaches Get's caller.
    /// </summary>
    private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession,
      ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
    {
      var configFile = configData.File1;
      var resourceFile = configData.File2;
      _functionsFile = configData.File4;

      // The application is created only once; a caller that keeps the returned object skips this
      // step on later fetches.
      if (baseTechApplication == null)
      {
        baseTechApplication = BaseLNSApplication.Create(initParams);
       }

      // Init receives the session by ref and may create or replace it, so baseTechSession is only
      // cast after this call.
      BaseLNSSession.Init(((BaseLNSApplication) baseTechApplication).Networks, initParams, (short) 28, ref baseTechSession);

      // Reads the device-level properties and fills programID and the discrepancy state that the
      // next steps use.
      LcaConfigProperties lnsDeviceProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);

      // Selects the plugin configuration nodes that match the device's program ID and session
      // path; every BaseValue created below is built from these nodes.
      IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(lnsDeviceProperties, programID,
        ((BaseLNSSession)baseTechSession).Path, configFile.Elements());

      // The config state comes from the device-level properties, whereas the lux level properties
      // are read per NV in FetchLNS_NVsCPs.
      _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", lnsDeviceProperties, configNodePlugIn, resourceFile, loggedUser);

      // The NV properties have to be loaded before the function check below, because that check
      // receives this object and may inspect its property values.
      FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFile, configData, ref entitiesDiscrepanciesState, loggedUser);

      // _filter has to be set before CheckValteVelFunction runs, because every function lookup
      // there is filtered by it.
      _filter = programID;
      // Any invalid config state found here is stored so that the next CheckRules call reports it.
      if (_UCPTconfigState_BV != null)
        _invalidValue_UCPTconfigState = CheckValteVelFunction();
    }

    /// <summary>
    /// Reads the properties that belong to the NvoLsLuxLevel network variable by looking up its NV
    /// index in the plugin nodes.
    /// </summary>
    private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes,
      ConfigData configData, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, LoginProfile loggedUser)
    {
      var address = String.Empty;
      // An index of 0 means no matching NV was found, so the three wrappers stay null.
      var nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoLsLuxLevel.*", configNodePlugIn);

      if (nvIndex != 0)
      {
        // The address is required by the call's signature but is not used afterwards.
        var lnsDeviceProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref address, nvIndex, true);

        _NvoLsLuxLevel__SCPTmaxSendTime_BV = BaseValue.Create("NvoLsLuxLevel.SCPTmaxSendTime", lnsDeviceProperties, configNodePlugIn, resourceFileScopes, loggedUser);
        _NvoLsLuxLevel__SCPTminSendTime_BV = BaseValue.Create("NvoLsLuxLevel.SCPTminSendTime", lnsDeviceProperties, configNodePlugIn, resourceFileScopes, loggedUser);
        _NvoLsLuxLevel__UCPTminDeltaLux_BV = BaseValue.Create("NvoLsLuxLevel.UCPTminDeltaLux", lnsDeviceProperties, configNodePlugIn, resourceFileScopes, loggedUser);
      }
    }

    private void SaveLNS(ref object baseTechSession)
    {
      /* According to LNS the entire transaction should be cancelled whenever an error is thrown during the transaction, */
      /* e.g. when the device is not responding (COMException: 0x8004084E "Fehler beim Senden einer Nachricht an das Gerät.") */
      try
      {
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();
        SaveLNSEntities();
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
      }
      catch (COMException comExc)
      {
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

        // A device-not-updated error is dropped once the transaction has been cancelled, so Save
        // returns normally; every other COM error is rethrown.
        if (!BaseLNSErrors.IsDeviceNotUpdatedError(comExc.ErrorCode))
        {
          throw comExc;
        }
      }
      catch
      {
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
        throw;
      }
    }

    /// <summary>
    /// Rebuilds the list of entities to write on every save, so entries from an earlier save are
    /// removed first.
    /// </summary>
    private void SaveLNSEntities()
    {
      _entitiesForWriting.Clear();

      // A missing wrapper reports None as its permission, so these checks also keep Save from
      // being called on a null wrapper.
      if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
        _UCPTconfigState_BV.Save(ref _entitiesForWriting);

      if (NvoLsLuxLevel__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
        _NvoLsLuxLevel__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);

      if (NvoLsLuxLevel__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
        _NvoLsLuxLevel__SCPTminSendTime_BV.Save(ref _entitiesForWriting);

      if (NvoLsLuxLevel__UCPTminDeltaLux_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
        _NvoLsLuxLevel__UCPTminDeltaLux_BV.Save(ref _entitiesForWriting);
    }
    #endregion FetchLNS

    /// <summary>
    /// Returns the list object itself; it is refilled during each save and is empty until the first
    /// one.
    /// </summary>
    public List<String> EntitiesForWriting
    {
      get { return _entitiesForWriting; }
    }
    #region standard access

    //--- standard functional properties --- 

    [ValteVel(Import = true)]
    public Byte UCPTconfigState
    {
      get
      {
        // 255 is returned when the device has no config state. CheckValteVelFunction also stores
        // 255 when the stored function does not fit.
        var result = (Byte) 255;
        if (_UCPTconfigState_BV != null)
        {
          // The stored value is turned into a string and mapped to the function byte that callers
          // see.
          result = BusinessEnums.ToLightSensorFunction(Convert.ToString(_UCPTconfigState_BV.Value));
        }

        return result;
      }

      set
      {
        if (_UCPTconfigState_BV != null)
        {
          // The raw byte is stored without any conversion; when the device has no config state,
          // setting the property does nothing.
          _UCPTconfigState_BV.Value = value;
        }
      }
    }

    public bool UCPTconfigState_IsAvailable
    {
      get { return _UCPTconfigState_BV != null; }
    }

    /// <summary>
    /// SaveLNSEntities compares this against Save, so a missing wrapper is never written.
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

    [ValteVel(Import = true)]
    public Single NvoLsLuxLevel__SCPTmaxSendTime
    {
      get
      {
        // An absent property reads as 0; the stored value is converted to Single because the
        // wrapper holds an untyped value.
        if (_NvoLsLuxLevel__SCPTmaxSendTime_BV == null)
          return 0;
        return Convert.ToSingle(_NvoLsLuxLevel__SCPTmaxSendTime_BV.Value);
      }
      set
      {
        if (_NvoLsLuxLevel__SCPTmaxSendTime_BV != null)
        {
          _NvoLsLuxLevel__SCPTmaxSendTime_BV.Value = value;
        }
      }
    }

    public Boolean NvoLsLuxLevel__SCPTmaxSendTime_IsAvailable
    {
      get { return _NvoLsLuxLevel__SCPTmaxSendTime_BV != null; }
    }

    public Single NvoLsLuxLevel__SCPTmaxSendTime_MinValue
    {
      get
      {
        if (_NvoLsLuxLevel__SCPTmaxSendTime_BV == null)
          return 0;
        return _NvoLsLuxLevel__SCPTmaxSendTime_BV.MinValue;
      }
    }

    public Single NvoLsLuxLevel__SCPTmaxSendTime_MaxValue
    {
      get
      {
        if (_NvoLsLuxLevel__SCPTmaxSendTime_BV == null)
          return 0;
        return _NvoLsLuxLevel__SCPTmaxSendTime_BV.MaxValue;
      }
    }

    public Single NvoLsLuxLevel__SCPTmaxSendTime_NullValue
    {
      get
      {
        if (_NvoLsLuxLevel__SCPTmaxSendTime_BV == null)
          return 0;
        return _NvoLsLuxLevel__SCPTmaxSendTime_BV.NullValue;
      }
    }

    public Single NvoLsLuxLevel__SCPTmaxSendTime_Step
    {
      get
      {
        // When the property is absent, 1 is returned instead of 0, keeping the step usable as an
        // increment.
        if (_NvoLsLuxLevel__SCPTmaxSendTime_BV == null)
          return 1;
        return _NvoLsLuxLevel__SCPTmaxSendTime_BV.Step;
      }
    }

    public BusinessEnums.DataAccess NvoLsLuxLevel__SCPTmaxSendTime_AccessPermission
    {
      get
      {
        if (_NvoLsLuxLevel__SCPTmaxSendTime_BV == null)
          return BusinessEnums.DataAccess.None;
        return _NvoLsLuxLevel__SCPTmaxSendTime_BV.AccessPermission;
      }
    }

    /// <summary>
    /// Unlike the other accessors, this one has no null check and reads the wrapper directly.
    /// </summary>
    public ValteVelFunctionEntity NvoLsLuxLevel__SCPTmaxSendTime_FunctionEntity
    {
      get { return _NvoLsLuxLevel__SCPTmaxSendTime_BV.FunctionEntity; }
    }

    [ValteVel(Import = true)]
    public Single NvoLsLuxLevel__SCPTminSendTime
    {
      get
      {
        if (_NvoLsLuxLevel__SCPTminSendTime_BV == null)
          return 0;
        return Convert.ToSingle(_NvoLsLuxLevel__SCPTminSendTime_BV.Value);
      }
      set
      {
        if (_NvoLsLuxLevel__SCPTminSendTime_BV != null)
        {
          _NvoLsLuxLevel__SCPTminSendTime_BV.Value = value;
        }
      }
    }

    public Boolean NvoLsLuxLevel__SCPTminSendTime_IsAvailable
    {
      get { return _NvoLsLuxLevel__SCPTminSendTime_BV != null; }
    }

    public Single NvoLsLuxLevel__SCPTminSendTime_MinValue
    {
      get
      {
        if (_NvoLsLuxLevel__SCPTminSendTime_BV == null)
          return 0;
        return _NvoLsLuxLevel__SCPTminSendTime_BV.MinValue;
      }
    }

    public Single NvoLsLuxLevel__SCPTminSendTime_MaxValue
    {
      get
      {
        if (_NvoLsLuxLevel__SCPTminSendTime_BV == null)
          return 0;
        return _NvoLsLuxLevel__SCPTminSendTime_BV.MaxValue;
      }
    }

    public Single NvoLsLuxLevel__SCPTminSendTime_NullValue
    {
      get
      {
        if (_NvoLsLuxLevel__SCPTminSendTime_BV == null)
          return 0;
        return _NvoLsLuxLevel__SCPTminSendTime_BV.NullValue;
      }
    }

    public Single NvoLsLuxLevel__SCPTminSendTime_Step
    {
      get
      {
        if (_NvoLsLuxLevel__SCPTminSendTime_BV == null)
          return 1;
        return _NvoLsLuxLevel__SCPTminSendTime_BV.Step;
      }
    }

    public BusinessEnums.DataAccess NvoLsLuxLevel__SCPTminSendTime_AccessPermission
    {
      get
      {
        if (_NvoLsLuxLevel__SCPTminSendTime_BV == null)
          return BusinessEnums.DataAccess.None;
        return _NvoLsLuxLevel__SCPTminSendTime_BV.AccessPermission;
      }
    }

    public ValteVelFunctionEntity NvoLsLuxLevel__SCPTminSendTime_FunctionEntity
    {
      get { return _NvoLsLuxLevel__SCPTminSendTime_BV.FunctionEntity; }
    }

    [ValteVel(Import = true)]
    public Int32 NvoLsLuxLevel__UCPTminDeltaLux
    {
      get
      {
        if (_NvoLsLuxLevel__UCPTminDeltaLux_BV == null)
          return 0;
        // The stored value is converted to Int32, in contrast to the two send times, which are
        // Single.
        return Convert.ToInt32(_NvoLsLuxLevel__UCPTminDeltaLux_BV.Value);
      }
      set
      {
        if (_NvoLsLuxLevel__UCPTminDeltaLux_BV != null)
        {
          _NvoLsLuxLevel__UCPTminDeltaLux_BV.Value = value;
        }
      }
    }

    public Boolean NvoLsLuxLevel__UCPTminDeltaLux_IsAvailable
    {
      get { return _NvoLsLuxLevel__UCPTminDeltaLux_BV != null; }
    }

    public Int32 NvoLsLuxLevel__UCPTminDeltaLux_MinValue
    {
      get
      {
        if (_NvoLsLuxLevel__UCPTminDeltaLux_BV == null)
          return 0;
        return Convert.ToInt32(_NvoLsLuxLevel__UCPTminDeltaLux_BV.MinValue);
      }
    }

    public Int32 NvoLsLuxLevel__UCPTminDeltaLux_MaxValue
    {
      get
      {
        if (_NvoLsLuxLevel__UCPTminDeltaLux_BV == null)
          return 0;
        return Convert.ToInt32(_NvoLsLuxLevel__UCPTminDeltaLux_BV.MaxValue);
      }
    }

    public Int32 NvoLsLuxLevel__UCPTminDeltaLux_NullValue
    {
      get
      {
        if (_NvoLsLuxLevel__UCPTminDeltaLux_BV == null)
          return 0;
        return Convert.ToInt32(_NvoLsLuxLevel__UCPTminDeltaLux_BV.NullValue);
      }
    }

    public Int32 NvoLsLuxLevel__UCPTminDeltaLux_Step
    {
      get
      {
        if (_NvoLsLuxLevel__UCPTminDeltaLux_BV == null)
          return 1;
        return Convert.ToInt32(_NvoLsLuxLevel__UCPTminDeltaLux_BV.Step);
      }
    }

    public BusinessEnums.DataAccess NvoLsLuxLevel__UCPTminDeltaLux_AccessPermission
    {
      get
      {
        if (_NvoLsLuxLevel__UCPTminDeltaLux_BV == null)
          return BusinessEnums.DataAccess.None;
        return _NvoLsLuxLevel__UCPTminDeltaLux_BV.AccessPermission;
      }
    }

    public ValteVelFunctionEntity NvoLsLuxLevel__UCPTminDeltaLux_FunctionEntity
    {
      get { return _NvoLsLuxLevel__UCPTminDeltaLux_BV.FunctionEntity; }
    }

    /// <summary>
    /// Every read runs all checks again and replaces BrokenRules, so read IsValid first and then
    /// read BrokenRules for the messages.
    /// </summary>
    public Boolean IsValid
    {
      get { return CheckRules(); }
    }

    public List<string> BrokenRules
    {
      get { return _brokenRules; }
    }

    /// <summary>
    /// Runs each check whose wrapper exists and adds its messages to a new list; the result is
    /// false when at least one check fails.
    /// </summary>
    private bool CheckRules()
    {
      var result = true;
      _brokenRules = new List<string>();

      #region CheckUCPTconfigState

      if (_UCPTconfigState_BV != null)
      {
        // An empty stored result means no invalid value is pending, so the function check runs
        // again against the current values.
        if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
        {
          _invalidValue_UCPTconfigState = CheckValteVelFunction();
        }

        //note: If the value is not valid (e.g. index does not represent enumeration value) the string containing
        //the invalid value is set. If a value is present the check is invalid and in error (otherwise the condidition would
        //not be entered
        if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
        {
          // The offending config state string is included in the message.
          _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
          // The invalid value is cleared so it is reported only once. The next CheckRules call
          // runs CheckValteVelFunction again to test the current state.
          _invalidValue_UCPTconfigState = string.Empty; //note: After providing the information remove invalid config enum value.
          result = false;
        }
      }
      #endregion CheckUCPTconfigState

      #region CheckNvoLsLuxLevel__SCPTmaxSendTime

      List<string> strValues;

      if (_NvoLsLuxLevel__SCPTmaxSendTime_BV != null)
      {
        // The value is captured before CheckRange runs and appears in the first message; the
        // second message lists the strValues that CheckRange produced.
        var tmp = _NvoLsLuxLevel__SCPTmaxSendTime_BV.Value;
        if (!_NvoLsLuxLevel__SCPTmaxSendTime_BV.CheckRange(out strValues, true))
        {
          _brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(tmp)));
          _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, strValues));

          result = false;
        }
      }
      #endregion CheckNvoLsLuxLevel__SCPTmaxSendTime

      #region CheckNvoLsLuxLevel__SCPTminSendTime

      if (_NvoLsLuxLevel__SCPTminSendTime_BV != null)
      {
        var tmp = _NvoLsLuxLevel__SCPTminSendTime_BV.Value;
        if (!_NvoLsLuxLevel__SCPTminSendTime_BV.CheckRange(out strValues, true))
        {
          _brokenRules.Add(LanguageKeys.FormatMessageKey("46", true, Convert.ToString(tmp)));
          _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, strValues));

          result = false;
        }
      }
      #endregion CheckNvoLsLuxLevel__SCPTminSendTime

      #region CheckCrossRangeSCPTmaxSendTimeMinSendTime

      // Only applies when both send times exist and neither equals its null value. For example,
      // max 10 and min 30 breaks the rule, and so does max 20 with min 20, because equal values
      // also fail; a max equal to its null value skips the check.
      if (_NvoLsLuxLevel__SCPTmaxSendTime_BV != null && _NvoLsLuxLevel__SCPTminSendTime_BV != null)
      {
        if (!NvoLsLuxLevel__SCPTmaxSendTime.Equals(NvoLsLuxLevel__SCPTmaxSendTime_NullValue))
        {
          if (!NvoLsLuxLevel__SCPTminSendTime.Equals(NvoLsLuxLevel__SCPTminSendTime_NullValue))
          {
            if (NvoLsLuxLevel__SCPTmaxSendTime <= NvoLsLuxLevel__SCPTminSendTime)
            {
              _brokenRules.Add(LanguageKeys.FormatMessageKey("142", true));
              result = false;
            }
          }
        }
      }
      #endregion CheckCrossRangeSCPTmaxSendTimeMinSendTime

      #region CheckNvoLsLuxLevel__UCPTminDeltaLux

      if (_NvoLsLuxLevel__UCPTminDeltaLux_BV != null)
      {
        var tmp = _NvoLsLuxLevel__UCPTminDeltaLux_BV.Value;
        // The lux delta is checked with false as the second argument, where both send times pass
        // true.
        if (!_NvoLsLuxLevel__UCPTminDeltaLux_BV.CheckRange(out strValues, false))
        {
          // Message key 1 is formatted with false, unlike the send time messages, which pass true.
          _brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(tmp)));
          _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, strValues));

          result = false;
        }
      }
      #endregion CheckNvoLsLuxLevel__UCPTminDeltaLux

      return result;
    }

    /// <summary>
    /// Written by SaveLNSEntities through the wrappers' Save calls and exposed by
    /// EntitiesForWriting.
    /// </summary>
    private List<string> _entitiesForWriting = new List<string>();

    #endregion standard access

    /// <summary>
    /// Returns the config state string when it does not fit the values it depends on, and an empty
    /// string when it fits or is UserDefined. Function entities for the current state are loaded
    /// first; on a mismatch the state is reset to 255 and the entities for 255 are loaded again.
    /// </summary>
    private string CheckValteVelFunction()
    {
      var strInvalidValue = string.Empty;

      var sUCPTconfigState = Convert.ToString(_UCPTconfigState_BV.Value);
      BusinessEnums.LightSensorFunction configVal;
      var isKnownFunctionConfigVal =
        BusinessEnums.TryConvertToLightSensorFunction(sUCPTconfigState, out configVal);
      ValteVelFunctionEntity.FetchValteVelFunctionEntities(
        (byte) configVal, false, this, _functionsFile, _filter);
      // Unknown states are also checked, so a value that does not convert is reported when its
      // function does not fit.
      if (!isKnownFunctionConfigVal ||
          !configVal.Equals(BusinessEnums.LightSensorFunction.UserDefined))
      {
        var functionDeterminativeValues =
          ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(
            this, _functionsFile, _filter, sUCPTconfigState);
        if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, sUCPTconfigState, _filter, functionDeterminativeValues))
        {
          strInvalidValue = sUCPTconfigState;
          // Set through the property, so the property's null check applies; the getter then turns
          // 255 into the byte that the reload below uses.
          UCPTconfigState = 255;

          ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this,
            _functionsFile, _filter);
        }
      }

      return strInvalidValue;
    }

    /// <summary>
    /// Pending invalid config state from the last function check; CheckRules clears it once
    /// reported.
    /// </summary>
    private string _invalidValue_UCPTconfigState = string.Empty;

    /// <summary>
    /// Program ID from the fetch, used as the filter for function lookups.
    /// </summary>
    private string _filter = string.Empty;

    /// <summary>
    /// Replaced with a new list on every CheckRules call.
    /// </summary>
    private List<string> _brokenRules = new List<string>();
  }
}
