/*
 * A tree editor for profiles and their menus. Each root node is a profile tagged with a
 * ProfilesProfile, and each descendant is tagged with a MenuItemNode that is either a folder ("F")
 * or an activity ("A"). Context-menu actions and AddNewProfile change the tree and set HasChange
 * to 1. The diagram methods add, rename and remove activity nodes by guid without touching
 * HasChange. GetAllProfiles turns each profile's subtree into menu XML stored in
 * ProfXmlDefinition, and FillTreeViewProfiles parses that XML back, compressing and decompressing
 * inbox filters on the way.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Elrevio.LorneZa.Helpers.Compression;
using JALREVIK.BPMSuite.Common.Entities.DesignerProfiles;
using Microsoft.VisualStudio.Modeling;

namespace Bravenia.LorneZa.CommonControls
{
    /// <summary>
    /// Árbol de perfiles (participantes) con sus carpetas y actividades de menú.
    /// </summary>
    public class ucProfiles : UserControl
    {
        /// <summary>
        /// Datos de un elemento de menú del perfil (actividad "A" o carpeta "F").
        /// </summary>
        private class MenuItemNode
        {
            /// <summary>
            /// "A" for an activity and "F" for a folder; BuildMenuItems and the edit actions branch
            /// on these exact strings.
            /// </summary>
            public string Type;
            /// <summary>
            /// Empty for folders; for activities it is the key used to find, rename and delete
            /// nodes from the diagram.
            /// </summary>
            public string ActivityGuid;
            public int ActivityId;
            /// <summary>
            /// Null when the activity has no filters. Only the inner XML of its root is saved,
            /// compressed, and it is reloaded under a &lt;Filters&gt; root.
            /// </summary>
            public XmlDocument InboxFilters;
        }

        private IServiceProvider serviceProvider;
        public TreeView tvProfiles;
        private ContextMenuStrip cmsProfiles;
        /// <summary>
        /// Set to 1 by the user-facing edits; this control never resets it to 0.
        /// </summary>
        private int iHasChange;

        public ucProfiles(IServiceProvider provider)
        {
            this.serviceProvider = provider;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

            this.cmsProfiles = new ContextMenuStrip();
            this.cmsProfiles.Items.Add("Nuevo perfil", null, delegate { EditProfile(null); });
            // Acts on the root profile even when a folder or activity beneath it is selected.
            this.cmsProfiles.Items.Add("Propiedades del perfil", null, delegate { if (SelectedProfileNode != null) EditProfile(SelectedProfileNode); });
            this.cmsProfiles.Items.Add("Nueva carpeta", null, delegate { AddFolder(); });
            this.cmsProfiles.Items.Add("Filtros de bandeja", null, delegate { EditInboxFilters(); });
            this.cmsProfiles.Items.Add("Eliminar", null, delegate { DeleteSelectedNode(); });

            this.tvProfiles = new TreeView();
            this.tvProfiles.Dock = DockStyle.Fill;
            this.tvProfiles.HideSelection = false;
            this.tvProfiles.ContextMenuStrip = this.cmsProfiles;
            // Any click selects the clicked node first, so context-menu actions apply to the node
            // under the cursor rather than to the earlier selection.
            this.tvProfiles.NodeMouseClick += delegate(object s, TreeNodeMouseClickEventArgs e) { this.tvProfiles.SelectedNode = e.Node; };
            this.Controls.Add(this.tvProfiles);
        }

        #region Propiedades
        public int HasChange
        {
            get { return this.iHasChange; }
            set { this.iHasChange = value; }
        }

        /// <summary>
        /// Guids de las actividades iniciales agregadas a los perfiles.
        /// </summary>
        public string[] InitialActivities { get; set; }

        /// <summary>
        /// Store del diagrama activo.
        /// </summary>
        public Store DSLStore { get; set; }

        /// <summary>
        /// Null when nothing is selected; otherwise the root profile of the selected node.
        /// </summary>
        private TreeNode SelectedProfileNode
        {
            get
            {
                TreeNode oNode = this.tvProfiles.SelectedNode;
                while (oNode != null && oNode.Parent != null) oNode = oNode.Parent;
                return oNode;
            }
        }
        #endregion

        #region Perfiles
        public bool HasAnyProfile()
        {
            return this.tvProfiles.Nodes.Count > 0;
        }

        /// <summary>
        /// Agrega un perfil con el nombre dado; false si ya existe.
        /// </summary>
        public bool AddNewProfile(string pszName)
        {
            // Case-insensitive duplicate check against the root texts, so "Ventas" is rejected
            // when "VENTAS" exists.
            foreach (TreeNode oNode in this.tvProfiles.Nodes)
            {
                if (oNode.Text.ToLower() == pszName.ToLower()) return false;
            }
            // The name becomes both the profile id and the documentation text in both languages.
            ProfilesProfile oProfile = new ProfilesProfile() { ProfId = pszName, Documentation = NewDocumentation(pszName) };
            // The new profile becomes the selection, so activities added next from the diagram go
            // into it.
            this.tvProfiles.SelectedNode = this.tvProfiles.Nodes.Add(pszName);
            this.tvProfiles.SelectedNode.Tag = oProfile;
            this.HasChange = 1;
            return true;
        }

        /// <summary>
        /// A RichTextBox converts the plain text to RTF. Spanish is marked Default 1 and English 0,
        /// and both get the same text.
        /// </summary>
        private static ProfilesProfileDocumentation NewDocumentation(string pszText)
        {
            RichTextBox oRtf = new RichTextBox();
            oRtf.Text = pszText;
            return new ProfilesProfileDocumentation()
            {
                Languages = new ProfilesProfileDocumentationLanguage[]
                {
                    new ProfilesProfileDocumentationLanguage() { IdLanguage = "Spanish", Default = 1, Description = oRtf.Rtf },
                    new ProfilesProfileDocumentationLanguage() { IdLanguage = "English", Default = 0, Description = oRtf.Rtf }
                }
            };
        }

        private void EditProfile(TreeNode pProfileNode)
        {
            using (frmAddNewProfile frm = new frmAddNewProfile())
            {
                // A null node means creating a new profile. That profile is not added to the tree
                // until the dialog is accepted.
                ProfilesProfile oProfile = pProfileNode == null ? new ProfilesProfile() : (ProfilesProfile)pProfileNode.Tag;
                frm.InitializeOnMode = pProfileNode == null ? frmAddNewProfile.InitializeMode.Create : frmAddNewProfile.InitializeMode.Update;
                frm.NameProfile = oProfile.ProfId;
                if (oProfile.Documentation != null && oProfile.Documentation.Languages != null)
                {
                    // Rebuilds the stored languages as <Documentation><Languages> XML with
                    // CDATA-wrapped id and description for the dialog to edit.
                    StringBuilder sbDoc = new StringBuilder("<Documentation><Languages>");
                    foreach (ProfilesProfileDocumentationLanguage oLang in oProfile.Documentation.Languages)
                    {
                        sbDoc.Append("<Language><LanguageId><![CDATA[" + oLang.IdLanguage + "]]></LanguageId><Description><![CDATA[" + oLang.Description + "]]></Description><Default>" + oLang.Default + "</Default></Language>");
                    }
                    frm.XmlDocumentation = new XmlDocument();
                    frm.XmlDocumentation.LoadXml(sbDoc.Append("</Languages></Documentation>").ToString());
                }
                // Cancelling leaves an existing profile untouched and discards a new one.
                if (frm.ShowDialog(this) != DialogResult.OK) return;

                oProfile.ProfId = frm.NameProfile;
                List<ProfilesProfileDocumentationLanguage> lstLanguages = new List<ProfilesProfileDocumentationLanguage>();
                // Reads the languages back from the dialog's XML; int.Parse throws if a Default
                // value is not an integer.
                foreach (XmlNode oLang in frm.XmlDocumentation.SelectNodes("//Languages/Language"))
                {
                    lstLanguages.Add(new ProfilesProfileDocumentationLanguage()
                    {
                        IdLanguage = oLang.SelectSingleNode("LanguageId").InnerText,
                        Description = oLang.SelectSingleNode("Description").InnerText,
                        Default = int.Parse(oLang.SelectSingleNode("Default").InnerText)
                    });
                }
                // Replaces the documentation wholesale with what the dialog returned.
                oProfile.Documentation = new ProfilesProfileDocumentation() { Languages = lstLanguages.ToArray() };
                // A new profile node is appended only after the dialog is accepted; its text is
                // set from ProfId on the next line in both cases.
                if (pProfileNode == null)
                {
                    pProfileNode = new TreeNode() { Tag = oProfile };
                    this.tvProfiles.Nodes.Add(pProfileNode);
                }
                pProfileNode.Text = oProfile.ProfId;
                this.HasChange = 1;
            }
        }

        private void AddFolder()
        {
            // With nothing selected, the dialog is not shown at all.
            if (this.tvProfiles.SelectedNode == null) return;
            using (frmAddItem frm = new frmAddItem())
            {
                frm.InitializeOnMode = frmAddItem.InitializeMode.Create;
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                TreeNode oParent = this.tvProfiles.SelectedNode;
                // Profiles and folders receive the new folder directly; if an activity is
                // selected, the folder goes to that activity's parent instead.
                if (oParent.Tag is MenuItemNode && ((MenuItemNode)oParent.Tag).Type != "F") oParent = oParent.Parent;
                // Folders carry an empty guid and ActivityId 0.
                oParent.Nodes.Add(new TreeNode(frm.NameItem) { Tag = new MenuItemNode() { Type = "F", ActivityGuid = "" } });
                oParent.Expand();
                this.HasChange = 1;
            }
        }

        private void EditInboxFilters()
        {
            TreeNode oNode = this.tvProfiles.SelectedNode;
            // Filters apply only to activity nodes; profiles and folders are ignored.
            if (oNode == null || !(oNode.Tag is MenuItemNode) || ((MenuItemNode)oNode.Tag).Type != "A") return;
            MenuItemNode oItem = (MenuItemNode)oNode.Tag;
            using (frmFilters frm = new frmFilters())
            {
                frm.XmlInboxFilters = oItem.InboxFilters;
                // The node's full tree path is handed to the dialog along with the current
                // filters.
                frm.FullPath = oNode.FullPath;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    oItem.InboxFilters = frm.XmlInboxFilters;
                    this.HasChange = 1;
                }
            }
        }

        private void DeleteSelectedNode()
        {
            if (this.tvProfiles.SelectedNode == null) return;
            // Removing a profile or folder also removes everything beneath it.
            this.tvProfiles.SelectedNode.Remove();
            this.HasChange = 1;
        }

        /// <summary>
        /// Quita los filtros de bandeja de todas las actividades.
        /// </summary>
        public void SetNullInboxFilters()
        {
            // Clears filters on every menu item at any depth; profile roots are skipped because
            // their Tag is not a MenuItemNode.
            ForEachMenuItem(this.tvProfiles.Nodes, delegate(TreeNode oNode) { ((MenuItemNode)oNode.Tag).InboxFilters = null; });
        }
        #endregion

        #region Actividades desde el diagrama
        /// <summary>
        /// Agrega la actividad al perfil (o carpeta) seleccionado.
        /// </summary>
        public void AddTreeViewNodeProfilesFromDSL(string pszActName, int piActId, string pszActGuid)
        {
            // Uses the same parent resolution as AddFolder: an activity selection redirects to its
            // parent.
            TreeNode oParent = this.tvProfiles.SelectedNode;
            if (oParent == null)
            {
                MessageBox.Show("Seleccione un perfil en la ventana de perfiles.", "Business Process Designer BPMN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (oParent.Tag is MenuItemNode && ((MenuItemNode)oParent.Tag).Type != "F") oParent = oParent.Parent;
            // Duplicates are checked only among the target's direct children, so one activity can
            // appear under several folders or profiles.
            foreach (TreeNode oChild in oParent.Nodes)
            {
                if (oChild.Tag is MenuItemNode && ((MenuItemNode)oChild.Tag).ActivityGuid == pszActGuid) return;
            }
            oParent.Nodes.Add(new TreeNode(pszActName) { Tag = new MenuItemNode() { Type = "A", ActivityGuid = pszActGuid, ActivityId = piActId } });
            oParent.Expand();
        }

        /// <summary>
        /// Matches are collected first and removed afterward, because removing during the recursive
        /// walk would change the collections being enumerated. Every occurrence in every profile is
        /// removed.
        /// </summary>
        public void DeleteTreeViewNodeProfilesFromDSL(string pszActGuid)
        {
            List<TreeNode> lstNodes = new List<TreeNode>();
            ForEachMenuItem(this.tvProfiles.Nodes, delegate(TreeNode oNode) { if (((MenuItemNode)oNode.Tag).ActivityGuid == pszActGuid) lstNodes.Add(oNode); });
            foreach (TreeNode oNode in lstNodes) oNode.Remove();
        }

        public void UpdateTreeViewNodeProfilesFromDSL(string pszActName, string pszActGuid)
        {
            // Renames every node with this guid, in all profiles and folders.
            ForEachMenuItem(this.tvProfiles.Nodes, delegate(TreeNode oNode) { if (((MenuItemNode)oNode.Tag).ActivityGuid == pszActGuid) oNode.Text = pszActName; });
        }

        /// <summary>
        /// Depth-first, pre-order walk. The action runs only on MenuItemNode-tagged nodes, but the
        /// walk still descends through profile roots.
        /// </summary>
        private static void ForEachMenuItem(TreeNodeCollection pNodes, Action<TreeNode> pAction)
        {
            foreach (TreeNode oNode in pNodes)
            {
                if (oNode.Tag is MenuItemNode) pAction(oNode);
                ForEachMenuItem(oNode.Nodes, pAction);
            }
        }
        #endregion

        #region Entidad de perfiles
        /// <summary>
        /// Devuelve los perfiles del árbol con su definición de menú.
        /// </summary>
        public Profiles GetAllProfiles()
        {
            List<ProfilesProfile> lstProfiles = new List<ProfilesProfile>();
            foreach (TreeNode oNode in this.tvProfiles.Nodes)
            {
                ProfilesProfile oProfile = (ProfilesProfile)oNode.Tag;
                // Menu item ids restart at 0 for each profile and are shared across nesting levels
                // through the ref counter.
                int iMenuItemId = 0;
                // Writes the XML into the same ProfilesProfile object held in the node's Tag, so
                // the tree's profile is updated as well.
                oProfile.ProfXmlDefinition = BuildMenuItems(oNode.Nodes, ref iMenuItemId);
                lstProfiles.Add(oProfile);
            }
            return new Profiles() { Items = lstProfiles.ToArray() };
        }

        /// <summary>
        /// Ids are assigned before recursing. A profile holding folder F (with activity A) and then
        /// activity B yields F=1, A=2, B=3.
        /// </summary>
        private static string BuildMenuItems(TreeNodeCollection pNodes, ref int piMenuItemId)
        {
            StringBuilder sbMenu = new StringBuilder("<MenuItems>");
            foreach (TreeNode oNode in pNodes)
            {
                MenuItemNode oItem = (MenuItemNode)oNode.Tag;
                // Escapes the node text because it is embedded directly in the XML string.
                string szText = SecurityElement.Escape(oNode.Text);
                // An empty string stands for no filters; otherwise the filter root's inner XML is
                // compressed.
                string szFilters = oItem.InboxFilters == null || oItem.InboxFilters.DocumentElement == null ? "" : CompressionHelper.Compress(oItem.InboxFilters.DocumentElement.InnerXml);
                sbMenu.Append("<MenuItem><MenuItemId>" + (++piMenuItemId) + "</MenuItemId>");
                // For activities the key is the guid; for folders it is the escaped text.
                sbMenu.Append("<Key>" + (oItem.Type == "A" ? oItem.ActivityGuid : szText) + "</Key><Type>" + oItem.Type + "</Type>");
                sbMenu.Append("<Activity><ActivityGuid>" + oItem.ActivityGuid + "</ActivityGuid><ActivityId>" + oItem.ActivityId + "</ActivityId><ActivityName>" + (oItem.Type == "A" ? szText : "") + "</ActivityName></Activity>");
                sbMenu.Append("<BusinessProcessProperties><Filters>" + szFilters + "</Filters><Functions></Functions></BusinessProcessProperties>");
                // Leaves get an empty <MenuItems> element so FillMenuItems always finds one when
                // it recurses.
                sbMenu.Append(oNode.Nodes.Count > 0 ? BuildMenuItems(oNode.Nodes, ref piMenuItemId) : "<MenuItems></MenuItems>");
                // The same text is written as the description in both languages, with Spanish as
                // the default.
                sbMenu.Append("<Description><Languages><Language><LanguageId>Spanish</LanguageId><Description>" + szText + "</Description><Default>1</Default></Language>");
                sbMenu.Append("<Language><LanguageId>English</LanguageId><Description>" + szText + "</Description><Default>0</Default></Language></Languages></Description></MenuItem>");
            }
            return sbMenu.Append("</MenuItems>").ToString();
        }

        /// <summary>
        /// Llena el árbol con los perfiles dados.
        /// </summary>
        public void FillTreeViewProfiles(Profiles pProfiles)
        {
            // Clears first, so a null input leaves an empty tree.
            this.tvProfiles.Nodes.Clear();
            if (pProfiles == null || pProfiles.Items == null) return;
            foreach (ProfilesProfile oProfile in pProfiles.Items)
            {
                TreeNode oNode = new TreeNode(oProfile.ProfId) { Tag = oProfile };
                string szDefinition = (oProfile.ProfXmlDefinition ?? "").Trim();
                // Strips an optional CDATA wrapper: 9 is the length of "<![CDATA[" and 12 adds the
                // 3 of "]]>". "<![CDATA[<MenuItems/>]]>" (24 chars) becomes Substring(9, 12),
                // "<MenuItems/>".
                if (szDefinition.StartsWith("<![CDATA[") && szDefinition.EndsWith("]]>"))
                {
                    szDefinition = szDefinition.Substring(9, szDefinition.Length - 12);
                }
                // An empty definition gives a profile with no menu items.
                if (szDefinition != "")
                {
                    XmlDocument oXmlMenu = new XmlDocument();
                    // LoadXml throws on malformed XML, which aborts the fill partway with earlier
                    // profiles already added.
                    oXmlMenu.LoadXml(szDefinition);
                    FillMenuItems(oNode.Nodes, oXmlMenu.DocumentElement);
                }
                this.tvProfiles.Nodes.Add(oNode);
            }
            this.tvProfiles.ExpandAll();
        }

        private static void FillMenuItems(TreeNodeCollection pNodes, XmlNode pMenuItems)
        {
            foreach (XmlNode oXmlItem in pMenuItems.SelectNodes("MenuItem"))
            {
                // The Type and Activity/ActivityGuid elements are required; if either is missing,
                // InnerText is read on null and throws.
                MenuItemNode oItem = new MenuItemNode() { Type = oXmlItem.SelectSingleNode("Type").InnerText, ActivityGuid = oXmlItem.SelectSingleNode("Activity/ActivityGuid").InnerText };
                XmlNode oActId = oXmlItem.SelectSingleNode("Activity/ActivityId");
                // A missing or empty ActivityId leaves 0, as BuildMenuItems writes for folders.
                if (oActId != null && oActId.InnerText != "") oItem.ActivityId = int.Parse(oActId.InnerText);
                string szFilters = oXmlItem.SelectSingleNode("BusinessProcessProperties/Filters").InnerText;
                if (szFilters != "")
                {
                    oItem.InboxFilters = new XmlDocument();
                    // Restores a <Filters> root around the decompressed inner XML that
                    // BuildMenuItems stored.
                    oItem.InboxFilters.LoadXml("<Filters>" + CompressionHelper.Decompress(szFilters) + "</Filters>");
                }
                // The display text comes from the Spanish description, falling back to the Key
                // when none exists.
                XmlNode oText = oXmlItem.SelectSingleNode("Description/Languages/Language[LanguageId='Spanish']/Description");
                TreeNode oNode = new TreeNode(oText != null ? oText.InnerText : oXmlItem.SelectSingleNode("Key").InnerText) { Tag = oItem };
                // Recurses into the nested <MenuItems>, which BuildMenuItems always writes, even
                // empty.
                FillMenuItems(oNode.Nodes, oXmlItem.SelectSingleNode("MenuItems"));
                pNodes.Add(oNode);
            }
        }
        #endregion
    }
}
