/*
 * Lists the functions a device type offers as pairs of plug-in type and function ID, each with an
 * optional index. The list is used to pick device binding XML elements and to build a
 * preconfiguration node. GetRelevantDeviceBindings copies the bindings that match each entry and
 * fills the "[#]" placeholder in their NVUN attributes with that entry's index; it then adds every
 * wildcard binding. ToPreconfigurationNodePlugIn passes each entry to
 * BusinessUtilities.SetSinglePreconfigurationValue, which builds up one shared node by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// describe a function of a device type
    /// </summary>
    [Serializable]
    public class DeviceFunctionInfo
    {
        #region Members

        private string _functionID = string.Empty;
        private BusinessEnums.PlugInType _plugInType;
        /// <summary>
        /// Empty unless the three-argument Create is used. GetRelevantDeviceBindings substitutes it
        /// for "[#]", and ToPreconfigurationNodePlugIn reads a non-blank value as a 1-based number.
        /// </summary>
        private string _index = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the enum as text, so it can be compared directly with the string value of the
        /// PluginType attribute.
        /// </summary>
        internal string PlugInType
        {
            get { return BusinessEnums.ToString(_plugInType, false); }
        }

        internal string Function
        {
            get { return _functionID; }
        }

        internal string Index
        {
            get { return _index; }
        }

        #endregion

        #region Constructors

        private DeviceFunctionInfo()
        {
        }

        #endregion

        #region Static Methods

        internal static DeviceFunctionInfo Create(BusinessEnums.PlugInType plugInType, string functionID)
        {
            return new DeviceFunctionInfo() { _plugInType = plugInType, _functionID = functionID };
        }

        internal static DeviceFunctionInfo Create(BusinessEnums.PlugInType plugInType, string functionID, string index)
        {
            DeviceFunctionInfo newItem = Create(plugInType, functionID);
            newItem._index = index;

            return newItem;
        }

        #endregion
    }

    [Serializable]
    public class DeviceFunctionListe : List<DeviceFunctionInfo>
    {
        #region Constructors

        private DeviceFunctionListe() : base()
        {
        }

        #endregion

        #region Static Methods

        public static DeviceFunctionListe Create(BusinessEnums.PlugInType plugInType, string functionID)
        {
            // The nested initializer calls the two-argument Add below, so the list starts with one
            // entry that has no index.
            return new DeviceFunctionListe() { { plugInType, functionID } };
        }

        #endregion

        #region Public Methods

        public void Add(BusinessEnums.PlugInType plugInType, string functionID)
        {
            Add(DeviceFunctionInfo.Create(plugInType, functionID));
        }

        public void Add(BusinessEnums.PlugInType plugInType, string functionID, string index)
        {
            Add(DeviceFunctionInfo.Create(plugInType, functionID, index));
        }

        /// <summary>
        /// Returns the edited copies matched for each entry, followed by every original binding
        /// whose Function is "*". When nothing matches, only the wildcard bindings are returned.
        /// The result is a lazily evaluated sequence.
        /// </summary>
        internal IEnumerable<XElement> GetRelevantDeviceBindings(IEnumerable<XElement> allDeviceBindings)
        {
            IEnumerable<XElement> result = null;

            IEnumerable<XElement> relevantDeviceBindings = null;
            foreach (DeviceFunctionInfo item in this)
            {
                relevantDeviceBindings = allDeviceBindings.Where(k => k.Attribute("PluginType") != null &&
                                                                      k.Attribute("PluginType").Value.Equals(item.PlugInType) &&
                                                                      k.Attribute("Function").Value.Equals(item.Function));

                // Matches are serialized and reparsed under a new root, so the NVUN edits below
                // change fresh copies and leave allDeviceBindings untouched. As a result, one
                // binding can be indexed differently for each entry.
                if (relevantDeviceBindings.Any())
                {
                    //Read all bindings for all elements found with PluginType and Function
                    relevantDeviceBindings = XElement.Parse("<root>" + string.Concat(relevantDeviceBindings) + "</root>").Elements();

                    // Receives the children of the matched bindings, so NVUN is rewritten on
                    // children and grandchildren, never on the matched elements themselves.
                    SetNameIndex(relevantDeviceBindings.Elements(), item.Index, true);

                    // Union compares XElement by reference, so the copies made for different
                    // entries are all kept.
                    result = result == null ? relevantDeviceBindings : result.Union(relevantDeviceBindings);
                }
            }

            //get all elements with * selected
            if (result == null)
            {
                // Wildcard bindings are the originals, not copies, and their NVUN values are not
                // indexed.
                result = allDeviceBindings.Where(k => k.Attribute("Function").Value.Equals("*"));
            }
            else
            {
                result = result.Union(allDeviceBindings.Where(k => k.Attribute("Function").Value.Equals("*")));
            }

            return result;
        }

        /// <summary>
        /// Replaces every "[#]" in the NVUN attribute of each element, then recurses exactly one
        /// level into child elements. Example: NVUN "nvoTemp_[#]" with index "2" becomes
        /// "nvoTemp_2", and an empty index removes the placeholder. Every visited element needs an
        /// NVUN attribute.
        /// </summary>
        private void SetNameIndex(IEnumerable<XElement> relevantDeviceBindings, string index, bool checkSubItems)
        {
            foreach (XElement item in relevantDeviceBindings)
            {
                item.Attribute("NVUN").Value = item.Attribute("NVUN").Value.Replace("[#]", index);

                if (checkSubItems)
                {
                    SetNameIndex(item.Elements(), index, false);
                }
            }
        }

        /// <summary>
        /// Returns null when nodePlugIn is never built, for example for an empty list. Otherwise it
        /// returns the child elements of the node that SetSinglePreconfigurationValue built up over
        /// all entries.
        /// </summary>
        internal IEnumerable<XElement> ToPreconfigurationNodePlugIn()
        {
            XElement nodePlugIn = null;

            foreach (DeviceFunctionInfo item in this)
            {
                if (!string.IsNullOrWhiteSpace(item.Index))
                {
                    // The index is 1-based here, so "1" becomes position 0. A non-numeric index
                    // makes Convert.ToInt32 throw.
                    BusinessUtilities.SetSinglePreconfigurationValue(item.Function, ref nodePlugIn, BusinessEnums.ToPlugInType(item.PlugInType), Convert.ToInt32(item.Index)-1);
                }
                else
                {
                    BusinessUtilities.SetSinglePreconfigurationValue(item.Function, ref nodePlugIn, BusinessEnums.ToPlugInType(item.PlugInType));
                }
            }

            return nodePlugIn == null ? null : nodePlugIn.Elements();
        }

        #endregion
    }
}
