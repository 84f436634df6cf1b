/*
 * Builds and processes lists of NodeInfo trees from an LNS session: network, subsystems, devices
 * and LonMark objects, filtered by compatible program IDs, by LMO type or by binding availability.
 * Each static Get overload creates an empty list and calls one FetchLNS overload, which reads
 * inside a session transaction. That transaction is committed on success, or cancelled with the
 * exception rethrown, and Get wraps any exception in a ValtevelTechException. CopyTo walks the
 * list's nodes that are not yet Done, opens a target session per item, copies settings, LMOs and
 * extensions from the source session, and records a CopiedEntityInfo for each success or error.
 * Further helpers find child nodes, find a Done node by path, and report the share of Done items
 * as a percentage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// PlugIn-Businessklasse für ein Knotenlisten-Objekt
    /// </summary>
    [Serializable]
    public class NodeListe : List<NodeInfo>
    {
        #region LNS-Methoden

        /// <summary>
        /// Holt alle Knoten einer LNS (Netzwerkstruktur, Datentypen oder Objekte)
        /// </summary>
        private void FetchLNS(object baseTechSession, Dictionary<string, string> generalValues)
        {
            // General values are added first, before any LNS data, as flat nodes whose type is
            // derived from the key. A null dictionary just skips this step.
            if (generalValues != null)
            {
                foreach (KeyValuePair<string, string> item in generalValues)
                {
                    Add(NodeInfo.Create(BusinessEnums.ToNodeType(item.Key), item.Key, item.Value));
                }
            }

            // The session arrives as object. If it is not a BaseLNSSession the cast yields null,
            // and the list then holds only the general values.
            BaseLNSSession baseLNSSession = baseTechSession as BaseLNSSession;
            if (baseLNSSession != null)
            {
                try
                {
                    // The whole subsystem walk runs in one transaction. On any exception it is
                    // cancelled and the exception rethrown, so Get can wrap it.
                    baseLNSSession.System.StartTransaction();
                    // Subsystems are added to this list flat, in depth-first order, so each
                    // subsystem appears directly before its descendants.
                    FetchLNSSubsystemsAsList(baseLNSSession.System.Subsystems as Echelon.LNS.Interop.LcaSubsystems);
                    baseLNSSession.System.CommitTransaction();
                }
                catch
                {
                    baseLNSSession.System.CancelTransaction();
                    throw;
                }
            }
        }

        /// <summary>
        /// Holt alle Knoten einer LNS (Netzwerkstruktur) gefiltert nach den kompatiblen Geräten
        /// </summary>
        private void FetchLNS(object baseTechSession, string nodeFilter, CompatibleDeviceListe compatibleDevices)
        {
            BaseLNSSession baseLNSSession = baseTechSession as BaseLNSSession;
            if (baseLNSSession != null)
            {
                try
                {
                    baseLNSSession.System.StartTransaction();
                    // nodeFilter picks the scope: the session's own device, the whole network, or
                    // otherwise a subsystem whose key is nodeFilter itself.
                    switch (BusinessEnums.ToNodeType(nodeFilter))
                    {
                        case BusinessEnums.NodeType.GeneralThisDevice:
                            FetchLNSDevice(baseLNSSession, compatibleDevices);
                            break;

                        case BusinessEnums.NodeType.GeneralEntireProject:
                            FetchLNSNetwork(baseLNSSession, compatibleDevices);
                            break;

                        default:
                            FetchLNSSubsystem(baseLNSSession, nodeFilter, compatibleDevices); 
                            break;
                    }
                    baseLNSSession.System.CommitTransaction();
                }
                catch
                {
                    baseLNSSession.System.CancelTransaction();
                    throw;
                }
            }
        }

        /// <summary>
        /// Gibt True, wenn der Subsystemwert ignoriert werden soll; ansonsten Flase
        /// </summary>
        private bool IsIgnoredSubsystem(string value)
        {
            // The comparison goes through ToLower, so "All" or "DISCOVERED" are skipped as well.
            return value.ToLower().Equals("all") || value.ToLower().Equals("discovered");
        }

        /// <summary>
        /// Knoten- und Subsystemhierarchie für LNS-Netzwerk
        /// </summary>
        private void FetchLNSNetwork(BaseLNSSession baseLNSSession, CompatibleDeviceListe compatibleDevices)
        {
            if (baseLNSSession != null)
            {
                // The network name serves as both the path value and the display name of the root
                // node.
                NodeInfo nodeNetwork = NodeInfo.Create(BusinessEnums.NodeType.Network, baseLNSSession.Network.Name, baseLNSSession.Network.Name);
                // This network node is added even when no subsystem below it holds a compatible
                // device, unlike the binding variant further down.
                nodeNetwork.Nodes.AddRange(FetchLNSSubsystemsAsTree(baseLNSSession, baseLNSSession.System.Subsystems as Echelon.LNS.Interop.LcaSubsystems, compatibleDevices));
                Add(nodeNetwork);
            }
        }

        /// <summary>
        /// Erstellt flache Subsystemliste (IEnumerable = List)
        /// </summary>
        private void FetchLNSSubsystemsAsList(Echelon.LNS.Interop.LcaSubsystems subsystems)
        {
            if (subsystems != null)
            {
                Echelon.LNS.Interop.LcaSubsystem subsystem = null;
                string name;

                // The LNS interop collections here are read with indices 1 through Count.
                for (int i = 1; i <= subsystems.Count; i++)
                {
                    subsystem = (Echelon.LNS.Interop.LcaSubsystem)subsystems[i];
                    name = subsystem.Name;
                    // An ignored subsystem is skipped together with its whole subtree, because
                    // recursion only happens inside this branch.
                    if (!IsIgnoredSubsystem(name))
                    {
                        Add(NodeInfo.Create(BusinessEnums.NodeType.Subsystem, subsystem.Path, name));
                        // Recursion appends the children to this same list, giving pre-order. For
                        // example, subsystem A with child B and sibling C yields A, B, C.
                        FetchLNSSubsystemsAsList((Echelon.LNS.Interop.LcaSubsystems)subsystem.Subsystems);
                    }
                }
            }
        }

        /// <summary>
        /// Erstellt hierarchisch-geschachtelte Subsystemliste
        /// </summary>
        private NodeListe FetchLNSSubsystemsAsTree(BaseLNSSession baseLNSSession, Echelon.LNS.Interop.LcaSubsystems subsystems, CompatibleDeviceListe compatibleDevices)
        {
            // A fresh list is returned instead of adding to this one, so the caller can attach it
            // as the children of a parent node.
            NodeListe nodes = new NodeListe();

            if (subsystems != null)
            {
                Echelon.LNS.Interop.LcaSubsystem subsystem = null;
                NodeInfo nodeSubsystem = null;
                string name;

                for (int i = 1; i <= subsystems.Count; i++)
                {
                    subsystem = (Echelon.LNS.Interop.LcaSubsystem)subsystems[i];
                    name = subsystem.Name;
                    if (!IsIgnoredSubsystem(name))
                    {
                        nodeSubsystem = NodeInfo.Create(BusinessEnums.NodeType.Subsystem, subsystem.Path, name);
                        // Devices are added before nested subsystems in each subsystem's child
                        // list.
                        nodeSubsystem.Nodes.AddRange(FetchLNSDevices(baseLNSSession, (Echelon.LNS.Interop.LcaAppDevices)subsystem.AppDevices, subsystem.Path, compatibleDevices));
                        nodeSubsystem.Nodes.AddRange(FetchLNSSubsystemsAsTree(baseLNSSession, (Echelon.LNS.Interop.LcaSubsystems)subsystem.Subsystems, compatibleDevices));
                        // A subsystem with no compatible device anywhere below it is dropped, so
                        // empty branches never appear in the returned tree.
                        if (nodeSubsystem.Nodes.Count > 0)
                        {
                            nodes.Add(nodeSubsystem);
                        }
                    }
                }
            }
            return nodes;
        }

        /// <summary>
        /// Knoten- und Subsystemhierarchie für einen einzelnen LNS-Subsystem
        /// </summary>
        private void FetchLNSSubsystem(BaseLNSSession baseLNSSession, string nodeFilter, CompatibleDeviceListe compatibleDevices)
        {
            Echelon.LNS.Interop.LcaSubsystems subsystems = (Echelon.LNS.Interop.LcaSubsystems)baseLNSSession.System.Subsystems;
            if (subsystems != null && !string.IsNullOrWhiteSpace(nodeFilter))
            {
                // The subsystem is looked up by using nodeFilter as the collection key rather than
                // a position.
                Echelon.LNS.Interop.LcaSubsystem subsystem = (Echelon.LNS.Interop.LcaSubsystem)subsystems[nodeFilter];
                if (subsystem != null)
                {
                    NodeInfo nodeSubsystem = NodeInfo.Create(BusinessEnums.NodeType.Subsystem, subsystem.Path, subsystem.Name);
                    nodeSubsystem.Nodes.AddRange(FetchLNSDevices(baseLNSSession, (Echelon.LNS.Interop.LcaAppDevices)subsystem.AppDevices, subsystem.Path, compatibleDevices));
                    nodeSubsystem.Nodes.AddRange(FetchLNSSubsystemsAsTree(baseLNSSession, (Echelon.LNS.Interop.LcaSubsystems)subsystem.Subsystems, compatibleDevices));
                    // As in the tree walk, the selected subsystem is added only if at least one
                    // child survived the filtering.
                    if (nodeSubsystem.Nodes.Count > 0)
                    {
                        Add(nodeSubsystem);
                    }
                }
            }
        }

        /// <summary>
        /// Holt die Geräte unter einem LNS-Subsystem
        /// </summary>
        private NodeListe FetchLNSDevices(BaseLNSSession baseLNSSession, Echelon.LNS.Interop.LcaAppDevices appDevices, string path, CompatibleDeviceListe compatibleDevices)
        {
            NodeListe nodes = new NodeListe();

            if (appDevices != null)
            {
                Echelon.LNS.Interop.LcaAppDevice appDevice = null;
                Echelon.LNS.Interop.LcaInterface lnsInterface = null;
                NodeInfo nodeItem = null;
                string nodeItemPath = string.Empty;

                for (int i = 1; i <= appDevices.Count; i++)
                {
                    appDevice = (Echelon.LNS.Interop.LcaAppDevice)appDevices[i];
                    // A device is kept only if some entry in compatibleDevices has an ID equal to
                    // its ProgramId. The compatible list is scanned once per device.
                    if (compatibleDevices.Where(k => k.ID.Equals(appDevice.ProgramId)).Any())
                    {
                        // The device path is the subsystem path, a dot, and the device name; for
                        // example, path "P" and name "D" give "P.D".
                        nodeItemPath = string.Format("{0}.{1}", path, appDevice.Name);
                        nodeItem = NodeInfo.Create(BusinessEnums.NodeType.Device, nodeItemPath, appDevice.Name);
                        // LonMark objects are listed only when the session reports them as mapped.
                        // Otherwise the device node has no children but is still added.
                        if (baseLNSSession.IsLNSLonMarkObjectMapped)
                        {
                            lnsInterface = appDevice.Interface as Echelon.LNS.Interop.LcaInterface;
                            if (lnsInterface != null)
                            {
                                nodeItem.Nodes.AddRange(FetchLNSLonMarkObjects((Echelon.LNS.Interop.LcaLonMarkObjects)lnsInterface.LonMarkObjects, nodeItem.Value, compatibleDevices, appDevice.ProgramId));
                            }
                        }
                        nodes.Add(nodeItem);
                    }
                }
            }
            return nodes;
        }

        /// <summary>
        /// Holt die Geräte unter den LNS-Subsystemen (bekannt anhand des ausgewählten Gerätes)
        /// </summary>
        private void FetchLNSDevice(BaseLNSSession baseLNSSession, CompatibleDeviceListe compatibleDevices)
        {
            if (baseLNSSession.AppDevice != null)
            {
                // The path comes from the device's first subsystem, at index 1. Any further
                // subsystems the device belongs to are not used.
                Echelon.LNS.Interop.LcaSubsystem subsystem = (Echelon.LNS.Interop.LcaSubsystem)((Echelon.LNS.Interop.LcaSubsystems)baseLNSSession.AppDevice.Subsystems)[(short)1];
                if (subsystem != null)
                {
                    // The path is built the same way as in FetchLNSDevices ("path.name"), so
                    // device paths agree between the two fetch modes.
                    NodeInfo nodeDevice = NodeInfo.Create(BusinessEnums.NodeType.Device, subsystem.Path + '.' + baseLNSSession.AppDevice.Name, baseLNSSession.AppDevice.Name);
                    if (baseLNSSession.IsLNSLonMarkObjectMapped)
                    {
                        Echelon.LNS.Interop.LcaInterface lnsInterface = baseLNSSession.AppDevice.Interface as Echelon.LNS.Interop.LcaInterface;
                        if (lnsInterface != null)
                        {
                            nodeDevice.Nodes.AddRange(FetchLNSLonMarkObjects((Echelon.LNS.Interop.LcaLonMarkObjects)lnsInterface.LonMarkObjects, nodeDevice.Value, compatibleDevices, baseLNSSession.AppDevice.ProgramId));
                        }
                    }
                    Add(nodeDevice);
                }
            }
        }

        /// <summary>
        /// Holt die LonMark-Objekte unter dem LNS-Gerät
        /// </summary>
        private NodeListe FetchLNSLonMarkObjects(Echelon.LNS.Interop.LcaLonMarkObjects lonMarkObjects, string path, CompatibleDeviceListe compatibleDevices, string programID)
        {
            NodeListe nodes = new NodeListe();
            if (lonMarkObjects != null)
            {
                Echelon.LNS.Interop.LcaLonMarkObject lonMarkObject = null;
                NodeInfo nodeItem = null;
                string nodeItemPath = string.Empty;
                for (int i = 1; i <= lonMarkObjects.Count; i++)
                {
                    lonMarkObject = (Echelon.LNS.Interop.LcaLonMarkObject)lonMarkObjects[i];
                    // An object is kept when a compatible entry matches both this device's program
                    // ID and the object's 1-based position. For example, an entry with ObjectIdx 2
                    // selects the second LonMark object.
                    if (compatibleDevices.Where(k => k.ID.Equals(programID) && k.ObjectIdx.Equals(i)).Any())
                    {
                        // The object path extends the device node's value by a dot and the object
                        // name.
                        nodeItemPath = string.Format("{0}.{1}", path, lonMarkObject.Name);
                        nodeItem = NodeInfo.Create(BusinessEnums.NodeType.LonMarkObject, nodeItemPath, lonMarkObject.Name);
                        nodes.Add(nodeItem);
                    }
                }
            }
            return nodes;
        }

        #region LNS Binding

        /// <summary>
        /// Knoten- und Subsystemhierarchie für LNS-Netzwerk
        /// </summary>
        private void FetchLNS(object baseTechSession, BusinessEnums.LMOType lmoType)
        {
            BaseLNSSession baseLNSSession = baseTechSession as BaseLNSSession;
            if (baseLNSSession != null)
            {
                try
                {
                    baseLNSSession.System.StartTransaction();

                    // These two fixed program IDs are the only compatibility filter for the
                    // binding view. Devices with any other ProgramId are skipped.
                    List<string> compatibleDevices = new List<string>();
                    compatibleDevices.Add("9000D747008A04E1");
                    compatibleDevices.Add("9000D747008A19E1");

                    // The network is built through the binding overloads, which filter by LMO type
                    // and free state instead of by CompatibleDeviceListe.
                    FetchLNSNetwork(baseLNSSession, compatibleDevices, lmoType);
                    baseLNSSession.System.CommitTransaction();
                }
                catch
                {
                    baseLNSSession.System.CancelTransaction();
                    throw;
                }
            }
        }

        /// <summary>
        /// Knoten- und Subsystemhierarchie für LNS-Netzwerk
        /// </summary>
        private void FetchLNSNetwork(BaseLNSSession baseLNSSession, List<string> compatibleDevices, BusinessEnums.LMOType lmoType)
        {
            if (baseLNSSession != null)
            {
                NodeInfo nodeNetwork = NodeInfo.Create(BusinessEnums.NodeType.Network, baseLNSSession.Network.Name, baseLNSSession.Network.Name);
                nodeNetwork.Nodes.AddRange(FetchLNSSubsystemsAsTree(baseLNSSession, baseLNSSession.System.Subsystems as Echelon.LNS.Interop.LcaSubsystems, compatibleDevices, lmoType));
                // The network node is added only if some subsystem survived pruning. An empty
                // result list therefore means nothing matched.
                if (nodeNetwork.Nodes.Count > 0)
                {
                    this.Add(nodeNetwork);
                }
            }
        }

        /// <summary>
        /// Erstellt hierarchisch-geschachtelte Subsystemliste
        /// </summary>
        private NodeListe FetchLNSSubsystemsAsTree(BaseLNSSession baseLNSSession, Echelon.LNS.Interop.LcaSubsystems subsystems, List<string> compatibleDevices, BusinessEnums.LMOType lmoType)
        {
            NodeListe nodes = new NodeListe();

            if (subsystems != null)
            {
                Echelon.LNS.Interop.LcaSubsystem subsystem = null;
                NodeInfo nodeSubsystem = null;
                string name;

                for (int i = 1; i <= subsystems.Count; i++)
                {
                    subsystem = (Echelon.LNS.Interop.LcaSubsystem)subsystems[i];
                    name = subsystem.Name;
                    if (!IsIgnoredSubsystem(name))
                    {
                        nodeSubsystem = NodeInfo.Create(BusinessEnums.NodeType.Subsystem, subsystem.Path, name);
                        // The session's DeviceUID is passed down as the target device, so LonMark
                        // objects already bound to it can be flagged.
                        nodeSubsystem.Nodes.AddRange(FetchLNSDevices(baseLNSSession, (Echelon.LNS.Interop.LcaAppDevices)subsystem.AppDevices, subsystem.Path, compatibleDevices, baseLNSSession.DeviceUID, lmoType));
                        nodeSubsystem.Nodes.AddRange(FetchLNSSubsystemsAsTree(baseLNSSession, (Echelon.LNS.Interop.LcaSubsystems)subsystem.Subsystems, compatibleDevices, lmoType));
                        if (nodeSubsystem.Nodes.Count > 0)
                        {
                            nodes.Add(nodeSubsystem);
                        }
                    }
                }
            }
            return nodes;
        }

        /// <summary>
        /// Holt die Geräte unter einem LNS-Subsystem
        /// </summary>
        private NodeListe FetchLNSDevices(BaseLNSSession baseLNSSession, Echelon.LNS.Interop.LcaAppDevices appDevices, string path, List<string> compatibleDevices, string targetDeviceUID, BusinessEnums.LMOType lmoType)
        {
            NodeListe nodes = new NodeListe();

            if (appDevices != null)
            {
                Echelon.LNS.Interop.LcaAppDevice appDevice = null;
                Echelon.LNS.Interop.LcaInterface lnsInterface = null;
                NodeInfo nodeItem = null;
                string nodeItemPath = string.Empty;

                for (int i = 1; i <= appDevices.Count; i++)
                {
                    appDevice = (Echelon.LNS.Interop.LcaAppDevice)appDevices[i];
                    // This is a plain string match on the program ID with no object-index filter.
                    // Objects are selected later by LMO type.
                    if (compatibleDevices.Contains(appDevice.ProgramId))
                    {
                        nodeItemPath = string.Format("{0}.{1}", path, appDevice.Name);
                        nodeItem = NodeInfo.Create(BusinessEnums.NodeType.Device, nodeItemPath, appDevice.Name);
                        lnsInterface = appDevice.Interface as Echelon.LNS.Interop.LcaInterface;
                        if (lnsInterface != null)
                        {
                            nodeItem.Nodes.AddRange(FetchLNSLonMarkObjects(baseLNSSession, (Echelon.LNS.Interop.LcaLonMarkObjects)lnsInterface.LonMarkObjects, nodeItem.Value, appDevice.ProgramId, targetDeviceUID, lmoType));
                        }
                        // A device without any matching free LonMark object is dropped. That in
                        // turn lets the subsystem pruning remove subsystems left empty.
                        if (nodeItem.Nodes.Count > 0)
                        {
                            nodes.Add(nodeItem);
                        }
                    }
                }
            }
            return nodes;
        }

        /// <summary>
        /// Holt die LonMark-Objekte unter dem LNS-Gerät
        /// </summary>
        private NodeListe FetchLNSLonMarkObjects(BaseLNSSession baseLNSSession, Echelon.LNS.Interop.LcaLonMarkObjects lonMarkObjects, string path, string programID, string targetDeviceUID, BusinessEnums.LMOType lmoType)
        {
            NodeListe nodes = new NodeListe();
            if (lonMarkObjects != null)
            {
                Echelon.LNS.Interop.LcaLonMarkObject lonMarkObject = null;
                NodeInfo nodeItem = null;
                string nodeItemPath = string.Empty;
                bool isBindingsNode = false;

                for (int i = 1; i <= lonMarkObjects.Count; i++)
                {
                    lonMarkObject = (Echelon.LNS.Interop.LcaLonMarkObject)lonMarkObjects[i];
                    // Only objects whose TypeIndex equals the requested LMO type, converted with
                    // ToShort, are considered.
                    if (lonMarkObject.TypeIndex.Equals(lmoType.ToShort()))
                    {
                        nodeItemPath = string.Format("{0}.{1}", path, lonMarkObject.Name);
                        // NodeIsFree also reports, through isBindingsNode, whether the object is
                        // bound to the target device. That flag is stored on the created node.
                        if (NodeIsFree(baseLNSSession, lonMarkObject, targetDeviceUID, out isBindingsNode))
                        {
                            nodeItem = NodeInfo.Create(BusinessEnums.NodeType.LonMarkObject, nodeItemPath, lonMarkObject.Name, isBindingsNode);
                            nodes.Add(nodeItem);
                        }
                    }
                }
            }
            return nodes;
        }

        /// <summary>
        /// Prüft, ob der Knoten frei ist oder nicht (Freie Knoten haben Bindings auf nicht verfügbare Geräte im Projekt)
        /// </summary>
        private static bool NodeIsFree(BaseLNSSession baseLNSSession, Echelon.LNS.Interop.LcaLonMarkObject lonMarkObject, string targetDeviceUID, out bool isBindingsNode)
        {
            // Free is the default. An object with no stored binding extension, no child element or
            // no DeviceUID attribute counts as free and not as a bindings node.
            bool isFree = true;
            isBindingsNode = false;

            XElement extensionElement = BaseLNSSession.AppDeviceExtensionGetValueAsXML(lonMarkObject, BusinessEnums.ExtensionType.LastExternalBindingsList);
            if (extensionElement != null)
            {
                // Only the first child element of the stored binding list is examined. Later
                // entries do not affect the result.
                extensionElement = extensionElement.Elements().FirstOrDefault();
                if (extensionElement != null)
                {
                    if (extensionElement.Attribute("DeviceUID") != null)
                    {
                        string deviceUID = extensionElement.Attribute("DeviceUID").Value;
                        // If the binding points at the target device itself, isFree stays true and
                        // the node is marked as a bindings node.
                        isBindingsNode = deviceUID.Equals(targetDeviceUID);
                        if (!isBindingsNode)
                        {
                            // If the binding points at another device, the object is free only
                            // when that device is not available in the project. DeviceUID must
                            // parse as an int; otherwise Convert throws, and the enclosing fetch
                            // cancels its transaction and rethrows.
                            isFree = !baseLNSSession.IsDeviceAvailable(Convert.ToInt32(deviceUID));
                        }
                    }
                }
            }
            return isFree;
        }

        #endregion

        #endregion LNS-Methoden

        #region LNS Kopiervorgang

        /// <summary>
        /// Füllt die Zielliste mit der Baumstruktur (Netzwerk, Subsystem, Gerät) und natürlich den Geräten (für LNS)
        /// </summary>
        private void CopyLNS(BaseLNSApplication baseLNSApplication, BaseLNSSession sourceBaseLNSSession, ConfigData configData, ref CopiedEntityListe copiedEntities, byte partialCopyMaxDeviceCount, LoginProfile loggedUser, Boolean copyEntireDevice, Boolean copyNameLMOs)
        {
            // At least one group must be selected. This is checked before any transaction is
            // started.
            if (copiedEntities.Groups.Count < 1)
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("31", true));
            }

            if (baseLNSApplication != null && sourceBaseLNSSession != null)
            {
                try
                {
                    sourceBaseLNSSession.System.StartTransaction();
                    // The source device's own node is removed from this list, matched by ToString,
                    // so the source is never copied onto itself.
                    NodeInfo sourceNode = sourceBaseLNSSession.ToNodeInfo();
                    if (sourceNode != null)
                    {
                        RemoveItem(sourceNode);
                        // With the source removed and nothing left, there is no copy target, and a
                        // message-key exception is raised.
                        if (this.Count < 1)
                        {
                            throw new ValtevelFachException(LanguageKeys.FormatMessageKey("25", true));
                        }

                        // processedNode holds the device path of the previous item. Consecutive
                        // items of the same device therefore share one transaction.
                        string processedNode = string.Empty; //Subsystem- oder Gerätepfad
                        XElement copyingSettings = configData.File1;
                        BaseLNSSession targetBaseLNSSession = null;
                        string sourcePath = string.Empty; //Gerätepfad
                        Boolean lastTargetDeviceAreSame = false;
                        Boolean errorExists = false;
                        Byte transactionCount = 0;

                        // Items already Done are skipped, so a later call continues where a
                        // previous partial run stopped.
                        foreach (NodeInfo item in this.Where(k => !k.Done))
                        {
                            try
                            {
                                // Several items, such as a device and its LonMark objects, can
                                // yield the same device path here.
                                sourcePath = BaseLNSSession.ExtractDevicePath(item.Value, item.NodeType);

                                // After a failure, further items with the same device path are
                                // marked Done without copying, because that device's transaction
                                // was cancelled.
                                if (lastTargetDeviceAreSame == true)
                                {
                                    if (sourcePath.Equals(processedNode))
                                    {
                                        item.Done = true;
                                        continue;
                                    }
                                    else
                                    {
                                        lastTargetDeviceAreSame = false;
                                    }
                                }

                                // After an error the previous transaction has already been
                                // cancelled, so a new one is only started; nothing is committed.
                                if (errorExists == true)
                                {
                                    if (partialCopyMaxDeviceCount > 0)
                                    {
                                        transactionCount++;
                                    }
                                    sourceBaseLNSSession.System.StartTransaction();
                                    errorExists = false;
                                }
                                else if (!sourcePath.Equals(processedNode))
                                {
                                    // When the device path changes, the previous device's work is
                                    // committed and a new transaction begins. Each device's
                                    // changes thus land in their own transaction, and the first
                                    // item commits the one opened before the loop.
                                    sourceBaseLNSSession.System.CommitTransaction();
                                    // The counter only grows when partialCopyMaxDeviceCount is
                                    // positive. With 0 it stays 0, so the limit below never ends
                                    // the loop.
                                    if (partialCopyMaxDeviceCount > 0)
                                    {
                                        transactionCount++;
                                    }
                                    sourceBaseLNSSession.System.StartTransaction();
                                }

                                // This caps the devices handled per call. For example, with a
                                // maximum of 3 in partial mode, devices one to three raise the
                                // count to 1 through 3, and the fourth reaches 4 and breaks. In
                                // entire-device mode the limit is 1, so the second device stops
                                // the loop. Items left unprocessed keep Done false for the next
                                // call.
                                if (transactionCount > (copyEntireDevice ? 1 : partialCopyMaxDeviceCount)) { break; }

                                // A target session is opened per item from its path value. The
                                // settings copy after it passes copiedEntities.Groups only in
                                // partial mode and null for a whole-device copy.
                                targetBaseLNSSession = BaseLNSSession.Init(baseLNSApplication.Networks, sourceBaseLNSSession.ClassId, item.Value);

                                //Einstellungen kopieren
                                BaseLNSConfigurationProperty.CopyTo(sourceBaseLNSSession, targetBaseLNSSession, copyingSettings, (copyEntireDevice ? null : copiedEntities.Groups), loggedUser);
                                if (copyEntireDevice)
                                {
                                    // Only for a whole-device copy: the target's last automatic
                                    // bindings are removed before the LMOs and extensions are
                                    // copied over.
                                    targetBaseLNSSession.RemoveLastAutomBindings(false);

                                    //LMOs kopieren
                                    CopyLMOs(baseLNSApplication.Networks, sourceBaseLNSSession.Path, item.Value, sourceBaseLNSSession.GetCurrentLonMarkObjects(), targetBaseLNSSession.GetCurrentLonMarkObjects(), configData.SoftwareConfigurationObjects, loggedUser, copyNameLMOs);

                                    //Extensions kopieren
                                    CopyExtensions(sourceBaseLNSSession, targetBaseLNSSession, configData.SoftwareConfigurationObjects);
                                }

                                // On success the item is recorded as a copied entity and marked
                                // Done, so percentage and resume logic count it.
                                copiedEntities.Add(BaseLNSSession.ConvertToCopiedEntityInfo(item.Value, sourceBaseLNSSession.ClassId));
                                item.Done = true;
                            }
                            catch (Exception ex)
                            {
                                // On failure the entity is recorded with the exception message,
                                // the list is flagged as containing errors, the item is marked
                                // Done, and the device transaction is cancelled. The loop then
                                // carries on with the next item.
                                CopiedEntityInfo errorEntity = BaseLNSSession.ConvertToCopiedEntityInfo(item.Value, sourceBaseLNSSession.ClassId);
                                errorEntity.ErrorText = ex.Message;
                                copiedEntities.Add(errorEntity);
                                copiedEntities.ContainErrors = true;
                                item.Done = true;
                                lastTargetDeviceAreSame = true;
                                errorExists = true;
                                sourceBaseLNSSession.System.CancelTransaction();
                            }
                            finally
                            {
                                // This runs after a continue or an error too. If ExtractDevicePath
                                // itself threw, sourcePath still holds the previous item's path.
                                processedNode = sourcePath;
                            }
                        }
                    }
                    // The return still passes through the finally block below, which commits the
                    // transaction left open by the last item.
                    return;
                }
                catch
                {
                    // A failure outside the per-item handling, for example the missing-target
                    // check, cancels the transaction and rethrows for CopyTo to wrap.
                    sourceBaseLNSSession.System.CancelTransaction();
                    throw;
                }
                finally
                {
                    // A final commit is always attempted. Any exception from it is ignored, for
                    // instance when the transaction was already cancelled.
                    try
                    {
                        sourceBaseLNSSession.System.CommitTransaction();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Kopieren der LonMarkObjects
        /// </summary>
        private void CopyLMOs(Echelon.LNS.Interop.LcaNetworks networks, string sourcePath, string targetPath, Dictionary<int, string> sourceLMOs, Dictionary<int, string> targetLMOs, SoftwareConfigurationObjectListe sourceConfigLMOs, LoginProfile loggedUser, Boolean copyNameLMOs)
        {
            KeyValuePair<int, string> item;
            BaseLNSSession sourceBaseLNSSession = null;
            BaseLNSSession targetBaseLNSSession = null;
            // Source and target LMOs are paired by position: the entry at a given index is copied
            // onto the target entry at that same index. ElementAt throws if the target has fewer
            // entries.
            for (int index = 0; index < sourceLMOs.Count; index++)
            {
                item = sourceLMOs.ElementAt(index);
                // Only LMOs whose key matches the Index of some software configuration object are
                // copied. That object's ConfigFile then drives the configuration copy.
                if (sourceConfigLMOs.Where(k => k.Index.Equals(item.Key)).Any())
                {
                    // Each LMO gets its own session pair, addressed as device path, a dot and the
                    // object name. Renaming happens only when copyNameLMOs is set, and before the
                    // configuration is copied.
                    sourceBaseLNSSession = BaseLNSSession.Init(networks, 28, sourcePath + "." + item.Value);
                    targetBaseLNSSession = BaseLNSSession.Init(networks, 28, targetPath + "." + targetLMOs.ElementAt(index).Value);
                    if (copyNameLMOs)
                    {
                        targetBaseLNSSession.RenameLonMarkObject(sourceBaseLNSSession);
                    }

                    //Aktualisierung der Konfiguration im Projekt
                    BaseLNSConfigurationProperty.CopyTo(sourceBaseLNSSession, targetBaseLNSSession, sourceConfigLMOs.Where(k => k.Index.Equals(item.Key)).First().ConfigFile, null, loggedUser);
                }
            }
        }

        /// <summary>
        /// Kopieren der Datenpunktauswahl und der Bindungen
        /// </summary>
        private void CopyExtensions(BaseLNSSession sourceBaseLNSSession, BaseLNSSession targetBaseLNSSession, SoftwareConfigurationObjectListe scol)
        {
            XElement sourceExtension;
            Boolean lastPreconfiguration = false;
            IEnumerable<XElement> lastPreConfigurationAutomBinding = null;

            // The source's generated automatic bindings are stored on the target as its last
            // preconfiguration. Bindings are copied only when that preconfiguration's DoBindings value is
            // "1".
            sourceExtension = sourceBaseLNSSession.AppDeviceExtensionGetValueAsXML(BusinessEnums.ExtensionType.LastPreconfiguration);
            if (sourceExtension != null)
            {
                // Concatenating with an empty string stores the element as its XML text.
                targetBaseLNSSession.AppDeviceExtensionSetValue(BusinessEnums.ExtensionType.LastPreconfiguration, sourceExtension + string.Empty);
                // The preconfiguration's child elements are kept so they can be passed to
                // CreateBindings together with the binding list.
                lastPreConfigurationAutomBinding = sourceExtension.Elements();
                lastPreconfiguration = BusinessUtilities.GetSinglePreconfigurationValue(sourceExtension, BusinessEnums.PlugInType.DoBindings).Equals("1");
            }

            // Without a source LastPreconfiguration this stays false. Then nothing further is
            // copied, and the target keeps its own stored value.
            if (lastPreconfiguration)
            {
                sourceExtension = sourceBaseLNSSession.AppDeviceExtensionGetValueAsXML(BusinessEnums.ExtensionType.LastAutomBindingsList);
                if (sourceExtension != null)
                {
                    targetBaseLNSSession.CreateBindings(sourceExtension.Elements(), lastPreConfigurationAutomBinding, scol, false);
                }
            }
        }

        #endregion LNS Kopiervorgang

        #region Allgemeine Methoden

        /// <summary>
        /// Privater Konstruktor
        /// </summary>
        private NodeListe()
        {
        }

        /// <summary>
        /// Erstellt ein Knotenlistenobjekt
        /// </summary>
        public static NodeListe Create()
        {
            // The constructor is private, so lists are created only through Create or the Get
            // overloads.
            return new NodeListe();
        }

        /// <summary>
        /// Holt die Objekte
        /// </summary>
        public static NodeListe Get(BusinessEnums.TechType techType, object baseTechSession, Dictionary<string, string> generalValues)
        {
            try
            {
                // A non-LNS tech type returns an empty list without touching the session.
                NodeListe result = new NodeListe();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    result.FetchLNS(baseTechSession, generalValues);
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception from the fetch is wrapped, keeping the original as the inner
                // exception and tagging it with the method name.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "NodeListe.Get");
            }
        }

        /// <summary>
        /// Holt die Objekte
        /// </summary>
        public static NodeListe Get(BusinessEnums.TechType techType, object baseTechSession, BusinessEnums.LMOType lmoType)
        {
            try
            {
                NodeListe result = new NodeListe();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    // The binding view: nodes are filtered by LMO type and free state rather than
                    // by a compatible-device list.
                    result.FetchLNS(baseTechSession, lmoType);
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "NodeListe.Get");
            }
        }

        /// <summary>
        /// Holt die Objekte
        /// </summary>
        public static NodeListe Get(BusinessEnums.TechType techType, object baseTechSession, string nodeFilter, CompatibleDeviceListe compatibleDevices)
        {
            try
            {
                NodeListe result = new NodeListe();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    // The filtered view: the node type derived from nodeFilter decides between
                    // device, project or subsystem scope.
                    result.FetchLNS(baseTechSession, nodeFilter, compatibleDevices);
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "NodeListe.Get");
            }
        }

        /// <summary>
        /// Füllt die Zielliste mit der Baumstruktur (Netzwerk, Subsystem, Gerät) und natürlich den Geräten
        /// </summary>
        public void CopyTo(BusinessEnums.TechType techType, object baseTechApplication, object baseTechSession, ConfigData configData, ref CopiedEntityListe copiedEntities, byte partialCopyMaxDeviceCount, LoginProfile loggedUser, Boolean copyEntireDevice, Boolean copyNameLMOs)
        {
            try
            {
                if (techType == BusinessEnums.TechType.LNS)
                {
                    // copiedEntities is passed by ref, so entries added during the copy reach the
                    // caller. The application and session are cast here; a wrong type becomes null
                    // and skips the copy.
                    CopyLNS(baseTechApplication as BaseLNSApplication, baseTechSession as BaseLNSSession, configData, ref copiedEntities, partialCopyMaxDeviceCount, loggedUser, copyEntireDevice, copyNameLMOs);
                }
                return;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "NodeListe.CopyTo");
            }
        }

        private void RemoveItem(NodeInfo item)
        {
            // Nodes are matched by their ToString text. Only the first match is removed.
            IEnumerable<NodeInfo> query = this.Where(k => k.ToString().Equals(item.ToString()));
            if (query.Any())
            {
                this.Remove(query.First());
            }
        }

        /// <summary>
        /// Holt erste Kinder eines NodeInfo-Objektes
        /// </summary>
        public static NodeListe GetChildNodes(NodeListe items, NodeInfo target)
        {
            // A depth-first search that returns the Nodes of the first node whose ToString equals
            // the target's. It yields null if items is null or nothing matches.
            NodeListe result = null;

            if (items != null)
            {
                foreach (NodeInfo item in items)
                {
                    if (item.ToString().Equals(target.ToString()))
                    {
                        result = item.Nodes;
                    }
                    else
                    {
                        result = GetChildNodes(item.Nodes, target);
                    }
                    // The search stops at the first non-null result. A matched node with an empty
                    // child list still counts as found.
                    if (result != null) { break; }
                }
            }
            return result;
        }

        /// <summary>
        /// Holt einen Node anhand des Pfads aus 
        /// </summary>
        public NodeInfo GetDoneNode(string parentPath)
        {
            NodeInfo result = null;

            foreach (NodeInfo node in this)
            {
                // The search only descends into nodes whose Value is a prefix of parentPath, and
                // it stops at the first non-null result.
                if (node.HasChildNodes)
                {
                    if (parentPath.StartsWith(node.Value))
                    {
                        result = node.Nodes.GetDoneNode(parentPath);
                    }
                }
                else
                {
                    // When a leaf's Value starts with parentPath, the result is the first Done
                    // node of this same list, not necessarily that leaf.
                    if (node.Value.StartsWith(parentPath))
                    {
                        IEnumerable<NodeInfo> query = this.Where(k => k.Done);
                        if (query.Any())
                        {
                            result = query.First();
                        }
                    }
                }

                if (result != null)
                {
                    break;
                }
            }

            return result;
        }
       
        /// <summary>
        /// Gibt den Prozentsatz der abgearbeiteten Elemente zurück
        /// </summary>
        public byte ProcessedItemsPercentage()
        {
            Decimal dp = Convert.ToDecimal(this.Where(k => k.Done == true).Count());
            // The Done count is divided by Count and rounded with Math.Round.
            Byte result = Convert.ToByte(Math.Round((dp / Count) * 100));
            // Rounding can reach 100 before every item is Done. For example, 199 of 200 gives
            // 99.5, which rounds to 100, so the result is lowered to 99 and 100 is reported only
            // when every item is Done.
            if (result.Equals(100))
            {
                if (!Convert.ToInt32(dp).Equals(Count))
                {
                    result = 99;
                }
            }

            return result;
        }

        #endregion Allgemeine Methoden
    }
}
