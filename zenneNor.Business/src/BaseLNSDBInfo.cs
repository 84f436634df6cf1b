/*
 * Holds one database name in an object that only the internal Create factory can build, because
 * the constructor is private; the name setter is private too, so the name set at creation stays
 * fixed and defaults to an empty string.
 */
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    public class BaseLNSDBInfo
    {
        public string DatabaseName
        {
            get { return _databaseName; }
            private set { _databaseName = value; }
        }

        #region Fields

        private string _databaseName = string.Empty;

        #endregion Fields

        #region Constructors

        private BaseLNSDBInfo() { }

        #endregion Constructors

        #region Factory method

        internal static BaseLNSDBInfo Create(string databaseName)
        {
            BaseLNSDBInfo newBaseLNSDBInfo = new BaseLNSDBInfo
            {
                DatabaseName = databaseName
            };
            return newBaseLNSDBInfo;
        }

        #endregion Factory method
    }
}
