/*
 * Serializable description of one plug-in configuration object. The internal Create factory fixes
 * its indices, plug-in type, caption and description, while the database name and XML
 * configuration can still be changed afterwards.
 */
using System;
using System.Xml.Linq;

namespace zenneNor.Business
{
    [Serializable()]
    public class SoftwareConfigurationObjectInfo
    {
        private int _index;
        private int _internalIndex;

        internal int Index
        {
            get { return _index; }
        }

        internal int InternalIndex
        {
            get { return _internalIndex; }
        }

        private BusinessEnums.PlugInType _pluginType;

        public BusinessEnums.PlugInType PlugInType
        {
            get { return _pluginType; }
        }

        private string _dbName = string.Empty;

        public string DBName
        {
            get { return _dbName; }
            set { _dbName = value; }
        }

        private string _caption = string.Empty;

        public string Caption
        {
            get { return _caption; }
        }

        private string _description = string.Empty;

        public string Description
        {
            get { return _description; }
        }

        private XElement _configFile;

        /// <summary>
        /// Create does not set this, so it stays null until assigned.
        /// </summary>
        public XElement ConfigFile
        {
            get { return _configFile; }
            set { _configFile = value; }
        }

        private SoftwareConfigurationObjectInfo()
        {
        }

        /// <summary>
        /// The only way to build an instance. Caption and description are stored as passed, so a
        /// null argument replaces the empty-string defaults. DBName is set through its property.
        /// </summary>
        internal static SoftwareConfigurationObjectInfo Create(int index, int internalIndex, BusinessEnums.PlugInType pluginType, string caption, string description, string dbName)
        {
            SoftwareConfigurationObjectInfo result = new SoftwareConfigurationObjectInfo();
            result._index = index;
            result._internalIndex = internalIndex;
            result._pluginType = pluginType;
            result._caption = caption;
            result._description = description;
            result.DBName = dbName;
            return result;
        }
    }  
}
