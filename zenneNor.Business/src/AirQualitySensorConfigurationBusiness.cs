using Echelon.LNS.Interop;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace zenneNor.Business
{
  /// <summary>
  /// The data and logic layer of the <term>LNS</term> device <term>function block</term>
  /// AirQualitySensorConfiguration
  /// </summary>
  /// <remarks>
  /// This file is auto-generated. 
  /// Do not change! In all likelihood any changes will be lost the next time the generator runs.
  /// </remarks>
  public class AirQualitySensorConfigurationBusiness
  {
    /// <summary>
    /// List of the unique identifiers of all entities this plug-in will write to the Lon database.
    /// </summary>
    private List<string> _entitiesForWriting = new List<string>();
    /// <summary>
    /// Contains the entities required as <term>base values</term> for the <see cref="UCPTconfigState"/> property.
    /// </summary>
    private BaseValue _UCPTconfigState_BV;
    /// <summary>
    /// If the value of <see cref="UCPTconfigState"/> is invalid, this contains the invalid value; otherwise any string.
    /// </summary>
    private string _invalidValue_UCPTconfigState = string.Empty;
    /// <summary>
    /// Contains the functions file used to look up the <see cref="ValteVelFunctionEntity"/> for the
    /// value in <see cref="UCPTconfigState"/>.
    /// <para>Only relevant for the <see cref="UCPTconfigState"/> property.</para>
    /// </summary>
    private XElement _functionsFile;
    /// <summary>
    /// Contains the instance specifier for properties that are available in all components of an
    /// array. 
    /// <para>If this instance specifier is not equal to the program ID, it acts as an additional filter 
    /// for property queries.</para>
    /// </summary>
    private string _filter = string.Empty;
    /// <summary>
    /// Contains the entities required as <term>base values</term> for the
    /// properties NvoAqAirQuality.SCPTmaxSendTime, NvoAqAirQuality.SCPTminSendTime and NvoAqAirQuality.SCPTminDeltaCO2.
    /// </summary>
    private BaseValue _NvoAqAirQuality__SCPTmaxSendTime_BV;
    private BaseValue _NvoAqAirQuality__SCPTminSendTime_BV;
    private BaseValue _NvoAqAirQuality__SCPTminDeltaCO2_BV;

    #region LNS
    /// <summary>
    /// Fetches the configuration properties from the LNS database.
    /// </summary>
    /// <param name="initParams">This collection must contain the command line parameters for the
    /// plug-in invocation.</param>
    /// <param name="configData">Must contain the functionality profile file and the concurrency
    /// resource files.</param>
    /// <param name="baseTechApplication">If null, an internal object containing application data
    /// for this instance is returned; otherwise this object is used.</param>
    /// <param name="baseTechSession">If null, an internal object containing session data for this
    /// instance is returned; otherwise this object is used.</param>
    /// <param name="entitiesDiscrepanciesState">This parameter indicates how to react if the 
    /// contents of the access profile XML file and the LNS dataset differ. If it equals 
    /// <see cref="EntitiesDiscrepanciesState.Undefined"/>, any discrepancy raises a fatal error.
    /// If it equals to any other value it contains the value determined with the first discrepancy,
    /// and the other parameter is ignored.</param>
    /// <param name="loggedUser">Only the LogIn plug-in should ever make use of this parameter.</param>
    /// <exception cref="ValtevelTechException">Thrown in case of a fatal error while accessing the
    /// LNS database; the object is not usable if this exception has been thrown.</exception>
    private void FetchLNS(NameValueCollection initParams, ConfigData configData,
      ref object baseTechApplication, ref object baseTechSession,
      ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
      ref string programID, LoginProfile loggedUser)
    {
      XElement accessProfileFile = configData.File1;
      XElement resourceFile = configData.File2;
      _functionsFile = configData.File4;

      if (baseTechApplication == null)
      {
        // An application object passed in by the caller is reused. A new one is created only when
        // none exists, and it is handed back through the ref parameter.
        baseTechApplication = BaseLNSApplication.Create(initParams);
      }
      // The session is set up through its ref parameter, so the caller receives it for the later
      // Save.
      BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams,
        28, ref baseTechSession);
      LcaConfigProperties lcaConfigProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(
        configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);
      // Only the properties listed in the access profile and present in the database are returned
      // here. All base values are created from this set.
      IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(lcaConfigProperties, programID,
        ((BaseLNSSession)baseTechSession).Path, accessProfileFile.Elements());

      // The config state must exist before CheckValteVelFunction, which reads
      // _UCPTconfigState_BV.Value without a null check.
      _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", lcaConfigProperties, configNodePlugIn, 
        resourceFile, loggedUser);
      // The network-variable properties have to be loaded before CheckValteVelFunction runs.
      // Otherwise the function check would read their unavailable defaults (0) instead of the
      // database values.
      FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFile, configData, 
        ref entitiesDiscrepanciesState, loggedUser);
      // programID was filled in by GetConfigProperties through its ref parameter, so it is only
      // valid from here on. It becomes the extra filter for the function lookups.
      _filter = programID;
      // This must run after _filter is set on the previous line, because the function lookup
      // filters by it. It also needs _UCPTconfigState_BV and the send-time and CO2 values fetched
      // above: the function check passes this object in and reads those properties as
      // determinative values.
      if (_UCPTconfigState_BV != null)
      {
        _invalidValue_UCPTconfigState = CheckValteVelFunction();
      }
    }

    /// <summary>
    /// Fetches the network variables and configuration properties from the LNS database.
    /// </summary>
    /// <param name="configNodePlugIn">Only these properties are read.</param>
    /// <param name="resourceFileScopes">This collection must contain the concurrency resource files.</param>
    /// <param name="configData">Must contain the list with the network variables and adjustable
    /// parameters of the <term>LNS</term> <term>device</term>.</param>
    /// <param name="baseTechSession">The session object for this instance; must not be null.</param>
    /// <param name="entitiesDiscrepanciesState">This parameter indicates how to react if the 
    /// contents of the access profile XML file and the LNS dataset differ. If it equals 
    /// <see cref="EntitiesDiscrepanciesState.Undefined"/>, any discrepancy raises a fatal error.
    /// If it equals to any other value it contains the value determined with the first discrepancy,
    /// and the other parameter is ignored.</param>
    /// <param name="loggedUser">Only the LogIn plug-in should ever make use of this parameter.</param>
    /// <exception cref="ValtevelTechException">Thrown in case of a fatal error while accessing the
    /// LNS database; the object is not usable if this exception has been thrown.</exception>
    private void FetchLNS_NVsCPs(object baseTechSession,
      IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, 
      ConfigData configData, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
      LoginProfile loggedUser)
    {
      LcaConfigProperties lcaConfigProperties;
      // This is a separate local so the network-variable query cannot overwrite the caller's
      // programID, which later becomes _filter.
      string programID = string.Empty;
      int indexSNVT = BaseValue.GetConfigPropertyNVIndex("NvoAqAirQuality.*", configNodePlugIn);
      // An index of 0 means the access profile has no NvoAqAirQuality entry. The three base values
      // then stay null, and their properties report unavailable, their defaults and
      // DataAccess.None.
      if (indexSNVT != 0)
      {
        lcaConfigProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode,
          ref entitiesDiscrepanciesState, ref programID, indexSNVT, true);
        _NvoAqAirQuality__SCPTmaxSendTime_BV = BaseValue.Create("NvoAqAirQuality.SCPTmaxSendTime",
          lcaConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);
        _NvoAqAirQuality__SCPTminSendTime_BV = BaseValue.Create("NvoAqAirQuality.SCPTminSendTime",
          lcaConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);
        _NvoAqAirQuality__SCPTminDeltaCO2_BV = BaseValue.Create("NvoAqAirQuality.SCPTminDeltaCO2",
          lcaConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);
      }
    }

    /// <summary>
    /// Saves the current values to the LNS dataset.
    /// </summary>
    /// <param name="baseTechSession">Must not be null.</param>
    /// <exception cref="ValtevelTechException">Thrown in case of a fatal error while accessing the
    /// LNS database; the plug-in's dataset is probably corrupt it this exception has been thrown.</exception>
    private void SaveLNS(ref object baseTechSession)
    {
      // All writes run in one LNS transaction, so either every permitted property is committed or
      // none is.
      try
      {
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();
        SaveLNSEntities();
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
      }
      catch (COMException ex)
      {
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
        // Device is offline
        if (!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode))
        {
          throw ex;
        }
      }
      catch
      {
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
        // Any other exception also cancels the transaction first and then propagates with its
        // stack trace intact.
        throw;
      }
    }

    /// <summary>
    /// Does the actual writing to the LNS database.
    /// </summary>
    private void SaveLNSEntities()
    {
      // The list is rebuilt on every save, so EntitiesForWriting names only the entities written
      // by the most recent call.
      _entitiesForWriting.Clear();
      // An unavailable property reports DataAccess.None, so a null base value is never
      // dereferenced here. Only properties whose permission is exactly Save are written.
      if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
      {
        _UCPTconfigState_BV.Save(ref _entitiesForWriting);
      }
      if (NvoAqAirQuality__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
      {
        _NvoAqAirQuality__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
      }
      if (NvoAqAirQuality__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
      {
        _NvoAqAirQuality__SCPTminSendTime_BV.Save(ref _entitiesForWriting);
      }
      if (NvoAqAirQuality__SCPTminDeltaCO2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
      {
        _NvoAqAirQuality__SCPTminDeltaCO2_BV.Save(ref _entitiesForWriting);
      }
    }
    #endregion

    /// <summary>
    /// Gets a list of unique identifiers of all entities this plug-in will write to the Lon database.
    /// </summary>
    public List<string> EntitiesForWriting
    {
      // The same list object is returned each time and is refilled in place by every save.
      get { return _entitiesForWriting; }
    }

    #region Properties UCPTconfigState
    /// <remarks>
    /// If the property has occurrences in different network variables and/or configuration properties,
    /// in particular due to the use of arrays, this property comes into effect in all occurrences.
    /// </remarks>
    [ValteVel(Import = true)]
    public byte UCPTconfigState
    {
      get
      {
        // 255 is the value returned when the config state is unavailable.
        byte value = 255;
        if (_UCPTconfigState_BV != null)
        {
          // The stored value is converted through its string form into the function byte.
          value = BusinessEnums.ToAirQualitySensorFunction(Convert.ToString(_UCPTconfigState_BV.Value));
        }
        return value;
      }
      set
      {
        // Assignments are silently ignored while the property is unavailable.
        if (_UCPTconfigState_BV != null)
        {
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
        if (_UCPTconfigState_BV == null)
        {
          return BusinessEnums.DataAccess.None;
        }
        return _UCPTconfigState_BV.AccessPermission;
      }
    }
    #endregion

    #region Properties NvoAqAirQuality__SCPTmaxSendTime, NvoAqAirQuality__SCPTminSendTime and NvoAqAirQuality__SCPTminDeltaCO2
    /// <summary>
    /// SCPTmaxSendTime
    /// </summary>
    /// <remarks>
    /// If the property has occurrences in different network variables and/or configuration properties,
    /// in particular due to the use of arrays, this property comes into effect only in the network
    /// variable NvoAqAirQuality.
    /// <para>This is a value in the range of the standard network variable type (SNVT) SNVT_time_sec.
    /// Its unit is second. Applicability: LNS devices only.</para>
    /// </remarks>
    [ValteVel(Import = true)]
    public float NvoAqAirQuality__SCPTmaxSendTime
    {
      get
      {
        if (_NvoAqAirQuality__SCPTmaxSendTime_BV == null)
        {
          // Unavailable send times read as 0, and so do their limits and null value, as in the
          // getters below.
          return 0f;
        }
        return Convert.ToSingle(_NvoAqAirQuality__SCPTmaxSendTime_BV.Value);
      }
      set
      {
        if (_NvoAqAirQuality__SCPTmaxSendTime_BV != null)
        {
          _NvoAqAirQuality__SCPTmaxSendTime_BV.Value = value;
        }
      }
    }

    public bool NvoAqAirQuality__SCPTmaxSendTime_IsAvailable
    {
      get { return _NvoAqAirQuality__SCPTmaxSendTime_BV != null; }
    }

    public float NvoAqAirQuality__SCPTmaxSendTime_MinValue
    {
      get
      {
        if (_NvoAqAirQuality__SCPTmaxSendTime_BV == null)
        {
          return 0f;
        }
        return _NvoAqAirQuality__SCPTmaxSendTime_BV.MinValue;
      }
    }

    public float NvoAqAirQuality__SCPTmaxSendTime_MaxValue
    {
      get
      {
        if (_NvoAqAirQuality__SCPTmaxSendTime_BV == null)
        {
          return 0f;
        }
        return _NvoAqAirQuality__SCPTmaxSendTime_BV.MaxValue;
      }
    }

    public float NvoAqAirQuality__SCPTmaxSendTime_NullValue
    {
      get
      {
        if (_NvoAqAirQuality__SCPTmaxSendTime_BV == null)
        {
          return 0f;
        }
        return _NvoAqAirQuality__SCPTmaxSendTime_BV.NullValue;
      }
    }

    public float NvoAqAirQuality__SCPTmaxSendTime_Step
    {
      get
      {
        if (_NvoAqAirQuality__SCPTmaxSendTime_BV == null)
        {
          // The default step is 1 rather than 0, so a stepping control never gets a zero increment
          // when the property is unavailable.
          return 1f;
        }
        return _NvoAqAirQuality__SCPTmaxSendTime_BV.Step;
      }
    }

    public BusinessEnums.DataAccess NvoAqAirQuality__SCPTmaxSendTime_AccessPermission
    {
      get
      {
        if (_NvoAqAirQuality__SCPTmaxSendTime_BV == null)
        {
          return BusinessEnums.DataAccess.None;
        }
        return _NvoAqAirQuality__SCPTmaxSendTime_BV.AccessPermission;
      }
    }

    public ValteVelFunctionEntity NvoAqAirQuality__SCPTmaxSendTime_FunctionEntity
    {
      get { return _NvoAqAirQuality__SCPTmaxSendTime_BV.FunctionEntity; }
    }

    /// <summary>
    /// SCPTminSendTime
    /// </summary>
    /// <remarks>
    /// If the property has occurrences in different network variables and/or configuration properties,
    /// in particular due to the use of arrays, this property comes into effect only in the network
    /// variable NvoAqAirQuality.
    /// <para>This is a value in the range of the standard network variable type (SNVT) SNVT_time_sec.
    /// Its unit is second. Applicability: LNS devices only.</para>
    /// </remarks>
    [ValteVel(Import = true)]
    public float NvoAqAirQuality__SCPTminSendTime
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminSendTime_BV == null)
        {
          return 0f;
        }
        return Convert.ToSingle(_NvoAqAirQuality__SCPTminSendTime_BV.Value);
      }
      set
      {
        if (_NvoAqAirQuality__SCPTminSendTime_BV != null)
        {
          _NvoAqAirQuality__SCPTminSendTime_BV.Value = value;
        }
      }
    }

    public bool NvoAqAirQuality__SCPTminSendTime_IsAvailable
    {
      get { return _NvoAqAirQuality__SCPTminSendTime_BV != null; }
    }

    public float NvoAqAirQuality__SCPTminSendTime_MinValue
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminSendTime_BV == null)
        {
          return 0f;
        }
        return _NvoAqAirQuality__SCPTminSendTime_BV.MinValue;
      }
    }

    public float NvoAqAirQuality__SCPTminSendTime_MaxValue
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminSendTime_BV == null)
        {
          return 0f;
        }
        return _NvoAqAirQuality__SCPTminSendTime_BV.MaxValue;
      }
    }

    public float NvoAqAirQuality__SCPTminSendTime_NullValue
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminSendTime_BV == null)
        {
          return 0f;
        }
        return _NvoAqAirQuality__SCPTminSendTime_BV.NullValue;
      }
    }

    public float NvoAqAirQuality__SCPTminSendTime_Step
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminSendTime_BV == null)
        {
          return 1f;
        }
        return _NvoAqAirQuality__SCPTminSendTime_BV.Step;
      }
    }

    public BusinessEnums.DataAccess NvoAqAirQuality__SCPTminSendTime_AccessPermission
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminSendTime_BV == null)
        {
          return BusinessEnums.DataAccess.None;
        }
        return _NvoAqAirQuality__SCPTminSendTime_BV.AccessPermission;
      }
    }

    public ValteVelFunctionEntity NvoAqAirQuality__SCPTminSendTime_FunctionEntity
    {
      get { return _NvoAqAirQuality__SCPTminSendTime_BV.FunctionEntity; }
    }

    /// <summary>
    /// SCPTminDeltaCO2
    /// </summary>
    /// <remarks>
    /// If the property has occurrences in different network variables and/or configuration properties,
    /// in particular due to the use of arrays, this property comes into effect only in the network
    /// variable NvoAqAirQuality.
    /// <para>This is a value in the range of the SNVT SNVT_count_inc_f.
    /// Applicability: LNS devices only.</para>
    /// </remarks>
    [ValteVel(Import = true)]
    public int NvoAqAirQuality__SCPTminDeltaCO2
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminDeltaCO2_BV == null)
        {
          return 0;
        }
        return Convert.ToInt32(_NvoAqAirQuality__SCPTminDeltaCO2_BV.Value);
      }
      set
      {
        if (_NvoAqAirQuality__SCPTminDeltaCO2_BV != null)
        {
          _NvoAqAirQuality__SCPTminDeltaCO2_BV.Value = value;
        }
      }
    }

    public bool NvoAqAirQuality__SCPTminDeltaCO2_IsAvailable
    {
      get { return _NvoAqAirQuality__SCPTminDeltaCO2_BV != null; }
    }

    public int NvoAqAirQuality__SCPTminDeltaCO2_MinValue
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminDeltaCO2_BV == null)
        {
          return 0;
        }
        // Convert.ToInt32 rounds a fractional limit to the nearest integer, with ties going to the
        // even number; for example, 2.5 becomes 2 and 3.5 becomes 4.
        return Convert.ToInt32(_NvoAqAirQuality__SCPTminDeltaCO2_BV.MinValue);
      }
    }

    public int NvoAqAirQuality__SCPTminDeltaCO2_MaxValue
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminDeltaCO2_BV == null)
        {
          return 0;
        }
        return Convert.ToInt32(_NvoAqAirQuality__SCPTminDeltaCO2_BV.MaxValue);
      }
    }

    public int NvoAqAirQuality__SCPTminDeltaCO2_NullValue
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminDeltaCO2_BV == null)
        {
          return 0;
        }
        // The null value goes through the same rounding. The CO2 property compares against it as
        // an integer.
        return Convert.ToInt32(_NvoAqAirQuality__SCPTminDeltaCO2_BV.NullValue);
      }
    }

    public int NvoAqAirQuality__SCPTminDeltaCO2_Step
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminDeltaCO2_BV == null)
        {
          return 1;
        }
        return Convert.ToInt32(_NvoAqAirQuality__SCPTminDeltaCO2_BV.Step);
      }
    }

    public BusinessEnums.DataAccess NvoAqAirQuality__SCPTminDeltaCO2_AccessPermission
    {
      get
      {
        if (_NvoAqAirQuality__SCPTminDeltaCO2_BV == null)
        {
          return BusinessEnums.DataAccess.None;
        }
        return _NvoAqAirQuality__SCPTminDeltaCO2_BV.AccessPermission;
      }
    }

    public ValteVelFunctionEntity NvoAqAirQuality__SCPTminDeltaCO2_FunctionEntity
    {
      get { return _NvoAqAirQuality__SCPTminDeltaCO2_BV.FunctionEntity; }
    }
    #endregion
    #region Rules
    /// <summary>
    /// List with messages why the object is invalid. Empty if <see cref="IsValid"/> is true.
    /// </summary>
    private List<string> _brokenRules = new List<string>();

    /// <summary>
    /// Gets a value indicating whether the current value is valid. If not, <see cref="BrokenRules"/>
    /// contains a list with error messages.
    /// </summary>
    public bool IsValid
    {
      // Every read re-runs all rules and replaces BrokenRules, and it can reset UCPTconfigState to
      // 255.
      get { return CheckRules(); }
    }

    /// <summary>
    /// Gets a list with messages why the object is invalid. The list always contains a maximum of
    /// one element per message category.
    /// <para>Empty if <see cref="IsValid"/> is true.</para>
    /// </summary>
    public List<string> BrokenRules
    {
      get { return _brokenRules; }
    }

    /// <summary>
    /// Checks the data rules of the business properties.
    /// </summary>
    private bool CheckRules()
    {
      // Every rule is evaluated even after one fails, so BrokenRules collects all messages at
      // once.
      bool result = true;
      // Each check creates a fresh list, so BrokenRules reflects only the latest IsValid call. A
      // reference taken earlier keeps the old messages.
      _brokenRules = new List<string>();

      // UCPTconfigState
      if (_UCPTconfigState_BV != null)
      {
        // A failure found during fetch is kept in _invalidValue_UCPTconfigState and reported on
        // the first rule check. The check itself resets the state to 255, so calling it again
        // would not reproduce the original bad value.
        if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
        {
          _invalidValue_UCPTconfigState = CheckValteVelFunction();
        }
        if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
        {
          _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true,
            _invalidValue_UCPTconfigState));
          // The cached invalid value is cleared after being reported once. Later rule checks
          // re-run CheckValteVelFunction against the current state instead.
          _invalidValue_UCPTconfigState = string.Empty;
          result = false;
        }
      }

      // NvoAqAirQuality__SCPTmaxSendTime
      List<string> bvRules;
      if (_NvoAqAirQuality__SCPTmaxSendTime_BV != null)
      {
        // The value is read before CheckRange, so the message shows what was stored when the check
        // started.
        var tempValue = _NvoAqAirQuality__SCPTmaxSendTime_BV.Value;
        if (!_NvoAqAirQuality__SCPTmaxSendTime_BV.CheckRange(out bvRules, true))
        {
          _brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(tempValue)));
          // Each range failure adds two messages: one naming the value and one listing the rules
          // returned by CheckRange.
          _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bvRules));
          result = false;
        }
      }

      // NvoAqAirQuality__SCPTminSendTime
      if (_NvoAqAirQuality__SCPTminSendTime_BV != null)
      {
        var tempValue = _NvoAqAirQuality__SCPTminSendTime_BV.Value;
        if (!_NvoAqAirQuality__SCPTminSendTime_BV.CheckRange(out bvRules, true))
        {
          _brokenRules.Add(LanguageKeys.FormatMessageKey("46", true, Convert.ToString(tempValue)));
          _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bvRules));
          result = false;
        }
      }

      // NvoAqAirQuality__SCPTmaxSendTime und NvoAqAirQuality__SCPTminSendTime
      if (_NvoAqAirQuality__SCPTmaxSendTime_BV != null
          && _NvoAqAirQuality__SCPTminSendTime_BV != null)
      {
        // The ordering rule applies only when neither send time holds its null value. For example,
        // min 60 with max 60 fails and max 61 passes; a null value on either side disables the
        // check.
        if (!NvoAqAirQuality__SCPTmaxSendTime.Equals(NvoAqAirQuality__SCPTmaxSendTime_NullValue))
        {
          if (!NvoAqAirQuality__SCPTminSendTime.Equals(NvoAqAirQuality__SCPTminSendTime_NullValue))
          {
            // The maximum must be strictly greater than the minimum, so equal values are also a
            // broken rule.
            if (NvoAqAirQuality__SCPTmaxSendTime <= NvoAqAirQuality__SCPTminSendTime)
            {
              _brokenRules.Add(LanguageKeys.FormatMessageKey("142", true));
              result = false;
            }
          }
        }
      }

      // NvoAqAirQuality__SCPTminDeltaCO2
      if (_NvoAqAirQuality__SCPTminDeltaCO2_BV != null)
      {
        var tempValue = _NvoAqAirQuality__SCPTminDeltaCO2_BV.Value;
        // Unlike the send times, this range check is called with false.
        if (!_NvoAqAirQuality__SCPTminDeltaCO2_BV.CheckRange(out bvRules, false))
        {
          // The value message here uses key 1 with false, unlike the send-time keys 45 and 46.
          _brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(tempValue)));
          _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, bvRules));
          result = false;
        }
      }

      return result;
    }

    /// <summary>
    /// Verifies that the value in <see cref="UCPTconfigState"/> matches an existing 
    /// <see cref="ValteVelFunctionEntity"/>, or - if this is not the case - if other values for the 
    /// <see cref="ValteVelFunctionEntity.DetermenativeProperties"/> to pass some
    /// <see cref="ValteVelFunctionEntity"/> are found in the <see cref="AirQualitySensorConfigurationBusiness"/>.
    /// </summary>
    /// <returns>Empty if the value in <see cref="UCPTconfigState"/> is either not required to be verified
    /// or verification succeeded. Otherwise this is the property value in <see cref="UCPTconfigState"/>
    /// that caused verification to fail.</returns>
    private string CheckValteVelFunction()
    {
      string result = string.Empty;
      string funcToCheck = Convert.ToString(_UCPTconfigState_BV.Value);
      BusinessEnums.AirQualitySensorFunction enumValue;
      var ok = BusinessEnums.TryConvertToAirQualitySensorFunction(funcToCheck, out enumValue);
      // The entities are fetched even when parsing failed. In that case enumValue holds the
      // default the out parameter was given.
      ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)enumValue, false, this, _functionsFile, _filter);
      // An unparseable value always goes through the fit check, as does any parsed value other
      // than UserDefined. Only a value that parses as UserDefined skips it.
      if (!ok || !enumValue.Equals(BusinessEnums.AirQualitySensorFunction.UserDefined))
      {
        string checkValues = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues( 
          this, _functionsFile, _filter, funcToCheck);
        if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, funcToCheck, _filter, checkValues))
        {
          // The failing string is returned before the state is overwritten, so the caller can
          // still report the value that failed.
          result = funcToCheck;
          // 255 is the same value the UCPTconfigState getter returns when the property is
          // unavailable. The function entities are then fetched again for this reset state.
          UCPTconfigState = 255;
          ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false,
            this, _functionsFile, _filter);
        }
      }
      return result;
    }
    #endregion
    #region Factory

    /// <summary>
    /// Returns a configured instance of <see cref="AirQualitySensorConfigurationBusiness"/>.
    /// </summary>
    /// <param name="techType">The type of database to fetch from.</param>
    /// <param name="initParams">This collection must contain the command line parameters for the
    /// plug-in invocation.</param>
    /// <param name="configData">Must contain the files with the configuration data.</param>
    /// <param name="baseTechApplication">For LNS devices only: If null, an internal object containing application data
    /// for this instance is returned; otherwise this object is used.</param>
    /// <param name="baseTechSession">For LNS devices only: If null, an internal object containing session data for this
    /// instance is returned; otherwise this object is used.</param>
    /// <param name="entitiesDiscrepanciesState">This parameter indicates how to react if the 
    /// contents of the access profile XML file and the LNS dataset differ. If it equals 
    /// <see cref="EntitiesDiscrepanciesState.Undefined"/>, any discrepancy raises a fatal error.
    /// If it equals to any other value it contains the value determined with the first discrepancy,
    /// and the other parameter is ignored.</param>
    /// <param name="filter">Upon return contains the filter to use for the ECN database.</param>
    /// <param name="loggedUser">Only the LogIn plug-in should ever make use of this parameter.</param>
    /// <returns>An instance of <see cref="AirQualitySensorConfigurationBusiness"/>.</returns>
    /// <exception cref="ValtevelException">Thrown in case of a fatal error while accessing the
    /// database; the returned object is not usable if this exception has been thrown.</exception>
    public static AirQualitySensorConfigurationBusiness Get(BusinessEnums.TechType techType,
      NameValueCollection initParams, ConfigData configData, 
      ref object baseTechApplication, ref object baseTechSession, 
      ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
      ref string filter, LoginProfile loggedUser)
    {
      try
      {
        var result = new AirQualitySensorConfigurationBusiness();
        // For any tech type other than LNS, nothing is fetched. The instance is returned with
        // every base value null, so all properties are unavailable.
        if (techType == BusinessEnums.TechType.LNS)
        {
          result.FetchLNS(initParams, configData, 
            ref baseTechApplication, ref baseTechSession, 
            ref entitiesDiscrepanciesState, ref filter, loggedUser);
        }
        return result;
      }
      catch (Exception ex)
      {
        // Every failure during fetch, including a discrepancy error, is wrapped in a
        // ValtevelException tagged with this method name.
        throw ValtevelException.CreateValtevelException(
          new ValtevelTechException("Fehler beim Datenzugriff", ex), 
          "AirQualitySensorConfigurationBusiness.Get");
      }
    }

    /// <summary>
    /// Saves the current values in a database.
    /// </summary>
    /// <param name="techType">The type of database to save to.</param>
    /// <param name="baseTechSession">Must not be null.</param>
    /// <exception cref="ValtevelException">Thrown in case of a fatal error while accessing the
    /// LNS database; the plug-in's dataset is probably corrupt it this exception has been thrown.</exception>
    public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
    {
      try
      {
        // For any tech type other than LNS, Save does nothing.
        if (techType == BusinessEnums.TechType.LNS)
        {
          SaveLNS(ref baseTechSession);
        }
      }
      catch (Exception ex)
      {
        // Save failures are wrapped the same way as fetch failures, with this method name as the
        // tag.
        throw ValtevelException.CreateValtevelException(
          new ValtevelTechException("Fehler beim Datenzugriff", ex), 
          "AirQualitySensorConfigurationBusiness.Save");
      }
    }
    #endregion
  }
}
