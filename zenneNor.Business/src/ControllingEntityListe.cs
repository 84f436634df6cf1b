/*
 * Builds a list of controlling entities: for the LNS technology type they are fetched from the
 * session using an index file, and any other type gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace zenneNor.Business
{
    [Serializable]
    public class ControllingEntityListe : List<ControllingEntity>
    {
        #region Methods

        private void FetchLNS(object baseTechSession, XElement nvsIndexFile, object businessObject)
        {
            // baseTechSession is cast to BaseLNSSession, and the entities it returns are appended
            // to this list.
            this.AddRange(((BaseLNSSession)baseTechSession).GetControllingNetworkVariables(nvsIndexFile, businessObject));
        }

        private ControllingEntityListe()
            : base()
        {
        }

        internal static ControllingEntityListe Create()
        {
            return new ControllingEntityListe();
        }

        /// <summary>
        /// Any failure, including a session that is not a BaseLNSSession, is rethrown as one
        /// ValtevelException with a generic data-access message.
        /// </summary>
        public static ControllingEntityListe Get(BusinessEnums.TechType techType, object baseTechSession, XElement nvsIndexFile, object businessObject)
        {
            try
            {
                ControllingEntityListe list = new ControllingEntityListe();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    list.FetchLNS(baseTechSession, nvsIndexFile, businessObject);
                }
                return list;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "ControllingEntityListe.Get");
            }
        }
        #endregion
    }
}
