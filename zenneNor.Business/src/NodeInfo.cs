/*
 * Models one node of a tree whose position is a dotted path in Value, with a node type, display
 * text, a done flag and a child list, and forwards node operations to the LNS session layer.
 * Slashes in a path are turned into dots when a node is created, so every later path step splits
 * on '.' only. For bindings, the public CreateBindingsExternal first removes the bindings of the
 * previous target and then builds new ones from XML entries filtered by program ID and LMO type.
 * Rename changes Value and Text only after the LNS rename succeeds, and public operations wrap any
 * failure in a ValtevelException.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    [Serializable]
    public class NodeInfo
    {
        #region MEMBERS
        /// <summary>
        /// Passed as the item type to BaseLNSSession.Init each time a session is opened for this
        /// node's path.
        /// </summary>
        private const short ItemTypeLonMarkObject = 28;
        private const char PathSplitter = '.';
        /// <summary>
        /// Only ever replaced by PathSplitter in Create; no other step reads it.
        /// </summary>
        private const string PathSplitterAlternative = "/";

        /// <summary>
        /// _value and _text are changed after creation only by Rename and ResetValue.
        /// </summary>
        private BusinessEnums.NodeType _nodeType;
        private string _value;
        private string _text;
        private bool _done;
        #endregion MEMBERS
        #region CREATE_BINDINGS

        /// <summary>
        /// Does nothing when either LNS object is null, which is also what a failed 'as' cast in
        /// CreateBindingsExternal produces. A binding entry is kept when its ProgramID contains
        /// "[targetProgramID]"; an nvsIndex entry is kept for the target program ID, or for the
        /// source program ID when its LMO attribute equals lmoType.
        /// </summary>
        private void CreateBindingsExternalLNS(BaseLNSApplication baseLNSApplication, BaseLNSSession targetBaseLNSSession,
            System.Xml.Linq.XElement bindingsFile, System.Xml.Linq.XElement nvsIndexFile, BusinessEnums.LMOType lmoType)
        {
            if (baseLNSApplication != null && targetBaseLNSSession != null)
            {
                // The source session is opened from this node's own path, so this node is the
                // source of the bindings.
                BaseLNSSession sourceBaseLNSSession = BaseLNSSession.Init(baseLNSApplication.Networks, ItemTypeLonMarkObject, this.Value);
                IEnumerable<System.Xml.Linq.XElement> bindingsTargetFileItems =
                    bindingsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + targetBaseLNSSession.ProgramID + "]"));

                IEnumerable<System.Xml.Linq.XElement> nvsIndexBindingFileItems =
                    nvsIndexFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + targetBaseLNSSession.ProgramID + "]")
                        || (
                        k.Attribute("ProgramID").Value.Contains("[" + sourceBaseLNSSession.ProgramID + "]") && k.Attribute("LMO") != null && k.Attribute("LMO").Value.Equals(BusinessEnums.ToString(lmoType, false))
                    ));

                // Message 144 is raised with both program IDs when either file has no entry for
                // them.
                if (bindingsTargetFileItems.Any() && nvsIndexBindingFileItems.Any())
                {
                    // Replaces the matching binding elements with their children whose LMO
                    // attribute equals lmoType; if none exist, message 186 names the LMO type.
                    bindingsTargetFileItems =
                        bindingsTargetFileItems.Elements().Where(
                        k => k.Attribute("LMO").Value.Equals(BusinessEnums.ToString(lmoType, false)));

                    if (bindingsTargetFileItems.Any())
                    {
                        sourceBaseLNSSession.CreateBindingsExternal(BusinessUtilities.MergeBindingsNVsIndexFiles(bindingsTargetFileItems, nvsIndexBindingFileItems), targetBaseLNSSession);
                    }
                    else
                    {
                        throw new ValtevelFachException(LanguageKeys.FormatMessageKey("186", true, BusinessEnums.ToString(lmoType, true)));
                    }
                }
                else
                {
                    throw new ValtevelFachException(LanguageKeys.FormatMessageKey("144", true, targetBaseLNSSession.ProgramID + " | " + sourceBaseLNSSession.ProgramID));
                }
            }
        }

        /// <summary>
        /// Opens a session for this node's path and removes its external bindings toward the
        /// target; null arguments make it a no-op.
        /// </summary>
        private void RemoveBindingsExternalLNS(BaseLNSApplication baseLNSApplication, BaseLNSSession targetBaseLNSSession)
        {
            if (baseLNSApplication != null && targetBaseLNSSession != null)
            {
                BaseLNSSession sourceBaseLNSSession = BaseLNSSession.Init(baseLNSApplication.Networks, ItemTypeLonMarkObject, this.Value);

                sourceBaseLNSSession.RemoveBindingsExternal(targetBaseLNSSession);
            }
        }
        #endregion CREATE_BINDINGS
        #region RENAME

        /// <summary>
        /// Only LonMarkObject nodes are renamed in LNS; every other node type, or a null
        /// application, returns false with no LNS call.
        /// </summary>
        private bool RenameLNSObject(BaseLNSApplication baseLNSApplication, string newName)
        {
            bool result = false;

            if (baseLNSApplication != null)
            {
                BaseLNSSession baseLNSSession;
                if (this.NodeType.Equals(BusinessEnums.NodeType.LonMarkObject))
                {
                    baseLNSSession = BaseLNSSession.Init(baseLNSApplication.Networks, ItemTypeLonMarkObject, this.Value);
                    if (baseLNSSession != null)
                    {
                        result = baseLNSSession.RenameLonMarkObject(newName);
                    }
                }
            }

            return result;
        }
        #endregion RENAME
        #region PROPERTIES

        public string Value
        {
            get
            {
                return _value;
            }
        }
        public BusinessEnums.NodeType NodeType
        {
            get
            {
                return _nodeType;
            }
        }
        public string Text
        {
            get
            {
                return _text;
            }
        }
        /// <summary>
        /// Gives the formated text for presentation, more to the right.
        /// </summary>
        public string FormatedText
        {
            get
            {
                string result = _text;
                // Indents by one space per dot beyond the first: "Net.Sub.Dev" has 2 dots, so one
                // space; "A.B.C.D" gets two; paths with zero or one dot get none.
                int counter = _value.Count(k => k.Equals(PathSplitter));
                counter--;
                while (counter > 0)
                {
                    result = " " + result;
                    counter--;
                }

                return result;
            }
        }
        #endregion
        /// <summary>
        /// Created per instance and handed out by reference through Nodes, so callers fill and
        /// change this node's children directly.
        /// </summary>
        private NodeListe _nodes = NodeListe.Create();
        #region CONSTRUCTORS

        private NodeInfo() { }
        #endregion

        public NodeListe Nodes
        {
            get
            {
                return _nodes;
            }
        }

        public bool HasChildNodes
        {
            get
            {
                return this.Nodes.Count > 0;
            }
        }

        /// <summary>
        /// Computed from the current _value on each read, so it follows renames and ResetValue.
        /// </summary>
        public string ParentValue
        {
            get
            {
                return BusinessUtilities.GetParentPath(_value, PathSplitter);
            }
        }

        public bool Done
        {
            get { return _done; }
            // Only code inside the assembly can change the flag; Create sets it initially.
            internal set { _done = value; }
        }

        public bool IsForBindings
        {
            get
            {
                return this.NodeType.Equals(BusinessEnums.NodeType.LonMarkObject);
            }
        }

        /// <summary>
        /// Text defaults to empty and Done to false through the longer overloads.
        /// </summary>
        internal static NodeInfo Create(BusinessEnums.NodeType nodeType, string value)
        {
            return NodeInfo.Create(nodeType, value, string.Empty);
        }

        internal static NodeInfo Create(BusinessEnums.NodeType nodeType, string value, string text)
        {
            return NodeInfo.Create(nodeType, value, text, false);
        }

        /// <summary>
        /// "Net/Sub/Dev" is stored as "Net.Sub.Dev"; a null value throws here because Replace is
        /// called on it.
        /// </summary>
        internal static NodeInfo Create(BusinessEnums.NodeType nodeType, string value, string text, bool done)
        {
            return new NodeInfo() { _nodeType = nodeType, _value = value.Replace(PathSplitterAlternative, PathSplitter.ToString()), _text = text, _done = done };
        }

        /// <summary>
        /// Strukturiert das Node-Item.
        /// </summary>
        /// <param name="value">Die zu strukturierende Daten.</param>
        /// <returns>Das strukturierte Node-Item.</returns>
        public static NodeInfo ConvertToNodeInfo(string value)
        {
            // Reads the fragment ToString writes; null or blank input, or a missing NodeType or
            // Value attribute, yields null, and malformed XML throws from XElement.Load uncaught
            // here.
            NodeInfo result = null;
            if (!string.IsNullOrWhiteSpace(value))
            {
                using (System.IO.TextReader reader = new System.IO.StringReader(value))
                {
                    System.Xml.Linq.XElement node = System.Xml.Linq.XElement.Load(reader);
                    if (node.Attribute("NodeType") != null && node.Attribute("Value") != null)
                    {
                        result = NodeInfo.Create(BusinessEnums.ToNodeType(node.Attribute("NodeType").Value), node.Attribute("Value").Value);
                    }
                }
            }

            return result;
        }

        public override string ToString()
        {
            // The round trip through ConvertToNodeInfo keeps node type and path but drops Text and
            // Done.
            return string.Format("<Node NodeType=\"{0}\" Value=\"{1}\"></Node>", new object[] { BusinessEnums.ToString(this.NodeType), this.Value });
        }

        /// <summary>
        /// Retrieves the information if the node can create bindings.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <returns>The information if the node can create bindings.</returns>
        public bool IsForCopy(BusinessEnums.TechType techType, object baseTechSession)
        {
            bool create = false;
            if (techType == BusinessEnums.TechType.LNS)
            {
                // With LonMark objects mapped in the session only LonMarkObject nodes qualify,
                // otherwise only Device nodes; other tech types always give false.
                create =
                    ((BaseLNSSession)baseTechSession).IsLNSLonMarkObjectMapped ? this.NodeType.Equals(BusinessEnums.NodeType.LonMarkObject) : this.NodeType.Equals(BusinessEnums.NodeType.Device);
            }

            return create;
        }

        /// <summary>
        /// Retrieves the information if the node can add to can create bindings.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <returns>The information if the node can create bindings.</returns>
        public bool IsDataSourceNode(BusinessEnums.TechType techType, object baseTechSession)
        {
            bool add = false;
            if (techType == BusinessEnums.TechType.LNS)
            {
                // The session decides from this node's path; non-LNS tech types give false.
                add = ((BaseLNSSession)baseTechSession).IsSourcePath(this.Value);
            }

            return add;
        }

        /// <summary>
        /// Creates the bindings external between the properties NodeType and Value as external source convert to LonMarkObject type and given target path.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseApplication">The initioalization data for LNS application connection.</param>
        /// <param name="baseTechSession">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="bindingsFile">the bindings file.</param>
        /// <param name="nvsIndexFile">the nvsIndex file.</param>
        /// <param name="lmoType">the LMO Type.</param>
        /// <param name="currentTarget">The current target for to remove bindings if found in there.</param>
        public void CreateBindingsExternal(BusinessEnums.TechType techType, object baseApplication, object baseTechSession, System.Xml.Linq.XElement bindingsFile,
            System.Xml.Linq.XElement nvsIndexFile, BusinessEnums.LMOType lmoType, NodeInfo currentTarget)
        {
            try
            {
                if (techType == BusinessEnums.TechType.LNS)
                {
                    // Bindings of the previous target are removed first, using currentTarget's
                    // path as source and the same target session, so the new bindings do not stack
                    // on the old ones.
                    if (currentTarget != null)
                    {
                        currentTarget.RemoveBindingsExternalLNS(baseApplication as BaseLNSApplication, baseTechSession as BaseLNSSession);
                    }
                    CreateBindingsExternalLNS(baseApplication as BaseLNSApplication, baseTechSession as BaseLNSSession, bindingsFile, nvsIndexFile, lmoType);
                }
            }
            catch (Exception ex)
            {
                // Every exception, including the ValtevelFachException for missing file entries,
                // is rethrown wrapped as a technical exception tagged with this method name.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "NodeInfo.CreateBindingsExternal");
            }
        }

        /// <summary>
        /// Rename the selected node object.
        /// </summary>
        /// <param name="techType">The technical system enumeration.</param>
        /// <param name="baseApplication">The technical access path variable from which the information object can be assigned.</param>
        /// <param name="newName">The new name for the selected node.</param>
        /// <returns>The information if the rename was made.</returns>
        public bool Rename(BusinessEnums.TechType techType, object baseApplication, string newName)
        {
            // Stays false for non-LNS tech types, non-LonMarkObject nodes, or an application that
            // is null or of another type.
            bool renamedWasMade = false;
            try
            {
                if (techType == BusinessEnums.TechType.LNS)
                {
                    renamedWasMade = RenameLNSObject(baseApplication as BaseLNSApplication, newName);
                    if (renamedWasMade)
                    {
                        // The new path keeps the parent and swaps the last segment: "Net.Sub.Old"
                        // renamed to "New" becomes "Net.Sub.New". Child nodes keep their old
                        // prefixes; ResetValue can move them.
                        this._value = this.ParentValue + PathSplitter + newName;
                        this._text = newName;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "NodeInfo.Rename");
            }

            return renamedWasMade;
        }

        public void ResetValue(string parentValue)
        {
            // Keeps the last segment with its leading dot and prefixes the new parent: "A.B.C"
            // with "X.Y" becomes "X.Y.C". A path without a dot gives -1 here and Substring throws
            // ArgumentOutOfRangeException.
            int lastIndex = this._value.LastIndexOf(PathSplitter.ToString());
            this._value = parentValue + this._value.Substring(lastIndex, this._value.Length - lastIndex);
        }
    }
}
