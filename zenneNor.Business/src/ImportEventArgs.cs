/*
 * Event data for an import request: the XML parameter elements to import plus two flags for the
 * entire device and for name LMOs, all set once by the public constructor.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace zenneNor.Business
{
    public class ImportEventArgs : System.EventArgs
    {
        private IEnumerable<XElement> _importParams;
        private bool _importEntireDevice;
        private bool _importNameLMOs;

        public IEnumerable<XElement> ImportParams
        {
            get { return _importParams; }
        }

        public bool ImportEntireDevice
        {
            get { return _importEntireDevice; }
        }

        public bool ImportNameLMOs
        {
            get { return _importNameLMOs; }
        }

        private ImportEventArgs()
        {
        }

        /// <summary>
        /// The sequence is stored as given, so a lazily evaluated query runs only when a handler
        /// enumerates ImportParams.
        /// </summary>
        public ImportEventArgs(IEnumerable<XElement> importParams, bool importEntireDevice, bool importNameLMOs)
        {
            _importParams = importParams;
            _importEntireDevice = importEntireDevice;
            _importNameLMOs = importNameLMOs;
        }
    }
}
