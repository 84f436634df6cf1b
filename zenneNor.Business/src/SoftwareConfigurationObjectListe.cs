using Echelon.LNS.Interop;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// Die Software-Konfigurationsobjekte (LonMark-Objekte) eines Geräts.
    /// Sie stehen in der Sprachdatei des Geräts als Elemente "SoftwareConfigurationObject" mit den Attributen
    /// key, value (PlugInType-Nummer), caption, description, programid ("[id]", fehlt = alle) und LMOIdx
    /// (Index des LonMark-Objekts im Gerät, wie ihn UCPToutputMapping und LonMarkObjectNumber verwenden).
    /// Objekte desselben PlugInType zählen in Dateireihenfolge ab 0 (InternalIndex, Idx der Vorkonfiguration).
    /// </summary>
    [Serializable]
    public class SoftwareConfigurationObjectListe : List<SoftwareConfigurationObjectInfo>
    {
        private const string ObjectNodeName = "SoftwareConfigurationObject";

        // Index des LonMark-Objekts im Gerät -> Eintrag
        private Dictionary<int, SoftwareConfigurationObjectInfo> _objectNumbers = new Dictionary<int, SoftwareConfigurationObjectInfo>();

        private SoftwareConfigurationObjectListe()
        {
        }

        /// <summary>
        /// Liest die Objekte des aktuellen Geräts: nur die, welche die Sprachdatei für die ProgramID nennt und das Gerät hat.
        /// DBName ist der Name des LonMark-Objekts in der Datenbank.
        /// </summary>
        public static SoftwareConfigurationObjectListe Get(BusinessEnums.TechType techType, object baseTechSession, XElement languageFile, string programID)
        {
            try
            {
                SoftwareConfigurationObjectListe result = new SoftwareConfigurationObjectListe();
                BaseLNSSession session = baseTechSession as BaseLNSSession;
                if (techType == BusinessEnums.TechType.LNS && session != null && languageFile != null)
                {
                    LcaLonMarkObjects lmos = session.GetLonMarkObjects();
                    foreach (XElement node in GetObjectNodes(languageFile, programID))
                    {
                        int lmoIndex = Convert.ToInt32(node.Attribute("LMOIdx").Value);
                        for (int position = 1; lmos != null && position <= lmos.Count; position++)
                        {
                            LcaLonMarkObject lmo = (LcaLonMarkObject)lmos[position];
                            if (Convert.ToInt32(lmo.Index) == lmoIndex)
                            {
                                BusinessEnums.PlugInType plugInType = BusinessEnums.ToPlugInType(node.Attribute("value").Value);
                                int internalIndex = result.Count(k => k.PlugInType.Equals(plugInType));
                                SoftwareConfigurationObjectInfo item = SoftwareConfigurationObjectInfo.Create(position, internalIndex, plugInType,
                                    GetAttributeValue(node, "caption"), GetAttributeValue(node, "description"), lmo.Name);
                                result.Add(item);
                                result._objectNumbers[lmoIndex] = item;
                                break;
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "SoftwareConfigurationObjectListe.Get");
            }
        }

        /// <summary>
        /// Die Indexe der LonMark-Objekte der HVAC-Aktoren in Dateireihenfolge: Eintrag n ist das Objekt, auf das der Ausgang n+1 abgebildet wird.
        /// </summary>
        internal static List<byte> FetchIndexesLNS(XElement languageFile, string programID)
        {
            List<byte> result = new List<byte>();
            if (languageFile != null)
            {
                string hvacActuator = BusinessEnums.ToString(BusinessEnums.PlugInType.HvacActuator, false);
                foreach (XElement node in GetObjectNodes(languageFile, programID).Where(k => k.Attribute("value").Value.Equals(hvacActuator)))
                {
                    result.Add(Convert.ToByte(node.Attribute("LMOIdx").Value));
                }
            }
            return result;
        }

        /// <summary>
        /// Das erste Objekt des Typs, oder null.
        /// </summary>
        public SoftwareConfigurationObjectInfo GetItem(BusinessEnums.PlugInType plugInType)
        {
            return GetItem(plugInType, -1);
        }

        /// <summary>
        /// Das Objekt des Typs mit dem InternalIndex plugInItem (negativ: das erste), oder null.
        /// </summary>
        public SoftwareConfigurationObjectInfo GetItem(BusinessEnums.PlugInType plugInType, int plugInItem)
        {
            return Find(k => k.PlugInType.Equals(plugInType) && (plugInItem < 0 || k.InternalIndex.Equals(plugInItem)));
        }

        /// <summary>
        /// Das nächste Objekt desselben Typs, oder null.
        /// </summary>
        public SoftwareConfigurationObjectInfo GetNextItem(SoftwareConfigurationObjectInfo item)
        {
            if (item == null) return null;
            return GetItem(item.PlugInType, item.InternalIndex + 1);
        }

        /// <summary>
        /// True, wenn die Liste Objekte hat und jedes seine Config-Datei.
        /// </summary>
        public bool ContainsConfigFiles()
        {
            return Count > 0 && TrueForAll(k => k.ConfigFile != null);
        }

        /// <summary>
        /// Schreibt die Namen (DBName) der Objekte in die LonMark-Objekte des Geräts.
        /// </summary>
        public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
        {
            BaseLNSSession session = baseTechSession as BaseLNSSession;
            if (techType == BusinessEnums.TechType.LNS && session != null)
            {
                try
                {
                    session.System.StartTransaction();
                    session.SaveNameCurrentLonMarkObjects(this);
                    session.System.CommitTransaction();
                }
                catch (Exception ex)
                {
                    session.System.CancelTransaction();
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Speichern der Software-Konfigurationsobjekte", ex), "SoftwareConfigurationObjectListe.Save");
                }
            }
        }

        /// <summary>
        /// True, wenn beide LonMark-Objekte in der Vorkonfiguration gewählt sind (Knoten mit PluginType und Idx des Objekts, oder leerem Idx).
        /// Objekte, die keine Software-Konfigurationsobjekte sind, und eine fehlende Vorkonfiguration zählen als gewählt.
        /// </summary>
        internal bool ContainsObjects(int lonMarkObjectNumber1, int lonMarkObjectNumber2, IEnumerable<XElement> preconfigurationNodePlugIn)
        {
            return ContainsObject(lonMarkObjectNumber1, preconfigurationNodePlugIn) && ContainsObject(lonMarkObjectNumber2, preconfigurationNodePlugIn);
        }

        private bool ContainsObject(int lonMarkObjectNumber, IEnumerable<XElement> preconfigurationNodePlugIn)
        {
            SoftwareConfigurationObjectInfo item;
            if (preconfigurationNodePlugIn == null || !_objectNumbers.TryGetValue(lonMarkObjectNumber, out item))
            {
                return true;
            }
            string plugInType = BusinessEnums.ToString(item.PlugInType, false);
            return preconfigurationNodePlugIn.Any(k => k.Attribute("PluginType").Value.Equals(plugInType) &&
                                                       (k.Attribute("Idx").Value.Length == 0 || k.Attribute("Idx").Value.Equals(item.InternalIndex.ToString())));
        }

        private static IEnumerable<XElement> GetObjectNodes(XElement languageFile, string programID)
        {
            return languageFile.Descendants(ObjectNodeName).Where(k => k.Attribute("programid") == null || k.Attribute("programid").Value.Contains("[" + programID + "]"));
        }

        private static string GetAttributeValue(XElement node, string name)
        {
            return node.Attribute(name) == null ? string.Empty : node.Attribute(name).Value;
        }
    }
}
