/*
 * Lets the user choose data groups and target nodes in a tree, then copies data to the checked
 * targets over a chain of postbacks. BindData sets the texts, the entire-device option, the group
 * checkboxes and the filter list. The selected filter drives BindTargets, which stores the
 * matching node list in session and builds the tree; deeper tree levels are filled on demand from
 * that session list. bCopy_Click collects the checked nodes into session and starts bPartialCopy,
 * which runs once per batch, updates the progress bar and triggers itself again until the
 * processed percentage reaches 100, then raises Copy.
 */
using zenneNor.Business;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace zenneNor
{
    public partial class CopyData : System.Web.UI.UserControl
    {
        #region Events

        /// <summary>
        /// Raised only after the last batch, when the processed percentage is exactly 100, carrying
        /// the accumulated copied entities.
        /// </summary>
        public event CopyDataEventHandler Copy;
        /// <summary>
        /// Raised by bCancel_Click after the session copy state is cleared and keep-alive is
        /// switched off.
        /// </summary>
        public event EventHandler Cancel;

        #endregion
        #region Init-, Bind-Methods  -------------------------------------------
        private void InitLanguage()
        {
            t1.HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("19", true), string.Empty);
            lGroups.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("33", true), string.Empty);
            LanguageManager.InitLanguageOfControl(rblCopyEntireDevice, true);
            cbCopyNameLMOs.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("161", true), string.Empty);
            lFilter.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("20", true), string.Empty);
            lPath.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("22", true), string.Empty);
            lAsyncLoader.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lAsyncLoader.ID, true), string.Empty);
            lAsyncTransfer.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lAsyncTransfer.ID, true), string.Empty);
            lEmptyData.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lEmptyData.ID, true), string.Empty);
            bCopy.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bCopy.ID, true), string.Empty);
            bCancel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bCancel.ID, true), string.Empty);
        }

        /// <summary>
        /// Texts are set first, then the options; the filter is bound last because binding it also
        /// rebuilds the target tree. Passing -1 requests no particular filter entry.
        /// </summary>
        internal void BindData(Dictionary<string, string> copyDataGroups)
        {
            InitLanguage();
            // CopyEntireDevice
            BindCopyEntireDevice();
            // Groups
            BindGroups(copyDataGroups);
            // Filter
            BindFilter(-1);
        }

        /// <summary>
        /// The entire-device row appears only for device plug-in types and always starts at
        /// "false". Because of that, the group list starts enabled and the name option row starts
        /// hidden.
        /// </summary>
        private void BindCopyEntireDevice()
        {
            trCopyEntireDevice.Visible = BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType);
            WebUtilities.SelectValue(rblCopyEntireDevice, false.ToString().ToLower());
            // Groups can be edited only when the whole device is not copied, and the name option
            // row is shown in exactly the opposite case; rblCopyEntireDevice_SelectedIndexChanged
            // keeps the same pairing.
            cblGroups_CopyData.Enabled = (!(Convert.ToBoolean(rblCopyEntireDevice.SelectedValue)));
            trCopyNameLMOs.Visible = !cblGroups_CopyData.Enabled;
        }

        private void BindGroups(Dictionary<string, string> copyDataGroups)
        {
            // Fills the list from the given groups and then ticks every entry, so by default a
            // copy includes all groups.
            LanguageManager.InitLanguageOfControl(cblGroups_CopyData, copyDataGroups);
            foreach (ListItem item in cblGroups_CopyData.Items)
            {
                item.Selected = true;
            }
        }

        /// <summary>
        /// Reloads the filter entries from session, applies the requested index, decodes whitespace
        /// in the entry texts and then rebuilds the tree for whatever value ends up selected.
        /// ddlFilter_SelectedIndexChanged calls this with the previously chosen index after a
        /// failure, so the same entry is picked again in the freshly loaded list.
        /// </summary>
        private void BindFilter(int selectedIndex)
        {
            // Datenquelle binden
            WebUtilities.BindDropDownList(ddlFilter, EnvironmentHelper.Session.GetCopyDataNodeList(ddlFilter.ID), string.Empty, "Value", "FormatedText", true);
            // SelectedIndex setzen
            try
            {
                // An index that does not fit the new list throws here; the exception is ignored,
                // so the list keeps its default selection.
                ddlFilter.SelectedIndex = selectedIndex;
            }
            catch { /* No Action */ }
            // Nodes binden
            WebUtilities.DecodeWhiteSpaces(ddlFilter, this.Page);
            BindTargets(ddlFilter.SelectedValue);
        }

        private void BindPath(string currentFilter)
        {
            // The path row is visible only when the filter value is a path node type, and it shows
            // the filter string itself. Otherwise the row is hidden and its text is cleared, so no
            // previous path is left behind.
            if (BusinessEnums.NodeTypeIsPath(currentFilter))
            {
                // Pfad einblenden
                trPath.Visible = true;
                txtPath.Text = currentFilter;
            }
            else
            {
                // Pfad ausblenden
                trPath.Visible = false;
                txtPath.Text = string.Empty;
            }
        }

        /// <summary>
        /// Create a TreeNode by specified Node
        /// </summary>
        /// <param name="node">The node which the TreeNode should be created by</param>
        private static TreeNode CreateTreeNode(NodeInfo node, ref bool isDataSourceNode)
        {
            // Returns null for a null node. The ref flag is only ever set to true here and never
            // reset, so it stays true for the caller once any node it passed in was a data source.
            TreeNode tNode = null;
            if (node != null)
            {
                tNode = new TreeNode(node.Text);
                tNode.ToolTip = tNode.Text;
                // The node's string form is what GetSelectedItems and tvTargets_TreeNodePopulate
                // later turn back into a NodeInfo with ConvertToNodeInfo.
                tNode.Value = node.ToString();
                tNode.ImageUrl = WebUtilities.GetNodeImageUrl(node.NodeType);
                // Clicking a node's text expands it rather than selecting it.
                tNode.SelectAction = TreeNodeSelectAction.Expand;
                // Data-source nodes are shown in bold and reported to the caller through the ref
                // flag.
                if (node.IsDataSourceNode(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession))
                {
                    tNode.Text = WebUtilities.ConvertToBoldFont(tNode.Text);
                    isDataSourceNode = true;
                }
            }
            return tNode;
        }

        /// <summary>
        /// Builds the root nodes and one level of children for each root. A root whose children
        /// include a data-source node is expanded; every other root with children is collapsed. Any
        /// deeper level is marked for on-demand population.
        /// </summary>
        private void BindTargets(string currentFilter)
        {
            BindPath(currentFilter);
            // remove existing nodes from our TreeView
            tvTargets.Nodes.Clear();

            NodeListe nodes = NodeListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, currentFilter, EnvironmentHelper.Session.CurrentCompatibleDevices);
            // Must be stored before the tree is used: tvTargets_TreeNodePopulate and
            // GetSelectedItems look up children in this session list, not in the rendered tree.
            EnvironmentHelper.Session.CopyDataTargetNodes = nodes;
            // This flag is shared across all roots and only feeds CreateTreeNode. Whether a root
            // expands depends on the return value of the overload, not on this flag.
            bool isDataSourceNode = false;
            TreeNode tRootNode = null;
            foreach (NodeInfo rootNode in nodes)
            {
                tRootNode = CreateTreeNode(rootNode, ref isDataSourceNode);
                // add all child nodes of current rootNode into current tRootNode
                if (rootNode.HasChildNodes)
                {
                    // The overload returns true when any direct child of this root is a
                    // data-source node; in that case the root is opened so the bold entry is
                    // visible.
                    if (BindTargets(rootNode.Nodes, tRootNode))
                    {
                        tRootNode.Expand();
                    }
                    else
                    {
                        tRootNode.CollapseAll();
                    }
                }
                // add current tRootNode to our TreeView
                tvTargets.Nodes.Add(tRootNode);
            }
            // The empty-data label shows only when the filter produced no root nodes.
            lEmptyData.Visible = (tvTargets.Nodes.Count < 1);
        }

        /// <summary>
        /// Adds a tree node under tRootNode for each NodeInfo and returns true if any of them is a
        /// data-source node. It is used both for the first child level and for on-demand
        /// population. The local flag is never reset, so once it becomes true it stays true for the
        /// remaining nodes.
        /// </summary>
        private bool BindTargets(NodeListe nodes, TreeNode tRootNode)
        {
            bool containsDataSourceNode = false;
            bool isDataSourceNode = false;

            TreeNode tNode = null;
            foreach (NodeInfo node in nodes)
            {
                tNode = CreateTreeNode(node, ref isDataSourceNode);
                if (isDataSourceNode)
                {
                    containsDataSourceNode = true;
                }
                // Children that have their own children get an expand marker; their content is
                // added later by tvTargets_TreeNodePopulate.
                tNode.PopulateOnDemand = node.HasChildNodes;
                // New children copy the parent's tick, so a parent checked before it was expanded
                // passes its check state down.
                tNode.Checked = tRootNode.Checked;
                tRootNode.ChildNodes.Add(tNode);
            }

            return containsDataSourceNode;
        }

        /// <summary>
        /// Get list containing all selected TreeNodes
        /// </summary>
        private static NodeListe GetSelectedItems(TreeNodeCollection nodes)
        {
            // Walks only the checked nodes; an unchecked node is skipped together with its whole
            // subtree. A copyable node is taken as it is. A checked node that is not copyable is
            // resolved into copyable nodes beneath it. For example, a checked, collapsed folder A
            // that holds copyable B and folder C (which holds copyable D) yields B and D.
            NodeListe items = NodeListe.Create();
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    NodeInfo nInfo = NodeInfo.ConvertToNodeInfo(node.Value);
                    if (nInfo != null)
                    {
                        // A copyable node is added as it is, and its children are not examined.
                        if (nInfo.IsForCopy(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession))
                        {
                            items.Add(nInfo);
                        }
                        else
                        {
                            // Unexpanded or collapsed node: its children exist only in the session list
                            // or are not shown (nor posted), so all copyable descendants are taken
                            // regardless of check state.
                            if (node.ChildNodes.Count < 1 || node.Expanded != true)
                            {
                                items.AddRange(GetMissingItemsOfSelectedItem(NodeListe.GetChildNodes(EnvironmentHelper.Session.CopyDataTargetNodes, nInfo)));
                            }
                            else
                            {
                                // When the node is expanded and has children on screen, only the
                                // children the user has checked are taken.
                                items.AddRange(GetSelectedItems(node.ChildNodes));
                            }
                        }
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Depth-first walk that takes every copyable node and descends into every node that is not
        /// copyable, regardless of check state.
        /// </summary>
        private static NodeListe GetMissingItemsOfSelectedItem(NodeListe root)
        {
            NodeListe list = NodeListe.Create();
            foreach (NodeInfo nInfo in root)
            {
                if (nInfo.IsForCopy(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession))
                {
                    list.Add(nInfo);
                }
                else
                {
                    list.AddRange(GetMissingItemsOfSelectedItem(nInfo.Nodes));
                }
            }
            return list;
        }

        private void HideAsyncTransfer()
        {
            // Hides the transfer indicator with a CSS class and shows the tree again. It is called
            // whenever a copy or filter action ends without starting or continuing a batch.
            divAsyncTransfer.Attributes["class"] = "HideControl";
            divTargets.Visible = true;
        }
        #endregion
        #region Events handling ------------------------------------------------

        protected void Page_Load(object sender, EventArgs e)
        {
            // Client handlers are attached on the first request only; view state keeps the
            // attributes and OnClientClick across later postbacks.
            if (!Page.IsPostBack)
            {
                tvTargets.Attributes.Add("onclick", "OnTreeViewClick(event)");
                ddlFilter.Attributes.Add("onchange", WebUtilities.GetShowAsyncLoaderMethodWithParams(divAsyncLoader.ClientID, divTargets.ClientID));
                string js = WebUtilities.GetShowAsyncLoaderMethodWithParams(divAsyncTransfer.ClientID, divTargets.ClientID);
                // Both buttons show the transfer indicator when clicked, so it covers the first
                // click and every follow-up batch.
                bCopy.OnClientClick = js;
                bPartialCopy.OnClientClick = js;
            }
        }

        /// <summary>
        /// Starts a copy but performs none of it. It stores the checked targets and a new
        /// copied-entity list built from the chosen groups and the start time in session, then
        /// triggers bPartialCopy, which does the work. If nothing is checked, the tree is shown
        /// again with an info message.
        /// </summary>
        protected void bCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Get Start-Date
                DateTime startDate = DateTime.Now;

                EnvironmentHelper.Session.ClearCopyDataNodeList();
                NodeListe selectedTargetNodes = GetSelectedItems(tvTargets.Nodes);
                if (selectedTargetNodes.Count > 0)
                {
                    // Keep-alive stays on across all batches and is switched off on completion, on
                    // any exception and on cancel.
                    WebUtilities.KeepSessionAlive(Page, true);
                    Dictionary<string, string> copyDataGroups = XmlUtilities.GetCopyDataGroups(cblGroups_CopyData.Items);
                    EnvironmentHelper.Session.CopyDataSelectedTargetNodes = selectedTargetNodes;
                    EnvironmentHelper.Session.CopyDataCopiedEntities = CopiedEntityListe.Create(copyDataGroups, startDate);
                    // Starts the batch loop by triggering bPartialCopy on the client.
                    WebUtilities.RunAsyncAction(Page, bPartialCopy.ClientID);
                }
                else
                {
                    HideAsyncTransfer();
                    Dialog.InfoBox(Page, LanguageKeys.FormatMessageKey("25", true));
                }
            }
            catch (Exception ex)
            {
                WebUtilities.KeepSessionAlive(Page, false);
                HideAsyncTransfer();
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Processes one batch. It reads the selection and the copied entities from session, copies
        /// up to the configured maximum device count, and shows the processed percentage. Below 100
        /// it writes the state back and triggers itself again; at exactly 100 it clears the
        /// progress display, stops keep-alive and raises Copy. For example, a return of 40 sets the
        /// label to "40 %" and the bar width to 40%, and another round is scheduled.
        /// </summary>
        protected void bPartialCopy_Click(object sender, EventArgs e)
        {
            try
            {
                NodeListe selectedTargetNodes = EnvironmentHelper.Session.CopyDataSelectedTargetNodes;
                CopiedEntityListe copiedEntities = EnvironmentHelper.Session.CopyDataCopiedEntities;
                // For device cyrelia the configuration list is loaded and given config files
                // once; later batches reuse it from session.
                if (BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType) &&
                    ((EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe == null) || (!EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe.ContainsConfigFiles())))
                {
                    // Loaded only when the session has no configuration list or the list has no
                    // config files, so later batches reuse the stored list.
                    SoftwareConfigurationObjectListe symbolicNameOfPlugInList = SoftwareConfigurationObjectListe.Get(
                        EnvironmentHelper.Session.CurrentTechType,
                        EnvironmentHelper.Session.CurrentBaseTechSession,
                        EnvironmentHelper.Application.CurrentLanguageFile,
                        EnvironmentHelper.Session.CurrentFilter);
                    // Set Config-File in each configutation
                    symbolicNameOfPlugInList.ForEach(
                        delegate (SoftwareConfigurationObjectInfo sipInfo)
                        {
                            // Each entry gets the config file that belongs to its own plug-in
                            // type.
                            sipInfo.ConfigFile = EnvironmentHelper.Application.GetCurrentPlugInConfigFile(sipInfo.PlugInType);
                        }
                    );
                    EnvironmentHelper.Session.CurrentSoftwareConfigurationObjectListe = symbolicNameOfPlugInList;
                }
                // copiedEntities is passed by ref and written back to session, so each batch adds
                // to the same accumulated result. The entire-device flag is honoured only for
                // device plug-in types and is false otherwise.
                selectedTargetNodes.CopyTo(
                    EnvironmentHelper.Session.CurrentTechType,
                    EnvironmentHelper.Application.CurrentBaseTechApplication,
                    EnvironmentHelper.Session.CurrentBaseTechSession,
                    EnvironmentHelper.Application.CurrentPlugInConfigData,
                    ref copiedEntities,
                    EnvironmentHelper.Application.CurrentPlugInPartialCopyMaxDeviceCount,
                    EnvironmentHelper.Session.LoggedUser,
                    (BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType) ? Convert.ToBoolean(rblCopyEntireDevice.SelectedValue) : false),
                    cbCopyNameLMOs.Checked);

                // Only a value of exactly 100 ends the loop; any other value, including one above
                // 100, schedules another batch.
                byte calculatedCopiedEntitiesPercentage = selectedTargetNodes.ProcessedItemsPercentage();
                lCopiedEntities.Text = calculatedCopiedEntitiesPercentage.ToString() + " %";
                divProgressBar.Style.Add(HtmlTextWriterStyle.Width, calculatedCopiedEntitiesPercentage.ToString() + "%");

                if (!calculatedCopiedEntitiesPercentage.Equals((byte)100))
                {
                    // Written back so that the next postback resumes where this batch stopped.
                    EnvironmentHelper.Session.CopyDataSelectedTargetNodes = selectedTargetNodes;
                    EnvironmentHelper.Session.CopyDataCopiedEntities = copiedEntities;
                    WebUtilities.RunAsyncAction(Page, bPartialCopy.ClientID);
                }
                else
                {
                    // The tree's session node list is released once the copy has finished.
                    EnvironmentHelper.Session.CopyDataTargetNodes = null;
                    lCopiedEntities.Text = string.Empty;
                    divProgressBar.Style.Add(HtmlTextWriterStyle.Width, "0px");
                    WebUtilities.KeepSessionAlive(Page, false);
                    if (Copy != null)
                    {
                        Copy(this, new CopyDataEventArgs(copiedEntities));
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtilities.KeepSessionAlive(Page, false);
                HideAsyncTransfer();
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bCancel_Click(object sender, EventArgs e)
        {
            // Clears the session lists and switches off keep-alive before notifying the host, so a
            // copy that is still in progress has no state left to resume from.
            EnvironmentHelper.Session.ClearCopyDataNodeList();
            EnvironmentHelper.Session.CopyDataTargetNodes = null;
            WebUtilities.KeepSessionAlive(Page, false);
            if (Cancel != null)
            {
                Cancel(this, e);
            }
        }

        protected void ddlFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is captured before the rebuild, so it can be restored if the rebuild
            // fails.
            int selectedIndex = ddlFilter.SelectedIndex;
            try
            {
                BindTargets(ddlFilter.SelectedValue);
            }
            catch (Exception ex)
            {
                // Recovery path: the session node list is cleared and the filter list is bound
                // again at the old index. Only if that also fails is the first exception's message
                // shown.
                try
                {
                    EnvironmentHelper.Session.ClearCopyDataNodeList();
                    BindFilter(selectedIndex);
                }
                catch
                {
                    Dialog.InfoBox(Page, ex.Message);
                }
            }
            finally
            {
                // Runs in every case so the tree container becomes visible again after the
                // client-side loader.
                HideAsyncTransfer();
            }
        }

        protected void tvTargets_TreeNodePopulate(object sender, TreeNodeEventArgs e)
        {
            try
            {
                // Children are looked up in the session node list by decoding the clicked node's
                // value. A null result adds nothing, and the new children take the clicked node's
                // check state.
                NodeListe childNodes = NodeListe.GetChildNodes(EnvironmentHelper.Session.CopyDataTargetNodes, NodeInfo.ConvertToNodeInfo(e.Node.Value));
                if (childNodes != null)
                {
                    BindTargets(childNodes, e.Node);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Runs when a node is opened and sets every displayed child to the node's check state,
        /// overwriting any ticks the user set on those children.
        /// </summary>
        protected void tvTargets_TreeNodeExpanded(object sender, TreeNodeEventArgs e)
        {
            // Children of a collapsed node are not posted, so their ticks are lost; shown again, they
            // take the node's check state, as populated children do.
            foreach (TreeNode tNode in e.Node.ChildNodes)
            {
                tNode.Checked = e.Node.Checked;
            }
        }

        /// <summary>
        /// Choosing the entire device disables the group list and ticks every group again, so a
        /// whole-device copy always includes all groups. The name option row is visible only while
        /// the entire device is chosen.
        /// </summary>
        protected void rblCopyEntireDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cblGroups_CopyData.Enabled = (!(Convert.ToBoolean(rblCopyEntireDevice.SelectedValue)));
                trCopyNameLMOs.Visible = !cblGroups_CopyData.Enabled;
                if (!cblGroups_CopyData.Enabled)
                {
                    foreach (ListItem item in cblGroups_CopyData.Items)
                    {
                        item.Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        #endregion
    }
}
