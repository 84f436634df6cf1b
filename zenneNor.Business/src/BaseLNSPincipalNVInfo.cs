/*
 * Holds a program ID, a scope and an index, built only through Create, which sets scope and index
 * first and then trims the ID by scope. Scopes 3, 4 and 5 keep the first 6, 10 or 14 characters,
 * scope 6 keeps the whole string, and any other scope stores "0".
 */
using System;

namespace zenneNor.Business
{
    internal class BaseLNSPincipalNVInfo
    {
        #region Private Fields

        private short _scope;

        private int _index;

        #endregion Private Fields

        #region Internal Properties

        /// <summary>3er, 4er oder 5er Programm ID</summary>
        internal string ProgramID
        {
            get
            {
                return _programID;
            }
        }

        internal short Scope
        {
            get
            {
                return _scope;
            }
        }

        internal int Index
        {
            get
            {
                return _index;
            }
        }

        #endregion Internal Properties

        /// <summary>
        /// Starts empty and is replaced by InitProgramID during Create.
        /// </summary>
        private string _programID = string.Empty;

        #region Private Constructors

        /// <summary>
        /// Private, so every instance comes from Create with all three fields set.
        /// </summary>
        private BaseLNSPincipalNVInfo()
        {
        }

        #endregion Private Constructors

        #region Internal Methods

        /// <summary>Factory-Methor für die Klasse BaseLNSPincipalNVInfo</summary>
        /// <returns>Eine BaseLNSPincipalNVInfo initialisierte Instanz.</returns>
        internal static BaseLNSPincipalNVInfo Create(string programID, short scope, int index)
        {
            BaseLNSPincipalNVInfo newRecord = new BaseLNSPincipalNVInfo { _scope = scope, _index = index };
            // Must run after the initializer sets _scope, because InitProgramID switches on it.
            newRecord.InitProgramID(programID);
            return newRecord;
        }

        #endregion Internal Methods

        #region Private Methods

        private void InitProgramID(string programID)
        {
            switch (_scope)
            {
                case 3:
                    // A null programID, or one shorter than the prefix, throws here; for example,
                    // "ABCDEFGH" with scope 3 gives "ABCDEF".
                    _programID = programID.Substring(0, 6);
                    break;
                case 4:
                    _programID = programID.Substring(0, 10);
                    break;
                case 5:
                    _programID = programID.Substring(0, 14);
                    break;
                case 6:
                    _programID = programID;
                    break;
                default:
                    _programID = "0";
                    break;
            }
        }

        #endregion Private Methods
    }
}
