/*
 * Carries one string value for an event; a bool argument is stored as its ToString text, "True" or
 * "False".
 */
using System;

namespace zenneNor.Business
{
    public class GenericEventArgs : EventArgs
    {
        #region Members

        private string _value;

        #endregion

        #region Properties

        public string Value
        {
            get { return _value; }
        }

        #endregion

        #region Constructors

        private GenericEventArgs()
        {
        }

        public GenericEventArgs(string value)
        {
            _value = value;
        }

        public GenericEventArgs(bool value)
        {
            _value = value.ToString();
        }

        #endregion
    }
}
