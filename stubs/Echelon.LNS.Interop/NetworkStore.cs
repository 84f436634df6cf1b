// Stand-in for the Echelon LNS network server's COM interop (Echelon.LNS.Interop): the server's database.
// Networks are plain XML files (one <Network> per file) in one folder:
//   1. environment variable LNS_NETWORKS_FOLDER, else
//   2. appSettings key "LNS_NetworksFolder" (relative paths against the AppDomain base directory), else
//   3. the "Networks" folder beside this assembly.
// The folder is read once per process (first LcaObjectServer.Open / Networks); the networks then live in memory.
// NetworkInterfaces.xml in the same folder lists the network interfaces (<NetworkInterface Name="LON1"/>).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Echelon.LNS.Interop
{
    /// <summary>
    /// Holds every network of the process in memory, loaded once under a lock by Load and turned
    /// back into the same XML form by Write. Unlike the real LNS server, which keeps networks in
    /// its own database and reaches devices through a network interface, nothing here talks to a
    /// device. Read builds subsystems, devices, interfaces and bindings, and numbers devices that
    /// have no handle from one past the highest handle found. CopyInterface reuses WriteInterface
    /// and ReadInterface to copy one device's interface to another.
    /// </summary>
    internal static class NetworkStore
    {
        private static readonly object Sync = new object();
        private static LcaNetworks _networks;
        private static readonly Random Random = new Random();

        internal static string Folder { get; private set; }

        internal static LcaNetworkInterfaces NetworkInterfaces { get; private set; } = new LcaNetworkInterfaces();

        internal static LcaNetworks EnsureLoaded()
        {
            lock (Sync)
            {
                if (_networks == null) Load();
                return _networks;
            }
        }

        internal static void Reload()
        {
            lock (Sync)
            {
                _networks = null;
                Load();
            }
        }

        private static string ResolveFolder()
        {
            string folder = Environment.GetEnvironmentVariable("LNS_NETWORKS_FOLDER");
            if (string.IsNullOrWhiteSpace(folder))
            {
                try
                {
                    folder = ConfigurationManager.AppSettings["LNS_NetworksFolder"];
                }
                catch (ConfigurationErrorsException)
                {
                    folder = null;
                }
            }
            if (string.IsNullOrWhiteSpace(folder))
            {
                string assemblyFile = typeof(NetworkStore).Assembly.Location;
                try
                {
                    // CodeBase is the original location also when ASP.NET runs a shadow copy
                    assemblyFile = new Uri(typeof(NetworkStore).Assembly.CodeBase).LocalPath;
                }
                catch (Exception)
                {
                }
                return Path.Combine(Path.GetDirectoryName(assemblyFile), "Networks");
            }
            folder = folder.Replace('\\', Path.DirectorySeparatorChar);
            if (!Path.IsPathRooted(folder))
            {
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            }
            return Path.GetFullPath(folder);
        }

        private static void Load()
        {
            Folder = ResolveFolder();
            LcaNetworks networks = new LcaNetworks();
            LcaNetworkInterfaces interfaces = new LcaNetworkInterfaces();
            if (Directory.Exists(Folder))
            {
                foreach (string file in Directory.GetFiles(Folder, "*.xml").OrderBy(k => k, StringComparer.OrdinalIgnoreCase))
                {
                    XElement root = XDocument.Load(file).Root;
                    if (root.Name.LocalName == "Network")
                    {
                        networks.Items.Add(Read(root, file));
                    }
                    else if (root.Name.LocalName == "NetworkInterfaces")
                    {
                        foreach (XElement item in root.Elements("NetworkInterface"))
                        {
                            LcaNetworkInterface ni = new LcaNetworkInterface();
                            ni.SetNameSilently((string)item.Attribute("Name"));
                            interfaces.Items.Add(ni);
                        }
                    }
                }
            }
            NetworkInterfaces = interfaces;
            // service devices name their interface
            foreach (LcaNetwork network in networks.Items)
            {
                string name = network.PendingInterfaceName;
                if (!string.IsNullOrEmpty(name))
                {
                    LcaNetworkInterface ni = interfaces.Find(name);
                    if (ni == null)
                    {
                        ni = new LcaNetworkInterface();
                        ni.SetNameSilently(name);
                    }
                    network.NetworkServiceDevice.SetInterfaceSilently(ni);
                }
            }
            _networks = networks;
        }

        internal static string FileOf(string networkName)
        {
            EnsureLoaded();
            return Path.Combine(Folder, networkName + ".xml");
        }

        internal static LcaAppDevice FindDeviceByProgramId(string programId)
        {
            if (string.IsNullOrEmpty(programId)) return null;
            foreach (LcaNetwork network in EnsureLoaded().Items)
            {
                LcaAppDevice device = network.AllDevices().FirstOrDefault(k => string.Equals(k.ProgramId, programId, StringComparison.OrdinalIgnoreCase));
                if (device != null) return device;
            }
            return null;
        }

        /// <summary>
        /// A real device carries its Neuron ID in its chip. Here a random 6-byte value is drawn as
        /// 12 hex digits, and drawing repeats until the value differs from every Neuron ID in the
        /// loaded networks.
        /// </summary>
        internal static string NewNeuronId()
        {
            HashSet<string> used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (LcaNetwork network in EnsureLoaded().Items)
            {
                foreach (LcaAppDevice device in network.AllDevices()) used.Add(device.NeuronId);
            }
            lock (Random)
            {
                while (true)
                {
                    byte[] bytes = new byte[6];
                    Random.NextBytes(bytes);
                    string id = string.Concat(bytes.Select(k => k.ToString("X2")));
                    if (!used.Contains(id)) return id;
                }
            }
        }

        /// <summary>Reads and deletes ServicePin.txt of the networks folder: one service pin per line "network[;neuronId]".</summary>
        internal static void PollServicePinFile()
        {
            string[] lines;
            lock (Sync)
            {
                if (Folder == null) return;
                string file = Path.Combine(Folder, "ServicePin.txt");
                if (!File.Exists(file)) return;
                try
                {
                    lines = File.ReadAllLines(file);
                    File.Delete(file);
                }
                catch (IOException)
                {
                    return;
                }
            }
            foreach (string line in lines.Where(k => !string.IsNullOrWhiteSpace(k)))
            {
                string[] parts = line.Split(';');
                LcaNetwork network = EnsureLoaded().Find(parts[0].Trim());
                if (network != null)
                {
                    // Stands in for the service pin message that a real device sends when its
                    // service pin is pressed. Each line of the file is one such message, with the
                    // Neuron ID given only when the line has a second part.
                    network.ServicePin(parts.Length > 1 ? parts[1].Trim() : null);
                }
            }
        }

        /// <summary>The program ID of an interface or application file: first line with 8 colon-separated hex bytes or 16 hex digits.</summary>
        internal static string ReadProgramId(string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(line.Trim(), "^([0-9A-Fa-f]{2}(:[0-9A-Fa-f]{2}){7}|[0-9A-Fa-f]{16})\\b");
                if (match.Success)
                {
                    return match.Groups[1].Value.Replace(":", string.Empty).ToUpperInvariant();
                }
            }
            return null;
        }

        #region Reading

        internal static LcaNetwork Read(XElement root, string file)
        {
            LcaNetwork network = new LcaNetwork();
            network.SetNameSilently((string)root.Attribute("Name"));
            network.FilePath = file;
            network.DatabasePath = (string)root.Attribute("DatabasePath") ?? string.Empty;
            network.PendingInterfaceName = (string)root.Attribute("NetworkInterface");
            if (network.PendingInterfaceName != null && NetworkInterfaces.Find(network.PendingInterfaceName) != null)
            {
                network.NetworkServiceDevice.SetInterfaceSilently(NetworkInterfaces.Find(network.PendingInterfaceName));
            }
            LcaSystem system = network.System;
            system.DomainId = (string)root.Attribute("DomainId") ?? string.Empty;
            system.MgmtMode = Short(root, "MgmtMode", LcaSystem.MgmtModeOnNet);
            ReadExtensions(root, network.Extensions);
            foreach (XElement item in root.Elements("ConnectDescTemplate"))
            {
                LcaConnectDescTemplate template = new LcaConnectDescTemplate();
                template.SetNameSilently((string)item.Attribute("Name"));
                template.ServiceType = Short(item, "ServiceType", 0);
                template.BroadcastOptions = Short(item, "BroadcastOptions", 0);
                template.AliasOptions = Short(item, "AliasOptions", 0);
                template.PropertyOptions = Short(item, "PropertyOptions", 0);
                template.Parent = system.TemplateLibrary;
                system.TemplateLibrary.ConnectDescTemplates.Items.Add(template);
            }
            foreach (XElement item in root.Elements("DeviceTemplate"))
            {
                LcaDeviceTemplate template = new LcaDeviceTemplate();
                template.SetNameSilently((string)item.Attribute("Name"));
                template.ProgramId = (string)item.Attribute("ProgramId") ?? string.Empty;
                template.XifPath = (string)item.Attribute("XifPath") ?? string.Empty;
                template.Parent = system;
                system.DeviceTemplates.Items.Add(template);
            }
            foreach (XElement item in root.Elements("Subsystem"))
            {
                LcaSubsystem subsystem = ReadSubsystem(item, system);
                // before the "All" subsystem
                system.Subsystems.Items.Insert(system.Subsystems.Items.Count - 1, subsystem);
            }
            List<LcaAppDevice> devices = network.AllDevices();
            int nextHandle = devices.Select(k => k.Handle).DefaultIfEmpty(0).Max() + 1;
            foreach (LcaAppDevice device in devices.Where(k => k.Handle == 0))
            {
                device.Handle = nextHandle++;
            }
            foreach (XElement item in root.Elements("Binding"))
            {
                LcaNetworkVariable hub = FindNV(devices, (string)item.Attribute("HubDevice"), (string)item.Attribute("HubNV"));
                LcaNetworkVariable target = FindNV(devices, (string)item.Attribute("TargetDevice"), (string)item.Attribute("TargetNV"));
                if (hub != null && target != null && !hub.Targets.Contains(target)) hub.Targets.Add(target);
            }
            return network;
        }

        private static LcaNetworkVariable FindNV(List<LcaAppDevice> devices, string device, string nv)
        {
            LcaAppDevice d = devices.FirstOrDefault(k => string.Equals(k.Name, device, StringComparison.OrdinalIgnoreCase));
            return d == null ? null : d.Interface.NetworkVariables.Find(nv);
        }

        private static LcaSubsystem ReadSubsystem(XElement element, LcaObject parent)
        {
            LcaSubsystem subsystem = new LcaSubsystem();
            subsystem.SetNameSilently((string)element.Attribute("Name"));
            subsystem.Parent = parent;
            foreach (XElement item in element.Elements())
            {
                if (item.Name.LocalName == "Subsystem")
                {
                    subsystem.Subsystems.Items.Add(ReadSubsystem(item, subsystem));
                }
                else if (item.Name.LocalName == "AppDevice")
                {
                    subsystem.AppDevices.Items.Add(ReadDevice(item, subsystem));
                }
            }
            return subsystem;
        }

        private static LcaAppDevice ReadDevice(XElement element, LcaSubsystem parent)
        {
            LcaAppDevice device = new LcaAppDevice();
            device.SetNameSilently((string)element.Attribute("Name"));
            device.Parent = parent;
            device.Handle = (int?)element.Attribute("Handle") ?? 0;
            device.ProgramId = (string)element.Attribute("ProgramId") ?? string.Empty;
            device.SetNeuronIdSilently((string)element.Attribute("NeuronId"));
            device.SubnetId = Short(element, "SubnetId", 0);
            device.NodeId = Short(element, "NodeId", 0);
            device.State = Short(element, "State", LcaAppDevice.StateConfiguredOnline);
            device.HasBeenCommissioned = (bool?)element.Attribute("Commissioned") ?? false;
            device.ApplicationImage = (string)element.Attribute("ApplicationImage") ?? string.Empty;
            device.Channel.SetNameSilently((string)element.Attribute("Channel"));
            device.DeviceTemplate.SetNameSilently((string)element.Attribute("Template"));
            device.DetailInfo.VersionNumber = (int?)element.Attribute("VersionNumber") ?? 0;
            ReadExtensions(element, device.Extensions);
            ReadInterface(element, device);
            return device;
        }

        /// <summary>Device CPs, device NVs and LonMark objects (with their CPs and NVs) of a device element.</summary>
        private static void ReadInterface(XElement element, LcaAppDevice device)
        {
            LcaInterface lcaInterface = device.Interface;
            foreach (XElement item in element.Elements())
            {
                switch (item.Name.LocalName)
                {
                    case "ConfigProperty":
                        lcaInterface.ConfigProperties.Items.Add(ReadConfigProperty(item, lcaInterface));
                        break;
                    case "NetworkVariable":
                        lcaInterface.NetworkVariables.Items.Add(ReadNetworkVariable(item, lcaInterface, -1));
                        break;
                    case "LonMarkObject":
                        LcaLonMarkObject lmo = new LcaLonMarkObject();
                        lmo.SetNameSilently((string)item.Attribute("Name"));
                        lmo.Parent = device;
                        lmo.Index = (int?)item.Attribute("Index") ?? lcaInterface.LonMarkObjects.Count;
                        lmo.TypeIndex = Short(item, "TypeIndex", 0);
                        ReadExtensions(item, lmo.Extensions);
                        foreach (XElement member in item.Elements())
                        {
                            if (member.Name.LocalName == "ConfigProperty")
                            {
                                lmo.ConfigProperties.Items.Add(ReadConfigProperty(member, lmo));
                            }
                            else if (member.Name.LocalName == "NetworkVariable")
                            {
                                LcaNetworkVariable nv = ReadNetworkVariable(member, lcaInterface, lmo.Index);
                                lmo.NetworkVariables.Items.Add(nv);
                                lcaInterface.NetworkVariables.Items.Add(nv);
                            }
                        }
                        lcaInterface.LonMarkObjects.Items.Add(lmo);
                        break;
                }
            }
        }

        private static LcaNetworkVariable ReadNetworkVariable(XElement element, LcaInterface parent, int lonMarkObjectNumber)
        {
            LcaNetworkVariable nv = new LcaNetworkVariable();
            nv.SetNameSilently((string)element.Attribute("Name"));
            nv.Parent = parent;
            nv.LonMarkObjectNumber = lonMarkObjectNumber;
            nv.Direction = Short(element, "Direction", 0);
            nv.TypeSpec.TypeName = (string)element.Attribute("TypeName") ?? string.Empty;
            nv.TypeSpec.Index = Short(element, "TypeIndex", 0);
            nv.TypeSpec.Length = Short(element, "Length", 0);
            nv.TypeSpec.Scope = Short(element, "Scope", 0);
            nv.Raw = Hex((string)element.Attribute("Raw")) ?? new byte[nv.TypeSpec.Length];
            nv.Formatted = (string)element.Attribute("Formatted");
            foreach (XElement item in element.Elements("ConfigProperty"))
            {
                nv.ConfigProperties.Items.Add(ReadConfigProperty(item, nv));
            }
            return nv;
        }

        private static LcaConfigProperty ReadConfigProperty(XElement element, LcaObject parent)
        {
            LcaConfigProperty cp = new LcaConfigProperty();
            cp.SetNameSilently((string)element.Attribute("Name"));
            cp.Parent = parent;
            cp.Dimension = (int?)element.Attribute("Dimension") ?? 1;
            cp.TypeIndex = Short(element, "TypeIndex", 0);
            cp.ConstantAttribute = (bool?)element.Attribute("Constant") ?? false;
            cp.DeviceSpecificAttribute = (bool?)element.Attribute("DeviceSpecific") ?? false;
            cp.IsNci = (bool?)element.Attribute("Nci") ?? false;
            cp.Offset = (int?)element.Attribute("Offset") ?? 0;
            cp.Raw = Hex((string)element.Attribute("Raw"));
            cp.DeviceRaw = Hex((string)element.Attribute("DeviceRaw"));
            return cp;
        }

        private static void ReadExtensions(XElement element, LcaExtensions extensions)
        {
            foreach (XElement item in element.Elements("Extension"))
            {
                LcaExtension extension = new LcaExtension();
                extension.SetNameSilently((string)item.Attribute("Name"));
                extension.SetValueSilently((string)item.Attribute("Value1"));
                extension.Parent = extensions.Owner;
                extensions.Items.Add(extension);
            }
        }

        private static short Short(XElement element, string name, short defaultValue)
        {
            string value = (string)element.Attribute(name);
            if (string.IsNullOrWhiteSpace(value)) return defaultValue;
            value = value.Trim();
            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return unchecked((short)Convert.ToInt32(value.Substring(2), 16));
            }
            return short.Parse(value, CultureInfo.InvariantCulture);
        }

        /// <summary>"01 0A FF" (blanks optional) to bytes; null if the attribute is missing.</summary>
        internal static byte[] Hex(string value)
        {
            if (value == null) return null;
            string digits = new string(value.Where(Uri.IsHexDigit).ToArray());
            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(digits.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        internal static string Hex(byte[] value)
        {
            return string.Join(" ", value.Select(k => k.ToString("X2")));
        }

        #endregion

        #region Writing

        internal static XDocument Write(LcaNetwork network)
        {
            LcaSystem system = network.System;
            XElement root = new XElement("Network",
                new XAttribute("Name", network.Name),
                new XAttribute("DomainId", system.DomainId ?? string.Empty),
                new XAttribute("MgmtMode", system.MgmtMode));
            if (!string.IsNullOrEmpty(network.DatabasePath)) root.Add(new XAttribute("DatabasePath", network.DatabasePath));
            if (network.NetworkServiceDevice.NetworkInterface != null) root.Add(new XAttribute("NetworkInterface", network.NetworkServiceDevice.NetworkInterface.Name));
            WriteExtensions(root, network.Extensions);
            foreach (LcaConnectDescTemplate template in system.TemplateLibrary.ConnectDescTemplates.Items)
            {
                root.Add(new XElement("ConnectDescTemplate",
                    new XAttribute("Name", template.Name),
                    new XAttribute("ServiceType", template.ServiceType),
                    new XAttribute("BroadcastOptions", template.BroadcastOptions),
                    new XAttribute("AliasOptions", template.AliasOptions),
                    new XAttribute("PropertyOptions", template.PropertyOptions)));
            }
            foreach (LcaDeviceTemplate template in system.DeviceTemplates.Items)
            {
                root.Add(new XElement("DeviceTemplate",
                    new XAttribute("Name", template.Name),
                    new XAttribute("ProgramId", template.ProgramId),
                    new XAttribute("XifPath", template.XifPath)));
            }
            foreach (LcaSubsystem subsystem in system.Subsystems.Items.Where(k => !k.IsAll))
            {
                root.Add(WriteSubsystem(subsystem));
            }
            foreach (LcaAppDevice device in network.AllDevices())
            {
                foreach (LcaNetworkVariable hub in device.AllNetworkVariables())
                {
                    foreach (LcaNetworkVariable target in hub.Targets)
                    {
                        LcaAppDevice targetDevice = target.OwnerDevice;
                        root.Add(new XElement("Binding",
                            new XAttribute("HubDevice", device.Name), new XAttribute("HubNV", hub.Name),
                            new XAttribute("TargetDevice", targetDevice == null ? string.Empty : targetDevice.Name), new XAttribute("TargetNV", target.Name)));
                    }
                }
            }
            return new XDocument(root);
        }

        private static XElement WriteSubsystem(LcaSubsystem subsystem)
        {
            XElement element = new XElement("Subsystem", new XAttribute("Name", subsystem.Name));
            foreach (LcaAppDevice device in subsystem.AppDevices.Items)
            {
                element.Add(WriteDevice(device));
            }
            foreach (LcaSubsystem child in subsystem.Subsystems.Items)
            {
                element.Add(WriteSubsystem(child));
            }
            return element;
        }

        private static XElement WriteDevice(LcaAppDevice device)
        {
            XElement element = new XElement("AppDevice",
                new XAttribute("Name", device.Name),
                new XAttribute("Handle", device.Handle),
                new XAttribute("ProgramId", device.ProgramId),
                new XAttribute("NeuronId", device.NeuronId),
                new XAttribute("SubnetId", device.SubnetId),
                new XAttribute("NodeId", device.NodeId),
                new XAttribute("State", device.State),
                new XAttribute("Commissioned", device.HasBeenCommissioned ? "true" : "false"),
                new XAttribute("Channel", device.Channel.Name),
                new XAttribute("Template", device.DeviceTemplate.Name),
                new XAttribute("VersionNumber", device.DetailInfo.VersionNumber));
            if (!string.IsNullOrEmpty(device.ApplicationImage)) element.Add(new XAttribute("ApplicationImage", device.ApplicationImage));
            WriteExtensions(element, device.Extensions);
            WriteInterface(element, device);
            return element;
        }

        private static void WriteInterface(XElement element, LcaAppDevice device)
        {
            LcaInterface lcaInterface = device.Interface;
            foreach (LcaConfigProperty cp in lcaInterface.ConfigProperties.Items)
            {
                element.Add(WriteConfigProperty(cp));
            }
            HashSet<LcaNetworkVariable> inObjects = new HashSet<LcaNetworkVariable>(lcaInterface.LonMarkObjects.Items.SelectMany(k => k.NetworkVariables.Items));
            foreach (LcaNetworkVariable nv in lcaInterface.NetworkVariables.Items.Where(k => !inObjects.Contains(k)))
            {
                element.Add(WriteNetworkVariable(nv));
            }
            foreach (LcaLonMarkObject lmo in lcaInterface.LonMarkObjects.Items)
            {
                XElement item = new XElement("LonMarkObject",
                    new XAttribute("Name", lmo.Name),
                    new XAttribute("Index", lmo.Index),
                    new XAttribute("TypeIndex", lmo.TypeIndex));
                WriteExtensions(item, lmo.Extensions);
                foreach (LcaConfigProperty cp in lmo.ConfigProperties.Items)
                {
                    item.Add(WriteConfigProperty(cp));
                }
                foreach (LcaNetworkVariable nv in lmo.NetworkVariables.Items)
                {
                    item.Add(WriteNetworkVariable(nv));
                }
                element.Add(item);
            }
        }

        private static XElement WriteNetworkVariable(LcaNetworkVariable nv)
        {
            XElement element = new XElement("NetworkVariable",
                new XAttribute("Name", nv.Name),
                new XAttribute("Direction", nv.Direction),
                new XAttribute("TypeName", nv.TypeSpec.TypeName),
                new XAttribute("TypeIndex", nv.TypeSpec.Index),
                new XAttribute("Length", nv.TypeSpec.Length),
                new XAttribute("Scope", nv.TypeSpec.Scope),
                new XAttribute("Raw", Hex(nv.Raw)));
            if (nv.Formatted != null) element.Add(new XAttribute("Formatted", nv.Formatted));
            foreach (LcaConfigProperty cp in nv.ConfigProperties.Items)
            {
                element.Add(WriteConfigProperty(cp));
            }
            return element;
        }

        private static XElement WriteConfigProperty(LcaConfigProperty cp)
        {
            XElement element = new XElement("ConfigProperty",
                new XAttribute("Name", cp.Name),
                new XAttribute("Dimension", cp.Dimension),
                new XAttribute("TypeIndex", cp.TypeIndex));
            if (cp.ConstantAttribute) element.Add(new XAttribute("Constant", "true"));
            if (cp.DeviceSpecificAttribute) element.Add(new XAttribute("DeviceSpecific", "true"));
            if (cp.IsNci) element.Add(new XAttribute("Nci", "true"));
            if (cp.Offset != 0) element.Add(new XAttribute("Offset", cp.Offset));
            if (cp.Raw != null) element.Add(new XAttribute("Raw", Hex(cp.Raw)));
            if (cp.DeviceRaw != null) element.Add(new XAttribute("DeviceRaw", Hex(cp.DeviceRaw)));
            return element;
        }

        private static void WriteExtensions(XElement element, LcaExtensions extensions)
        {
            foreach (LcaExtension extension in extensions.Items)
            {
                element.Add(new XElement("Extension", new XAttribute("Name", extension.Name), new XAttribute("Value1", extension.Value1)));
            }
        }

        #endregion

        /// <summary>Gives device the interface (CPs, NVs, LonMark objects and their values) of template.</summary>
        internal static void CopyInterface(LcaAppDevice template, LcaAppDevice device)
        {
            XElement element = new XElement("AppDevice");
            WriteInterface(element, template);
            ReadInterface(element, device);
        }
    }
}
