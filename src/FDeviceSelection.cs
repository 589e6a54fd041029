using System;
using System.Windows.Forms;

namespace ZallaNex.DevicePlugIn
{
	public partial class FDeviceSelection
	{
        /// <summary>
        /// open: apre il progetto scelto in cbNetwork con l'interfaccia scelta in cbNetworkInterface
        /// e blocca i comandi che non possono cambiare con il progetto aperto.
        /// !open: chiude sistema e progetto (se aperti), svuota l'albero e i dati del dispositivo
        /// e restituisce i comandi. Chiamata anche alla chiusura della finestra, con nulla di aperto.
        /// </summary>
		private void UpdateNetwork(bool open)
		{
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (open)
                {
                    // Le collezioni LNS partono da 1
                    m_network = m_server.Networks[cbNetwork.SelectedIndex + 1];
                    m_network.Open();
                    m_system = m_network.System;

                    // La voce 0 "None" corrisponde a nessuna interfaccia di rete; la voce i alla
                    // interfaccia i della collezione
                    if (cbNetworkInterface.SelectedIndex > 0)
                        m_system.NetworkInterface = m_server.NetworkInterfaces[cbNetworkInterface.SelectedIndex];
                    else
                        m_system.NetworkInterface = null;
                    m_system.Open();

                    // Con il progetto aperto server, progetto e interfaccia non si cambiano
                    btnOpen.Enabled = false;
                    cbNetwork.Enabled = false;
                    cbNetworkInterface.Enabled = false;
                    gbLNSServer.Enabled = false;
                    btnClose.Enabled = true;
                    treeView.Enabled = true;
                }
                else
                {
                    if ((m_system != null) && m_system.IsOpen)
                        m_system.Close();
                    if ((m_network != null) && m_network.IsOpen)
                        m_network.Close();
                }
            }
            catch (Exception ex)
            {
                if (m_system != null)
                    m_lca_error = m_system.LastError;

                this.Cursor = Cursors.Default;
                MessageBox.Show("Si é verificato un errore durante " + (open ? "l'apertura" : "la chiusura") + " del progetto.\n\n " + ex.Message, "Errore PlugIn",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            if (!open)
            {
                // Svuota l'albero e i dati del dispositivo
                treeView.Nodes.Clear();
                tbDeviceName.Text = "";
                tbNID.Text = "";
                btnConfigure.Enabled = false;
                btnConfigure.Tag = null;

                m_system = null;
                m_network = null;

                // Restituisce i comandi; l'interfaccia di rete si sceglie solo con il server locale
                btnOpen.Enabled = true;
                cbNetwork.Enabled = true;
                cbNetworkInterface.Enabled = !m_server.RemoteFlag;
                gbLNSServer.Enabled = true;
                btnClose.Enabled = false;
            }
		}

        /// <summary>
        /// Aggiunge a node i sottosistemi (immagine 0, ripresi se recursive) e i dispositivi
        /// (immagine 1) di subsystem. I figli già presenti non vengono duplicati:
        /// treeView_AfterExpand riempie di nuovo il nodo ad ogni espansione.
        /// </summary>
		private void FillSubsystem(Echelon.LNS.Interop.LcaSubsystem subsystem, TreeNode node, bool recursive)
		{
            Echelon.LNS.Interop.LcaSubsystems subsystems = subsystem.Subsystems;
            for (int i = 1; i <= subsystems.Count; i++)
            {
                Echelon.LNS.Interop.LcaSubsystem child = subsystems[i];

                TreeNode child_node = null;
                foreach (TreeNode n in node.Nodes)
                    if (n.Tag == child)
                        child_node = n;

                if (child_node == null)
                {
                    child_node = new System.Windows.Forms.TreeNode(child.Name);
                    child_node.Tag = child;
                    child_node.ImageIndex = 0;
                    child_node.SelectedImageIndex = child_node.ImageIndex;
                    node.Nodes.Add(child_node);
                }

                if (recursive)
                    FillSubsystem(child, child_node, true);
            }

            Echelon.LNS.Interop.LcaAppDevices devices = subsystem.AppDevices;
            for (int i = 1; i <= devices.Count; i++)
            {
                Echelon.LNS.Interop.LcaAppDevice device = devices[i];

                bool present = false;
                foreach (TreeNode n in node.Nodes)
                    if (n.Tag == device)
                        present = true;

                if (!present)
                {
                    TreeNode device_node = new System.Windows.Forms.TreeNode(device.Name);
                    device_node.Tag = device;
                    device_node.ImageIndex = 1;
                    device_node.SelectedImageIndex = device_node.ImageIndex;
                    node.Nodes.Add(device_node);
                }
            }
		}
	}
}
