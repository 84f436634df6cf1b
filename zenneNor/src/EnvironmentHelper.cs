/*
 * Gives typed, static access to ASP.NET application state, which every session shares, and to
 * per-user session state for the plug-ins. Most application getters resolve a path from web.config
 * appSettings, check that the file exists, load the XML, and cache both the path and the parsed
 * XElement under keys built from the session's plug-in type and language. The session plug-in type
 * is the pivot: many application getters read it to choose which file to return, so
 * SwitchBusinessObjectToFunction, GetSpaceComfortController and SCCFunctionsFile switch it
 * temporarily and restore it in a finally block. InitPlugInEnvironment or
 * InitDirectorAppEnvironment must run first to fill the session values that later calls read,
 * above all CurrentInitParams and CurrentPlugInType. Loaded plug-ins are tracked in one
 * application-wide CurrentLoadedPlugins list, keyed by client IP and file path.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Collections.Specialized;
using zenneNor.Business;

namespace zenneNor
{
    /// <summary>
    /// Kapselung der Environment-Variablen (Session, Shared, Application) für die PlugIns
    /// </summary>
    public static class EnvironmentHelper
    {
        /// <summary>
        /// Initialisierung der Environment für den DirektionApp-Start
        /// </summary>
        public static void InitDirectorAppEnvironment()
        {
            // Sets fixed session values for a DirectorApp start: LNS, German and the
            // DirectorAppCylenorDL110 plug-in type. Unlike InitPlugInEnvironment, it stores no
            // init parameters and registers nothing in CurrentLoadedPlugins. Anything that later
            // reads Session.CurrentInitParams in this session therefore throws unless another call
            // stored them first; that includes path rewriting, LoggedUser, unload and refresh.
            EnvironmentHelper.Session.CurrentTechType = BusinessEnums.TechType.LNS;
            EnvironmentHelper.Session.CurrentLanguage = Enums.Language.German;
            EnvironmentHelper.Session.CurrentPlugInType = BusinessEnums.PlugInType.DirectorAppCylenorDL110;
            // The init flag is written last, after the three values it vouches for. The session
            // keeps it only while it is true, because the setter removes the key when given false.
            EnvironmentHelper.Session.CurrentPlugInInitDone = true;
        }

        /// <summary>
        /// Initialisierung der Environment für einen eConPlugIn-Start
        /// </summary>
        /// <param name="initParams">Parameter aus DirectorApp für einen eConPlugIn-Start (lan, PlugInType, CmdId, Path, ...)</param>
        /// <returns>true wird ein Loading zugelassen (false => Plugin ist nicht zugelassen und muss terminieren)</returns>
        public static bool InitPlugInEnvironment(NameValueCollection initParams)
        {
            // The tech type is always LNS here. CurrentPlugInConfigData and FunctionsFile return
            // null for any other tech type.
            EnvironmentHelper.Session.CurrentTechType = BusinessEnums.TechType.LNS;
            // Language and plug-in type come from the "lan" and "PlugInType" entries.
            // NameValueCollection.Get returns null for a missing key, and what that null becomes
            // is decided by Enums.ToLanguage and BusinessEnums.ToPlugInType. If the plug-in type
            // ends up as None, every later read of Session.CurrentPlugInType throws.
            EnvironmentHelper.Session.CurrentLanguage = Enums.ToLanguage(initParams.Get("lan"));
            EnvironmentHelper.Session.CurrentPlugInType = BusinessEnums.ToPlugInType(initParams.Get("PlugInType"));
            try
            {
                // Convert.ToInt32 turns text such as "12" into 12, which is cast to
                // ConstCommandIds without checking that the enum defines that value. Text that is
                // not an Int32, such as "abc" or "99999999999", throws and is swallowed by the
                // catch below.
                EnvironmentHelper.Session.CurrentCommandID = (ConstCommandIds)System.Convert.ToInt32(initParams.Get("CmdId"));
            }
            catch { } // CmdId-Parameter fehlt oder ist ungültig => CurrentCommandID bleibt unverändert
            // The whole collection is kept in the session because later steps read from it.
            // GetInitParamsForCurrentPlugInType copies and rewrites it, UnloadPlugIn and
            // RefreshLoadedPlugIn use its "Path" entry as the list key, and LoggedUser reads its
            // "uc" entry.
            EnvironmentHelper.Session.CurrentInitParams = initParams;

            // Logs the parameters once per init; the text written depends on the ToString of the
            // concrete collection passed in.
            ValtevelLogger.LogInfo(initParams.ToString());

            // The init flag is set before the load-restriction check, so it stays true even when
            // this method returns false and the plug-in is refused.
            EnvironmentHelper.Session.CurrentPlugInInitDone = true;

            // CurrentAllowRestrictedPluginLoad is false when PlugIns_AllowRestrictedLoad is
            // missing or not a boolean. By default, then, every start is accepted and nothing is
            // registered in the shared CurrentLoadedPlugins list for UnloadPlugIn or
            // RefreshLoadedPlugIn to find later.
            if (!EnvironmentHelper.Application.CurrentAllowRestrictedPluginLoad)
            {
                // Always allow loading in this case.
                return true;
            }

            // Parameter (NameValueCollection) "Path" contains the current file for loading by the plugin
            string path = initParams.Get("Path");

            // Restriction: the list of loaded plugins decides whether this client may load the file
            bool enableLoad = EnvironmentHelper.Application.CurrentLoadedPlugins.TryAdd(WebUtilities.GetClientIPForLoadedPlugins(), path);

            // The pair of client IP, from WebUtilities.GetClientIPForLoadedPlugins, and file path
            // is offered to the application-wide list that every session shares.
            // LoadedPluginListe.TryAdd decides whether another client, or the same client a second
            // time, may load the same path, and its answer is returned unchanged. A null Path is
            // passed on as it is.
            return enableLoad;
        }

        /// <summary>
        /// Unload aktuelles PlugIn (erfolgreiche Terminierung)
        /// </summary>
        public static void UnloadPlugIn()
        {
            // Removes the entry keyed by this request's client IP and the "Path" stored at init,
            // the same kind of pair that InitPlugInEnvironment offered to TryAdd. It throws if the
            // session has lost its init parameters, because CurrentInitParams throws instead of
            // returning null.
            EnvironmentHelper.Application.CurrentLoadedPlugins.RemoveItem(WebUtilities.GetClientIPForLoadedPlugins(), EnvironmentHelper.Session.CurrentInitParams.Get("Path"));
        }

        /// <summary>
        /// Update aktuelles PlugIn: kennzeichnet das aktuelle PlugIn als aktiv
        /// </summary>
        public static void RefreshLoadedPlugIn()
        {
            // Marks the same IP-and-path entry as still active. The list is shared across
            // sessions, so every request sees the update. Like UnloadPlugIn, it needs
            // CurrentInitParams in the session.
            EnvironmentHelper.Application.CurrentLoadedPlugins.UpdateItem(WebUtilities.GetClientIPForLoadedPlugins(), EnvironmentHelper.Session.CurrentInitParams.Get("Path"));
        }

        /// <summary>
        /// Wechsel aktuelles Businessobjekt auf eine bestimmte Regelfunktion
        /// Parametrisierung des aktuelle Businessobjekt mit der ECFunktions-Entity
        /// </summary>
        /// <param name="scol"></param>
        /// <param name="plugInType"></param>
        /// <param name="boECFunction"></param>
        public static void SwitchBusinessObjectToFunction(SoftwareConfigurationObjectListe scol, BusinessEnums.PlugInType plugInType, string boECFunction)
        {
            // Delegates with plugInItem -1 and no ValteVelSystem. The -1 reaches scol.GetItem when
            // the Path init parameter is rewritten, and SoftwareConfigurationObjectListe decides
            // what it means there.
            SwitchBusinessObjectToFunction(scol, plugInType, -1, boECFunction);
        }

        /// <summary>
        /// Wechsel aktuelles Businessobjekt auf eine bestimmte Regelfunktion
        /// Parametrisierung des aktuelle Businessobjekt mit der ECFunktions-Entity
        /// </summary>
        /// <param name="scol"></param>
        /// <param name="plugInType"></param>
        /// <param name="plugInItem"></param>
        /// <param name="boECFunction"></param>
        public static void SwitchBusinessObjectToFunction(SoftwareConfigurationObjectListe scol, BusinessEnums.PlugInType plugInType, int plugInItem, string boECFunction)
        {
            // Passing null for ecSystem skips the SetAdditionalValteVelFunctionEntities step, even
            // when the business object is a SpaceComfortControllerConfigurationBusiness.
            SwitchBusinessObjectToFunction(scol, plugInType, plugInItem, boECFunction, null);
        }

        /// <summary>
        /// Wechsel aktuelles Businessobjekt auf eine bestimmte Regelfunktion
        /// Parametrisierung des aktuelle Businessobjekt mit der ECFunktions-Entity
        /// </summary>
        /// <param name="scol"></param>
        /// <param name="plugInType"></param>
        /// <param name="plugInItem"></param>
        /// <param name="boECFunction"></param>
        public static void SwitchBusinessObjectToFunction(SoftwareConfigurationObjectListe scol, BusinessEnums.PlugInType plugInType, int plugInItem, string boECFunction, ValteVelSystem ecSystem)
        {
            // Builds the configuration business object for plugInType, moves its UCPTconfigState
            // to the byte given in boECFunction, and saves it. Throughout, the session plug-in
            // type is switched to the target type, so every type-dependent lookup resolves for
            // that type: class name, init params, config data, function files and scope files. The
            // session type must already hold a valid value, because reading it to save it throws
            // on None.
            byte tmpByte;
            // boECFunction must parse as a byte. "3" gives 3 and the method continues. "256",
            // "-1", "abc", whitespace-only text or null make the method return at once, without
            // touching the session or creating any object.
            if (byte.TryParse(boECFunction, out tmpByte))
            {
                // zwischenspeichern des aktuellen plugInType
                BusinessEnums.PlugInType curPlugInType = EnvironmentHelper.Session.CurrentPlugInType;

                // die plugInType der Session temporär auf den gewünschten Wert setzen
                EnvironmentHelper.Session.CurrentPlugInType = plugInType;

                // The session getter throws on None, so a None target type is caught here from the
                // argument (reading the session back would throw), and the previous type restored
                // before returning. Otherwise the session would keep a type that makes later reads fail.
                if (plugInType.Equals(BusinessEnums.PlugInType.None))
                {
                    EnvironmentHelper.Session.CurrentPlugInType = curPlugInType;
                    return;
                }

                // From here on, every exit passes through the finally block, including exceptions
                // thrown by reflection, file loading or Save. The caller's plug-in type is
                // therefore back in the session before control leaves.
                try
                {
                    // Ermittlung der Settings, unter denen das neue Businessobjekt geladen werden soll
                    object tmpBaseTechSession = EnvironmentHelper.Application.CurrentBaseTechApplication;
                    // These locals mirror the ref parameters of the business class's Get. Only the
                    // fifth one, the session used for saving, is read back after the call; the
                    // others are passed in and then discarded.
                    object tmpBaseTechSession4Save = null;
                    EntitiesDiscrepanciesState tmpEDS = null;
                    string tmpControllerCopyState = string.Empty;

                    // Erzeugung des Businessobjekts
                    object newBO = BusinessUtilities.CreateInstanceOfBusinessClass(BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "ConfigurationBusiness");

                    // The class name is the target type's string form plus
                    // "ConfigurationBusiness", because the session now holds the target type; a
                    // type that renders as T asks for TConfigurationBusiness. If
                    // CreateInstanceOfBusinessClass returns null, everything below is skipped and
                    // the method ends without changing anything.
                    if (newBO != null)
                    {
                        // Ermittlung der Objekt-Methoden
                        MethodInfo miGet = newBO.GetType().GetMethod("Get");

                        // Get is looked up by name on the runtime type. If the class has no public
                        // method called Get, newBO is cleared so that the state change below is
                        // skipped.
                        if (miGet != null)
                        {
                            // Ausführung der Get Methode
                            object[] paramsList = new object[] { EnvironmentHelper.Session.CurrentTechType,
                                                                    EnvironmentHelper.GetInitParamsForCurrentPlugInType(scol, plugInItem),
                                                                    EnvironmentHelper.Application.CurrentPlugInConfigData,
                                                                    tmpBaseTechSession, tmpBaseTechSession4Save,
                                                                    tmpEDS,
                                                                    tmpControllerCopyState,
                                                                    EnvironmentHelper.Session.LoggedUser };
                            // The array order must match the Get signature: tech type, init params
                            // rewritten for the target type, config data, base tech session,
                            // session for saving, discrepancies state, copy state, logged user.
                            // Config data and init params are built now, while the session holds
                            // the target type. Get's return value becomes the object worked on
                            // from here, and a null return skips the rest.
                            newBO = miGet.Invoke(newBO, paramsList);
                            // Reflection writes ref and out results back into the argument array,
                            // so slot 4 holds whatever Get put into its session-for-saving
                            // parameter. SaveBusinessObject later passes exactly this value to
                            // Save.
                            tmpBaseTechSession4Save = paramsList[4];
                        }
                        else
                        {
                            newBO = null;
                        }
                    }
                    // newBO is null here when there was no class, no Get method, or a null return
                    // from Get. In that case nothing is set, saved or cached.
                    if (newBO != null)
                    {
                        // Ermittlung der ECFunktion des Businessobjecktes
                        PropertyInfo piUCPTconfigState = newBO.GetType().GetProperty("UCPTconfigState");

                        // Falls state geändert werden soll
                        if (!tmpByte.Equals(System.Convert.ToByte(piUCPTconfigState.GetValue(newBO, null))))
                        {
                            // The requested state is written only when it differs from the current
                            // one, compared after Convert.ToByte on the property value. The class
                            // must therefore expose a UCPTconfigState property whose value
                            // converts to a byte. Example: current 2 and requested 3 lead to a
                            // set, an entity fetch, the optional SCC step and a save. Current 3
                            // and requested 3 go to the else branch below.
                            piUCPTconfigState.SetValue(newBO, tmpByte, null);
                            // The state is read back from the object after being set rather than
                            // reusing tmpByte, so FetchValteVelFunctionEntities sees whatever the
                            // property setter actually stored.
                            BusinessUtilities.ChangeToNVTypes(ValteVelFunctionEntity.FetchValteVelFunctionEntities(System.Convert.ToByte(piUCPTconfigState.GetValue(newBO, null)), true, newBO, EnvironmentHelper.Application.FunctionsFile, EnvironmentHelper.Session.CurrentFilter), newBO, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                            // The order decides what gets saved. The function entities for the new
                            // state are fetched and passed to ChangeToNVTypes first, then the SCC
                            // extras are added, and Save runs last so that it sees both.
                            if (ecSystem != null && newBO is SpaceComfortControllerConfigurationBusiness)
                            {
                                SetAdditionalValteVelFunctionEntitiesSCC(newBO, ecSystem);
                            }
                            // Save receives the session-for-saving object that Get handed back,
                            // not the application-wide base tech object that went into Get.
                            SaveBusinessObject(newBO, tmpBaseTechSession4Save);
                        }
                        else if (ecSystem != null && newBO is SpaceComfortControllerConfigurationBusiness)
                        {
                            // When the state is already as requested, an SCC object with a given
                            // system still gets its extra entities and a save, but no function
                            // entities are fetched again. Any other type with an unchanged state
                            // is neither modified nor saved.
                            SetAdditionalValteVelFunctionEntitiesSCC(newBO, ecSystem);
                            SaveBusinessObject(newBO, tmpBaseTechSession4Save);
                        }

                        if (newBO is SpaceComfortControllerConfigurationBusiness)
                        {
                            // Every SCC object that gets this far is cached as the session's
                            // current SCC, whether or not its state changed or it was saved.
                            // Objects of other types are saved and then dropped.
                            EnvironmentHelper.Session.CurrentSpaceComfortController = newBO as SpaceComfortControllerConfigurationBusiness;
                        }
                    }
                }
                finally
                {
                    // Restores the type captured on entry, on normal return and on exceptions
                    // alike. Type-keyed lookups that the caller makes afterwards therefore point
                    // back at the caller's own files.
                    EnvironmentHelper.Session.CurrentPlugInType = curPlugInType;
                }
            }
        }

        /// <summary>
        /// Calls the business object's SetAdditionalValteVelFunctionEntities by name with four
        /// flags from ecSystem, in this order: summer compensation, winter compensation, night
        /// purge, air quality. If the runtime type has no such public method, the call is skipped
        /// silently. In this class, only SpaceComfortControllerConfigurationBusiness objects are
        /// passed in.
        /// </summary>
        private static void SetAdditionalValteVelFunctionEntitiesSCC(object businessObject, ValteVelSystem ecSystem)
        {
            MethodInfo methodInfo = businessObject.GetType().GetMethod("SetAdditionalValteVelFunctionEntities");
            if (methodInfo != null)
            {
                methodInfo.Invoke(businessObject, new object[] { ecSystem.IsSummerCompensationUsed, ecSystem.IsWinterCompensationUsed, ecSystem.IsNightPurgeUsed, ecSystem.IsAirQualityUsed });
            }
        }

        /// <summary>
        /// Invokes Save by name with the session tech type and the given base tech session. A
        /// business class without a public Save is skipped without any error.
        /// </summary>
        private static void SaveBusinessObject(object businessObject, object baseTechSession)
        {
            MethodInfo methodInfo = businessObject.GetType().GetMethod("Save");
            if (methodInfo != null)
            {
                methodInfo.Invoke(businessObject, new object[] { EnvironmentHelper.Session.CurrentTechType, baseTechSession });
            }
        }

        /// <summary>
        /// Ermittlung der init-Parameter für den aktuellen plugIn-Typ
        /// </summary>
        /// <param name="scol"></param>
        /// <param name="plugInItem"></param>
        /// <returns></returns>
        private static NameValueCollection GetInitParamsForCurrentPlugInType(SoftwareConfigurationObjectListe scol, int plugInItem)
        {
            // Copies the session's init parameters into a new collection and rewrites two keys for
            // the current session plug-in type; both callers switch that type to the target before
            // calling. The collection stored in the session is not changed. The method throws if
            // the session holds no init parameters.
            NameValueCollection parms = new NameValueCollection();
            NameValueCollection nvc = EnvironmentHelper.Session.CurrentInitParams;
            foreach (string key in nvc.AllKeys)
            {
                string value = nvc[key];
                // Keys are compared case-sensitively, so only "Path" and "ClassId" are rewritten.
                // Path gets the DBName of the scol entry for the current type and plugInItem
                // appended after a slash: "root" with DBName "db1" becomes "root/db1". ClassId is
                // replaced by BaseLNSEnums.LcaClassIdLonMarkObjectToString(), whatever it held
                // before.
                if (key.Equals("Path"))
                {
                    // Value muss entsprechend angepasst werden
                    value = value + "/" + scol.GetItem(EnvironmentHelper.Session.CurrentPlugInType, plugInItem).DBName;
                }
                else if (key.Equals("ClassId"))
                {
                    // Value muss entsprechend dem plugInType angepasst werden
                    value = BaseLNSEnums.LcaClassIdLonMarkObjectToString();
                }
                // The indexer nvc[key] joins several values of one key with commas, so a key
                // holding "a" and "b" arrives here as the single value "a,b". Every other key is
                // copied unchanged.
                parms.Add(key, value);
            }
            return parms;
        }

        /// <summary>
        /// Zugriff auf den Space Comfort Controller (durch die ScC-Control als eingebundener PlugIn und durch die RegelConfig)
        /// </summary>
        /// <returns></returns>
        public static SpaceComfortControllerConfigurationBusiness GetSpaceComfortController()
        {
            // Builds a SpaceComfortControllerConfigurationBusiness by calling its Get directly,
            // with the session switched to the SpaceComfortController type so that init params,
            // config data and file caches resolve for SCC. Unlike SwitchBusinessObjectToFunction,
            // it neither changes state nor saves, and it does not store the result in
            // Session.CurrentSpaceComfortController. The session type must be valid on entry,
            // because reading it to save it throws on None.
            SpaceComfortControllerConfigurationBusiness scc = null;
            BusinessEnums.PlugInType curPlugInType = EnvironmentHelper.Session.CurrentPlugInType;
            try
            {
                // The software configuration list is loaded once per session and then reused. It
                // is read before the type switch, so the language file passed to
                // SoftwareConfigurationObjectListe.Get belongs to the caller's plug-in type and
                // language, not to SCC.
                SoftwareConfigurationObjectListe softwareConfigurationObjectListe = EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe;
                if (softwareConfigurationObjectListe == null)
                {
                    softwareConfigurationObjectListe = SoftwareConfigurationObjectListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentLanguageFile, EnvironmentHelper.Session.CurrentFilter);
                    // Storing the list lets later calls reuse it, including
                    // CurrentPlugInConfigData for device types, which reads it from the session.
                    EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe = softwareConfigurationObjectListe;
                }

                // die plugInType der Session temporär auf den gewünschten Wert setzen
                EnvironmentHelper.Session.CurrentPlugInType = BusinessEnums.PlugInType.SpaceComfortController;

                // Ermittlung der Settings, unter denen das neue Businessobjekt geladen werden soll
                object tmpBaseTechSession = EnvironmentHelper.Application.CurrentBaseTechApplication;
                // Plays the same role as in SwitchBusinessObjectToFunction. Whatever Get writes to
                // these ref arguments is discarded, since only the returned object is used here.
                object tmpBaseTechSession4Save = null;
                EntitiesDiscrepanciesState tmpEDS = null;
                string tmpControllerCopyState = string.Empty;

                // Erzeugung des Businessobjekts
                scc = SpaceComfortControllerConfigurationBusiness.Get(EnvironmentHelper.Session.CurrentTechType,
                                                                        EnvironmentHelper.GetInitParamsForCurrentPlugInType(softwareConfigurationObjectListe, -1),
                                                                        EnvironmentHelper.Application.CurrentPlugInConfigData,
                                                                        ref tmpBaseTechSession, ref tmpBaseTechSession4Save,
                                                                        ref tmpEDS,
                                                                        ref tmpControllerCopyState,
                                                                        EnvironmentHelper.Session.LoggedUser);
            }
            finally
            {
                // Restores the caller's type even when loading the list or Get throws; the
                // exception still reaches the caller afterwards.
                EnvironmentHelper.Session.CurrentPlugInType = curPlugInType;
            }

            // Returns whatever Get returned, which may be null. Nothing is cached here, so each
            // call builds a new object.
            return scc;
        }

        #region public static class Application

        /// <summary>
        /// Kapselung der Methoden für Zugriffe auf das Application-Objekt, sofern diese nicht schon in der Controlling-Klasse enthalten sind
        /// </summary>
        public static class Application
        {
            #region Language

            /// <summary>
            /// Liefert den Pfad für die Spracheingabe für den gewählten Regelungstypen
            /// </summary>
            private static string CurrentLanguageFilePath
            {
                // Resolves the language XML path for the session's plug-in type and language and
                // caches it in application state, which all sessions share. The cache key joins
                // the type, the fixed text and the language: with type T and language L it is
                // T_XMLFilePath_LanguageL.
                get
                {
                    string appKey = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "_XMLFilePath_Language" + Enums.ToString(EnvironmentHelper.Session.CurrentLanguage);
                    string languageFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(languageFilePath))
                    {
                        // On a cache miss the folder comes from web.config: device types use
                        // PlugIns_XMLFilePath_LanguageDevice and all other types use
                        // PlugIns_XMLFilePath_Language. The file name, type plus language plus
                        // ".xml", is appended directly, so the configured folder must end with a
                        // separator. For example, folder Xml\ with T and L gives <app
                        // root>Xml\TL.xml.
                        string appKeyLanguageDevice = BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType) ? "PlugIns_XMLFilePath_LanguageDevice" : "PlugIns_XMLFilePath_Language";
                        string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKeyLanguageDevice];
                        if (string.IsNullOrWhiteSpace(rootpath))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKeyLanguageDevice), "EnvironmentHelper.Application.CurrentLanguageFilePath");
                        }
                        rootpath += BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + Enums.ToString(EnvironmentHelper.Session.CurrentLanguage) + ".xml";
                        languageFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                        // A missing file throws a ValtevelFachException naming the relative path
                        // with slashes. Nothing is cached in that case, so the next read checks
                        // again.
                        if (false == System.IO.File.Exists(languageFilePath))
                        {
                            throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                        }

                        // Only an existing path is cached, and nothing in this class removes it.
                        // Later reads skip both the config lookup and the existence check for as
                        // long as application state keeps the entry.
                        System.Web.HttpContext.Current.Application[appKey] = languageFilePath;
                    }

                    return languageFilePath;
                }
            }

            /// <summary>
            /// Liefert das Language-XML des aktuellen Regelungstypen
            /// </summary>
            public static XElement CurrentLanguageFile
            {
                get
                {
                    // The parsed document is cached under a separate key, with _XMLFile_ instead
                    // of _XMLFilePath_, so each file is read once per type and language for the
                    // whole application. SetLineInfo and SetBaseUri keep line and file information
                    // on the loaded nodes. Every session receives the same XElement instance, so
                    // changing it changes what all sessions see.
                    string appKey = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "_XMLFile_Language" + Enums.ToString(EnvironmentHelper.Session.CurrentLanguage);
                    XElement languageFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                    if (languageFile == null)
                    {
                        languageFile = XElement.Load(CurrentLanguageFilePath, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                        System.Web.HttpContext.Current.Application[appKey] = languageFile;
                    }

                    return languageFile;
                }
            }
            #endregion

            #region MainMenu

            /// <summary>
            /// Liefert den Pfad für das MainMenu.xml
            /// </summary>
            private static string MainMenuFilePath
            {
                get
                {
                    // The main menu is one file for all plug-ins. The appSetting names the file
                    // itself, relative to the application root, with no type or language appended.
                    // The same name serves as the web.config key and the application-state key;
                    // the latter holds the full path.
                    string appKey = "PlugIns_XMLFilePath_MainMenu";
                    string languageFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(languageFilePath))
                    {
                        string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKey];
                        if (string.IsNullOrWhiteSpace(rootpath))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKey), "EnvironmentHelper.Application.MainMenuFilePath");
                        }
                        languageFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                        if (false == System.IO.File.Exists(languageFilePath))
                        {
                            // The message reads the appSetting again; it is non-empty at this
                            // point because the check above has already passed.
                            throw new ValtevelFachException("XML Datei nicht gefunden: " + System.Configuration.ConfigurationManager.AppSettings[appKey].Replace(@"\", @"/"));
                        }

                        System.Web.HttpContext.Current.Application[appKey] = languageFilePath;
                    }

                    return languageFilePath;
                }
            }

            /// <summary>
            /// Liefert das MainMenu.xml
            /// </summary>
            public static XElement MainMenuFile
            {
                get
                {
                    // Parsed once and shared by every session, in the same way as the language
                    // files.
                    string appKey = "PlugIns_XMLFile_MainMenu";
                    XElement languageFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                    if (languageFile == null)
                    {
                        languageFile = XElement.Load(MainMenuFilePath, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                        System.Web.HttpContext.Current.Application[appKey] = languageFile;
                    }

                    return languageFile;
                }
            }
            #endregion

            #region LanguageGeneral

            /// <summary>
            /// Liefert den Pfad für die allgemeinen Spracheingaben 
            /// </summary>
            private static string CurrentLanguageGeneralFilePath
            {
                get
                {
                    // The general language file depends only on the session language, not on the
                    // plug-in type, so it can be read before any plug-in type is set.
                    // CurrentLanguage falls back to German when nothing is stored.
                    string appKey = "PlugInsGeneral_XMLFilePath_Language" + Enums.ToString(EnvironmentHelper.Session.CurrentLanguage);
                    string languageFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(languageFilePath))
                    {
                        // Always uses the non-device language folder, even for device plug-ins.
                        // The file name is PlugInsGeneral plus the language string plus .xml.
                        string rootpath = System.Configuration.ConfigurationManager.AppSettings["PlugIns_XMLFilePath_Language"];
                        if (string.IsNullOrWhiteSpace(rootpath))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: PlugIns_XMLFilePath_Language"), "EnvironmentHelper.Application.CurrentLanguageGeneralFilePath");
                        }
                        rootpath += "PlugInsGeneral" + Enums.ToString(EnvironmentHelper.Session.CurrentLanguage) + ".xml";
                        languageFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                        if (false == System.IO.File.Exists(languageFilePath))
                        {
                            throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                        }

                        System.Web.HttpContext.Current.Application[appKey] = languageFilePath;
                    }

                    return languageFilePath;
                }
            }

            /// <summary>
            /// Liefert das generelle Language-XML
            /// </summary>
            public static XElement CurrentLanguageGeneralFile
            {
                get
                {
                    // Cached once per language under PlugInsGeneral_XMLFile_Language plus the
                    // language string.
                    string appKey = "PlugInsGeneral_XMLFile_Language" + Enums.ToString(EnvironmentHelper.Session.CurrentLanguage);
                    XElement languageFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                    if (languageFile == null)
                    {
                        languageFile = XElement.Load(CurrentLanguageGeneralFilePath, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                        System.Web.HttpContext.Current.Application[appKey] = languageFile;
                    }

                    return languageFile;
                }
            }
            #endregion

            #region BaseTechApplication

            /// <summary>
            /// A public, writable field that holds the application-state key. Assigning a new value
            /// changes where CurrentBaseTechApplication reads and writes for the whole application.
            /// </summary>
            public static String CurrentBaseTechApplication_Name = "CurrentBaseTechApplication";
            /// <summary>
            /// Liefert die aktuelle BaseTechSession
            /// </summary>
            public static object CurrentBaseTechApplication
            {
                get
                {
                    // Returns the stored object with no lazy creation, so it is null until
                    // something assigns it. SwitchBusinessObjectToFunction and
                    // GetSpaceComfortController pass it into Get, and CurrentDirectorAppDatabases
                    // writes back whatever its database query leaves in its ref argument.
                    return System.Web.HttpContext.Current.Application[CurrentBaseTechApplication_Name];
                }
                set
                {
                    System.Web.HttpContext.Current.Application[CurrentBaseTechApplication_Name] = value;
                }
            }
            #endregion

            #region PlugInConfigData

            /// <summary>
            /// Liefert die Daten für den momentanen plugInType
            /// </summary>
            public static ConfigData CurrentPlugInConfigData
            {
                get
                {
                    // Nothing is cached here: each read builds a new ConfigData from the cached
                    // XML files and the secure-mode flag. Only the LNS tech type is supported; any
                    // other tech type yields null.
                    BusinessEnums.TechType currentTechType = EnvironmentHelper.Session.CurrentTechType;
                    if (currentTechType == BusinessEnums.TechType.LNS)
                    {
                        // Device types also receive the language file and the session's software
                        // configuration list. The argument order differs between the two calls:
                        // device types pass functions before compatible devices, other types pass
                        // compatible devices before functions.
                        if (BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType))
                        {
                            return ConfigData.Create(GetCurrentPlugInConfigFile(EnvironmentHelper.Session.CurrentPlugInType), 
                                                        CurrentPlugInResourceFileScopes, CurrentPlugInFunctionsFile, CurrentLanguageFile, CurrentPlugInCompatibleDevicesFile,
                                                        CurrentPlugInSecureMode, EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe);
                        }
                        else
                        {
                            return ConfigData.Create(GetCurrentPlugInConfigFile(EnvironmentHelper.Session.CurrentPlugInType), CurrentPlugInResourceFileScopes, CurrentPlugInCompatibleDevicesFile, CurrentPlugInFunctionsFile,
                                                        CurrentPlugInSecureMode);
                        }
                    }

                    return null;
                }
            }

            #region FunctionsFile

            /// <summary>
            /// Liefert das Functions-XML
            /// </summary>
            public static XElement FunctionsFile
            {
                get
                {
                    // Builds a complete ConfigData only to return one file: File4 for non-device
                    // types and File3 for device types. These match the position of
                    // CurrentPlugInFunctionsFile among the file arguments in the two Create calls
                    // above. Any other tech type gives null.
                    BusinessEnums.TechType currentTechType = EnvironmentHelper.Session.CurrentTechType;
                    if (currentTechType == BusinessEnums.TechType.LNS)
                    {
                        if (!BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType))
                        {
                            return CurrentPlugInConfigData.File4;
                        }
                        return CurrentPlugInConfigData.File3;
                    }

                    return null;
                }
            }

            #endregion

            #region ConfigFile

            /// <summary>
            /// Liefert den Pfad für die Config-Datei des gewählten Regelungstypen
            /// </summary>
            private static string GetCurrentPlugInConfigFilePath(BusinessEnums.PlugInType plugInType)
            {
                // Takes the plug-in type as a parameter instead of reading the session, so callers
                // can resolve another type's config without switching the session type. The cache
                // key is T_Config_XMLFilePath, and the file is T.Config.xml in the device or
                // non-device config folder; for example, folder Cfg\ gives <app
                // root>Cfg\T.Config.xml.
                string appKey = BusinessEnums.ToString(plugInType) + "_Config_XMLFilePath";
                string configFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                if (string.IsNullOrWhiteSpace(configFilePath))
                {
                    string appKeyConfigDevice = BusinessEnums.PlugInTypeIsDevice(plugInType) ? "PlugIns_XMLFilePath_ConfigDevice" : "PlugIns_XMLFilePath_Config";
                    string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKeyConfigDevice];
                    if (string.IsNullOrWhiteSpace(rootpath))
                    {
                        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKeyConfigDevice), "EnvironmentHelper.Application.CurrentPlugInConfigFilePath");
                    }
                    rootpath += BusinessEnums.ToString(plugInType) + ".Config.xml";
                    configFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                    if (false == System.IO.File.Exists(configFilePath))
                    {
                        throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                    }

                    System.Web.HttpContext.Current.Application[appKey] = configFilePath;
                }

                return configFilePath;
            }

            /// <summary>
            /// Liefert das Config-XML für einen bestimmten Regelungstypen
            /// </summary>
            public static XElement GetCurrentPlugInConfigFile(BusinessEnums.PlugInType plugInType)
            {
                // Loads and caches the parsed config per type for all sessions. It is reached
                // through CurrentPlugInConfigData and
                // CurrentPlugInConfigFileContainsCalibrationEntities.
                string appKey = BusinessEnums.ToString(plugInType) + "_Config_XMLFile";
                XElement configFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                if (configFile == null)
                {
                    configFile = XElement.Load(GetCurrentPlugInConfigFilePath(plugInType), LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                    System.Web.HttpContext.Current.Application[appKey] = configFile;
                }

                return configFile;
            }

            /// <summary>
            /// Prüft die Config-Datei des aktuellen plugIns auf Calibration-Attribute
            /// </summary>
            /// <param name="group"></param>
            /// <returns></returns>
            public static bool CurrentPlugInConfigFileContainsCalibrationEntities(string group)
            {
                bool wert = false;
                // Runs a two-step query on the current type's config. First it keeps the top-level
                // elements whose ProgramID contains the session filter in brackets: filter F1
                // matches "[F0][F1]" but not "F1". Then it looks among their children for any
                // whose Group equals group exactly. Every element visited must carry the attribute
                // being read, because .Value on a missing attribute throws. A null filter searches
                // for "[]".
                var queryResults = from p in EnvironmentHelper.Application.GetCurrentPlugInConfigFile(EnvironmentHelper.Session.CurrentPlugInType).Elements()
                                   where p.Attribute("ProgramID").Value.Contains("[" + EnvironmentHelper.Session.CurrentFilter + "]") select p;
                // Any() runs the first query, and the second query enumerates it again, so the
                // ProgramID filter and the session filter read are evaluated twice.
                if (queryResults.Any())
                {
                    wert = (from p in queryResults.Elements()
                            where p.Attribute("Group").Value.Equals(@group) select p).Any();
                }

                return wert;
            }
            #endregion

            #region CompatibleDevices

            /// <summary>
            /// Liefert den Pfad für die Config-Datei der kompatiblen Geräte des gewählten Regelungstypen
            /// </summary>
            private static string CurrentPlugInCompatibleDevicesFilePath
            {
                get
                {
                    // Uses the same two-level cache and folder rule as the config path, for
                    // T.CompatibleDevices.xml. Unlike GetCurrentPlugInConfigFilePath, it always
                    // uses the session's plug-in type.
                    string appKey = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "_CompatibleDevices_XMLFilePath";
                    string configFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(configFilePath))
                    {
                        string appKeyConfigDevice = BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType) ? "PlugIns_XMLFilePath_ConfigDevice" : "PlugIns_XMLFilePath_Config";
                        string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKeyConfigDevice];
                        if (string.IsNullOrWhiteSpace(rootpath))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKeyConfigDevice), "EnvironmentHelper.Application.CurrentPlugInCompatibleDevicesFilePath");
                        }
                        rootpath += BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + ".CompatibleDevices.xml";
                        configFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                        if (false == System.IO.File.Exists(configFilePath))
                        {
                            throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                        }

                        System.Web.HttpContext.Current.Application[appKey] = configFilePath;
                    }

                    return configFilePath;
                }
            }

            /// <summary>
            /// Liefert das CompatibleDevices-XML
            /// </summary>
            private static XElement CurrentPlugInCompatibleDevicesFile
            {
                get
                {
                    // Private; reached through CurrentPlugInConfigData, which hands it to
                    // ConfigData.Create.
                    string appKey = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "_CompatibleDevices_XMLFile";
                    XElement configFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                    if (configFile == null)
                    {
                        configFile = XElement.Load(CurrentPlugInCompatibleDevicesFilePath, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                        System.Web.HttpContext.Current.Application[appKey] = configFile;
                    }

                    return configFile;
                }
            }

            #endregion

            #region ConfigElementsFile

            /// <summary>
            /// Liefert den Pfad für das Config-Datei der Bedienelemente des gewählten Regelungstypen
            /// </summary>
            private static string CurrentPlugInConfigElementsFilePath
            {
                get
                {
                    // The file name is the type followed directly by Elements.Config.xml, with no
                    // dot in between: type T gives TElements.Config.xml.
                    string appKey = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "_ConfigElements_XMLFilePath";
                    string configFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(configFilePath))
                    {
                        string appKeyConfigDevice = BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType) ? "PlugIns_XMLFilePath_ConfigDevice" : "PlugIns_XMLFilePath_Config";
                        string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKeyConfigDevice];
                        if (string.IsNullOrWhiteSpace(rootpath))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKeyConfigDevice), "EnvironmentHelper.Application.CurrentPlugInConfigElementsFilePath");
                        }
                        rootpath += BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "Elements.Config.xml";
                        configFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                        if (false == System.IO.File.Exists(configFilePath))
                        {
                            throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                        }

                        System.Web.HttpContext.Current.Application[appKey] = configFilePath;
                    }

                    return configFilePath;
                }
            }

            /// <summary>
            /// Liefert das Config-XML der Bedienelemente des aktuellen Regelungstypen
            /// </summary>
            public static XElement CurrentPlugInConfigElementsFile
            {
                get
                {
                    // Read by CurrentHiddenTabsMain and GetHiddenControls, which filter its
                    // ProgramID blocks by the session filter.
                    string appKey = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "_ConfigElements_XMLFile";
                    XElement configFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                    if (configFile == null)
                    {
                        configFile = XElement.Load(CurrentPlugInConfigElementsFilePath, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                        System.Web.HttpContext.Current.Application[appKey] = configFile;
                    }

                    return configFile;
                }
            }
            #endregion

            #region ConfigDevicesFile

            private static string CurrentConfigDevicesFilePath
            {
                get
                {
                    // Independent of plug-in type: always Devices.Config.xml in the non-device
                    // config folder, cached once for the application under a fixed key.
                    string appKey = "ConfigDevices_XMLFilePath";
                    string configFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(configFilePath))
                    {
                        string rootpath = System.Configuration.ConfigurationManager.AppSettings["PlugIns_XMLFilePath_Config"];
                        if (string.IsNullOrWhiteSpace(rootpath))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: PlugIns_XMLFilePath_Config"), "EnvironmentHelper.Application.CurrentConfigDevicesFilePath");
                        }
                        rootpath += "Devices.Config.xml";
                        configFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                        if (false == System.IO.File.Exists(configFilePath))
                        {
                            throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                        }

                        System.Web.HttpContext.Current.Application[appKey] = configFilePath;
                    }

                    return configFilePath;
                }
            }

            /// <summary>
            /// Liefert das Config-XML der Geräte
            /// </summary>
            public static XElement CurrentConfigDevicesFile
            {
                get
                {
                    // A single shared parse of the devices config, whichever plug-in type is
                    // active.
                    string appKey = "ConfigDevices_XMLFile";
                    XElement configFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                    if (configFile == null)
                    {
                        configFile = XElement.Load(CurrentConfigDevicesFilePath, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                        System.Web.HttpContext.Current.Application[appKey] = configFile;
                    }

                    return configFile;
                }
            }
            #endregion

            #region ResourceFileScopes

            /// <summary>
            /// Liefert den Pfad für die IO-Scopes des gewählten Regelungstypen
            /// </summary>
            private static string CurrentPlugInResourceFileScopesPath
            {
                get
                {
                    // T.ResourceFileScopes.xml in the type's device or non-device config folder,
                    // cached per type.
                    string appKey = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "_ResourceFileScopes_XMLFilePath";
                    string configFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(configFilePath))
                    {
                        string appKeyConfigDevice = BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType) ? "PlugIns_XMLFilePath_ConfigDevice" : "PlugIns_XMLFilePath_Config";
                        string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKeyConfigDevice];
                        if (string.IsNullOrWhiteSpace(rootpath))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKeyConfigDevice), "EnvironmentHelper.Application.CurrentPlugInResourceFileScopesPath");
                        }
                        rootpath += BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + ".ResourceFileScopes.xml";
                        configFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                        if (false == System.IO.File.Exists(configFilePath))
                        {
                            throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                        }

                        System.Web.HttpContext.Current.Application[appKey] = configFilePath;
                    }

                    return configFilePath;
                }
            }

            /// <summary>
            /// Liefert die IO-Scopes des aktuellen Regelungstypen
            /// </summary>
            public static XElement CurrentPlugInResourceFileScopes
            {
                get
                {
                    // Passed to ConfigData.Create and to BusinessUtilities.ChangeToNVTypes in
                    // SwitchBusinessObjectToFunction, where it is read while the session holds the
                    // target type.
                    string appKey = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "_ResourceFileScopes_XMLFile";
                    XElement configFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                    if (configFile == null)
                    {
                        configFile = XElement.Load(CurrentPlugInResourceFileScopesPath, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                        System.Web.HttpContext.Current.Application[appKey] = configFile;
                    }

                    return configFile;
                }
            }
            #endregion

            #region FunctionsFile

            /// <summary>
            /// Liefert den Pfad für die Regelfunktionen des gewählten Regelungstypen
            /// </summary>
            private static string CurrentPlugInFunctionsFilePath
            {
                get
                {
                    // T.Functions.xml in the type's device or non-device config folder, cached per
                    // type.
                    string appKey = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "_Functions_XMLFilePath";
                    string configFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(configFilePath))
                    {
                        string appKeyConfigDevice = BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType) ? "PlugIns_XMLFilePath_ConfigDevice" : "PlugIns_XMLFilePath_Config";
                        string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKeyConfigDevice];
                        if (string.IsNullOrWhiteSpace(rootpath))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKeyConfigDevice), "EnvironmentHelper.Application.CurrentPlugInFunctionsFilePath");
                        }
                        rootpath += BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + ".Functions.xml";
                        configFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                        if (false == System.IO.File.Exists(configFilePath))
                        {
                            throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                        }

                        System.Web.HttpContext.Current.Application[appKey] = configFilePath;
                    }

                    return configFilePath;
                }
            }

            /// <summary>
            /// Liefert die Regelfunktionen des aktuellen Regelungstypen
            /// </summary>
            private static XElement CurrentPlugInFunctionsFile
            {
                get
                {
                    // Private; exposed through CurrentPlugInConfigData, GetCurrentFunctionElements
                    // and SCCFunctionsFile.
                    string appKey = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType) + "_Functions_XMLFile";
                    XElement configFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                    if (configFile == null)
                    {
                        configFile = XElement.Load(CurrentPlugInFunctionsFilePath, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                        System.Web.HttpContext.Current.Application[appKey] = configFile;
                    }

                    return configFile;
                }
            }

            /// <summary>
            /// Liefert die ECFunctions.xml Elemente für die Spacecomfortcontroller-Einstellungen in der RegelConfig
            /// </summary>
            /// <param name="function"></param>
            /// <returns></returns>
            public static IEnumerable<XElement> GetCurrentFunctionElements(string function)
            {
                // Returns null, not an empty sequence, when no block matches the session filter or
                // no element in it has Function equal to function, so callers must check for null.
                // The functions file is fetched at once for the current type, but the where
                // clauses run lazily: the returned sequence reads Session.CurrentFilter again each
                // time it is enumerated.
                IEnumerable<XElement> result = null;
                var queryResults = from p in CurrentPlugInFunctionsFile.Elements()
                                   where p.Attribute("ProgramID").Value.Contains("[" + EnvironmentHelper.Session.CurrentFilter + "]") select p;
                if (queryResults.Any())
                {
                    queryResults = from p in queryResults.Elements()
                                   where p.Attribute("Function").Value.Equals(function) select p;
                    if (queryResults.Any())
                    {
                        // The result holds the children of every matching Function element,
                        // concatenated in document order.
                        result = queryResults.Elements();
                    }
                }
                return result;
            }

            /// <summary>
            /// Liefert die Regelfunktionen der Spacecomfortcontroller-Einstellungen in der RegelConfig
            /// </summary>
            public static XElement SCCFunctionsFile
            {
                get
                {
                    // Switches the session to SpaceComfortController only for this lookup, so the
                    // SCC functions file is returned whichever plug-in is active. The finally
                    // block restores the previous type even if the file is missing or fails to
                    // parse. The session type must be valid on entry.
                    XElement result = null;
                    BusinessEnums.PlugInType curPlugInType = EnvironmentHelper.Session.CurrentPlugInType;
                    EnvironmentHelper.Session.CurrentPlugInType = BusinessEnums.PlugInType.SpaceComfortController;
                    try
                    {
                        result = CurrentPlugInFunctionsFile;
                    }
                    finally
                    {
                        EnvironmentHelper.Session.CurrentPlugInType = curPlugInType;
                    }

                    return result;
                }
            }
            #endregion

            #region BindingsFile

            /// <summary>
            /// Liefert den Pfad für die Bindings des gewählten Regelungstypen
            /// </summary>
            private static string GetCurrentPlugInBindingsFilePath(BusinessEnums.PlugInType plugInType)
            {
                // Takes the type as a parameter, like the config path: T.Bindings.xml, cached per
                // type under T_Bindings_XMLFilePath.
                string appKey = BusinessEnums.ToString(plugInType) + "_Bindings_XMLFilePath";
                string configFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                if (string.IsNullOrWhiteSpace(configFilePath))
                {
                    string appKeyConfigDevice = BusinessEnums.PlugInTypeIsDevice(plugInType) ? "PlugIns_XMLFilePath_ConfigDevice" : "PlugIns_XMLFilePath_Config";
                    string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKeyConfigDevice];
                    if (string.IsNullOrWhiteSpace(rootpath))
                    {
                        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKeyConfigDevice), "EnvironmentHelper.Application.GetCurrentPlugInBindingsFilePath");
                    }
                    rootpath += BusinessEnums.ToString(plugInType) + ".Bindings.xml";
                    configFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                    if (false == System.IO.File.Exists(configFilePath))
                    {
                        throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                    }

                    System.Web.HttpContext.Current.Application[appKey] = configFilePath;
                }

                return configFilePath;
            }

            /// <summary>
            /// Liefert die Bindings des gegebenen plugIn-Typs.
            /// </summary>
            /// <param name="plugInType"></param>
            /// <returns>XElement</returns>
            private static XElement GetCurrentPlugInBindingsFile(BusinessEnums.PlugInType plugInType)
            {
                // The parsed bindings are cached per type and shared by all sessions.
                string appKey = BusinessEnums.ToString(plugInType) + "_Bindings_XMLFile";
                XElement configFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                if (configFile == null)
                {
                    configFile = XElement.Load(GetCurrentPlugInBindingsFilePath(plugInType), LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                    System.Web.HttpContext.Current.Application[appKey] = configFile;
                }

                return configFile;
            }

            /// <summary>
            /// Angezeigter plugIn-Type ist immer der aktuelle plugIn-Type.
            /// </summary>
            public static XElement CurrentPlugInBindingsFile
            {
                get
                {
                    // Always resolves for the session's current type, so it follows any temporary
                    // type switch made by the methods above.
                    return GetCurrentPlugInBindingsFile(EnvironmentHelper.Session.CurrentPlugInType);
                }
            }

            /// <summary>
            /// Liefert den Pfad für die ExternalBindings des gewählten Regelungstypen
            /// </summary>
            private static string GetCurrentPlugInExternalBindingsFilePath(BusinessEnums.PlugInType plugInType)
            {
                // T.ExternalBindings.xml in the type's folder, cached per type under its own keys.
                string appKey = BusinessEnums.ToString(plugInType) + "_ExternalBindings_XMLFilePath";
                string configFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                if (string.IsNullOrWhiteSpace(configFilePath))
                {
                    string appKeyConfigDevice = BusinessEnums.PlugInTypeIsDevice(plugInType) ? "PlugIns_XMLFilePath_ConfigDevice" : "PlugIns_XMLFilePath_Config";
                    string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKeyConfigDevice];
                    if (string.IsNullOrWhiteSpace(rootpath))
                    {
                        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKeyConfigDevice), "EnvironmentHelper.Application.GetCurrentPlugInExternalBindingsFilePath");
                    }
                    rootpath += BusinessEnums.ToString(plugInType) + ".ExternalBindings.xml";

                    configFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                    if (false == System.IO.File.Exists(configFilePath))
                    {
                        throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                    }

                    System.Web.HttpContext.Current.Application[appKey] = configFilePath;
                }

                return configFilePath;
            }

            /// <summary>
            /// Liefert die externen Bindings des gewählten Regelungstypen
            /// </summary>
            private static XElement GetCurrentPlugInExternalBindingsFile(BusinessEnums.PlugInType plugInType)
            {
                // Parsed once per type and shared by all sessions, like the plain bindings file.
                string appKey = BusinessEnums.ToString(plugInType) + "_ExternalBindings_XMLFile";
                XElement configFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                if (configFile == null)
                {
                    configFile = XElement.Load(GetCurrentPlugInExternalBindingsFilePath(plugInType), LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                    System.Web.HttpContext.Current.Application[appKey] = configFile;
                }

                return configFile;
            }

            /// <summary>
            /// Liefert die externen Bindings des aktuellen Regelungstypen
            /// </summary>
            public static XElement CurrentPlugInExternalBindingsFile
            {
                get
                {
                    return GetCurrentPlugInExternalBindingsFile(EnvironmentHelper.Session.CurrentPlugInType);
                }
            }
            #endregion

            #region NVsIndexFile

            /// <summary>
            /// Liefert den Pfad für die NV-Indizes des gewählten Regelungstypen
            /// </summary>
            private static string GetCurrentPlugInNVsIndexFilePath(BusinessEnums.PlugInType plugInType)
            {
                // T.NVsIndex.xml in the type's folder. The controlling variant below uses
                // T.NVsIndex.Controlling.xml in the same folder with its own keys, so the two
                // files never share a cache entry.
                string appKey = BusinessEnums.ToString(plugInType) + "_NVsIndex_XMLFilePath";
                string configFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                if (string.IsNullOrWhiteSpace(configFilePath))
                {
                    string appKeyConfigDevice = BusinessEnums.PlugInTypeIsDevice(plugInType) ? "PlugIns_XMLFilePath_ConfigDevice" : "PlugIns_XMLFilePath_Config";
                    string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKeyConfigDevice];
                    if (string.IsNullOrWhiteSpace(rootpath))
                    {
                        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKeyConfigDevice), "EnvironmentHelper.Application.GetCurrentPlugInNVsIndexFilePath");
                    }
                    rootpath += BusinessEnums.ToString(plugInType) + ".NVsIndex.xml";
                    configFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                    if (false == System.IO.File.Exists(configFilePath))
                    {
                        throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                    }

                    System.Web.HttpContext.Current.Application[appKey] = configFilePath;
                }

                return configFilePath;
            }

            /// <summary>
            /// Liefert die NV-Indizes des gewählten Regelungstypen
            /// </summary>
            private static XElement GetCurrentPlugInNVsIndexFile(BusinessEnums.PlugInType plugInType)
            {
                string appKey = BusinessEnums.ToString(plugInType) + "_NVsIndex_XMLFile";
                XElement configFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                if (configFile == null)
                {
                    configFile = XElement.Load(GetCurrentPlugInNVsIndexFilePath(plugInType), LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                    System.Web.HttpContext.Current.Application[appKey] = configFile;
                }

                return configFile;
            }

            /// <summary>
            /// Liefert die NV-Indizes des aktuellen Regelungstypen
            /// </summary>
            public static XElement CurrentPlugInNVsIndexFile
            {
                get
                {
                    return GetCurrentPlugInNVsIndexFile(EnvironmentHelper.Session.CurrentPlugInType);
                }
            }

            /// <summary>
            /// Liefert den Pfad für die NV-Indizes des Controlling des gegebenen Regelungstypen
            /// </summary>
            private static string GetCurrentPlugInControllingNVsIndexFilePath(BusinessEnums.PlugInType plugInType)
            {
                // The _ControllingNVsIndex_ keys keep this file apart from the plain NV index of
                // the same type.
                string appKey = BusinessEnums.ToString(plugInType) + "_ControllingNVsIndex_XMLFilePath";
                string configFilePath = System.Web.HttpContext.Current.Application[appKey] as string;
                if (string.IsNullOrWhiteSpace(configFilePath))
                {
                    string appKeyConfigDevice = BusinessEnums.PlugInTypeIsDevice(plugInType) ? "PlugIns_XMLFilePath_ConfigDevice" : "PlugIns_XMLFilePath_Config";
                    string rootpath = System.Configuration.ConfigurationManager.AppSettings[appKeyConfigDevice];
                    if (string.IsNullOrWhiteSpace(rootpath))
                    {
                        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKeyConfigDevice), "EnvironmentHelper.Application.GetCurrentPlugInControllingNVsIndexFilePath");
                    }
                    rootpath += BusinessEnums.ToString(plugInType) + ".NVsIndex.Controlling.xml";
                    configFilePath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + rootpath;

                    if (false == System.IO.File.Exists(configFilePath))
                    {
                        throw new ValtevelFachException("XML Datei nicht gefunden: " + rootpath.Replace(@"\", @"/"));
                    }

                    System.Web.HttpContext.Current.Application[appKey] = configFilePath;
                }

                return configFilePath;
            }

            /// <summary>
            /// Liefert die NV-Indizes des Contolling des gegebenen Regelungstypen
            /// </summary>
            private static XElement GetCurrentPlugInControllingNVsIndexFile(BusinessEnums.PlugInType plugInType)
            {
                string appKey = BusinessEnums.ToString(plugInType) + "_ControllingNVsIndex_XMLFile";
                XElement configFile = System.Web.HttpContext.Current.Application[appKey] as XElement;
                if (configFile == null)
                {
                    configFile = XElement.Load(GetCurrentPlugInControllingNVsIndexFilePath(plugInType), LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);
                    System.Web.HttpContext.Current.Application[appKey] = configFile;
                }

                return configFile;
            }

            /// <summary>
            /// Liefert die NV-Indizes des Controlling des aktuellen PlugIns
            /// </summary>
            public static XElement CurrentPlugInControllingNVsIndexFile
            {
                get
                {
                    return GetCurrentPlugInControllingNVsIndexFile(EnvironmentHelper.Session.CurrentPlugInType);
                }
            }
            #endregion

            #region Temp
            public static string AppTempFolderPath
            {
                get
                {
                    // Neither cached nor checked: returns the application root plus Temp, with no
                    // trailing separator, and does not create the folder.
                    string folderPath = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + "Temp";
                    return folderPath;
                }
            }
            #endregion

            #region DirectorApp

            public static string DirectorAppRootPathDatabases
            {
                get
                {
                    // Unlike the file getters, this uses the configured value as it is: it is not
                    // prefixed with the application root and not checked for existence. A missing
                    // or blank setting throws; a value that is found is cached for the whole
                    // application.
                    string appKey = "DirectorApp_RootPath_Databases";
                    string rootPathDatabases = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(rootPathDatabases))
                    {
                        rootPathDatabases = System.Configuration.ConfigurationManager.AppSettings[appKey];
                        if (string.IsNullOrWhiteSpace(rootPathDatabases))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKey), "EnvironmentHelper.Application.DirectorAppRootPathDatabases");
                        }
                        System.Web.HttpContext.Current.Application[appKey] = rootPathDatabases;
                    }
                    return rootPathDatabases;
                }
            }

            private static string DirectorAppFilePathXif
            {
                get
                {
                    // The folder for the DirectorApp device files, relative to the application
                    // root. The getters below append fixed file names to it, so it must end with a
                    // separator.
                    string appKey = "DirectorApp_FilePath_Xif";
                    string filePathXif = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(filePathXif))
                    {
                        filePathXif = System.Configuration.ConfigurationManager.AppSettings[appKey];
                        if (string.IsNullOrWhiteSpace(filePathXif))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: " + appKey), "EnvironmentHelper.Application.DirectorAppFilePathXif");
                        }
                        System.Web.HttpContext.Current.Application[appKey] = filePathXif;
                    }
                    return filePathXif;
                }
            }

            public static string DirectorAppFilePathXifCylenorDL110
            {
                get
                {
                    // Nothing is cached: the file's existence is checked on every read. A missing
                    // file throws a ValtevelFachException whose text comes from message key "28",
                    // formatted with the file name.
                    string filePathXif = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + EnvironmentHelper.Application.DirectorAppFilePathXif + "SL331110EC_03.XIF";
                    if (System.IO.File.Exists(filePathXif) == false)
                    {
                        throw new ValtevelFachException(LanguageKeys.FormatMessageKey("28", true, "SL331110EC_03.XIF"));
                    }
                    return filePathXif;
                }
            }

            /// <summary>
            /// Return FilePathXif for LGATE950_FT
            /// </summary>
            public static string DirectorAppFilePathXifLGATE950_FT
            {
                get
                {
                    // Same pattern as the getter above, with its own fixed .XIF file name.
                    string filePathXif = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + EnvironmentHelper.Application.DirectorAppFilePathXif + "SC133950EC_E1_FT.XIF";
                    if (System.IO.File.Exists(filePathXif) == false)
                    {
                        throw new ValtevelFachException(LanguageKeys.FormatMessageKey("28", true, "SC133950EC_E1_FT.XIF"));
                    }
                    return filePathXif;
                }
            }

            public static string DirectorAppFilePathAppCylenorDL110
            {
                get
                {
                    // Same existence check, for the .APB file in the same folder as the XIF.
                    string filePathXif = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + EnvironmentHelper.Application.DirectorAppFilePathXif + "SL331110EC_03.APB";
                    if (System.IO.File.Exists(filePathXif) == false)
                    {
                        throw new ValtevelFachException(LanguageKeys.FormatMessageKey("28", true, "SL331110EC_03.APB"));
                    }
                    return filePathXif;
                }
            }
            
            /// <summary>
            /// access to databases (without populated nodebricks by the directorapp)
            /// </summary>
            public static BaseLNSDBListe CurrentDirectorAppDatabases
            {
                get
                {
                    // aktuelle Nodebricks holen
                    BaseLNSDBListe nodebricks = System.Web.HttpContext.Current.Application["CurrentDirectorAppDatabases"] as BaseLNSDBListe;
                    // On a cache miss, the application-wide base tech object is passed by ref to
                    // GetCylenorDLDatabases and written back afterwards, so any object the call
                    // creates or replaces is kept for later calls. The list is cached only when it
                    // has at least one entry; an empty result is returned but queried again on the
                    // next read.
                    if (nodebricks == null)
                    {
                        object baseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
                        nodebricks = BaseLNSDatabase.GetCylenorDLDatabases(ref baseTechApplication);
                        EnvironmentHelper.Application.CurrentBaseTechApplication = baseTechApplication;

                        if (nodebricks.Count() > 0)
                        {
                            System.Web.HttpContext.Current.Application["CurrentDirectorAppDatabases"] = nodebricks;
                        }
                    }
                    return nodebricks;
                }
                set
                {
                    // The setter only clears. Assigning null removes the cached list so the next
                    // read queries again; any non-null value is ignored and not stored.
                    if (value == null)
                    {
                        System.Web.HttpContext.Current.Application.Remove("CurrentDirectorAppDatabases");
                    }
                }
            }
            #endregion

            #region Credentials

            /// <summary>
            /// Liefert den Wert für SecureMode für den gewählten Regelungstypen (aus der web.config)
            /// </summary>
            private static bool CurrentPlugInSecureMode
            {
                get
                {
                    // Uses the cached bool from application state if there is one; otherwise it
                    // reads PlugIns_SecureMode from web.config, which must be true or false in any
                    // letter case. Anything else, including a missing key, throws; "TRUE" yields
                    // true. The result is written back on every read.
                    string appKey = "SecureMode";
                    bool result = false;
                    object securemode = System.Web.HttpContext.Current.Application[appKey];
                    if (securemode != null && securemode is bool)
                    {
                        result = (bool)securemode;
                    }
                    else
                    {
                        string tmpSecureMode = System.Configuration.ConfigurationManager.AppSettings["PlugIns_SecureMode"];
                        if (string.IsNullOrWhiteSpace(tmpSecureMode) || (tmpSecureMode.ToLower().Equals(bool.TrueString.ToLower()) == false && tmpSecureMode.ToLower().Equals(bool.FalseString.ToLower()) == false))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: PlugIns_SecureMode"), "EnvironmentHelper.Application.CurrentPlugInSecureMode");
                        }
                        result = System.Convert.ToBoolean(tmpSecureMode);
                    }
                    System.Web.HttpContext.Current.Application[appKey] = result;

                    return result;
                }
            }
            #endregion

            #region ManualPath

            /// <summary>
            /// Liefert den Wert Manual_FilePath für den gewählten Regelungstypen (aus der web.config)
            /// </summary>
            public static string CurrentManualPath
            {
                get
                {
                    // The configured manual path is prefixed with the application root and cached;
                    // the file or folder itself is not checked.
                    string appKey = "Manual_FilePath";
                    string result = System.Web.HttpContext.Current.Application[appKey] as string;
                    if (string.IsNullOrWhiteSpace(result))
                    {
                        result = System.Configuration.ConfigurationManager.AppSettings["PlugIns_FilePath_Manual"];
                        if (string.IsNullOrWhiteSpace(result))
                        {
                            throw ValtevelException.CreateValtevelException(new ValtevelTechException("Key in Config-Datei nicht gefunden: PlugIns_FilePath_Manual"), "EnvironmentHelper.Application.CurrentManualPath");
                        }
                        result = System.Web.HttpContext.Current.Request.PhysicalApplicationPath + result;
                        System.Web.HttpContext.Current.Application[appKey] = result;
                    }

                    return result;
                }
            }
            #endregion

            #region PlugInPartialCopyMaxDeviceCount
            /// <summary>
            /// Liefert den Wert für die max.Mengenrestriktion für PartialCopy
            /// </summary>
            public static byte CurrentPlugInPartialCopyMaxDeviceCount
            {
                get
                {
                    // byte.TryParse sets result to 0 when it fails, so a missing, non-numeric or
                    // out-of-range setting such as "300" becomes 0 and is cached as 0 for the
                    // whole application. Valid values run from 0 to 255.
                    string appKey = "PartialCopyMaxDeviceCount";
                    byte result = 0;
                    object partialCopyMaxDeviceCount = System.Web.HttpContext.Current.Application[appKey];
                    if (partialCopyMaxDeviceCount != null && partialCopyMaxDeviceCount is byte)
                    {
                        result = (byte)partialCopyMaxDeviceCount;
                    }
                    else
                    {
                        byte.TryParse(System.Configuration.ConfigurationManager.AppSettings["PlugIns_PartialCopyMaxDeviceCount"], out result);
                    }
                    System.Web.HttpContext.Current.Application[appKey] = result;

                    return result;
                }
            }
            #endregion

            #region PlugInCredentialsActivated

            /// <summary>
            /// Liefert den Wert für PlugInCredentialsActivated für den gewählten Regelungstypen (aus der web.config)
            /// </summary>
            public static bool CurrentPlugInCredentialsActivated
            {
                get
                {
                    // bool.TryParse accepts True or False in any letter case; anything else leaves
                    // false. Whatever comes out is cached, so later edits to web.config are not
                    // seen while application state keeps the entry.
                    string appKey = "CredentialsActivated";
                    bool result = false;
                    object plugInCredentialsActivated = System.Web.HttpContext.Current.Application[appKey];
                    if (plugInCredentialsActivated != null && plugInCredentialsActivated is bool)
                    {
                        result = (bool)plugInCredentialsActivated;
                    }
                    else
                    {
                        bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["PlugIns_CredentialsActivated"], out result);
                    }
                    System.Web.HttpContext.Current.Application[appKey] = result;

                    return result;
                }
            }
            #endregion

            #region PlugInCredentialsEncrypted
            /// <summary>
            /// Liefert den Wert für PlugInCredentialsEncrypted für den gewählten Regelungstypen (aus der web.config)
            /// </summary>
            public static bool CurrentPlugInCredentialsEncrypted
            {
                get
                {
                    // Follows the same rules as CurrentPlugInCredentialsActivated; both values
                    // feed LoginProfile.Create through Session.LoggedUser.
                    string appKey = "CredentialsEncrypted";
                    bool result = false;
                    object plugInCredentialsEncrypted = System.Web.HttpContext.Current.Application[appKey];
                    if (plugInCredentialsEncrypted != null && plugInCredentialsEncrypted is bool)
                    {
                        result = (bool)plugInCredentialsEncrypted;
                    }
                    else
                    {
                        bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["PlugIns_CredentialsEncrypted"], out result);
                    }
                    System.Web.HttpContext.Current.Application[appKey] = result;

                    return result;
                }
            }
            #endregion

            #region PlugInCredentialsDecryptionTolerance
            /// <summary>
            /// Liefert den Wert für PlugInCredentialsDecryptionTolerance für den gewählten Regelungstypen (aus der web.config)
            /// </summary>
            public static UInt16 CurrentPlugInCredentialsDecryptionTolerance
            {
                get
                {
                    // Defaults to 1. UInt16.TryParse sets result to 0 on failure, so the failure
                    // branch sets 1 again: "abc" or "70000" give 1, while an explicit "0" is kept
                    // as 0.
                    string appKey = "CredentialsDecryptionTolerance";
                    UInt16 result = 1;
                    object plugInCredentialsDecryptionTolerance = System.Web.HttpContext.Current.Application[appKey];
                    if (plugInCredentialsDecryptionTolerance != null && plugInCredentialsDecryptionTolerance is UInt16)
                    {
                        result = (UInt16)plugInCredentialsDecryptionTolerance;
                    }
                    else if (UInt16.TryParse(System.Configuration.ConfigurationManager.AppSettings["PlugIns_CredentialsDecryptionTolerance"], out result) == false)
                    {
                        result = 1;
                    }
                    System.Web.HttpContext.Current.Application[appKey] = result;

                    return result;
                }
            }
            #endregion
            #region PlugInLoadState
            /// <summary>
            /// Liefert die Liste der momentan geladenen plugins.
            /// </summary>
            public static LoadedPluginListe CurrentLoadedPlugins
            {
                get
                {
                    // One list for the whole application, created on first use; the load, refresh
                    // and unload of every session all work on this same instance. After null is
                    // assigned through the setter, the next read creates a new list.
                    string appKey = "CurrentLoadedPlugins";
                    LoadedPluginListe result = System.Web.HttpContext.Current.Application[appKey] as LoadedPluginListe;
                    if (result == null)
                    {
                        result = LoadedPluginListe.Create();
                        System.Web.HttpContext.Current.Application[appKey] = result;
                    }

                    return result;
                }
                set
                {
                    System.Web.HttpContext.Current.Application["CurrentLoadedPlugins"] = value;
                }
            }

            /// <summary>
            /// Liefert den Wert für PlugInNoActivityTimeout für den gewählten Regelungstypen (aus der web.config)
            /// </summary>
            public static UInt16 PlugInNoActivityTimeout
            {
                get
                {
                    // Defaults to 1 when PlugIns_NoActivityTimeout is missing or not a UInt16,
                    // with the same reset after a failed TryParse as the decryption tolerance. The
                    // result is cached.
                    string appKey = "PlugInNoActivityTimeout";
                    UInt16 result = 1;
                    object plugInNoActivityTimeout = System.Web.HttpContext.Current.Application[appKey];
                    if (plugInNoActivityTimeout != null && plugInNoActivityTimeout is UInt16)
                    {
                        result = (UInt16)plugInNoActivityTimeout;
                    }
                    else if (UInt16.TryParse(System.Configuration.ConfigurationManager.AppSettings["PlugIns_NoActivityTimeout"], out result) == false)
                    {
                        result = 1;
                    }
                    System.Web.HttpContext.Current.Application[appKey] = result;

                    return result;
                }
            }

            /// <summary>
            /// Liefert den Wert für PlugInPolling für den gewählten Regelungstypen (aus der web.config)
            /// </summary>
            public static UInt16 PlugInPollingInterval
            {
                get
                {
                    // Same pattern, with a default of 5 for PlugIns_PollingInterval.
                    string appKey = "PlugInPollingInterval";
                    UInt16 result = 5;
                    object plugInPollingInterval = System.Web.HttpContext.Current.Application[appKey];
                    if (plugInPollingInterval != null && plugInPollingInterval is UInt16)
                    {
                        result = (UInt16)plugInPollingInterval;
                    }
                    else if (UInt16.TryParse(System.Configuration.ConfigurationManager.AppSettings["PlugIns_PollingInterval"], out result) == false)
                    {
                        result = 5;
                    }
                    System.Web.HttpContext.Current.Application[appKey] = result;

                    return result;
                }
            }

            /// <summary>
            /// Liefert den Wert für PlugInOnLoadIgnoreClientIP für den gewählten Regelungstypen (aus der web.config)
            /// </summary>
            public static bool CurrentPlugInOnLoadIgnoreClientIP
            {
                get
                {
                    // bool.TryParse of PlugIns_OnLoadIgnoreClientIP, false by default, cached in
                    // application state.
                    string appKey = "OnLoadIgnoreClientIP";
                    bool result = false;
                    object plugInOnLoadIgnoreClientIP = System.Web.HttpContext.Current.Application[appKey];
                    if (plugInOnLoadIgnoreClientIP != null && plugInOnLoadIgnoreClientIP is bool)
                    {
                        result = (bool)plugInOnLoadIgnoreClientIP;
                    }
                    else
                    {
                        bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["PlugIns_OnLoadIgnoreClientIP"], out result);
                    }
                    System.Web.HttpContext.Current.Application[appKey] = result;

                    return result;
                }
            }

            /// <summary>
            /// Liefert den Wert für AllowRestrictedPluginLoad für den gewählten Regelungstypen (aus der web.config)
            /// </summary>
            public static bool CurrentAllowRestrictedPluginLoad
            {
                get
                {
                    // Decides whether InitPlugInEnvironment consults CurrentLoadedPlugins. False,
                    // the default for a missing or non-boolean PlugIns_AllowRestrictedLoad, lets
                    // every plug-in start load.
                    string appKey = "AllowRestrictedLoad";
                    bool result = false;
                    object plugInAllowRestrictedPluginLoad = System.Web.HttpContext.Current.Application[appKey];
                    if (plugInAllowRestrictedPluginLoad != null && plugInAllowRestrictedPluginLoad is bool)
                    {
                        result = (bool)plugInAllowRestrictedPluginLoad;
                    }
                    else
                    {
                        bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["PlugIns_AllowRestrictedLoad"], out result);
                    }
                    System.Web.HttpContext.Current.Application[appKey] = result;

                    return result;
                }
            }
            #endregion

            #endregion
        }
        #endregion

        #region public static class Session

        /// <summary>
        /// Kapselung der Methoden für Zugriffe auf das Session-Objekt
        /// </summary>
        public static class Session
        {
            #region Language

            /// <summary>
            /// Ermittlung des CurrentInitParams-Objekt
            /// </summary>
            public static NameValueCollection CurrentInitParams
            {
                get
                {
                    // Throws instead of returning null, with a message that points to an expired
                    // session. Every path that needs the init params, such as path rewriting,
                    // unload, refresh and LoggedUser, therefore fails at once if
                    // InitPlugInEnvironment has not run in this session.
                    string key = "CurrentInitParams";
                    NameValueCollection result = System.Web.HttpContext.Current.Session[key] as NameValueCollection;
                    if (result == null)
                    {
                        throw ValtevelException.CreateValtevelException(new ValtevelTechException("CurrentInitParams ist null. Möglicherweise ist die Session abgelaufen."), "EnvironmentHelper.Session.CurrentInitParams");
                    }

                    return result;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentInitParams"] = value;
                }
            }

            /// <summary>
            /// Ermittlung der aktuellen Sprache
            /// </summary>
            public static Enums.Language CurrentLanguage
            {
                get
                {
                    // Falls back to German when nothing, or a value of another type, is stored,
                    // and stores that default so later reads find it.
                    Enums.Language wert;
                    object obj = System.Web.HttpContext.Current.Session["CurrentLanguage"];
                    if (obj != null && obj is Enums.Language)
                    {
                        wert = (Enums.Language)obj;
                    }
                    else
                    {
                        wert = Enums.Language.German;
                        System.Web.HttpContext.Current.Session["CurrentLanguage"] = wert;
                    }

                    return wert;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentLanguage"] = value;
                }
            }
            #endregion

            #region BoTechType
            /// <summary>
            /// Liefert den aktuellen plugInType (muss gesetzt sein)
            /// </summary>
            public static BusinessEnums.PlugInType CurrentPlugInType
            {
                get
                {
                    // Throws both when nothing is stored and when None is stored, so no reader
                    // ever receives None. The setter accepts None, which is why callers that
                    // switch types restore a value they captured earlier.
                    BusinessEnums.PlugInType wert = BusinessEnums.PlugInType.None;
                    object obj = System.Web.HttpContext.Current.Session["CurrentPlugInType"];
                    if (obj != null && obj is BusinessEnums.PlugInType)
                    {
                        wert = (BusinessEnums.PlugInType)obj;
                    }
                    if (wert.Equals(BusinessEnums.PlugInType.None))
                    {
                        throw ValtevelException.CreateValtevelException(new ValtevelTechException("CurrentPlugInType ist unbekannt."), "EnvironmentHelper.Session.CurrentPlugInType");
                    }

                    return wert;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentPlugInType"] = value;
                }
            }

            /// <summary>
            /// Liefert den aktuellen techType (wenn nicht gesetzt, wird LCA_SQLite zurückgegeben)
            /// </summary>
            public static BusinessEnums.TechType CurrentTechType
            {
                get
                {
                    // Defaults to LNS without storing it. Only LNS makes CurrentPlugInConfigData
                    // and FunctionsFile return data.
                    BusinessEnums.TechType wert = BusinessEnums.TechType.LNS;
                    object obj = System.Web.HttpContext.Current.Session["CurrentTechType"];
                    if (obj != null && obj is BusinessEnums.TechType)
                    {
                        wert = (BusinessEnums.TechType)obj;
                    }

                    return wert;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentTechType"] = value;
                }
            }
            #endregion

            #region CommandID

            /// <summary>
            /// Liefert die aktuelle CommandID
            /// </summary>
            public static ConstCommandIds CurrentCommandID
            {
                get
                {
                    // Defaults to IDNichtDefiniert when no command id of the right type has been
                    // stored in this session.
                    ConstCommandIds wert = ConstCommandIds.IDNichtDefiniert;
                    object obj = System.Web.HttpContext.Current.Session["CurrentCommandID"];
                    if (obj != null && obj is ConstCommandIds)
                    {
                        wert = (ConstCommandIds)obj;
                    }

                    return wert;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentCommandID"] = value;
                }
            }
            #endregion

            #region BaseTechsession
            /// <summary>
            /// Liefert die aktuelle BaseTechSession
            /// </summary>
            public static object CurrentBaseTechSession
            {
                get
                {
                    // A session slot with no default. GetSpaceComfortController and
                    // GetCopyDataNodeList pass its value on to their list loaders.
                    return System.Web.HttpContext.Current.Session["CurrentBaseTechSession"];
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentBaseTechSession"] = value;
                }
            }
            #endregion

            #region Businessobjekt

            /// <summary>
            /// Liefert das aktuelle Businessobjekt
            /// </summary>
            public static object CurrentBusinessObject
            {
                get
                {
                    return System.Web.HttpContext.Current.Session["CurrentBusinessObject"];
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentBusinessObject"] = value;
                }
            }
            #endregion

            #region CalibrationObject

            /// <summary>
            /// Liefert das aktuelle CalibrationObject
            /// </summary>
            public static object CurrentCalibrationObject
            {
                get
                {
                    return System.Web.HttpContext.Current.Session["CurrentCalibrationObject"];
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentCalibrationObject"] = value;
                }
            }
            #endregion

            #region SCC

            /// <summary>
            /// Liefert den aktuellen SpaceComfortController (von den Einstellungen)
            /// </summary>
            public static SpaceComfortControllerConfigurationBusiness CurrentSpaceComfortController
            {
                get
                {
                    // Filled by SwitchBusinessObjectToFunction whenever it builds an SCC object;
                    // GetSpaceComfortController does not set it.
                    return System.Web.HttpContext.Current.Session["CurrentSpaceComfortController"] as SpaceComfortControllerConfigurationBusiness;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentSpaceComfortController"] = value;
                }
            }

            #endregion

            #region CurrentFilter

            /// <summary>
            /// aktueller Filter
            /// </summary>
            public static string CurrentFilter
            {
                get
                {
                    // May be null; the ProgramID queries in this class then search for "[]".
                    return System.Web.HttpContext.Current.Session["CurrentFilter"] as string;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentFilter"] = value;
                }
            }

            /// <summary>
            /// ist der aktueller Filter ein neuer
            /// </summary>
            public static bool CurrentFilterIsNew
            {
                get
                {
                    // True for every filter except one fixed value. A null filter makes this
                    // throw, because Equals is called on it.
                    return (false == EnvironmentHelper.Session.CurrentFilter.Equals("9000E65500C00402"));
                }
            }
            #endregion

            #region CurrentEntitiesDiscrepanciesState

            /// <summary>
            /// aktueller EntitiesDiscrepanciesState (download)
            /// </summary>
            public static EntitiesDiscrepanciesState CurrentEntitiesDiscrepanciesState
            {
                get
                {
                    return System.Web.HttpContext.Current.Session["CurrentEntitiesDiscrepanciesState"] as EntitiesDiscrepanciesState;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentEntitiesDiscrepanciesState"] = value;
                }
            }
            #endregion

            #region btnSpecialConfig

            /// <summary>
            /// Ermittelt die Liste der zu versteckenden Tabs
            /// </summary>
            /// <param name="tabContainerID"></param>
            /// <returns></returns>
            public static List<String> CurrentHiddenTabsMain(string tabContainerID)
            {
                // Only one list is kept per session, under a key that does not include
                // tabContainerID, so once a list is cached it is returned for any argument. It is
                // cached only when a matching ControlID with a non-blank SubControlID exists;
                // otherwise the file is queried again on each call.
                List<string> hiddenTabs = System.Web.HttpContext.Current.Session["CurrentHiddenTabsMain"] as List<string>;
                if (hiddenTabs == null)
                {
                    var queryResults = from p in EnvironmentHelper.Application.CurrentPlugInConfigElementsFile.Elements()
                                       where p.Attribute("ProgramID").Value.Contains("[" + CurrentFilter + "]") select p;
                    if (queryResults.Any())
                    {
                        queryResults = from p in queryResults.Elements()
                                       where p.Attribute("ControlID").Value.Equals(tabContainerID) select p;
                        if (queryResults.Any())
                        {
                            // The first element whose ControlID matches wins. Its SubControlID
                            // holds the tab ids: "tab1,tab2" becomes a two-item list through
                            // ConvertCommaSeparatedValuesToList.
                            string tabs = queryResults.First().Attribute("SubControlID").Value;
                            if (string.IsNullOrWhiteSpace(tabs) == false)
                            {
                                hiddenTabs = BusinessUtilities.ConvertCommaSeparatedValuesToList(tabs);

                                System.Web.HttpContext.Current.Session["CurrentHiddenTabsMain"] = hiddenTabs;
                            }
                        }
                    }
                }
                if (hiddenTabs == null)
                {
                    // The empty fallback list is not stored, so anything a caller adds to it is
                    // lost.
                    hiddenTabs = new List<string>();
                }
                return hiddenTabs;
            }

            /// <summary>
            /// Liste der zu versteckenden Tabs (von valteVel-Box automatisch versteckt; nicht durch User)
            /// </summary>
            public static List<string> CurrentHiddenTabsSpec
            {
                get
                {
                    // Created and stored on first read, so callers can add to the returned list in
                    // place and the change stays in the session.
                    List<string> result = System.Web.HttpContext.Current.Session["CurrentHiddenTabsSpec"] as List<string>;
                    if (result == null)
                    {
                        result = new List<string>();
                        System.Web.HttpContext.Current.Session["CurrentHiddenTabsSpec"] = result;
                    }

                    return result;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentHiddenTabsSpec"] = value;
                }
            }

            /// <summary>
            /// Liste der zu versteckenden Tabs, welche sich jetzt von "Autorisierungsebenen" anstatt von der config datei ableitet.
            /// "Main" tab can't set to not accessible.
            /// </summary>
            public static List<string> CurrentHiddenTabsByAccessPermission
            {
                get
                {
                    // The same lazy, in-place list as CurrentHiddenTabsSpec, under its own session
                    // key.
                    List<string> result = System.Web.HttpContext.Current.Session["CurrentHiddenTabsByAccessPermission"] as List<string>;
                    if (result == null)
                    {
                        result = new List<string>();
                        System.Web.HttpContext.Current.Session["CurrentHiddenTabsByAccessPermission"] = result;
                    }

                    return result;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentHiddenTabsByAccessPermission"] = value;
                }
            }

            public static List<string> GetHiddenControls()
            {
                // Collects the ControlID of every child with a blank SubControlID in the blocks
                // that match the filter; the tab lists use the non-blank SubControlID values
                // instead. Nothing is cached. Any failure inside the try is rethrown wrapped in a
                // ValtevelTechException, including a missing elements file or a missing attribute.
                List<string> results = new List<string>();
                try
                {
                    var queryResults = from p in EnvironmentHelper.Application.CurrentPlugInConfigElementsFile.Elements()
                                       where p.Attribute("ProgramID").Value.Contains("[" + CurrentFilter + "]") select p;
                    if (queryResults.Any())
                    {
                        queryResults = from p in queryResults.Elements()
                                       where string.IsNullOrWhiteSpace(p.Attribute("SubControlID").Value) select p;
                        if (queryResults.Any())
                        {
                            foreach (XElement element in queryResults)
                            {
                                results.Add(element.Attribute("ControlID").Value);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Collection-Bearbeitung", ex), "EnvironmentHelper.Session.GetHiddenControls");
                }

                return results;
            }
            #endregion

            #region CompatibleDevices

            /// <summary>
            /// Liefert die aktuelle CompatibleDevices
            /// </summary>
            public static CompatibleDeviceListe CurrentCompatibleDevices
            {
                get
                {
                    CompatibleDeviceListe compatibleDevices = System.Web.HttpContext.Current.Session["CurrentCompatibleDevices"] as CompatibleDeviceListe;
                    string filterDeviceID = EnvironmentHelper.Session.CurrentFilter;
                    BusinessEnums.PlugInType filterPlugInType = EnvironmentHelper.Session.CurrentPlugInType;
                    // Rebuilt whenever the cached list targets a different device filter or
                    // plug-in type from the one the session now holds; switching the filter from A
                    // to B forces a new CompatibleDeviceListe.Get. Once a list is cached, a null
                    // filter throws, because Equals is called on it.
                    if (compatibleDevices == null || filterDeviceID.Equals(compatibleDevices.TargetDeviceID) == false || filterPlugInType.Equals(compatibleDevices.TargetPlugInType) == false)
                    {
                        compatibleDevices = CompatibleDeviceListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Application.CurrentPlugInConfigData, filterDeviceID, filterPlugInType);
                        System.Web.HttpContext.Current.Session["CurrentCompatibleDevices"] = compatibleDevices;
                    }

                    return compatibleDevices;
                }
            }

            #endregion

            #region CopyData

            /// <summary>
            /// Liefert die Collection der aktuellen CopyDataNodeList
            /// </summary>
            public static NodeListe GetCopyDataNodeList(string filterID)
            {
                string key = "CopyDataNodeList";
                NodeListe nodeList = System.Web.HttpContext.Current.Session[key] as NodeListe;
                // filterID matters only on the first build. After that the list is cached without
                // it and returned for any filterID until ClearCopyDataNodeList removes it. For
                // device plug-in types, the GeneralThisDevice entry is removed from the partner
                // node types before the list is built.
                if (nodeList == null)
                {
                    Dictionary<string, string> partnerNodeTypes = LanguageManager.GetMessageCollection(filterID, true);
                    if (BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType))
                    {
                        partnerNodeTypes.Remove(BusinessEnums.ToString(BusinessEnums.NodeType.GeneralThisDevice));
                    }

                    nodeList = NodeListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, partnerNodeTypes);
                    System.Web.HttpContext.Current.Session[key] = nodeList;
                }

                return nodeList;
            }

            /// <summary>
            /// Entfernt die Collection der aktuellen CopyDataNodeList
            /// </summary>
            public static void ClearCopyDataNodeList()
            {
                System.Web.HttpContext.Current.Session.Remove("CopyDataNodeList");
            }

            /// <summary>
            /// Liefert die Collection der aktuellen CopyDataTargetNodes
            /// </summary>
            public static NodeListe CopyDataTargetNodes
            {
                get
                {
                    return System.Web.HttpContext.Current.Session["CopyDataTargetNodes"] as NodeListe;
                }
                set
                {
                    const string sessionkey = "CopyDataTargetNodes";
                    // Null removes the key instead of storing null, and reads return null either
                    // way. The other copy-data setters below follow the same rule.
                    if (value != null)
                    {
                        System.Web.HttpContext.Current.Session[sessionkey] = value;
                    }
                    else
                    {
                        System.Web.HttpContext.Current.Session.Remove(sessionkey);
                    }
                }
            }

            /// <summary>
            /// Liefert die Collection der aktuelle selektierten CopyDataTargetNodes
            /// </summary>
            public static NodeListe CopyDataSelectedTargetNodes
            {
                get
                {
                    return System.Web.HttpContext.Current.Session["CopyDataSelectedTargetNodes"] as NodeListe;
                }
                set
                {
                    const string sessionkey = "CopyDataSelectedTargetNodes";
                    if (value != null)
                    {
                        System.Web.HttpContext.Current.Session[sessionkey] = value;
                    }
                    else
                    {
                        System.Web.HttpContext.Current.Session.Remove(sessionkey);
                    }
                }
            }

            /// <summary>
            /// Liefert die Collection der aktuellen CopyDataCopiedEntities
            /// </summary>
            public static CopiedEntityListe CopyDataCopiedEntities
            {
                get
                {
                    return System.Web.HttpContext.Current.Session["CopyDataCopiedEntities"] as CopiedEntityListe;
                }
                set
                {
                    const string sessionkey = "CopyDataCopiedEntities";
                    if (value != null)
                    {
                        System.Web.HttpContext.Current.Session[sessionkey] = value;
                    }
                    else
                    {
                        System.Web.HttpContext.Current.Session.Remove(sessionkey);
                    }
                }
            }

            #endregion

            #region BindingsTargetNodes

            /// <summary>
            /// Liefert die Collection der aktuellen BindingTargetNodes
            /// </summary>
            public static NodeListe GetBindingsTargetNodes(BusinessEnums.LMOType bindingsLMOType)
            {
                // One entry per LMO type. The key is BindingsTargetNodes_ plus
                // BusinessEnums.ToString(type, true), so the lists for different types never
                // overwrite each other.
                return System.Web.HttpContext.Current.Session["BindingsTargetNodes_" + BusinessEnums.ToString(bindingsLMOType, true)] as NodeListe;
            }

            /// <summary>
            /// Setzt die Collection der aktuellen BindingTargetNodes
            /// </summary>
            public static void SetBindingsTargetNodes(BusinessEnums.LMOType bindingsLMOType, NodeListe value)
            {
                string sessionkey = "BindingsTargetNodes_" + BusinessEnums.ToString(bindingsLMOType, true);
                // Null removes only that type's entry and leaves the lists of other LMO types in
                // place.
                if (value != null)
                {
                    System.Web.HttpContext.Current.Session[sessionkey] = value;
                }
                else
                {
                    System.Web.HttpContext.Current.Session.Remove(sessionkey);
                }
            }
            #endregion

            #region Protocol

            public static ProtocolListe CurrentProtocol
            {
                get
                {
                    string appKey = "CurrentProtocol";
                    ProtocolListe result = System.Web.HttpContext.Current.Session[appKey] as ProtocolListe;
                    // Created on first read and kept in the session. If null is assigned, the next
                    // read creates a new list, so the getter never returns null.
                    if (result == null)
                    {
                        result = ProtocolListe.Create();
                        System.Web.HttpContext.Current.Session[appKey] = result;
                    }

                    return result;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentProtocol"] = value;
                }
            }

            #endregion

            #region LoggedUser

            internal static LoginProfile LoggedUser
            {
                get
                {
                    string key = "LoggedUser";
                    LoginProfile result = System.Web.HttpContext.Current.Session[key] as LoginProfile;
                    // Built once per session from the "uc" init parameter, the three credential
                    // settings from application state and the full web.config appSettings, then
                    // cached. Reading it throws if the init params are missing, which makes
                    // SwitchBusinessObjectToFunction and GetSpaceComfortController depend on
                    // InitPlugInEnvironment having run.
                    if (result == null)
                    {
                        result = LoginProfile.Create(CurrentInitParams["uc"],
                                                            EnvironmentHelper.Application.CurrentPlugInCredentialsActivated,
                                                            EnvironmentHelper.Application.CurrentPlugInCredentialsEncrypted,
                                                            EnvironmentHelper.Application.CurrentPlugInCredentialsDecryptionTolerance,
                                                            System.Configuration.ConfigurationManager.AppSettings);
                        System.Web.HttpContext.Current.Session[key] = result;
                    }

                    return result;
                }
            }
            #endregion

            #region States of Components

            #region States of Components (Data)

            private static Dictionary<string, bool> DataEnabledComponents
            {
                get
                {
                    string key = "DataEnabledComponents";
                    Dictionary<string, bool> controlsEnabled = System.Web.HttpContext.Current.Session[key] as Dictionary<string, bool>;
                    // Created lazily per session. AddDataEnabledComponent and
                    // IsDataEnabledComponent go through this getter each time, so they always work
                    // on the stored dictionary.
                    if (controlsEnabled == null)
                    {
                        controlsEnabled = new Dictionary<string, bool>();
                        System.Web.HttpContext.Current.Session[key] = controlsEnabled;
                    }

                    return controlsEnabled;
                }
            }

            internal static void AddDataEnabledComponent(string componentID, bool enabled)
            {
                // Inserts or overwrites: registering the same component id twice keeps the last
                // value instead of throwing, as Dictionary.Add would.
                if (DataEnabledComponents.ContainsKey(componentID))
                {
                    DataEnabledComponents[componentID] = enabled;
                }
                else
                {
                    DataEnabledComponents.Add(componentID, enabled);
                }
            }

            internal static void ClearDataEnabledComponents()
            {
                // Clears the dictionary in place, so the session keeps the same instance.
                DataEnabledComponents.Clear();
            }

            internal static bool IsDataEnabledComponent(string componentID)
            {
                // Ids that were never registered count as disabled.
                bool result = false;
                if (DataEnabledComponents.ContainsKey(componentID))
                {
                    result = DataEnabledComponents[componentID];
                }

                return result;
            }
            #endregion

            #region States of Components (Visible)

            private static Dictionary<string, bool> VisibleStateComponents
            {
                get
                {
                    string key = "VisibleStateComponents";
                    Dictionary<string, bool> controlsEnabled = System.Web.HttpContext.Current.Session[key] as Dictionary<string, bool>;
                    if (controlsEnabled == null)
                    {
                        controlsEnabled = new Dictionary<string, bool>();
                        System.Web.HttpContext.Current.Session[key] = controlsEnabled;
                    }

                    return controlsEnabled;
                }
            }

            internal static void AddVisibleStateComponent(string componentID, bool visible)
            {
                // Same insert-or-overwrite rule as the data-enabled states.
                if (VisibleStateComponents.ContainsKey(componentID))
                {
                    VisibleStateComponents[componentID] = visible;
                }
                else
                {
                    VisibleStateComponents.Add(componentID, visible);
                }
            }

            internal static void ClearVisibleStateComponents()
            {
                VisibleStateComponents.Clear();
            }

            internal static bool IsVisibleStateComponent(string componentID)
            {
                // Ids that were never registered count as not visible.
                bool result = false;
                if (VisibleStateComponents.ContainsKey(componentID))
                {
                    result = VisibleStateComponents[componentID];
                }

                return result;
            }
            #endregion
            #endregion

            #region InitState
            public static bool CurrentPlugInStopKeepSessionAlive
            {
                get
                {
                    // A false value is stored by removing the key, and a missing key reads as
                    // false, so the session only ever holds true.
                    string appKey = "StopKeepSessionAlive";
                    bool result = false;
                    object tmp = System.Web.HttpContext.Current.Session[appKey];
                    if (tmp != null && tmp is bool)
                    {
                        result = (bool)tmp;
                    }
                    return result;
                }
                set
                {
                    string appKey = "StopKeepSessionAlive";
                    if (value)
                    {
                        System.Web.HttpContext.Current.Session[appKey] = value;
                    }
                    else
                    {
                        System.Web.HttpContext.Current.Session.Remove(appKey);
                    }
                }
            }

            public static bool CurrentPlugInInitDone
            {
                get
                {
                    // Same storage rule; both init methods set it once their session values are in
                    // place.
                    string appKey = "PlugInInitDone";
                    bool result = false;
                    object tmp = System.Web.HttpContext.Current.Session[appKey];
                    if (tmp != null && tmp is bool)
                    {
                        result = (bool)tmp;
                    }
                    return result;
                }
                set
                {
                    string appKey = "PlugInInitDone";
                    if (value)
                    {
                        System.Web.HttpContext.Current.Session[appKey] = value;
                    }
                    else
                    {
                        System.Web.HttpContext.Current.Session.Remove(appKey);
                    }
                }
            }
            #endregion

            #region Controlled PlugIns

            public static SoftwareConfigurationObjectListe CurrentSoftwareConfigurationObjectListe
            {
                get
                {
                    // Filled lazily by GetSpaceComfortController and read by
                    // CurrentPlugInConfigData for device types, which get null until something
                    // stores it.
                    return System.Web.HttpContext.Current.Session["CurrentSoftwareConfigurationObjectListe"] as SoftwareConfigurationObjectListe;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentSoftwareConfigurationObjectListe"] = value;
                }
            }
            #endregion

            #region ImportParams

            /// <summary>
            /// Liefert die Collection der aktuellen "ImportParams"; this is only used for the controlled case to define explicitely the CommandIDs that should be copied importable
            /// </summary>
            public static IEnumerable<XElement> CurrentImportParams
            {
                get
                {
                    // Null removes the entry. The stored sequence is returned exactly as it was
                    // assigned, so a lazy query stored here runs again on each enumeration.
                    return System.Web.HttpContext.Current.Session["CurrentImportParams"] as IEnumerable<XElement>;
                }
                set
                {
                    const string sessionkey = "CurrentImportParams";
                    if (value != null)
                    {
                        System.Web.HttpContext.Current.Session[sessionkey] = value;
                    }
                    else
                    {
                        System.Web.HttpContext.Current.Session.Remove(sessionkey);
                    }
                }
            }
            #endregion

            #region CurrentSelectedDevices

            /// <summary>
            /// Liefert die aktuelle Liste der CurrentSelectedDevices (selektierte Geräteadressen an verschiedenen Bereichen)
            /// </summary>
            public static List<String> CurrentSelectedDevices
            {
                get
                {
                    // Created on first read, like the hidden-tab lists. Assigning null removes it,
                    // so the next read starts with a new empty list.
                    List<string> result = System.Web.HttpContext.Current.Session["CurrentSelectedDevices"] as List<string>;
                    if (result == null)
                    {
                        result = new List<string>();
                        System.Web.HttpContext.Current.Session["CurrentSelectedDevices"] = result;
                    }

                    return result;
                }
                set
                {
                    if (value == null)
                    {
                        System.Web.HttpContext.Current.Session.Remove("CurrentSelectedDevices");
                    }
                    else
                    {
                        System.Web.HttpContext.Current.Session["CurrentSelectedDevices"] = value;
                    }
                }
            }

            /// <summary>
            /// Liefert die aktuelle Action für CurrentSelectedDevices 
            /// </summary>
            public static Enums.MenuDevicesActions CurrentSelectedDevicesAction
            {
                get
                {
                    // Defaults to None when nothing of the right type is stored.
                    Enums.MenuDevicesActions result = Enums.MenuDevicesActions.None;
                    object obj = System.Web.HttpContext.Current.Session["CurrentSelectedDevicesAction"];
                    if (obj != null && obj is Enums.MenuDevicesActions)
                    {
                        result = (Enums.MenuDevicesActions)obj;
                    }

                    return result;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentSelectedDevicesAction"] = value;
                }
            }

            /// <summary>
            /// Liefert die aktuelle Protokollierung für Aktionen über multiple Geräte
            /// </summary>
            public static ProtocolListe CurrentProtocolMultipleDevicesAction
            {
                get
                {
                    // Created lazily. The setter acts only on null, removing the entry so the next
                    // read starts a new protocol list; any non-null value is ignored.
                    ProtocolListe result = System.Web.HttpContext.Current.Session["CurrentProtocolMultipleDevicesAction"] as ProtocolListe;
                    if (result == null)
                    {
                        result = ProtocolListe.Create();
                        System.Web.HttpContext.Current.Session["CurrentProtocolMultipleDevicesAction"] = result;
                    }

                    return result;
                }
                set
                {
                    if (value == null)
                    {
                        System.Web.HttpContext.Current.Session.Remove("CurrentProtocolMultipleDevicesAction");
                    }
                }
            }
            #endregion

            #region Controlling

            /// <summary>
            /// Liefert das aktuelle Controlling
            /// </summary>
            public static Controlling CurrentControlling
            {
                get
                {
                    // A session slot with no default, null until assigned.
                    return System.Web.HttpContext.Current.Session["CurrentControlling"] as Controlling;
                }
                set
                {
                    System.Web.HttpContext.Current.Session["CurrentControlling"] = value;
                }
            }
            #endregion
        }
        #endregion
    }
}
