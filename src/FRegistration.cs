/*
 * Offers two actions as a stand-alone window: registering the plug-in through a new PluginObject,
 * or opening FDeviceSelection as a modal dialog. Each handler catches any exception and shows its
 * message in an error box, so the window stays usable afterwards. The title comes from
 * PluginObject.PluginInfo.Name, and the Chiudi button returns DialogResult.Cancel, which is also
 * what Escape triggers.
 */
using System;
using System.Windows.Forms;

namespace ZallaNex.DevicePlugIn
{
    /// <summary>
    /// Finestra dell'avvio stand-alone: registra il plug-in in LNS e apre la selezione dei
    /// dispositivi da configurare.
    /// </summary>
    public class FRegistration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lDesc;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnDeviceSelection;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lDesc = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnDeviceSelection = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lDesc
            // 
            this.lDesc.Location = new System.Drawing.Point(12, 15);
            this.lDesc.Name = "lDesc";
            this.lDesc.Size = new System.Drawing.Size(360, 55);
            this.lDesc.TabIndex = 0;
            this.lDesc.Text = "Registra il PlugIn in LNS, così che i comandi \"Configure Device\" e \"Configure Object\" " +
                "siano disponibili nello strumento di rete.\nIn alternativa consente di selezionare e configurare un dispositivo.";
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(12, 82);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(110, 30);
            this.btnRegister.TabIndex = 1;
            this.btnRegister.Text = "Registra";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnDeviceSelection
            // 
            this.btnDeviceSelection.Location = new System.Drawing.Point(137, 82);
            this.btnDeviceSelection.Name = "btnDeviceSelection";
            this.btnDeviceSelection.Size = new System.Drawing.Size(140, 30);
            this.btnDeviceSelection.TabIndex = 2;
            this.btnDeviceSelection.Text = "Configura dispositivi...";
            this.btnDeviceSelection.UseVisualStyleBackColor = true;
            this.btnDeviceSelection.Click += new System.EventHandler(this.btnDeviceSelection_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(292, 82);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 30);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Chiudi";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 126);
            this.Controls.Add(this.lDesc);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnDeviceSelection);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FRegistration";
            this.ResumeLayout(false);

        }

        #endregion

        public FRegistration()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This overwrites the designer title "FRegistration", so it must run after
            // InitializeComponent.
            this.Text = PluginObject.PluginInfo.Name;
        }

        //------------------------------------- Gestori degli eventi  ----------
        /// <summary>
        /// Registra in LNS i comandi del plug-in: il framework chiama PreRegisterPluginCommand
        /// per ciascun comando, che registra le component application
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                // The cursor is reset separately in both the success path and the catch, because
                // there is no finally block.
                this.Cursor = Cursors.WaitCursor;
                // Each click creates a fresh PluginObject and registers through it.
                PluginObject plugin = new PluginObject();
                plugin.RegisterPlugin();
                this.Cursor = Cursors.Default;

                // This is reached only when RegisterPlugin returns without throwing.
                MessageBox.Show("Registrazione del PlugIn completata.", "Informazione",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Si é verificato un errore durante la registrazione del PlugIn.\n\n " + ex.Message, "Errore PlugIn",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Apre la selezione dei dispositivi; questa finestra resta nascosta fino alla sua chiusura
        /// </summary>
        private void btnDeviceSelection_Click(object sender, EventArgs e)
        {
            // The window is hidden before the try, so the finally block can show it again whether
            // the dialog closes normally or its construction throws.
            this.Hide();
            try
            {
                FDeviceSelection device_selection = new FDeviceSelection();
                device_selection.ShowDialog();
                // Closing a form shown with ShowDialog does not dispose it, so it is disposed here
                // explicitly.
                device_selection.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception from creating or showing the selection dialog is reported here as
                // an LNS server access error.
                MessageBox.Show("Si é verificato un errore durante l'accesso al server LNS.\n\n " + ex.Message, "Errore PlugIn",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Show();
            }
        }
    }
}
