/*
 * A user control that lists open server connections as top-level tree nodes, each tagged with its
 * ServersServer. abrirConexion shows frmNewConnection with the servers already listed and adds the
 * accepted one as a selected root node. The Disconnect button removes the selected node.
 * SelectedCurrentServer walks from any selected node up to its root to report the connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALREVIK.BPMSuite.Common.Entities.DesignerServers;

namespace Bravenia.LorneZa.CommonControls
{
    /// <summary>
    /// Explorador de servidores: lista las conexiones abiertas y la conexión seleccionada.
    /// </summary>
    public class ServerExplorer : UserControl
    {
        private IServiceProvider serviceProvider;
        private ToolStrip tsServers;
        private ToolStripButton btnNewConnection;
        private ToolStripButton btnDisconnect;
        private TreeView tvServers;
        /// <summary>
        /// Backing field for HasChange; this control only stores and returns it and never sets it
        /// itself.
        /// </summary>
        private int iHasChange;

        public ServerExplorer(IServiceProvider provider)
        {
            this.serviceProvider = provider;
            // Sets the culture of the calling thread, not just this control, so later formatting
            // on that thread also uses es-ES.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES", false);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES", false);

            this.tvServers = new TreeView();
            this.tvServers.Dock = DockStyle.Fill;
            // Keeps the selected connection highlighted when focus moves elsewhere, so the user
            // can see which server SelectedCurrentServer will return.
            this.tvServers.HideSelection = false;
            this.btnNewConnection = new ToolStripButton("Nueva conexión", null, delegate { abrirConexion(); });
            this.btnDisconnect = new ToolStripButton("Desconectar", null, delegate
            {
                // Removes whichever node is selected. abrirConexion adds only top-level nodes, so
                // this drops a whole connection.
                if (this.tvServers.SelectedNode != null) this.tvServers.Nodes.Remove(this.tvServers.SelectedNode);
            });
            this.tsServers = new ToolStrip(this.btnNewConnection, this.btnDisconnect);
            // The Fill-docked tree is added before the tool strip, so the strip is docked first
            // and the tree fills the remaining space instead of sliding under it.
            this.Controls.Add(this.tvServers);
            this.Controls.Add(this.tsServers);
        }

        /// <summary>
        /// Indica si hubo cambios de sincronización (1) o no (0).
        /// </summary>
        public int HasChange
        {
            get { return this.iHasChange; }
            set { this.iHasChange = value; }
        }

        /// <summary>
        /// Servidor de la conexión seleccionada; null si no hay ninguna.
        /// </summary>
        public ServersServer SelectedCurrentServer
        {
            get
            {
                // Climbs to the root so selecting any descendant still yields its connection. The
                // cast assumes every root Tag is a ServersServer.
                TreeNode oNode = this.tvServers.SelectedNode;
                while (oNode != null && oNode.Parent != null) oNode = oNode.Parent;
                return oNode == null ? null : (ServersServer)oNode.Tag;
            }
        }

        /// <summary>
        /// Abre el diálogo de nueva conexión; la conexión aceptada queda seleccionada.
        /// </summary>
        public bool abrirConexion()
        {
            // Collects the servers already shown so the dialog receives them through ServersAdded.
            List<ServersServer> lstServers = new List<ServersServer>();
            foreach (TreeNode oNode in this.tvServers.Nodes) lstServers.Add((ServersServer)oNode.Tag);

            using (frmNewConnection frm = new frmNewConnection())
            {
                frm.ServersAdded = new Servers() { Items = lstServers.ToArray() };
                // Cancelling, or accepting without a Server, returns false and leaves the tree
                // unchanged.
                if (frm.ShowDialog() != DialogResult.OK || frm.Server == null)
                {
                    return false;
                }
                // Node text is the server name followed by the user in parentheses, e.g. "SRV01
                // (admin)".
                TreeNode oServerNode = new TreeNode(frm.Server.ServerName + " (" + frm.Server.User + ")") { Tag = frm.Server };
                this.tvServers.Nodes.Add(oServerNode);
                // Selecting the new node makes SelectedCurrentServer return it immediately.
                this.tvServers.SelectedNode = oServerNode;
                return true;
            }
        }
    }
}
