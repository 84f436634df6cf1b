using System;
using System.Collections.Generic;
using System.Linq;

namespace zenneNor
{
    /// <summary>
    /// One entry per client address and plugin path; the time stamp marks the last activity and is
    /// compared against the inactivity timeout.
    /// </summary>
    [Serializable]
    public class LoadedPluginInfo
    {
        private DateTime _dateTime = DateTime.Now;
        public DateTime DateTime{ get { return _dateTime; } }

        private string _clientIP = string.Empty;
        public string ClientIP { get { return _clientIP; } }

        private string _path = string.Empty;
        public string Path { get { return _path; } }

        /// <summary>
        /// Instances come only from Create, so the time stamp always starts at the moment of
        /// creation.
        /// </summary>
        private LoadedPluginInfo() { }

        internal static LoadedPluginInfo Create(string clientIP, string path)
        {
            return new LoadedPluginInfo { _clientIP = clientIP, _path = path };
        }

        internal void UpdateDateTime()
        {
            _dateTime = DateTime.Now;
        }
    }

    /// <summary>
    /// Entries are matched by exact, case-sensitive comparison of client address and path.
    /// </summary>
    [Serializable]
    public class LoadedPluginListe: List<LoadedPluginInfo>
    {
        private LoadedPluginListe() { }

        public static LoadedPluginListe Create()
        {
            return new LoadedPluginListe();
        }

        /// <summary>
        /// Verwendeten Speicher von aktiven Plugins auf der ClientIP aktualisieren oder zur Liste hinzufügen wenn das Plugin auf der ClientIP nicht aktive ist.
        /// Rückgabewert = FALSE: Speicher ist vergeben
        /// Rückgabewert = TRUE : Speicher von diesem Plugin auf der ClientIP wurde aktualisiert oder zur Liste hinzugefügt.
        /// </summary>
        public bool TryAdd(string clientIP, string path)
        {
            bool result = false;

            // An empty or blank path needs no entry, so it counts as success and nothing is
            // stored.
            if (string.IsNullOrWhiteSpace(path))
            {
                result = true;
            }
            else
            {
                IEnumerable<LoadedPluginInfo> values = this.Where(k => k.ClientIP.Equals(clientIP) && k.Path.Equals(path));
                // Only the first match is checked, so callers must keep at most one entry per
                // address and path. An entry that has outlived the timeout is removed here and
                // then replaced with a fresh one stamped now.
                if (!values.Any() || PluginNotInUse(values.First()))
                {
                    Add(LoadedPluginInfo.Create(clientIP, path));
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Removes the entry as a side effect when it has expired. With a timeout of 30 minutes, an
        /// entry last touched at 10:00 is still in use at 10:29 and is freed after 10:30.
        /// </summary>
        private bool PluginNotInUse(LoadedPluginInfo value)
        {
            bool result = false;

            if (value.DateTime.AddMinutes(EnvironmentHelper.Application.PlugInNoActivityTimeout) < DateTime.Now)
            {
                Remove(value);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Plugin löschen auf der ClientIP aus der Liste. Dabei wird Plugin als inaktiv gekennzeichnet und so der Speicher freigegeben.
        /// </summary>
        public void RemoveItem(string clientIP, string path)
        {
            IEnumerable<LoadedPluginInfo> values = this.Where(k => k.ClientIP.Equals(clientIP) && k.Path.Equals(path));
            if (values.Any())
            {
                Remove(values.First());
            }
        }

        /// <summary>
        /// Zeitmarkierung für aktives Plugin auf der ClientIP aktualisieren. Dabei wird die zusätzliche Speicher vom Plugin sofort aktualisiert.
        /// </summary>
        public void UpdateItem(string clientIP, string path)
        {
            // Does nothing when no entry matches, so an expired entry that was already replaced or
            // removed is not recreated here.
            IEnumerable<LoadedPluginInfo> values = this.Where(k => k.ClientIP.Equals(clientIP) && k.Path.Equals(path));
            if (values.Any())
            {
                values.First().UpdateDateTime();
            }
        }
    }
}
