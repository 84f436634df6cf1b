/*
 * Loads an occupancy sensor's configuration from an LNS network, exposes it as typed properties,
 * validates it and writes it back. Get creates an instance and, for the LNS tech type, calls
 * FetchLNS, which sets up the application and session and reads the global configuration
 * properties. FetchLNS then builds one BaseValue per supported property: the config state, the
 * on/off command list, the hold time, and the max send time of the NvoOsOccSensor output NV.
 * Getters fall back to fixed values when a property is null. IsValid runs a function-fit check and
 * range checks, filling BrokenRules. Save writes permitted values inside one LNS transaction.
 */
using Echelon.LNS.Interop;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace zenneNor.Business
{
  /// <summary>
  /// Konfigurationsdaten eines Belegungsfühlers (Raum-/Präsenzmelder).
  /// 
  /// Die Werte werden aus einem LNS-Netzwerk gelesen und dorthin zurückgeschrieben.
  /// </summary>
  public class OccupancySensorConfigurationBusiness
  {
    #region Fields

    #region NV-Indexes and SCPT-UnfitTypes/numbers

    /// <summary>
    /// Saved as a whole by SaveLNSEntities, so the on and off commands are always written together.
    /// </summary>
    private BaseLNSValueListe _UCPToccCmds_BVL; // Liste mit zwei Elementen: Positionen 0 = Index von UCPToccCmd_CmdOn, 1 = Index von UCPToccCmd_CmdOff

    #endregion NV-Indexes and SCPT-UnfitTypes/numbers

    #region BaseValues

    #region UCPTconfigState, UCPToccCmds, SCPTholdTime, NvoOsOccSensor.SCPTmaxSendTime

    /// <summary>
    /// Null when BaseValue.Create returns null; then the getter returns 255, writes are dropped,
    /// and CheckRules skips the function check.
    /// </summary>
    private BaseValue _UCPTconfigState_BV; // Default value = 255 (undefined)
    /// <summary>
    /// Set from configData.File4 in FetchLNS and passed to every ValteVelFunctionEntity call in
    /// CheckValteVelFunction, so that check needs FetchLNS to have run first.
    /// </summary>
    private XElement _functionsFile; // Datei mit der Beschreibung der Funktionen DB_Functions.xml

    /// <summary>
    /// Taken from positions 0 and 1 of _UCPToccCmds_BVL, and null when the list has no entry at
    /// that position.
    /// </summary>
    private BaseValue _UCPToccCmds_CmdOn_BV;
    private BaseValue _UCPToccCmds_CmdOff_BV;
    private BaseValue _SCPTholdTime_BV;
    /// <summary>
    /// Read per NV in FetchLNS_NVsCPs and only when that NV's index is non-zero; otherwise it stays
    /// null.
    /// </summary>
    private BaseValue _NvoOsOccSensor__SCPTmaxSendTime_BV;

    #endregion UCPTconfigState, UCPToccCmds, SCPTholdTime, NvoOsOccSensor.SCPTmaxSendTime

    #endregion BaseValues

    #region LNS

    /// <summary>
    /// Cleared and refilled by SaveLNSEntities, with each Save call adding entries through the ref
    /// argument; EntitiesForWriting returns this same list.
    /// </summary>
    private List<string> _entitiesForWriting = new List<string>();
    /// <summary>
    /// Holds the config state text that CheckValteVelFunction found not to fit, and is empty when
    /// it fits. CheckRules reports it once and then clears it.
    /// </summary>
    private string _invalidValue_UCPTconfigState = String.Empty; // zur Validierung

    // Arbeitsvariablen

    private string _filter = string.Empty;

    #endregion LNS

    #region Broken rules

    /// <summary>
    /// CheckRules replaces this with a new list on each run, so a reference taken from BrokenRules
    /// before IsValid is read keeps the old messages.
    /// </summary>
    private List<string> _brokenRules = new List<string>(); // zur Validierung

    #endregion Broken rules

    #endregion Fields

    #region Methods

    #region LonMark fetch and save methods

    /// <summary>
    /// Creates the application only when the caller passed none, initialises the session into the
    /// ref argument, then reads the global properties. programID comes back through its ref and
    /// becomes _filter. All values are created before the function check, because
    /// CheckValteVelFunction reads _UCPTconfigState_BV, _functionsFile and _filter.
    /// </summary>
    private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
    {
      // File1 supplies the elements checked by VerifyLNSInit, and File2 supplies the scopes handed
      // to every Create call.
      XElement resourceFile = configData.File1;
      XElement scopesFile = configData.File2;
      _functionsFile = configData.File4;

      if (baseTechApplication == null)
      {
        baseTechApplication = BaseLNSApplication.Create(initParams);
      }

      BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, 28, ref baseTechSession);

      LcaConfigProperties globalConfig = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);
      // The returned elements go to every BaseValue.Create call and to the NV index lookup, so all
      // values are resolved against the same set.
      IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(globalConfig, programID, ((BaseLNSSession)baseTechSession).Path, resourceFile.Elements());

      _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", globalConfig, configNodePlugIn, scopesFile, loggedUser);
      _UCPToccCmds_BVL = BaseLNSValueListe.Create("UCPToccCmds", globalConfig, configNodePlugIn, scopesFile, loggedUser);
      // ItemIsNotNull guards each position, so a missing list entry leaves that command null; its
      // getter then returns 255 and its permission returns None.
      _UCPToccCmds_CmdOn_BV = (_UCPToccCmds_BVL.ItemIsNotNull(0) ? _UCPToccCmds_BVL[0] : null);
      _UCPToccCmds_CmdOff_BV = (_UCPToccCmds_BVL.ItemIsNotNull(1) ? _UCPToccCmds_BVL[1] : null);
      _SCPTholdTime_BV = BaseValue.Create("SCPTholdTime", globalConfig, configNodePlugIn, scopesFile, loggedUser);

      FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, scopesFile, configData, ref entitiesDiscrepanciesState, loggedUser);

      // Must be set before the check below, which passes _filter to each ValteVelFunctionEntity
      // call.
      _filter = programID;

      // Die Funktion prüfen
      if (_UCPTconfigState_BV != null)
      {
        // The result is kept until CheckRules reports it. On a misfit, CheckValteVelFunction has
        // already reset the state to 255.
        _invalidValue_UCPTconfigState = CheckValteVelFunction();
      }
    }
    /// <summary>
    /// Looks up the NvoOsOccSensor NV index in the plug-in elements and treats index 0 as absent.
    /// Otherwise it reads that NV's own configuration properties and creates the max send time
    /// value from them.
    /// </summary>
    private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, ConfigData configData, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, LoginProfile loggedUser)
    {
      LcaConfigProperties config;
      // Receives the program ID from the per-NV read and is then discarded, so the ID from
      // FetchLNS stays in _filter.
      string tempProgramID = String.Empty;

      // Read SNVTs

      #region NVsCPs NvoOsOccSensor.xml

      int structIndex_NvoOsOccSensor = BaseValue.GetConfigPropertyNVIndex("NvoOsOccSensor.*", configNodePlugIn); 
      if (structIndex_NvoOsOccSensor != 0)
      {
        // Read SCPTs
        config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref tempProgramID, structIndex_NvoOsOccSensor, true); // outputNV/index = _structIndex
        _NvoOsOccSensor__SCPTmaxSendTime_BV = BaseValue.Create("NvoOsOccSensor.SCPTmaxSendTime", config, configNodePlugIn, resourceFileScopes, loggedUser);
      }

      #endregion NVsCPs NvoOsOccSensor.xml
    }

    /// <summary>
    /// Cancels the transaction on any failure. A COM error accepted by IsDeviceNotUpdatedError ends
    /// the save without an exception, so the caller sees the same outcome as a commit.
    /// </summary>
    private void SaveLNS(ref object baseTechSession)
    {
      try
      {
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();

        SaveLNSEntities();

        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
      }
      catch (COMException error)
      {
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
        if (BaseLNSErrors.IsDeviceNotUpdatedError(error.ErrorCode))
        {
          // Im Netzwerk sind nicht alle Geräte erreichbar bzw. aktuell.
          return; // Fehler ist zulässig. Die jeweilige Außenstelle ist evtl. temporär nicht erreichbar.
        }
        else
        {
          throw error;
        }
      }
      catch
      {
        ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
        // Rethrows with the original stack for every non-COM failure.
        throw;
      }
    }

    /// <summary>
    /// Each value is saved only when its permission is Save. Absent values report None, so they are
    /// skipped without a null check here.
    /// </summary>
    private void SaveLNSEntities()
    {
      _entitiesForWriting.Clear();

      // SNVTs
      // BaseLNSValues
      if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
      {
        _UCPTconfigState_BV.Save(ref _entitiesForWriting);
      }

      // BaseLNSValueListen
      if (UCPToccCmds_CmdOn_AccessPermission.Equals(BusinessEnums.DataAccess.Save) && UCPToccCmds_CmdOff_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
      {
        // The list is written as one unit, so both On and Off must permit Save; if either is
        // absent (None), neither is written.
        _UCPToccCmds_BVL.Save(ref _entitiesForWriting);
      }
      if (SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
      {
        _SCPTholdTime_BV.Save(ref _entitiesForWriting);
      }
      if (NvoOsOccSensor__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
      {
        _NvoOsOccSensor__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
      }
    }

    #endregion LonMark fetch and save methods

    #region Properties

    /// <summary>
    /// Returns the live list, which is filled only once Save has run.
    /// </summary>
    public List<string> EntitiesForWriting
    {
      get
      {
        return _entitiesForWriting;
      }
    }

    #region UCPTconfigState

    /// <summary>
    /// The getter maps the stored value through ToOccupancySensorFunction and returns 255 when the
    /// state is absent; the setter ignores writes in that case. CheckValteVelFunction uses this
    /// setter to reset a misfitting state to 255.
    /// </summary>
    [ValteVel(Import = true)]
    public byte UCPTconfigState
    {
      get
      {
        byte retValue = 255;
        if (_UCPTconfigState_BV != null)
        {
          retValue = BusinessEnums.ToOccupancySensorFunction(Convert.ToString(_UCPTconfigState_BV.Value));
        }
        return retValue;
      }
      set
      {
        if (_UCPTconfigState_BV != null)
        {
          _UCPTconfigState_BV.Value = value;
        }
      }
    }

    public bool UCPTconfigState_IsAvailable
    {
      get
      {
        return _UCPTconfigState_BV != null;
      }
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

    #endregion UCPTconfigState

    #region UCPToccCmds_CmdOn

    /// <summary>
    /// Uses Convert.ToByte, so a stored value outside 0 to 255 throws an OverflowException. Returns
    /// 255 and drops writes when the command is absent.
    /// </summary>
    [ValteVel(Import = true)]
    public byte UCPToccCmds_CmdOn
    {
      get
      {
        byte retValue = 255;
        if (_UCPToccCmds_CmdOn_BV != null)
        {
          retValue = Convert.ToByte(_UCPToccCmds_CmdOn_BV.Value);
        }
        return retValue;
      }
      set
      {
        if (_UCPToccCmds_CmdOn_BV != null)
        {
          _UCPToccCmds_CmdOn_BV.Value = value;
        }
      }
    }

    public bool UCPToccCmds_CmdOn_IsAvailable
    {
      get
      {
        return _UCPToccCmds_CmdOn_BV != null;
      }
    }

    public BusinessEnums.DataAccess UCPToccCmds_CmdOn_AccessPermission
    {
      get
      {
        if (_UCPToccCmds_CmdOn_BV == null)
        {
          return BusinessEnums.DataAccess.None;
        }
        return _UCPToccCmds_CmdOn_BV.AccessPermission;
      }
    }

    /// <summary>
    /// Reads FunctionEntity without a null check, so call it only when
    /// UCPToccCmds_CmdOn_IsAvailable is true.
    /// </summary>
    public ValteVelFunctionEntity UCPToccCmds_CmdOn_FunctionEntity
    {
      get
      {
        return _UCPToccCmds_CmdOn_BV.FunctionEntity;
      }
    }

    #endregion UCPToccCmds_CmdOn

    #region UCPToccCmds_CmdOff

    /// <summary>
    /// Same fallbacks as UCPToccCmds_CmdOn, backed by list position 1.
    /// </summary>
    [ValteVel(Import = true)]
    public byte UCPToccCmds_CmdOff
    {
      get
      {
        byte retValue = 255;
        if (_UCPToccCmds_CmdOff_BV != null)
        {
          retValue = Convert.ToByte(_UCPToccCmds_CmdOff_BV.Value);
        }
        return retValue;
      }
      set
      {
        if (_UCPToccCmds_CmdOff_BV != null)
        {
          _UCPToccCmds_CmdOff_BV.Value = value;
        }
      }
    }

    public bool UCPToccCmds_CmdOff_IsAvailable
    {
      get
      {
        return _UCPToccCmds_CmdOff_BV != null;
      }
    }

    public BusinessEnums.DataAccess UCPToccCmds_CmdOff_AccessPermission
    {
      get
      {
        if (_UCPToccCmds_CmdOff_BV == null)
        {
          return BusinessEnums.DataAccess.None;
        }
        return _UCPToccCmds_CmdOff_BV.AccessPermission;
      }
    }

    /// <summary>
    /// Call only when UCPToccCmds_CmdOff_IsAvailable is true, because FunctionEntity is read
    /// without a null check.
    /// </summary>
    public ValteVelFunctionEntity UCPToccCmds_CmdOff_FunctionEntity
    {
      get
      {
        return _UCPToccCmds_CmdOff_BV.FunctionEntity;
      }
    }

    #endregion UCPToccCmds_CmdOff

    #region SCPTholdTime

    /// <summary>
    /// Returns 0 when absent. The Min, Max and Null accessors also fall back to 0, while Step falls
    /// back to 1.
    /// </summary>
    [ValteVel(Import = true)]
    public int SCPTholdTime
    {
      get
      {
        if (_SCPTholdTime_BV == null)
        {
          return 0;
        }
        return Convert.ToInt32(_SCPTholdTime_BV.Value);
      }
      set
      {
        if (_SCPTholdTime_BV != null)
        {
          _SCPTholdTime_BV.Value = value;
        }
      }
    }

    public bool SCPTholdTime_IsAvailable
    {
      get
      {
        return _SCPTholdTime_BV != null;
      }
    }

    public int SCPTholdTime_MinValue
    {
      get
      {
        if (_SCPTholdTime_BV == null)
        {
          return 0;
        }
        return Convert.ToInt32(_SCPTholdTime_BV.MinValue);
      }
    }

    public int SCPTholdTime_MaxValue
    {
      get
      {
        if (_SCPTholdTime_BV == null)
        {
          return 0;
        }
        return Convert.ToInt32(_SCPTholdTime_BV.MaxValue);
      }
    }

    public int SCPTholdTime_NullValue
    {
      get
      {
        if (_SCPTholdTime_BV == null)
        {
          return 0;
        }
        return Convert.ToInt32(_SCPTholdTime_BV.NullValue);
      }
    }

    public int SCPTholdTime_Step
    {
      get
      {
        if (_SCPTholdTime_BV == null)
        {
          return 1;
        }
        return Convert.ToInt32(_SCPTholdTime_BV.Step);
      }
    }

    public BusinessEnums.DataAccess SCPTholdTime_AccessPermission
    {
      get
      {
        if (_SCPTholdTime_BV == null)
        {
          return BusinessEnums.DataAccess.None;
        }
        return _SCPTholdTime_BV.AccessPermission;
      }
    }

    /// <summary>
    /// Call only when SCPTholdTime_IsAvailable is true, because FunctionEntity is read without a
    /// null check.
    /// </summary>
    public ValteVelFunctionEntity SCPTholdTime_FunctionEntity
    {
      get
      {
        return _SCPTholdTime_BV.FunctionEntity;
      }
    }

    #endregion SCPTholdTime

    #region NvoOsOccSensor__SCPTmaxSendTime

    /// <summary>
    /// Same pattern and fallbacks as SCPTholdTime, backed by the value read per NV in
    /// FetchLNS_NVsCPs.
    /// </summary>
    [ValteVel(Import = true)]
    public int NvoOsOccSensor__SCPTmaxSendTime
    {
      get
      {
        if (_NvoOsOccSensor__SCPTmaxSendTime_BV == null)
        {
          return 0;
        }
        return Convert.ToInt32(_NvoOsOccSensor__SCPTmaxSendTime_BV.Value);
      }
      set
      {
        if (_NvoOsOccSensor__SCPTmaxSendTime_BV != null)
        {
          _NvoOsOccSensor__SCPTmaxSendTime_BV.Value = value;
        }
      }
    }

    public bool NvoOsOccSensor__SCPTmaxSendTime_IsAvailable
    {
      get
      {
        return _NvoOsOccSensor__SCPTmaxSendTime_BV != null;
      }
    }

    public int NvoOsOccSensor__SCPTmaxSendTime_MinValue
    {
      get
      {
        if (_NvoOsOccSensor__SCPTmaxSendTime_BV == null)
        {
          return 0;
        }
        return Convert.ToInt32(_NvoOsOccSensor__SCPTmaxSendTime_BV.MinValue);
      }
    }

    public int NvoOsOccSensor__SCPTmaxSendTime_MaxValue
    {
      get
      {
        if (_NvoOsOccSensor__SCPTmaxSendTime_BV == null)
        {
          return 0;
        }
        return Convert.ToInt32(_NvoOsOccSensor__SCPTmaxSendTime_BV.MaxValue);
      }
    }

    public int NvoOsOccSensor__SCPTmaxSendTime_NullValue
    {
      get
      {
        if (_NvoOsOccSensor__SCPTmaxSendTime_BV == null)
        {
          return 0;
        }
        return Convert.ToInt32(_NvoOsOccSensor__SCPTmaxSendTime_BV.NullValue);
      }
    }

    public int NvoOsOccSensor__SCPTmaxSendTime_Step
    {
      get
      {
        if (_NvoOsOccSensor__SCPTmaxSendTime_BV == null)
        {
          return 1;
        }
        return Convert.ToInt32(_NvoOsOccSensor__SCPTmaxSendTime_BV.Step);
      }
    }

    public BusinessEnums.DataAccess NvoOsOccSensor__SCPTmaxSendTime_AccessPermission
    {
      get
      {
        if (_NvoOsOccSensor__SCPTmaxSendTime_BV == null)
        {
          return BusinessEnums.DataAccess.None;
        }
        return _NvoOsOccSensor__SCPTmaxSendTime_BV.AccessPermission;
      }
    }

    /// <summary>
    /// Call only when NvoOsOccSensor__SCPTmaxSendTime_IsAvailable is true, because FunctionEntity
    /// is read without a null check.
    /// </summary>
    public ValteVelFunctionEntity NvoOsOccSensor__SCPTmaxSendTime_FunctionEntity
    {
      get
      {
        return _NvoOsOccSensor__SCPTmaxSendTime_BV.FunctionEntity;
      }
    }

    #endregion NvoOsOccSensor__SCPTmaxSendTime

    #endregion Properties

    #region Validation

    /// <summary>
    /// Each read reruns CheckRules, which rebuilds BrokenRules and can reset UCPTconfigState to
    /// 255, so read this before BrokenRules.
    /// </summary>
    public bool IsValid
    {
      get
      {
        return CheckRules();
      }
    }

    public List<string> BrokenRules
    {
      get
      {
        return _brokenRules;
      }
    }

    /// <summary>
    /// Runs every check without stopping at the first failure. One call can add a function message
    /// plus two messages per failed range check, and returns false if any check failed.
    /// </summary>
    private bool CheckRules()
    {
      bool valid = true;
      List<string> validValues;

      _brokenRules = new List<string>();


      if (_UCPTconfigState_BV != null)
      {
        // Reuses a pending result from FetchLNS; if there is none, it checks again against the
        // value set since then.
        if (String.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState)) // Für LNS muss noch einmal geprüft werden, ob die Funktion über den Modus passt, weil vorher eine Funktion vorgegeben wurde (entspricht "UserDefined").
        {
          _invalidValue_UCPTconfigState = CheckValteVelFunction();
        }

        if (!String.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
        {
          _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
          // Cleared after reporting, so the next IsValid read checks the current value (255 after
          // a reset) instead of repeating the same message.
          _invalidValue_UCPTconfigState = String.Empty;
          valid = false;
        }
      }

      if (_SCPTholdTime_BV != null)
      {
        object currentValue = _SCPTholdTime_BV.Value;

        // The second CheckRange argument is false here and true for the max send time. validValues
        // feeds the second message.
        if (!_SCPTholdTime_BV.CheckRange(out validValues, false))
        {
          _brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(currentValue)));
          _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validValues));
          valid = false;
        }
      }

      if (_NvoOsOccSensor__SCPTmaxSendTime_BV != null)
      {
        object currentValue = _NvoOsOccSensor__SCPTmaxSendTime_BV.Value;

        if (!_NvoOsOccSensor__SCPTmaxSendTime_BV.CheckRange(out validValues, true))
        {
          _brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(currentValue)));
          _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, validValues));
          valid = false;
        }
      }

      return valid; // nur durchreichen, ob gültig
    }

    /// <summary>
    /// Converts the stored state to the function enum and loads the function entities for it.
    /// Unless the state converts to UserDefined, it asks FunctionFits whether the determinative
    /// values match that function. On a misfit it returns the old state text, sets the state to 255
    /// and reloads the entities for 255; otherwise it returns empty. Text that fails conversion
    /// still goes through the fit check.
    /// </summary>
    private string CheckValteVelFunction()
    {
      string invalidValue = string.Empty;
      // Precondition: _UCPTconfigState_BV must be set; CheckRules and FetchLNS both guard this
      // with a null check.
      string currentFunction = Convert.ToString(_UCPTconfigState_BV.Value);

      BusinessEnums.OccupancySensorFunction currentFunctionEnum;
      bool valid = BusinessEnums.TryConvertToOccupancySensorFunction(currentFunction, out currentFunctionEnum);
      ValteVelFunctionEntity.FetchValteVelFunctionEntities(Convert.ToByte(currentFunctionEnum), false, this, _functionsFile, _filter);

      if (!valid || !currentFunctionEnum.Equals(BusinessEnums.OccupancySensorFunction.UserDefined)) // Bei UserDefined sollen die Determinativwerte so bleiben.
      {
        string currentFunctionDeterminativeValue = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, currentFunction);
        if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, currentFunction, _filter, currentFunctionDeterminativeValue))
        {
          invalidValue = currentFunction;
          // Resetting through the property keeps its null guard. The reload below reads the value
          // back through the getter, so it loads entities for 255.
          UCPTconfigState = Byte.Parse("255"); // setze auf undefined
          ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
        }
      }

      return invalidValue; // leer, wenn gültig
    }

    #endregion Validation

    /// <summary>
    /// Only the LNS tech type fetches; any other type returns an instance with every value null,
    /// whose getters give their fallbacks. The application is created when null and handed back
    /// with the session through the refs for reuse. filter receives the program ID. Every exception
    /// is wrapped in a ValtevelTechException.
    /// </summary>
    public static OccupancySensorConfigurationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
    {
      try
      {
        OccupancySensorConfigurationBusiness retValue = new OccupancySensorConfigurationBusiness();

        if (techType == BusinessEnums.TechType.LNS)
        {
          retValue.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);
        }

        return retValue;
      }
      catch (Exception error)
      {
        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", error), "OccupancySensorConfigurationBusiness.Get");
      }
    }

    /// <summary>
    /// Only LNS writes; other tech types do nothing. It writes the current values without running
    /// CheckRules, and wraps any exception like Get does.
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
      catch (Exception error)
      {
        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", error), "OccupancySensorConfigurationBusiness.Save");
      }
    }

    #endregion Methods
  }
}
