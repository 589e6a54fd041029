#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

using System.Windows.Forms;

using Echelon.LNS.Plugin.Framework;

#endregion

namespace ZallaNex.DevicePlugIn
{
	public partial class FDeviceSelection : System.Windows.Forms.Form
	{
        private Echelon.LNS.Interop.LcaSystem m_system;
        private Echelon.LNS.Interop.LcaObjectServer m_server;
        private Echelon.LNS.Interop.LcaNetwork m_network;
        private Echelon.LNS.Interop.LcaError m_lca_error;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pCmds;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.GroupBox gbProject;
		private System.Windows.Forms.Label lProgetto;
		private System.Windows.Forms.ComboBox cbNetwork;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.GroupBox gbLNSServer;
		private System.Windows.Forms.RadioButton rbLNSRemote;
		private System.Windows.Forms.RadioButton rbLNSLocal;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Label lNetworkInterface;
		private System.Windows.Forms.ComboBox cbNetworkInterface;
		private System.Windows.Forms.GroupBox gbDevice;
		private System.Windows.Forms.Button btnConfigure;
		private System.Windows.Forms.TextBox tbNID;
		private System.Windows.Forms.Label lNID;
		private System.Windows.Forms.TextBox tbDeviceName;
		private System.Windows.Forms.Label lDeviceName;
		private System.Windows.Forms.ContextMenuStrip cmTreeView;
		private System.Windows.Forms.ToolStripMenuItem miUpdateTree;
		private System.Windows.Forms.ImageList imageList;

		public FDeviceSelection()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.Text = PluginObject.PluginInfo.Name;  
            
                // instantiate the LonMaker API object
            m_server = new Echelon.LNS.Interop.LcaObjectServer();
 
            UpdateLNSControls();
        }
        
		private void rbLNSLocal_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateLNSControls();
		}

		private void btnOpen_Click(object sender, System.EventArgs e)
		{	
            UpdateNetwork(true);
            UpdateDeviceTreeView();	
		}

 		private void btnClose_Click(object sender, System.EventArgs e)
		{
            UpdateNetwork(false);

		}
        
 		private void FDeviceSelection_FormClosing(object sender, FormClosingEventArgs e)
		{
            UpdateNetwork(false);
            if (m_server.IsOpen)
                m_server.Close();
        }
        
		private void UpdateLNSControls()
		{
            if (m_server.IsOpen)
                m_server.Close();
            
            m_server.RemoteFlag = rbLNSRemote.Checked;
            m_server.SingleUserMode = false;
            m_server.Open();
            
			Echelon.LNS.Interop.LcaNetworks networks = m_server.Networks;
            
			cbNetwork.Items.Clear();
			cbNetwork.Text = "";
			
			if (networks.Count > 0)
			{
				for (int i = 1; i <= networks.Count; i++)
					cbNetwork.Items.Add(networks[i].Name);
				
                cbNetwork.SelectedIndex = 0;
            }

			cbNetworkInterface.Items.Clear();
			cbNetworkInterface.Text = "";

            if (m_server.RemoteFlag == false)
            {      
                cbNetworkInterface.Enabled = true;
                cbNetworkInterface.Items.Add("None");
                
                Echelon.LNS.Interop.LcaNetworkInterfaces network_interfaces = m_server.NetworkInterfaces;
               
                for (int i = 1; i <= network_interfaces.Count; i++)
                    cbNetworkInterface.Items.Add(network_interfaces[i].Name);
                   
                if (network_interfaces.Count > 0)
                    cbNetworkInterface.SelectedIndex = 1;
                else
                    cbNetworkInterface.SelectedIndex = 0;
            }
            else
            {
                cbNetworkInterface.Enabled = false;
            }
		}

     	private void UpdateDeviceTreeView()
		{
            try
            {
				this.Cursor = Cursors.WaitCursor;
                treeView.Nodes.Clear();

                if (m_system != null)
                {
                    // for each subsystem (network segment)
                    Echelon.LNS.Interop.LcaSubsystems subsystems = m_system.Subsystems;
                    for (int i = 1; i <= subsystems.Count; i++)
                        // ignore subsystems called "ALL" and "Discovered"
                        if ((subsystems[i].Name != "ALL") &&
                            (subsystems[i].Name != "Discovered"))
                        {
                            Echelon.LNS.Interop.LcaSubsystem subsystem = subsystems[i];

                            TreeNode node = new System.Windows.Forms.TreeNode(subsystem.Name);
                            node.Tag = subsystem;
                            node.ImageIndex = 0;
                            node.SelectedImageIndex = node.ImageIndex;
                            
                            treeView.Nodes.Add(node);
                            FillSubsystem(subsystem,     // subsystem to fill in from
                                node, // root node of the tree
                                true);        // fill recursively
                        }
				}

                // want focus on tree
                treeView.Focus();
            }
            catch (Exception ex)
            {
				this.Cursor = Cursors.Default;
				MessageBox.Show("Si é verificato un errore inatteso.\n\n " + ex.Message, "Errore PlugIn",
					         MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
			{
				this.Cursor = Cursors.Default;
            }
		}
        
		private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
		{
			if (e.Node.Tag is Echelon.LNS.Interop.LcaSubsystem)
				FillSubsystem(e.Node.Tag as Echelon.LNS.Interop.LcaSubsystem, 
					          e.Node, true); // fill recursively
		}


		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
            btnConfigure.Enabled = false;
            btnConfigure.Tag = null;
            if (e.Node.Tag is Echelon.LNS.Interop.LcaAppDevice)
            {
                // selected node is a device
                Echelon.LNS.Interop.LcaAppDevice device = e.Node.Tag as Echelon.LNS.Interop.LcaAppDevice;
                tbDeviceName.Text = device.Name;
                tbNID.Text = device.NeuronId;
                if (device.ProgramId == PluginObject.ProgramID )
                {
                    btnConfigure.Tag = device;
                    btnConfigure.Enabled = true;
                }
            }
            else
            {
                tbDeviceName.Text = "";
                tbNID.Text = "";
            }	
		}

		private void btnConfigure_Click(object sender, System.EventArgs e)
		{
            if (btnConfigure.Tag != null)                
			{
 				this.Hide();
               
                ZallaNex.DevicePlugIn.MainForm form = new ZallaNex.DevicePlugIn.MainForm(
                    PluginObject.PluginInfo.Name, btnConfigure.Tag, m_system);
                
                form.ShowDialog();
                form.Dispose();
                this.Show();
             }
		}

		private void miUpdateTree_Click(object sender, System.EventArgs e)
		{
			UpdateDeviceTreeView();		
		}


		#region " NOT MODIFIED: Code Generated By Windows Form Designer "
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDeviceSelection));
            this.pCmds = new System.Windows.Forms.Panel();
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.tbNID = new System.Windows.Forms.TextBox();
            this.lNID = new System.Windows.Forms.Label();
            this.tbDeviceName = new System.Windows.Forms.TextBox();
            this.lDeviceName = new System.Windows.Forms.Label();
            this.gbProject = new System.Windows.Forms.GroupBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.lNetworkInterface = new System.Windows.Forms.Label();
            this.cbNetworkInterface = new System.Windows.Forms.ComboBox();
            this.lProgetto = new System.Windows.Forms.Label();
            this.cbNetwork = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbLNSServer = new System.Windows.Forms.GroupBox();
            this.rbLNSRemote = new System.Windows.Forms.RadioButton();
            this.rbLNSLocal = new System.Windows.Forms.RadioButton();
            this.treeView = new System.Windows.Forms.TreeView();
            this.cmTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miUpdateTree = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.pCmds.SuspendLayout();
            this.gbDevice.SuspendLayout();
            this.gbProject.SuspendLayout();
            this.gbLNSServer.SuspendLayout();
            this.cmTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // pCmds
            // 
            this.pCmds.Controls.Add(this.gbDevice);
            this.pCmds.Controls.Add(this.gbProject);
            this.pCmds.Controls.Add(this.gbLNSServer);
            this.pCmds.Dock = System.Windows.Forms.DockStyle.Right;
            this.pCmds.Location = new System.Drawing.Point(307, 0);
            this.pCmds.Name = "pCmds";
            this.pCmds.Size = new System.Drawing.Size(255, 466);
            this.pCmds.TabIndex = 0;
            // 
            // gbDevice
            // 
            this.gbDevice.Controls.Add(this.btnConfigure);
            this.gbDevice.Controls.Add(this.tbNID);
            this.gbDevice.Controls.Add(this.lNID);
            this.gbDevice.Controls.Add(this.tbDeviceName);
            this.gbDevice.Controls.Add(this.lDeviceName);
            this.gbDevice.Location = new System.Drawing.Point(15, 277);
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.Size = new System.Drawing.Size(228, 176);
            this.gbDevice.TabIndex = 4;
            this.gbDevice.TabStop = false;
            this.gbDevice.Text = " Dispositivo  ";
            // 
            // btnConfigure
            // 
            this.btnConfigure.Enabled = false;
            this.btnConfigure.Location = new System.Drawing.Point(16, 131);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(192, 30);
            this.btnConfigure.TabIndex = 6;
            this.btnConfigure.Text = "Configura";
            this.btnConfigure.UseVisualStyleBackColor = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // tbNID
            // 
            this.tbNID.Location = new System.Drawing.Point(17, 88);
            this.tbNID.Name = "tbNID";
            this.tbNID.ReadOnly = true;
            this.tbNID.Size = new System.Drawing.Size(192, 20);
            this.tbNID.TabIndex = 8;
            this.tbNID.TabStop = false;
            // 
            // lNID
            // 
            this.lNID.AutoSize = true;
            this.lNID.Location = new System.Drawing.Point(14, 71);
            this.lNID.Name = "lNID";
            this.lNID.Size = new System.Drawing.Size(56, 13);
            this.lNID.TabIndex = 7;
            this.lNID.Text = "Neuron ID";
            // 
            // tbDeviceName
            // 
            this.tbDeviceName.Location = new System.Drawing.Point(16, 43);
            this.tbDeviceName.Name = "tbDeviceName";
            this.tbDeviceName.ReadOnly = true;
            this.tbDeviceName.Size = new System.Drawing.Size(192, 20);
            this.tbDeviceName.TabIndex = 6;
            this.tbDeviceName.TabStop = false;
            // 
            // lDeviceName
            // 
            this.lDeviceName.AutoSize = true;
            this.lDeviceName.Location = new System.Drawing.Point(13, 26);
            this.lDeviceName.Name = "lDeviceName";
            this.lDeviceName.Size = new System.Drawing.Size(35, 13);
            this.lDeviceName.TabIndex = 5;
            this.lDeviceName.Text = "Nome";
            // 
            // gbProject
            // 
            this.gbProject.Controls.Add(this.btnOpen);
            this.gbProject.Controls.Add(this.lNetworkInterface);
            this.gbProject.Controls.Add(this.cbNetworkInterface);
            this.gbProject.Controls.Add(this.lProgetto);
            this.gbProject.Controls.Add(this.cbNetwork);
            this.gbProject.Controls.Add(this.btnClose);
            this.gbProject.Location = new System.Drawing.Point(12, 91);
            this.gbProject.Name = "gbProject";
            this.gbProject.Size = new System.Drawing.Size(228, 175);
            this.gbProject.TabIndex = 3;
            this.gbProject.TabStop = false;
            this.gbProject.Text = " Selezione progetto ";
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(16, 132);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(90, 30);
            this.btnOpen.TabIndex = 4;
            this.btnOpen.Text = "Apri";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lNetworkInterface
            // 
            this.lNetworkInterface.AutoSize = true;
            this.lNetworkInterface.Location = new System.Drawing.Point(16, 75);
            this.lNetworkInterface.Name = "lNetworkInterface";
            this.lNetworkInterface.Size = new System.Drawing.Size(89, 13);
            this.lNetworkInterface.TabIndex = 4;
            this.lNetworkInterface.Text = "Interfaccia di rete";
            // 
            // cbNetworkInterface
            // 
            this.cbNetworkInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetworkInterface.FormattingEnabled = true;
            this.cbNetworkInterface.Location = new System.Drawing.Point(19, 91);
            this.cbNetworkInterface.Name = "cbNetworkInterface";
            this.cbNetworkInterface.Size = new System.Drawing.Size(193, 21);
            this.cbNetworkInterface.TabIndex = 3;
            // 
            // lProgetto
            // 
            this.lProgetto.AutoSize = true;
            this.lProgetto.Location = new System.Drawing.Point(16, 26);
            this.lProgetto.Name = "lProgetto";
            this.lProgetto.Size = new System.Drawing.Size(47, 13);
            this.lProgetto.TabIndex = 2;
            this.lProgetto.Text = "Progetto";
            // 
            // cbNetwork
            // 
            this.cbNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNetwork.FormattingEnabled = true;
            this.cbNetwork.Location = new System.Drawing.Point(19, 43);
            this.cbNetwork.Name = "cbNetwork";
            this.cbNetwork.Size = new System.Drawing.Size(193, 21);
            this.cbNetwork.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(121, 132);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Chiudi";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbLNSServer
            // 
            this.gbLNSServer.Controls.Add(this.rbLNSRemote);
            this.gbLNSServer.Controls.Add(this.rbLNSLocal);
            this.gbLNSServer.Location = new System.Drawing.Point(12, 12);
            this.gbLNSServer.Name = "gbLNSServer";
            this.gbLNSServer.Size = new System.Drawing.Size(228, 64);
            this.gbLNSServer.TabIndex = 2;
            this.gbLNSServer.TabStop = false;
            this.gbLNSServer.Text = " LNS Server ";
            // 
            // rbLNSRemote
            // 
            this.rbLNSRemote.AutoSize = true;
            this.rbLNSRemote.Location = new System.Drawing.Point(121, 28);
            this.rbLNSRemote.Name = "rbLNSRemote";
            this.rbLNSRemote.Size = new System.Drawing.Size(91, 17);
            this.rbLNSRemote.TabIndex = 1;
            this.rbLNSRemote.Text = "Server remoto";
            this.rbLNSRemote.UseVisualStyleBackColor = true;
            // 
            // rbLNSLocal
            // 
            this.rbLNSLocal.AutoSize = true;
            this.rbLNSLocal.Checked = true;
            this.rbLNSLocal.Location = new System.Drawing.Point(19, 28);
            this.rbLNSLocal.Name = "rbLNSLocal";
            this.rbLNSLocal.Size = new System.Drawing.Size(87, 17);
            this.rbLNSLocal.TabIndex = 0;
            this.rbLNSLocal.TabStop = true;
            this.rbLNSLocal.Text = "Server locale";
            this.rbLNSLocal.UseVisualStyleBackColor = true;
            this.rbLNSLocal.CheckedChanged += new System.EventHandler(this.rbLNSLocal_CheckedChanged);
            // 
            // treeView
            // 
            this.treeView.ContextMenuStrip = this.cmTreeView;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imageList;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.Size = new System.Drawing.Size(307, 466);
            this.treeView.TabIndex = 1;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
            // 
            // cmTreeView
            // 
            this.cmTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miUpdateTree});
            this.cmTreeView.Name = "cmTreeView";
            this.cmTreeView.Size = new System.Drawing.Size(200, 26);
            // 
            // miUpdateTree
            // 
            this.miUpdateTree.Image = ((System.Drawing.Image)(resources.GetObject("miUpdateTree.Image")));
            this.miUpdateTree.Name = "miUpdateTree";
            this.miUpdateTree.Size = new System.Drawing.Size(199, 22);
            this.miUpdateTree.Text = "Aggiorna lista dispositivi";
            this.miUpdateTree.Click += new System.EventHandler(this.miUpdateTree_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "office-building.png");
            this.imageList.Images.SetKeyName(1, "cpu.png");
            this.imageList.Images.SetKeyName(2, "cpu_ok.png");
            this.imageList.Images.SetKeyName(3, "cpu_warning.png");
            this.imageList.Images.SetKeyName(4, "cpu_error.png");
            // 
            // FDeviceSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 466);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.pCmds);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(570, 500);
            this.Name = "FDeviceSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FDeviceSelection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FDeviceSelection_FormClosing);
            this.pCmds.ResumeLayout(false);
            this.gbDevice.ResumeLayout(false);
            this.gbDevice.PerformLayout();
            this.gbProject.ResumeLayout(false);
            this.gbProject.PerformLayout();
            this.gbLNSServer.ResumeLayout(false);
            this.gbLNSServer.PerformLayout();
            this.cmTreeView.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
