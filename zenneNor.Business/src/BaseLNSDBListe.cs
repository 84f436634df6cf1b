/*
 * Builds a name-sorted list of database entries from an LNS network collection, keeping only
 * networks for which BaseLNSSession.NetworkExtensionExist reports the
 * CreatedByDirectorAppCylenorDL extension, and lets callers remove an entry by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    public class BaseLNSDBListe : List<BaseLNSDBInfo>
    {
        #region Constructors

        private BaseLNSDBListe() { }

        #endregion Constructors

        #region Factory method

        internal static BaseLNSDBListe Create(LcaNetworks networks)
        {
            BaseLNSDBListe newBaseLNSDBListe = new BaseLNSDBListe();
            LcaNetwork network = null;
            // The network collection is read with indexes 1 through Count inclusive rather than
            // starting at 0.
            for (int networkIndex = 1; networkIndex <= networks.Count; networkIndex++)
            {
                network = (LcaNetwork)networks[networkIndex];
                if (BaseLNSSession.NetworkExtensionExist(network, BusinessEnums.ExtensionType.CreatedByDirectorAppCylenorDL))
                {
                    newBaseLNSDBListe.Add(BaseLNSDBInfo.Create(network.Name));
                }
            }

            // Sortieren:
            newBaseLNSDBListe.Order();

            return newBaseLNSDBListe;
        }

        #endregion Factory method

        #region Order method

        private void Order()
        {
            if (Count > 0)
            {
                // ToList copies the sorted entries before Clear runs; they are then added back so
                // this same instance ends up sorted.
                List<BaseLNSDBInfo> newList = this.OrderBy(k => k.DatabaseName).ToList();
                Clear();
                foreach (BaseLNSDBInfo info in newList)
                {
                    Add(info);
                }
            }
        }

        #endregion Order method

        #region Remove(string) method

        public void Remove(string dbName)
        {
            // FindIndex returns -1 when no entry has exactly this case-sensitive name, and
            // RemoveAt then throws ArgumentOutOfRangeException; with duplicate names only the
            // first match is removed.
            RemoveAt(FindIndex(k => k.DatabaseName.Equals(dbName)));
        }

        #endregion Remove(string) method
    }
}
