using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    public partial class CylenorDL110MRConfigurationBusiness
    {
        #region CONFIGNODEPLUGIN LEISTUNGSSTUFENSCHÜTZ SAISONBETRIEB

        /// <summary>
        /// When output 2 is a hot-water fan stage, its stage count takes over following outputs: 3
        /// stages free outputs 3 and 4 (set to 255), 2 stages only output 3.
        /// </summary>
        private void CheckRules_UCPThvacOutConfig_Stage_Count1_3()
        {
            if (UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
            {
                if (UCPThvacOutConfig_Stage_Count1.Equals(Convert.ToByte(3)))
                {
                    UCPThvacOutConfig_Output_Type4 = 255;
                    UCPThvacOutConfig_Output_Type3 = 255;
                }
                else if (UCPThvacOutConfig_Stage_Count1.Equals(Convert.ToByte(2)))
                {
                    UCPThvacOutConfig_Output_Type3 = 255;
                }
            }

            // Runs after the first block, so an output 3 just set to 255 no longer counts as
            // HOT_FAN here.
            if (UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
            {
                if (UCPThvacOutConfig_Stage_Count2.Equals(Convert.ToByte(2)))
                {
                    UCPThvacOutConfig_Output_Type4 = 255;
                }
            }
        }

        /// <summary>
        /// A three-point hot output on 5 also takes output 6, which is set to 255.
        /// </summary>
        private void CheckRules_UCPThvacOutConfig_Output_Type6()
        {
            if (UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_3P)))
            {
                UCPThvacOutConfig_Output_Type6 = 255;
            }
        }
        #endregion

        private List<string> _entitiesForWriting = new List<string>();

        private List<string> _brokenRules = new List<string>();
        #region CONSTRUCTORS

        private CylenorDL110MRConfigurationBusiness() { }
        #endregion

        /// <summary>
        /// Retrieves all values from the technical base system, applies the preselecting process rules and creates the broken rule processing routine.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="initParams">The initialization parameters from the configuration file.</param>
        /// <param name="configData">The external config data integration context.</param>
        /// <param name="baseTechApplication">The technical access path variable from which the system object can be assigned.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="entitiesDiscrepanciesState">The reference variable of the next entities capab state.</param>
        /// <param name="filter">The LNS program id node information for to add to node results.</param>
        /// <param name="loggedUser">The Lon user access profile.</param>
        /// <returns>The presentation entity.</returns>
        public static CylenorDL110MRConfigurationBusiness Get(
            BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData,
            ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
        {
            try
            {
                CylenorDL110MRConfigurationBusiness cdl110mrConfigurationBusiness = new CylenorDL110MRConfigurationBusiness();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    cdl110mrConfigurationBusiness.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);
                }

                return cdl110mrConfigurationBusiness;
            }
            catch (Exception ex)
            {
                // Every failure, including a business exception, comes out wrapped as a technical
                // data-access error.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "CylenorDL110MRConfigurationBusiness.Get");
            }
        }
        /// <summary>
        /// Stores all values in the current technical base system.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
        {
            try
            {
                if (techType == BusinessEnums.TechType.LNS)
                {
                    SaveLNS(ref baseTechSession);
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "CylenorDL110MRConfigurationBusiness.Save");
            }
        }

        /// <summary>
        /// Restores the original valid range for each analog input value.
        /// </summary>
        public void RestoreOriginalValidRange_AnalogInputConfig()
        {
            if (UCPTanalogInputConfig_Min_Value_IsAvailable)
            {
                _UCPTanalogInputConfig_Min_Value_BV.RestoreOriginalValidRange();
            }
            if (UCPTanalogInputConfig_Max_Value_IsAvailable)
            {
                _UCPTanalogInputConfig_Max_Value_BV.RestoreOriginalValidRange();
            }
        }

        /// <summary>
        /// Relative humidity is scaled by 200 in one direction and divided in the other; other
        /// input types pass unchanged. Example: 0.5 scaled gives 100, and 100 divided gives 0.5.
        /// </summary>
        private float CalcAnalogInputConfigValue(float value, bool calcGet)
        {
            if (BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY))
            {
                if (!calcGet)
                {
                    return value * 200F;
                }
                else
                {
                    return value / 200F;
                }
            }

            return value;
        }
    }

    [Serializable]
    public class MonitoringEntityListe : List<MonitoringEntity>
    {
        #region GET

        /// <summary>
        /// Adds to the existing items; calling it twice duplicates entries.
        /// </summary>
        private void FetchLNS(object baseTechSession)
        {
            this.AddRange(((BaseLNSSession)baseTechSession).GetMonitoringNetworkVariables());
        }

        private void FetchLNS(object baseTechSession, Dictionary<string, string> captions)
        {
            this.AddRange(((BaseLNSSession)baseTechSession).GetMonitoringNetworkVariables(captions));
        }

        #endregion GET
        #region CONSTRUCTORS

        private MonitoringEntityListe() { }
        #endregion


        internal static MonitoringEntityListe Create()
        {
            return new MonitoringEntityListe();
        }

        /// <summary>
        /// Retrieves all monitoring entity values from the technical base system, applies the preselecting process rules.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <returns>The monitoring entity value list.</returns>
        public static MonitoringEntityListe Get(BusinessEnums.TechType techType, object baseTechSession)
        {
            try
            {
                MonitoringEntityListe monitoringEntityListe = new MonitoringEntityListe();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    monitoringEntityListe.FetchLNS(baseTechSession);
                }

                return monitoringEntityListe;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "MonitoringEntityListe.Get");
            }
        }

        /// <summary>
        /// Retrieves all monitoring entity values from the technical base system, applies the preselecting process rules.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="captions">The captions with language depend.</param>
        /// <returns>The monitoring entity value list.</returns>
        public static MonitoringEntityListe Get(BusinessEnums.TechType techType, object baseTechSession, Dictionary<string, string> captions)
        {
            try
            {
                MonitoringEntityListe monitoringEntityListe = new MonitoringEntityListe();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    monitoringEntityListe.FetchLNS(baseTechSession, captions);
                }

                return monitoringEntityListe;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "MonitoringEntityListe.Get");
            }
        }

        internal void Add(string id, string name, string value)
        {
            Add(MonitoringEntity.Create(id, name, value));
        }

        internal void Add(string id, string name, string value, string caption)
        {
            Add(MonitoringEntity.Create(id, name, value, caption));
        }

        /// <summary>
        /// Initialize all name collection from node.
        /// </summary>
        /// <param name="captions">The caption dictionary.</param>
        public void InitNVNameCollectionLanguage(Dictionary<string, string> captions)
        {
            // Each caption is given only to the first entity with a matching ID; keys without a
            // match are skipped.
            if(this.Count > 0)
            {
                foreach (KeyValuePair<string, string> caption in captions)
                {
                    IEnumerable<MonitoringEntity> monitoringEntityeItems = this.Where(k => k.ID.Equals(caption.Key));
                    if(monitoringEntityeItems.Any())
                    {
                        monitoringEntityeItems.First().InitCaption(caption.Value);
                    }
                }
            }
        }
    }

    [Serializable]
    public class NodeInfo
    {
        #region MEMBERS
        private const short ItemTypeLonMarkObject = 28;
        private const char PathSplitter = '.';
        private const string PathSplitterAlternative = "/";

        private BusinessEnums.NodeType _nodeType;
        private string _value;
        private string _text;
        private bool _done;
        #endregion MEMBERS
        #region CREATE_BINDINGS

        private void CreateBindingsExternalLNS(BaseLNSApplication baseLNSApplication, BaseLNSSession targetBaseLNSSession,
            System.Xml.Linq.XElement bindingsFile, System.Xml.Linq.XElement nvsIndexFile, BusinessEnums.LMOType lmoType)
        {
            // With no application or target session, the method does nothing and raises no error.
            if (baseLNSApplication != null && targetBaseLNSSession != null)
            {
                // The source session is taken from this node's path; the target is the session
                // passed in.
                BaseLNSSession sourceBaseLNSSession = BaseLNSSession.Init(baseLNSApplication.Networks, ItemTypeLonMarkObject, this.Value);
                IEnumerable<System.Xml.Linq.XElement> bindingsTargetFileItems =
                    bindingsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + targetBaseLNSSession.ProgramID + "]"));

                // The index file supplies entries for the target program, plus source program
                // entries only when their LMO matches lmoType.
                IEnumerable<System.Xml.Linq.XElement> nvsIndexBindingFileItems =
                    nvsIndexFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + targetBaseLNSSession.ProgramID + "]")
                        || (
                        k.Attribute("ProgramID").Value.Contains("[" + sourceBaseLNSSession.ProgramID + "]") && k.Attribute("LMO") != null && k.Attribute("LMO").Value.Equals(BusinessEnums.ToString(lmoType, false))
                    ));

                if (bindingsTargetFileItems.Any() && nvsIndexBindingFileItems.Any())
                {
                    // Narrows to child elements of the matching program entries whose LMO equals
                    // lmoType; an element without an LMO attribute throws here.
                    bindingsTargetFileItems =
                        bindingsTargetFileItems.Elements().Where(
                        k => k.Attribute("LMO").Value.Equals(BusinessEnums.ToString(lmoType, false)));

                    if (bindingsTargetFileItems.Any())
                    {
                        sourceBaseLNSSession.CreateBindingsExternal(BusinessUtilities.MergeBindingsNVsIndexFiles(bindingsTargetFileItems, nvsIndexBindingFileItems), targetBaseLNSSession);
                    }
                    else
                    {
                        throw new ValtevelFachException(LanguageKeys.FormatMessageKey("186", true, BusinessEnums.ToString(lmoType, true)));
                    }
                }
                else
                {
                    // Missing data for either program is a business error naming both program IDs.
                    throw new ValtevelFachException(LanguageKeys.FormatMessageKey("144", true, targetBaseLNSSession.ProgramID + " | " + sourceBaseLNSSession.ProgramID));
                }
            }
        }

        private void RemoveBindingsExternalLNS(BaseLNSApplication baseLNSApplication, BaseLNSSession targetBaseLNSSession)
        {
            if (baseLNSApplication != null && targetBaseLNSSession != null)
            {
                BaseLNSSession sourceBaseLNSSession = BaseLNSSession.Init(baseLNSApplication.Networks, ItemTypeLonMarkObject, this.Value);

                sourceBaseLNSSession.RemoveBindingsExternal(targetBaseLNSSession);
            }
        }
        #endregion CREATE_BINDINGS
        #region RENAME

        private bool RenameLNSObject(BaseLNSApplication baseLNSApplication, string newName)
        {
            bool result = false;

            // Only LonMark objects are renamed; other node types return false with no change.
            if (baseLNSApplication != null)
            {
                BaseLNSSession baseLNSSession;
                if (this.NodeType.Equals(BusinessEnums.NodeType.LonMarkObject))
                {
                    baseLNSSession = BaseLNSSession.Init(baseLNSApplication.Networks, ItemTypeLonMarkObject, this.Value);
                    if (baseLNSSession != null)
                    {
                        result = baseLNSSession.RenameLonMarkObject(newName);
                    }
                }
            }

            return result;
        }
        #endregion RENAME
        #region PROPERTIES

        public string Value
        {
            get
            {
                return _value;
            }
        }
        public BusinessEnums.NodeType NodeType
        {
            get
            {
                return _nodeType;
            }
        }
        public string Text
        {
            get
            {
                return _text;
            }
        }
        /// <summary>
        /// Gives the formated text for presentation, more to the right.
        /// </summary>
        public string FormatedText
        {
            get
            {
                string result = _text;
                // Indentation is one space per path separator beyond the first. Example: "a.b.c.d"
                // has 3 separators and gets 2 leading spaces.
                int counter = _value.Count(k => k.Equals(PathSplitter));
                counter--;
                while (counter > 0)
                {
                    result = " " + result;
                    counter--;
                }

                return result;
            }
        }
        #endregion
        private NodeListe _nodes = NodeListe.Create();
        #region CONSTRUCTORS

        private NodeInfo() { }
        #endregion

        public NodeListe Nodes
        {
            get
            {
                return _nodes;
            }
        }

        public bool HasChildNodes
        {
            get
            {
                return this.Nodes.Count > 0;
            }
        }

        public string ParentValue
        {
            get
            {
                return BusinessUtilities.GetParentPath(_value, PathSplitter);
            }
        }

        public bool Done
        {
            get { return _done; }
            internal set { _done = value; }
        }

        public bool IsForBindings
        {
            get
            {
                return this.NodeType.Equals(BusinessEnums.NodeType.LonMarkObject);
            }
        }

        internal static NodeInfo Create(BusinessEnums.NodeType nodeType, string value)
        {
            return NodeInfo.Create(nodeType, value, string.Empty);
        }

        internal static NodeInfo Create(BusinessEnums.NodeType nodeType, string value, string text)
        {
            return NodeInfo.Create(nodeType, value, text, false);
        }

        internal static NodeInfo Create(BusinessEnums.NodeType nodeType, string value, string text, bool done)
        {
            // "/" is turned into "." so every stored path uses one separator for parent lookup,
            // indentation and renaming.
            return new NodeInfo() { _nodeType = nodeType, _value = value.Replace(PathSplitterAlternative, PathSplitter.ToString()), _text = text, _done = done };
        }

        /// <summary>
        /// Strukturiert das Node-Item.
        /// </summary>
        /// <param name="value">Die zu strukturierende Daten.</param>
        /// <returns>Das strukturierte Node-Item.</returns>
        public static NodeInfo ConvertToNodeInfo(string value)
        {
            NodeInfo result = null;
            if (!string.IsNullOrWhiteSpace(value))
            {
                using (System.IO.TextReader reader = new System.IO.StringReader(value))
                {
                    System.Xml.Linq.XElement node = System.Xml.Linq.XElement.Load(reader);
                    // Both attributes are required; without them, and for empty input, the result
                    // is null. Malformed XML throws.
                    if (node.Attribute("NodeType") != null && node.Attribute("Value") != null)
                    {
                        result = NodeInfo.Create(BusinessEnums.ToNodeType(node.Attribute("NodeType").Value), node.Attribute("Value").Value);
                    }
                }
            }

            return result;
        }

        public override string ToString()
        {
            return string.Format("<Node NodeType=\"{0}\" Value=\"{1}\"></Node>", new object[] { BusinessEnums.ToString(this.NodeType), this.Value });
        }

        /// <summary>
        /// Retrieves the information if the node can create bindings.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <returns>The information if the node can create bindings.</returns>
        public bool IsForCopy(BusinessEnums.TechType techType, object baseTechSession)
        {
            bool create = false;
            if (techType == BusinessEnums.TechType.LNS)
            {
                // Whether LonMark objects are mapped decides the copyable type: LonMark objects if
                // so, devices otherwise.
                create =
                    ((BaseLNSSession)baseTechSession).IsLNSLonMarkObjectMapped ? this.NodeType.Equals(BusinessEnums.NodeType.LonMarkObject) : this.NodeType.Equals(BusinessEnums.NodeType.Device);
            }

            return create;
        }

        /// <summary>
        /// Retrieves the information if the node can add to can create bindings.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <returns>The information if the node can create bindings.</returns>
        public bool IsDataSourceNode(BusinessEnums.TechType techType, object baseTechSession)
        {
            bool add = false;
            if (techType == BusinessEnums.TechType.LNS)
            {
                add = ((BaseLNSSession)baseTechSession).IsSourcePath(this.Value);
            }

            return add;
        }

        /// <summary>
        /// Creates the bindings external between the properties NodeType and Value as external source convert to LonMarkObject type and given target path.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseApplication">The initioalization data for LNS application connection.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="bindingsFile">the bindings file.</param>
        /// <param name="nvsIndexFile">the nvsIndex file.</param>
        /// <param name="lmoType">the LMO Type.</param>
        /// <param name="currentTarget">The current target for to remove bindings if found in there.</param>
        public void CreateBindingsExternal(BusinessEnums.TechType techType, object baseApplication, object baseTechSession, System.Xml.Linq.XElement bindingsFile,
            System.Xml.Linq.XElement nvsIndexFile, BusinessEnums.LMOType lmoType, NodeInfo currentTarget)
        {
            try
            {
                if (techType == BusinessEnums.TechType.LNS)
                {
                    // Bindings to the previous target are removed first, so the source is not left
                    // bound to both.
                    if (currentTarget != null)
                    {
                        currentTarget.RemoveBindingsExternalLNS(baseApplication as BaseLNSApplication, baseTechSession as BaseLNSSession);
                    }
                    CreateBindingsExternalLNS(baseApplication as BaseLNSApplication, baseTechSession as BaseLNSSession, bindingsFile, nvsIndexFile, lmoType);
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "NodeInfo.CreateBindingsExternal");
            }
        }

        /// <summary>
        /// Rename the selected node object.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseApplication">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="newName">The new name for the selected node.</param>
        /// <returns>The information if the rename was made.</returns>
        public bool Rename(BusinessEnums.TechType techType, object baseApplication, string newName)
        {
            bool renamedWasMade = false;
            try
            {
                if (techType == BusinessEnums.TechType.LNS)
                {
                    renamedWasMade = RenameLNSObject(baseApplication as BaseLNSApplication, newName);
                    if (renamedWasMade)
                    {
                        // The path is rebuilt from the parent path, keeping the node's place in
                        // the tree after the LNS rename.
                        this._value = this.ParentValue + PathSplitter + newName;
                        this._text = newName;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "NodeInfo.Rename");
            }

            return renamedWasMade;
        }

        public void ResetValue(string parentValue)
        {
            // Keeps the last segment with its leading "." and puts the new parent path in front.
            // Example: "a.b.x" with parent "c.d" becomes "c.d.x". A value without "." gives -1 and
            // throws.
            int lastIndex = this._value.LastIndexOf(PathSplitter.ToString());
            this._value = parentValue + this._value.Substring(lastIndex, this._value.Length - lastIndex);
        }
    }
    /// <summary>
    /// Business class for the LON-project AirQualitySensorCalibration.
    /// </summary>
    public class AirQualitySensorCalibrationBusiness
    {
        #region ENTITIES

        private BaseValue _SCPToffsetCO2_BV;

        private float _NvoAqAirQuality__SCPTminDeltaCO2;
        private BaseValue _NvoAqAirQuality__SCPTminDeltaCO2_BV;

        #endregion ENTITIES

        #region FETCH
        #region SQL
        #endregion SQL
        #region LNS
        /// <summary>
        /// Retrieves all values from the technical base system, applies the preselecting process rules and creates the broken rule processing routine.
        /// </summary>
        /// <param name="configData">The external config data integration context.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="programID">The LNS program id as a general selection criterion.</param>
        /// <param name="loggedUser">The Lon user access profile.</param>
        private void FetchLNS(ConfigData configData, object baseTechSession, string programID, LoginProfile loggedUser)
        {
            System.Xml.Linq.XElement resourceFile = configData.File1;
            System.Xml.Linq.XElement resourceFileScopes = configData.File2;

            Echelon.LNS.Interop.LcaConfigProperties configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties();

            System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> configNodePlugIn =
                Business.BaseValue.VerifyLNSInit(configProperties, programID, ((BaseLNSSession)baseTechSession).Path, resourceFile.Elements());

            _SCPToffsetCO2_BV = BaseValue.Create("SCPToffsetCO2",
                configProperties,
                configNodePlugIn,
                resourceFileScopes,
                loggedUser);

            #region NV

            this.FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, loggedUser);

            #endregion NV
        }

        /// <summary>
        /// Retrieves all the lon config properties network variable editable parameters which only visible by lstc scripts and sets it into the entities.
        /// </summary>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="configNodePlugIn">The meta information node plug in xml.</param>
        /// <param name="resourceFileScopes">The scope information node plug in xml.</param>
        /// <param name="configData">The external config data integration context.</param>
        /// <param name="loggedUser">The Lon user access profile.</param>
        private void FetchLNS_NVsCPs(
            object baseTechSession,
            System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> configNodePlugIn,
            System.Xml.Linq.XElement resourceFileScopes,
            ConfigData configData,
            LoginProfile loggedUser)
        {
            Echelon.LNS.Interop.LcaConfigProperties configPropertie;

            // An index of 0 is taken as "NV not found"; then no min-delta value is created, no
            // reading is taken and the calibration stops with an error.
            int nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoAqAirQuality.*", configNodePlugIn);

            if (nvIndex != 0)
            {
                configPropertie =
                    ((BaseLNSSession)baseTechSession).GetConfigProperties(nvIndex);

                _NvoAqAirQuality__SCPTminDeltaCO2_BV = BaseValue.Create("NvoAqAirQuality.SCPTminDeltaCO2",
                    configPropertie,
                    configNodePlugIn,
                    resourceFileScopes,
                    loggedUser);

                // Captures the device's min-delta before FetchLNS_NV zeroes it; Calibrate and the
                // error paths write this value back.
                this._NvoAqAirQuality__SCPTminDeltaCO2 = this.NvoAqAirQuality__SCPTminDeltaCO2;

                this.FetchLNS_NV(baseTechSession, nvIndex);
            }
            else
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("61", true, "NvoAqAirQuality"));
            }
        }

        /// <summary>
        /// Retrieves all the lon NVs network variable values which visible by lstc scripts and sets it into the entities.
        /// </summary>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="nvIndex">The network variable index.</param>
        private void FetchLNS_NV(object baseTechSession, int nvIndex)
        {
            // Zeroing the min-delta forces the device to report its current air-quality value; the
            // original was kept in the backing field beforehand.
            this.NvoAqAirQuality__SCPTminDeltaCO2 = 0F;

            SaveLNSEntities(true);

            // Waits six seconds after writing the zero min-delta so the device can publish a fresh
            // air-quality value before it is read.
            System.Threading.Thread.Sleep(6000);

            MonitoringEntity monitoringEntity;
            try
            {
                monitoringEntity = ((BaseLNSSession)baseTechSession).GetNetworkVariableValue(nvIndex);
            }
            catch
            {
                this.NvoAqAirQuality__SCPTminDeltaCO2 = this._NvoAqAirQuality__SCPTminDeltaCO2;
                try
                {
                    SaveLNSEntities(true);
                }
                catch
                {
                }
                throw;
            }
            this._NvoAqAirQuality = monitoringEntity.Value;

            // An empty reading means the device sent nothing in the wait; the min-delta is put
            // back before failing so the device is not left at zero.
            if (string.IsNullOrWhiteSpace(this._NvoAqAirQuality))
            {
                // Writes back only when the captured value was non-zero; a stored zero needs no
                // restoring.
                if (!this._NvoAqAirQuality__SCPTminDeltaCO2.Equals(0F))
                {
                    this.NvoAqAirQuality__SCPTminDeltaCO2 = this._NvoAqAirQuality__SCPTminDeltaCO2;
                    // Restoring is best effort: a failing save here must not hide the message
                    // about the missing value below.
                    try
                    {
                        this._NvoAqAirQuality__SCPTminDeltaCO2_BV.Save();
                    }
                    catch
                    {
                    }
                }
                // Thrown in every empty-reading case, whether or not the min-delta was restored.
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("61", true, monitoringEntity.Name));
            }
        }
        #endregion LNS
        #endregion FETCH
        #region SAVE
        #region SQL
        #endregion SQL
        #region LNS
        /// <summary>
        /// Stores all values in the current technical base system.
        /// </summary>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((BaseLNSSession)baseTechSession).System.StartTransaction();
                SaveLNSEntities(false);
                ((BaseLNSSession)baseTechSession).System.CommitTransaction();
            }
            catch (System.Runtime.InteropServices.COMException exception1)
            {
                ((BaseLNSSession)baseTechSession).System.CancelTransaction();
                // A device-not-updated COM error is swallowed after the rollback; every other COM
                // error is rethrown.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(exception1.ErrorCode))
                {
                    throw exception1;
                }
            }
            catch
            {
                ((BaseLNSSession)baseTechSession).System.CancelTransaction();
                throw;
            }
        }

        /// <summary>
        /// With saveOnlyMinDeltaCO2 true only the min-delta is written, outside any transaction;
        /// the fetch and error paths use this to change nothing but that value.
        /// </summary>
        private void SaveLNSEntities(bool saveOnlyMinDeltaCO2)
        {
            if (!saveOnlyMinDeltaCO2)
            {
                if (_SCPToffsetCO2_BV != null)
                {
                    _SCPToffsetCO2_BV.Save();
                }
            }
            if (_NvoAqAirQuality__SCPTminDeltaCO2_BV != null)
            {
                _NvoAqAirQuality__SCPTminDeltaCO2_BV.Save();
            }
        }
        #endregion LNS
        #endregion SAVE
        #region CONSTRUCTORS

        #region PROPERTIES
        private float SCPToffsetCO2
        {
            get
            {
                if (_SCPToffsetCO2_BV != null)
                {
                    return Convert.ToSingle(_SCPToffsetCO2_BV.Value);
                }
                else
                {
                    return 0F;
                }
            }
            set
            {
                if (_SCPToffsetCO2_BV != null)
                {
                    _SCPToffsetCO2_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// NvoAqAirQuality__SCPTminDeltaCO2.
        /// </summary>
        private float NvoAqAirQuality__SCPTminDeltaCO2
        {
            get
            {
                if (_NvoAqAirQuality__SCPTminDeltaCO2_BV != null)
                {
                    return Convert.ToSingle(_NvoAqAirQuality__SCPTminDeltaCO2_BV.Value);
                }
                else
                {
                    return 0F;
                }
            }
            set
            {
                if (_NvoAqAirQuality__SCPTminDeltaCO2_BV != null)
                {
                    _NvoAqAirQuality__SCPTminDeltaCO2_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// NvoAqAirQuality.
        /// </summary>
        private float NvoAqAirQuality
        {
            get
            {
                // An empty reading maps to 0; FetchLNS_NV has already thrown in that case before
                // Calibrate runs.
                if (string.IsNullOrWhiteSpace(_NvoAqAirQuality))
                {
                    return 0F;
                }
                else
                {
                    return Convert.ToSingle(_NvoAqAirQuality);
                }
            }
        }

        /// <summary>
        /// Gets the information if the entity is valid.
        /// </summary>
        private bool IsValid
        {
            get
            {
                return this.CheckRules();
            }
        }

        /// <summary>
        /// Gets the information if the entity has broken rules.
        /// </summary>
        private List<string> BrokenRules
        {
            get
            {
                return _brokenRules;
            }
        }
        #endregion PROPERTIES
        #region METHODS

        /// <summary>
        /// Checks all rules by object.
        /// </summary>
        /// <returns>The information if all of the rules are valid.</returns>
        private bool CheckRules()
        {
            bool isValid = true;

            // A new list on each check, so rules broken in an earlier check do not carry over.
            _brokenRules = new List<string>();

            if (_SCPToffsetCO2_BV != null)
            {
                List<string> rangeParameters;
                object value = _SCPToffsetCO2_BV.Value;
                if (!_SCPToffsetCO2_BV.CheckRange(out rangeParameters, false))
                {
                    // The current value goes first in the parameter list, ahead of the range
                    // bounds, for both messages.
                    rangeParameters.Insert(0, Convert.ToString(value));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("63", true, rangeParameters));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("8", false, rangeParameters));
                    isValid = false;
                }
            }

            return isValid;
        }
        #endregion METHODS
        #endregion CONSTRUCTORS
        #region FIELDS

        private string _NvoAqAirQuality = string.Empty;

        private List<string> _brokenRules = new List<string>();
        #endregion FIELDS
        #region CONSTRUCTORS

        private AirQualitySensorCalibrationBusiness() { }
        #endregion CONSTRUCTORS

        /// <summary>
        /// Calibrates and saves the new air quality sensor value in the current technical base system.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="configData">The external config data integration context.</param>
        /// <param name="programID">The LNS program id as a general selection criterion.</param>
        /// <param name="loggedUser">The Lon user access profile.</param>
        /// <param name="measuredAirQuality">The measured air quality.</param>
        public static void Calibrate(BusinessEnums.TechType techType, object baseTechSession, ConfigData configData, string programID, Business.LoginProfile loggedUser, float measuredAirQuality)
        {
            try
            {
                AirQualitySensorCalibrationBusiness airQualitySensorCalibrationBusiness = new AirQualitySensorCalibrationBusiness();

                if (techType == BusinessEnums.TechType.LNS)
                {
                    #region FETCH
                    airQualitySensorCalibrationBusiness.FetchLNS(configData, baseTechSession, programID, loggedUser);
                    #endregion FETCH

                    try
                    {
                        airQualitySensorCalibrationBusiness.Calibrate(measuredAirQuality);
                    }
                    catch (Exception ex)
                    {
                        // On a calibration failure only the min-delta is written back, leaving the
                        // offset on the device unchanged.
                        try
                        {
                            airQualitySensorCalibrationBusiness.SaveLNSEntities(true);
                        }
                        catch
                        {
                        }

                        // Rethrowing with "throw ex" resets the stack trace to this line; the
                        // outer catch then wraps it.
                        throw ex;
                    }

                    #region SAVE
                    // Writes offset and min-delta together inside one LNS transaction.
                    airQualitySensorCalibrationBusiness.SaveLNS(ref baseTechSession);
                    #endregion SAVE

                    // Runs only after a successful save; any earlier exception skips it.
                    BusinessUtilities.SetLastCalibrationValue(baseTechSession);
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "AirQualitySensorCalibrationBusiness.Calibrate");
            }
        }

        private void Calibrate(float measuredAirQuality)
        {
            // Restores the min-delta value captured before the fetch zeroed it, so the next save
            // writes the device's original setting back.
            this.NvoAqAirQuality__SCPTminDeltaCO2 = this._NvoAqAirQuality__SCPTminDeltaCO2;
            // New offset = old offset + (measured − reported). Example: offset 20, device reports
            // 450, measured 500 gives offset 70; a reading higher than measured lowers the offset.
            this.SCPToffsetCO2 = this.SCPToffsetCO2 + measuredAirQuality - this.NvoAqAirQuality;

            if (!this.IsValid)
            {
                throw new ValtevelFachException(this.BrokenRules);
            }
        }
    }
}
