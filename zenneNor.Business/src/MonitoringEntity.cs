/*
 * Holds one monitored value with its ID, name and an optional caption. Instances come only from
 * the two Create overloads, and the caption can be given there or set later through InitCaption.
 * Name puts the caption first whenever one is present.
 */
namespace zenneNor.Business
{
    public class MonitoringEntity
    {
        #region Members

        private string _id = string.Empty;
        private string _name = string.Empty;
        private string _caption = string.Empty;
        private string _value = string.Empty;

        #endregion

        #region Properties

        public string ID
        {
            get { return _id; }
        }

        public string Name
        {
            get
            {
                // Example: caption "Room 1" and name "Temp" give "Room 1 (Temp)". A null, empty or
                // whitespace caption returns the name alone.
                if (!string.IsNullOrWhiteSpace(_caption))
                {
                    return _caption + " (" + _name + ")";
                }

                return _name;
            }
        }

        public string Value
        {
            get { return _value; }
        }

        #endregion

        #region Constructors

        private MonitoringEntity()
        {
        }

        #endregion

        #region Static Functions

        internal static MonitoringEntity Create(string id, string name, string value)
        {
            return new MonitoringEntity()
            {
                _id = id,
                _name = name,
                _value = value
            };
        }

        internal static MonitoringEntity Create(string id, string name, string value, string caption)
        {
            return new MonitoringEntity()
            {
                _id = id,
                _name = name,
                _value = value,
                _caption = caption
            };
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Replaces any caption given at creation, and the new caption shows up in Name right away.
        /// </summary>
        public void InitCaption(string caption)
        {
            _caption = caption;
        }

        #endregion

    }
}
