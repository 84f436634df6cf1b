/*
 * Event data that hands a CopiedEntityListe to handlers; it is set once by the only public
 * constructor and can only be read afterwards.
 */
using System;

namespace zenneNor.Business
{
    public class CopyDataEventArgs : EventArgs
    {
        private CopiedEntityListe _copiedEntities;

        public CopiedEntityListe CopiedEntities
        {
            get { return _copiedEntities; }
        }

        private CopyDataEventArgs()
        {
        }

        public CopyDataEventArgs(CopiedEntityListe copiedEntities)
        {
            _copiedEntities = copiedEntities;
        }
    }
}
