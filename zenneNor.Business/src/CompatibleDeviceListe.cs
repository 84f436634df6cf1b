/*
 * Builds, for one target device, the list of compatible program IDs and LMO indexes read from the
 * LNS configuration XML, and answers whether a given ID is in it. Get is the only way to create a
 * list. It stores the target, picks the config data by whether the plug-in type is a device, and
 * hands it to the XML overload of FetchLNS. That overload finds the first matching element and
 * passes comma-separated ID and index strings to the list overloads, which expand them into one
 * entry per ID and index pair.
 */
using System.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// Für die Liste der CompatibleDevices (LNS-only)
    /// </summary>
    [System.Serializable]
    public class CompatibleDeviceListe : System.Collections.Generic.List<CompatibleDeviceInfo>
    {
        private string _targetDeviceID;
        private BusinessEnums.PlugInType _targetPlugInType;
        private void FetchLNS(System.Xml.Linq.XElement compatibleDevicesData, bool plugInTypeIsDevice)
        {
            if (compatibleDevicesData != null && !string.IsNullOrWhiteSpace(TargetDeviceID))
            {
                // Matches by substring, so the target ID must appear in square brackets somewhere
                // in an element's ProgramID attribute; only the first matching element is used.
                System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> foundDevices =
            compatibleDevicesData.Elements().Where(k =>
                    k.Attribute("ProgramID").Value.Contains("[" + TargetDeviceID + "]"));
                if (foundDevices.Any())
                {
                    System.Xml.Linq.XElement foundDevice = foundDevices.First();

                    if (plugInTypeIsDevice)
                    {
                        // Device cyrelia get every listed program ID with index -1. For example,
                        // "A,B" yields two entries, (A,-1) and (B,-1).
                        FetchLNS(BusinessUtilities.ConvertCommaSeparatedValuesToList(foundDevice.Attribute("ProgramID").Value),
                        BusinessUtilities.ConvertCommaSeparatedValuesToList("-1"));
                    }
                    else if (foundDevice.Attribute("LMOIdx") != null && !string.IsNullOrWhiteSpace(foundDevice.Attribute("LMOIdx").Value))
                    {
                        // Non-device plug-ins pair every listed program ID with every listed
                        // LMOIdx value.
                        FetchLNS(BusinessUtilities.ConvertCommaSeparatedValuesToList(foundDevice.Attribute("ProgramID").Value),
                        BusinessUtilities.ConvertCommaSeparatedValuesToList(foundDevice.Attribute("LMOIdx").Value));
                    }
                    else if (foundDevice.HasElements)
                    {
                        // Without an LMOIdx on the match, each child element supplies its own
                        // ProgramID and LMOIdx lists, expanded the same way.
                        foundDevice.Elements().ToList().ForEach(k => FetchLNS(
                            BusinessUtilities.ConvertCommaSeparatedValuesToList(k.Attribute("ProgramID").Value),
                            BusinessUtilities.ConvertCommaSeparatedValuesToList(k.Attribute("LMOIdx").Value)));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the cross product, so IDs "A,B" with indexes "1,2" add (A,1), (A,2), (B,1) and
        /// (B,2) in that order.
        /// </summary>
        private void FetchLNS(System.Collections.Generic.List<string> programIDs, System.Collections.Generic.List<string> lmoIdxs)
        {
            programIDs.ForEach(k => FetchLNS(k, lmoIdxs));
        }

        /// <summary>
        /// Each index string goes through Convert.ToInt32, so a non-numeric value throws a
        /// FormatException, which Get wraps.
        /// </summary>
        private void FetchLNS(string programID, System.Collections.Generic.List<string> lmoIdxs)
        { lmoIdxs.ForEach(k => Add(CompatibleDeviceInfo.Create(programID, System.Convert.ToInt32(k)))); }

        public string TargetDeviceID { get { return _targetDeviceID; } }
        public BusinessEnums.PlugInType TargetPlugInType { get { return _targetPlugInType; } }

        /// <summary>
        /// Private, so instances come only from Get.
        /// </summary>
        private CompatibleDeviceListe()
        { }

        public static CompatibleDeviceListe Get(BusinessEnums.TechType techType, ConfigData configData, string targetDeviceID, BusinessEnums.PlugInType targetPlugInType)
        {
            try
            {
                CompatibleDeviceListe result = new CompatibleDeviceListe();
                // For other tech types or a null config the list stays empty and TargetDeviceID
                // stays null.
                if (techType == BusinessEnums.TechType.LNS &&
                    configData != null)
                {
                    result._targetDeviceID = targetDeviceID;
                    result._targetPlugInType = targetPlugInType;
                    bool plugInTypeIsDevice = BusinessEnums.PlugInTypeIsDevice(targetPlugInType);
                    result.FetchLNS(configData.GetCompatibleDevicesData(plugInTypeIsDevice), plugInTypeIsDevice);
                }
                return result;
            }
            catch (System.Exception ex)
            { throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "CompatibleDeviceListe.Get"); }
        }

        public bool IsCompatibleTo(string deviceID)
        {
            // Uses string Equals, an ordinal, case-sensitive comparison; an empty list gives
            // false.
            return this.Where(k => k.ID.Equals(deviceID)).Any();
        }
    }
}
