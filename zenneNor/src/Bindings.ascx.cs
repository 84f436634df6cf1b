/*
 * Shows the target nodes for one LMO type as a checkbox tree and creates bindings on the single
 * node the user ticks. BindData stores the type in a control attribute and hands over to the
 * hidden loader button. That button's click handler loads the node list, caches it in the session
 * under the type, and builds the top two tree levels; deeper levels are filled on demand from that
 * cache. The bindings button collects the ticked nodes, creates bindings when exactly one results,
 * and clears the cache. Anything that reads BindingsLMOType needs BindData to have run first.
 */
using zenneNor.Business;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace zenneNor
{
  /// <summary>
  /// </summary>
  public partial class Bindings : System.Web.UI.UserControl
  {
    #region Events

    /// <summary>
    /// Raised after bindings were created for exactly one selected node.
    /// </summary>
    public event EventHandler Done;
    /// <summary>
    /// Raised after the tree was built without error; on error this control hides its own loader
    /// instead.
    /// </summary>
    public event EventHandler LoadCompleted;

    #endregion

    #region private Properties

    /// <summary>
    /// The LMO type is kept as a string in the BindingsForLMOType attribute so that later handlers
    /// can read it back.
    /// </summary>
    private BusinessEnums.LMOType BindingsLMOType
    {
      get
      {
        BusinessEnums.LMOType value = default(BusinessEnums.LMOType);
        string strAttribute = "BindingsForLMOType";
        if (this.Attributes[strAttribute] != null)
        {
          value = BusinessEnums.ToLMOType(this.Attributes[strAttribute]);
        }
        // A missing attribute and a value that converts to the enum's default both throw, so the
        // default member can never act as a real type.
        if (value.Equals(default(BusinessEnums.LMOType)))
        {
          throw new ValtevelFachException("LMOType nicht initialisiert.");
        }
        return value;

      }
      set
      {
        string strAttribute = "BindingsForLMOType";
        if (this.Attributes[strAttribute] == null)
        {
          this.Attributes.Add(strAttribute, BusinessEnums.ToString(value, false));
        }
        else
        {
          this.Attributes[strAttribute] = BusinessEnums.ToString(value, false);
        }
      }
    }

    #endregion

    #region internal Methods

    /// <summary>
    /// The info label takes the caller's text, and every other caption comes from a message key
    /// built from that control's own ID.
    /// </summary>
    internal void InitLanguage(string infoText)
    {
      this.lBindingsInfo.Text = infoText;
      this.lAsyncLoader.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lAsyncLoader.ID, true), "");
      this.lAsyncBindings.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lAsyncBindings.ID, true), "");
      this.lEmptyData.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lEmptyData.ID, true), "");
      this.bBindings.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.bBindings.ID, true), "");
      this.lbRename.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lbRename.ID, true), "");
    }

    internal void BindData(BusinessEnums.LMOType bindingsLMOType)
    {
      // This is stored first, because the loader's click handler and every cache lookup read it
      // back through BindingsLMOType.
      this.BindingsLMOType = bindingsLMOType;
      // The tree itself is built only in bAsyncLoader_Click, not in this call.
      WebUtilities.RunAsyncAction(this.Page, this.bAsyncLoader.ClientID);
    }

    internal void ClearCache()
    {
      // Sets this type's cached node list to null; BindTargets stores a fresh one the next time it
      // runs.
      EnvironmentHelper.Session.SetBindingsTargetNodes(this.BindingsLMOType, null);
    }

    internal void HideAsyncLoader()
    {
      this.HideAsyncs(this.divAsyncLoader);
    }

    internal void ShowAsyncLoader()
    {
      this.divAsyncLoader.Attributes["class"] = "ShowControl";
      this.divTargets.Visible = false;
    }

    #endregion

    #region private Methods

    /// <summary>
    /// The node's Value is node.ToString(), which GetSelectedItems and the populate handler parse
    /// back into a NodeInfo, so both sides must keep that format. A null node gives null. The ref
    /// flag is only ever set to true, never reset, so after a loop it tells whether any node passed
    /// was Done.
    /// </summary>
    private static TreeNode CreateTreeNode(NodeInfo node, ref bool isDataSourceNode)
    {
      TreeNode treeNode = null;
      if (node != null)
      {
        string strValue = node.ToString();
        treeNode = new TreeNode(WebUtilities.CreateTreeNodeText(strValue, node.Text));
        treeNode.Value = strValue;
        treeNode.ImageUrl = WebUtilities.GetNodeImageUrl(node.NodeType);
        treeNode.SelectAction = TreeNodeSelectAction.Expand;
        // A Done node is shown in bold and pre-ticked.
        if (node.Done)
        {
          treeNode.Text = WebUtilities.ConvertToBoldFont(treeNode.Text);
          treeNode.Checked = isDataSourceNode = true;
        }
      }
      return treeNode;
    }

    private void BindTargets()
    {
      try
      {
        this.tvTargets.Nodes.Clear();
        NodeListe targetNodes = NodeListe.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, this.BindingsLMOType);
        // The list is cached under this type because on-demand population, selection and binding
        // creation all read it back from the session.
        EnvironmentHelper.Session.SetBindingsTargetNodes(this.BindingsLMOType, targetNodes);
        bool blnIsDataSourceNode = false;
        TreeNode treeNode = null;
        foreach (NodeInfo node in targetNodes)
        {
          treeNode = CreateTreeNode(node, ref blnIsDataSourceNode);
          // A parent is expanded when one of its direct children is Done and collapsed otherwise;
          // for example, children A (not done) and B (done) give an expanded parent.
          if (node.HasChildNodes)
          {
            if (this.BindTargets(node.Nodes, treeNode))
            {
              treeNode.Expand();
            }
            else
            {
              treeNode.CollapseAll();
            }
          }
          this.tvTargets.Nodes.Add(treeNode);
        }
      }
      finally
      {
        // Runs even when loading throws, so the empty-data label always matches the tree's
        // contents.
        this.lEmptyData.Visible = this.tvTargets.Nodes.Count < 1;
      }
    }

    /// <summary>
    /// Adds nodes as children of tRootNode and returns true if any of them is Done.
    /// </summary>
    private bool BindTargets(NodeListe nodes, TreeNode tRootNode)
    {
      bool blnIsDataSourceNode = false;
      TreeNode treeNode = null;
      foreach (NodeInfo node in nodes)
      {
        treeNode = CreateTreeNode(node, ref blnIsDataSourceNode);
        // Nodes with children of their own are filled later by tvTargets_TreeNodePopulate.
        treeNode.PopulateOnDemand = node.HasChildNodes;
        // Any ticked child ticks the parent; a later unticked child does not clear it again.
        if (!tRootNode.Checked)
        {
          tRootNode.Checked = treeNode.Checked;
        }
        tRootNode.ChildNodes.Add(treeNode);
      }
      return blnIsDataSourceNode;
    }

    /// <summary>
    /// Turns the posted tick state into a list of bindable nodes. A ticked bindable node is taken
    /// as it is. A ticked node whose children were not posted contributes all bindable descendants
    /// from the session cache. Otherwise, its posted children are searched in the same way.
    /// Unticked nodes are skipped together with their subtree, and values that do not parse are
    /// ignored.
    /// </summary>
    private NodeListe GetSelectedItems(TreeNodeCollection nodes)
    {
      NodeListe selectedItems = NodeListe.Create();
      NodeInfo nodeInfo;
      foreach (TreeNode treeNode in nodes)
      {
        if (treeNode.Checked)
        {
          nodeInfo = NodeInfo.ConvertToNodeInfo(treeNode.Value);
          if (nodeInfo != null)
          {
            if (nodeInfo.IsForBindings)
            {
              selectedItems.Add(nodeInfo);
            }
            else if (treeNode.ChildNodes.Count < 1 || treeNode.Expanded != true) // children not shown are not posted
            {
              // Expanded is a nullable bool, so null also counts as not shown here.
              selectedItems.AddRange(GetMissingItemsOfSelectedItem(NodeListe.GetChildNodes(EnvironmentHelper.Session.GetBindingsTargetNodes(this.BindingsLMOType), nodeInfo)));
            }
            else
            {
              selectedItems.AddRange(this.GetSelectedItems(treeNode.ChildNodes));
            }
          }
        }
      }
      return selectedItems;
    }

    /// <summary>
    /// A depth-first walk; a bindable node ends the descent, so nodes below it are not collected.
    /// </summary>
    private static NodeListe GetMissingItemsOfSelectedItem(NodeListe root)
    {
      NodeListe missingItems = NodeListe.Create();
      foreach (NodeInfo node in root)
      {
        if (node.IsForBindings)
        {
          missingItems.Add(node);
        }
        else
        {
          missingItems.AddRange(GetMissingItemsOfSelectedItem(node.Nodes));
        }
      }
      return missingItems;
    }

    /// <summary>
    /// The Done node under target's parent is looked up in the cache, so the cache must still hold
    /// this type's list when this runs.
    /// </summary>
    private void CreateBindings(NodeInfo target)
    {
      target.CreateBindingsExternal(EnvironmentHelper.Session.CurrentTechType,
                                    EnvironmentHelper.Application.CurrentBaseTechApplication,
                                    EnvironmentHelper.Session.CurrentBaseTechSession,
                                    EnvironmentHelper.Application.CurrentPlugInExternalBindingsFile,
                                    EnvironmentHelper.Application.CurrentPlugInNVsIndexFile,
                                    this.BindingsLMOType,
                                    EnvironmentHelper.Session.GetBindingsTargetNodes(this.BindingsLMOType).GetDoneNode(target.ParentValue));
      // Cleared afterwards so that no later lookup uses the list from before the change.
      this.ClearCache();
    }

    /// <summary>
    /// Hides the given loader div through its class and shows the tree again.
    /// </summary>
    private void HideAsyncs(HtmlGenericControl control)
    {
      control.Attributes["class"] = "HideControl";
      this.divTargets.Visible = true;
    }

    #endregion

    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
      // Client click scripts are attached on the first request only.
      if (!this.Page.IsPostBack)
      {
        this.tvTargets.Attributes.Add("onclick", "OnTreeViewExtClick(event);");
        this.bBindings.OnClientClick = WebUtilities.GetShowAsyncLoaderMethodWithParams(this.divAsyncBindings.ClientID, this.divTargets.ClientID);
        this.bAsyncLoader.OnClientClick = WebUtilities.GetShowAsyncLoaderMethodWithParams(this.divAsyncLoader.ClientID, this.divTargets.ClientID);
      }
    }

    protected void bBindings_Click(object sender, EventArgs e)
    {
      try
      {
        NodeListe selectedItems = this.GetSelectedItems(this.tvTargets.Nodes);
        // Exactly one bindable node must result; a ticked parent whose cached subtree holds two
        // bindable nodes counts as two and is refused.
        if (selectedItems.Count.Equals(1))
        {
          this.CreateBindings(selectedItems[0]);
          if (this.Done != null)
          {
            this.Done(this, e);
          }
        }
        else
        {
          this.HideAsyncs(this.divAsyncBindings);
          // Zero and several selections get different keys: 0 items give 184, and 3 items give
          // 185.
          Dialog.InfoBox(this.Page, LanguageKeys.FormatMessageKey(selectedItems.Count > 0 ? "185" : "184", true));
        }
      }
      catch (Exception ex)
      {
        // The spinner is hidden and the tree shown again on any error.
        this.HideAsyncs(this.divAsyncBindings);
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void tvTargets_TreeNodePopulate(object sender, TreeNodeEventArgs e)
    {
      try
      {
        // Children are looked up in the session cache by the expanded node's parsed value.
        NodeListe childNodes = NodeListe.GetChildNodes(EnvironmentHelper.Session.GetBindingsTargetNodes(this.BindingsLMOType), NodeInfo.ConvertToNodeInfo(e.Node.Value));
        if (childNodes != null)
        {
          this.BindTargets(childNodes, e.Node);
        }
        // A node that ended up ticked, for example through a Done child, also has its parents
        // ticked.
        if (e.Node.Checked)
        {
          WebUtilities.CheckAllParents(e.Node);
        }
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void bAsyncLoader_Click(object sender, EventArgs e)
    {
      try
      {
        this.BindTargets();
        if (this.LoadCompleted != null)
        {
          this.LoadCompleted(this, e);
        }
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex.Message);
        // The loader is hidden here only on error; on success the LoadCompleted subscriber decides
        // when to hide it.
        this.HideAsyncLoader();
      }
      finally
      {
        WebUtilities.KeepSessionAlive(this.Page, false);
      }
    }

    protected void lbRename_Click(object sender, EventArgs e)
    {
      try
      {
        // The prompt is prefilled with the current name and is tied to bDoRename and the new-name
        // box.
        Dialog.PromptBox(this.Page, LanguageKeys.FormatMessageKey("190", true), this.bDoRename.ClientID, this.txtSelectedNodeNewName.ClientID, this.txtSelectedNodeName.Text);
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void bDoRename_Click(object sender, EventArgs e)
    {
      try
      {
        if (!string.IsNullOrWhiteSpace(this.txtSelectedNodeNewName.Text))
        {
          // The posted value carries angle brackets as [{ and }], which are turned back before
          // parsing.
          string strOldValue = this.txtSelectedNodeValue.Text.Replace("[{", "<").Replace("}]", ">");
          NodeInfo nodeInfo = NodeInfo.ConvertToNodeInfo(strOldValue);
          // The tree changes only when parsing succeeds and Rename returns true.
          if (nodeInfo != null && nodeInfo.Rename(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Application.CurrentBaseTechApplication, this.txtSelectedNodeNewName.Text))
          {
            string strNewValue = nodeInfo.ToString();
            // The tree node is found by its old value and gets the value and text computed after
            // the rename.
            WebUtilities.RenameNode(this.tvTargets, strOldValue, strNewValue, WebUtilities.CreateTreeNodeText(strNewValue, this.txtSelectedNodeNewName.Text));
          }
        }
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex.Message);
      }
      finally
      {
        // Both boxes are cleared even after a blank name or an error.
        this.txtSelectedNodeNewName.Text = this.txtSelectedNodeValue.Text = string.Empty;
      }
    }

    #endregion
  }
}
