using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    [Serializable]
    public class MonitoringEntityListe : List<MonitoringEntity>
    {
        #region GET

        /// <summary>
        /// Adds to the existing items; calling it twice duplicates entries.
        /// </summary>
        private void FetchLNS(object baseTechSession)
        {
            this.AddRange(((BaseLNSSession)baseTechSession).GetMonitoringNetworkVariables());
        }

        private void FetchLNS(object baseTechSession, Dictionary<string, string> captions)
        {
            this.AddRange(((BaseLNSSession)baseTechSession).GetMonitoringNetworkVariables(captions));
        }

        #endregion GET
        #region CONSTRUCTORS

        private MonitoringEntityListe() { }
        #endregion


        internal static MonitoringEntityListe Create()
        {
            return new MonitoringEntityListe();
        }

        /// <summary>
        /// Retrieves all monitoring entity values from the technical base system, applies the preselecting process rules.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <returns>The monitoring entity value list.</returns>
        public static MonitoringEntityListe Get(BusinessEnums.TechType techType, object baseTechSession)
        {
            try
            {
                MonitoringEntityListe monitoringEntityListe = new MonitoringEntityListe();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    monitoringEntityListe.FetchLNS(baseTechSession);
                }

                return monitoringEntityListe;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "MonitoringEntityListe.Get");
            }
        }

        /// <summary>
        /// Retrieves all monitoring entity values from the technical base system, applies the preselecting process rules.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="captions">The captions with language depend.</param>
        /// <returns>The monitoring entity value list.</returns>
        public static MonitoringEntityListe Get(BusinessEnums.TechType techType, object baseTechSession, Dictionary<string, string> captions)
        {
            try
            {
                MonitoringEntityListe monitoringEntityListe = new MonitoringEntityListe();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    monitoringEntityListe.FetchLNS(baseTechSession, captions);
                }

                return monitoringEntityListe;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "MonitoringEntityListe.Get");
            }
        }

        internal void Add(string id, string name, string value)
        {
            Add(MonitoringEntity.Create(id, name, value));
        }

        internal void Add(string id, string name, string value, string caption)
        {
            Add(MonitoringEntity.Create(id, name, value, caption));
        }

        /// <summary>
        /// Initialize all name collection from node.
        /// </summary>
        /// <param name="captions">The caption dictionary.</param>
        public void InitNVNameCollectionLanguage(Dictionary<string, string> captions)
        {
            // Each caption is given only to the first entity with a matching ID; keys without a
            // match are skipped.
            if(this.Count > 0)
            {
                foreach (KeyValuePair<string, string> caption in captions)
                {
                    IEnumerable<MonitoringEntity> monitoringEntityeItems = this.Where(k => k.ID.Equals(caption.Key));
                    if(monitoringEntityeItems.Any())
                    {
                        monitoringEntityeItems.First().InitCaption(caption.Value);
                    }
                }
            }
        }
    }
}
