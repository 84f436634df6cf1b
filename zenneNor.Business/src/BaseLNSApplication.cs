/*
 * Wraps an LNS object server for the business layer. Create reads the "Remote" init parameter into
 * a flag. The LcaObjServer property opens the server with that flag on first access, and Networks
 * caches the server's network collection. Close walks the networks, closes each open network's
 * first system and then the network, closes the server, and clears both cached references so that
 * the next access opens a new server. Failures in Create, in the lazy open and in Close are
 * rethrown as ValtevelException carrying the method name.
 */
using System;
using System.Collections.Specialized;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    class BaseLNSApplication
    {
        private bool _remoteFlag;
        private LcaObjectServer _lcaObjServer;
        private LcaNetworks _networks;

        internal LcaObjectServer LcaObjServer 
        { 
            get 
            {
                // Opened on first access with the remote flag from Create; the field is set only
                // after a successful open.
                if (this._lcaObjServer is null) 
                {
                    try 
                    {
                        LcaObjectServer server = new LcaObjectServerClass();
                        server.RemoteFlag = _remoteFlag;
                        server.Open();
                        this._lcaObjServer = server;
                    } 
                    catch (Exception ex)
                    {
                        // Any failure from construction, setting RemoteFlag or Open is wrapped
                        // here, and _lcaObjServer stays null, so the next access tries to open the
                        // server again.
                        throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Initialisierung des LcaObjectServer.", ex), "BaseLNSApplication.LcaObjServer.get");
                    }
                }
                return this._lcaObjServer;
            } 
        }
        internal LcaNetworks Networks 
        { 
            get 
            {
                if (this._networks is null)
                {
                    // Reading LcaObjServer here may open the server first; the cast result is kept
                    // until Close sets the field back to null.
                    this._networks = (LcaNetworks)this.LcaObjServer.Networks;
                }
                return this._networks;
            } 
        }
        internal LcaNetworkInterfaces NetworkInterfaces
        { 
            get 
            {
                // Not cached and fetched through "as", so each call asks the server again and
                // yields null if the returned object is not an LcaNetworkInterfaces.
                return this.LcaObjServer.NetworkInterfaces as LcaNetworkInterfaces;
            } 
        }

        /// <summary>
        /// Private, so instances come only from Create, which supplies the remote flag.
        /// </summary>
        private BaseLNSApplication(bool remoteFlag)
        {
            _remoteFlag = remoteFlag;
        }

        /// <summary>
        /// A null collection throws and is wrapped. A missing or blank "Remote" gives false;
        /// otherwise Convert.ToBoolean accepts "true"/"false" in any case, and a value such as "1"
        /// throws FormatException, which is also wrapped.
        /// </summary>
        internal static BaseLNSApplication Create(NameValueCollection initParams)
        {
            try 
            {
                // Check if the initialization parameters are defined
                if (initParams is null) 
                {
                    throw new Exception("Die Initialisierungsparameter sind nicht definiert.");
                }

                // Get the RemoteFlag value
                string strRemote = String.Empty;
                bool remoteFlag = false;
                strRemote = initParams.Get("Remote");
                if (!String.IsNullOrWhiteSpace(strRemote)) 
                {
                    remoteFlag = Convert.ToBoolean(strRemote);
                }               
                return new BaseLNSApplication(remoteFlag);
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Initialisierung", ex), "BaseLNSApplication.Create");
            }
        }

        internal void Close()
        {
            try 
            {
                // Close Server Networks
                if (!(Networks is null)) 
                {
                    LcaNetwork network;
                    // LNS collections are indexed from 1, so the loop runs 1..Count; reading
                    // Networks opens the server if it is not open yet.
                    for(int i = 1; i <= Networks.Count; i++)
                    {
                        network = (LcaNetwork)Networks[i];
                        if (network.IsOpen) 
                        {
                            try 
                            {                                       
                                // Only the first system of each network is closed, and any error
                                // is swallowed so that the network and the remaining networks are
                                // still closed.
                                LcaSystem system = (LcaSystem)((LcaSystems)network.Systems)[1];
                                if (system.IsOpen) 
                                {
                                    system.Close();
                                }
                            } 
                            catch { }
                            // Attempted even when closing the system failed.
                            try 
                            {
                                network.Close();     
                            }
                            catch { }
                        }
                    }
                }

                // Close LcaObjectServer
                if (!(this._lcaObjServer is null)) 
                {
                    this._lcaObjServer.Close();
                    // Both references are cleared so that LcaObjServer reopens and Networks
                    // re-reads from the new server on the next use.
                    this._lcaObjServer = null;
                    this._networks = null;
                    ValtevelLogger.LogSuccess("LcaObjectServer wurde erfolgreich geschlossen.");
                }            
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Schliessung des LcaObjectServer", ex), "BaseLNSApplication.Close");
            }
        }

        internal string GetLNSServerVersion()
        {
            // Opens the server on first use, like every other member that reads LcaObjServer.
            return this.LcaObjServer.Version;
        }
    }
}
