/*
 * Shows the maximum-send-time configuration property tied to nvo00Time in the device's "Node
 * Object" LonMark object as one numeric field, and keeps the property in step with it. The
 * constructor builds the SCPTmaxSendTime, and Load copies its value into the field while the init
 * flag mutes the change handler. The ValueChanged handler writes user edits back. Save and
 * NeedToSave delegate to the property and return false when it was never built.
 */
using System;
using System.Windows.Forms;

namespace ZallaNex.DevicePlugIn
{
    public class FNodeObject : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbHeartbeat;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The designer's decimal bits give one decimal place, steps of 0.1 and a range of 0 to
        /// 6553.5 seconds. The label beside it says 0 disables periodic updates.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udMaxSendTime;
        private System.Windows.Forms.Label lSwitchHeartbeat;
        private System.Windows.Forms.ToolTip toolTip;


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
            this.components = new System.ComponentModel.Container();
            this.gbHeartbeat = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.udMaxSendTime = new System.Windows.Forms.NumericUpDown();
            this.lSwitchHeartbeat = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbHeartbeat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxSendTime)).BeginInit();
            this.SuspendLayout();
            // 
            // gbHeartbeat
            // 
            this.gbHeartbeat.Controls.Add(this.label4);
            this.gbHeartbeat.Controls.Add(this.udMaxSendTime);
            this.gbHeartbeat.Controls.Add(this.lSwitchHeartbeat);
            this.gbHeartbeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbHeartbeat.Location = new System.Drawing.Point(12, 38);
            this.gbHeartbeat.Name = "gbHeartbeat";
            this.gbHeartbeat.Size = new System.Drawing.Size(664, 99);
            this.gbHeartbeat.TabIndex = 6;
            this.gbHeartbeat.TabStop = false;
            this.gbHeartbeat.Text = " Aggiornamento periodico Data && Ora ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(422, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(227, 13);
            this.label4.TabIndex = 67;
            this.label4.Text = "Sec   (0 = aggiornamento periodico disabilitato)";
            // 
            // udMaxSendTime
            // 
            this.udMaxSendTime.DecimalPlaces = 1;
            this.udMaxSendTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udMaxSendTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udMaxSendTime.Location = new System.Drawing.Point(341, 43);
            this.udMaxSendTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.udMaxSendTime.Name = "udMaxSendTime";
            this.udMaxSendTime.Size = new System.Drawing.Size(75, 20);
            this.udMaxSendTime.TabIndex = 66;
            this.udMaxSendTime.ValueChanged += new System.EventHandler(this.udMaxSendTime_ValueChanged);
            // 
            // lSwitchHeartbeat
            // 
            this.lSwitchHeartbeat.AutoSize = true;
            this.lSwitchHeartbeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSwitchHeartbeat.Location = new System.Drawing.Point(14, 45);
            this.lSwitchHeartbeat.Name = "lSwitchHeartbeat";
            this.lSwitchHeartbeat.Size = new System.Drawing.Size(313, 13);
            this.lSwitchHeartbeat.TabIndex = 65;
            this.lSwitchHeartbeat.Text = "Aggiornamento periodico della variabile nvo00Time eseguito ogni";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 1000;
            this.toolTip.AutoPopDelay = 4000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 1000;
            this.toolTip.ToolTipTitle = "Configuration Property";
            // 
            // FNodeObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.gbHeartbeat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "FNodeObject";
            this.Text = "FNodeObject";
            this.Load += new System.EventHandler(this.FNodeObject_Load);
            this.gbHeartbeat.ResumeLayout(false);
            this.gbHeartbeat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxSendTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Stays null if the lookup or the property's constructor throws; Load, Save and NeedToSave
        /// then do nothing.
        /// </summary>
        private SCPTmaxSendTime cpMaxSendTime;
        /// <summary>
        /// Set during FNodeObject_Load so that filling the field does not call back into the
        /// property's setter.
        /// </summary>
        private bool init;

        #region Windows Form Designer generated code
        /// <summary>
        /// Inizializza eventuali elementi dell'interfaccia prima della stampa
        /// </summary>
        public FNodeObject(MainForm main_form, ref Echelon.LNS.Interop.LcaAppDevice device)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Legge le configProperties utilizzate per configurare l'oggetto Node Object
            try
            {
                Echelon.LNS.Interop.LcaLonMarkObject lonmarkObject = device.Interface.LonMarkObjects.ItemByProgrammaticName("Node Object");

                main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", 0);
                // Ties the property to the nvo00Time variable of the object found just above.
                cpMaxSendTime = new SCPTmaxSendTime(main_form.m_LcaSystem, lonmarkObject, "nvo00Time");
                main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", 100);

                //Associa ad ogni configProperty un tooltip contenente il nome dello standard network variable type (SNVT) corrispondente
                toolTip.SetToolTip(this.udMaxSendTime, "nvoStatus - SCPTmaxSendTime");
            }
            catch (Exception Exc)
            {
                System.Windows.Forms.MessageBox.Show("Errore durante l'accesso ai parametri di configurazione dell'oggetto < Node Object >.\n\n " + Exc.Message,
                        "Errore PlugIn", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Aggiorna i valori delle ConfigPropert memorizzate nel device
        /// Aggiorna la UI 
        /// </summary>
        private void FNodeObject_Load(object sender, EventArgs e)
        {
            // Senza configProperty (lettura fallita nel costruttore) la pagina resta vuota
            if (this.cpMaxSendTime == null) return;
            try
            {
                // Disabilita il meccanismo di notifica
                this.init = true;
                // NumericUpDown throws if given a value outside 0–6553.5, so an out-of-range
                // stored value ends in the error message below.
                this.udMaxSendTime.Value = this.cpMaxSendTime.Value;
                this.init = false;
            }
            catch (Exception Exc)
            {
                MessageBox.Show("Errore durante l'accesso ai parametri di configurazione dell'oggetto < Node Object >.\n\n " + Exc.Message,
                        "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // FNodeObject_Load

        #region Region f_Salvataggio
        /// <summary>
        /// Funzione invocata durante il salvataggio del QNX 
        /// </summary>
        public bool Save()
        {
            // The && means Save is never called on a null property.
            return this.cpMaxSendTime != null && this.cpMaxSendTime.Save();
        }

        /// <summary>
        /// Funzione invocata durante il salvataggio del QNX. Ritorna minimo una conf property ha valore diverso 
        /// </summary>
        public bool NeedToSave()
        {
            return this.cpMaxSendTime != null && this.cpMaxSendTime.NeedToSave();
        }
        #endregion

        //------------------------------------- Gestori degli eventi  ----------
        /// <summary>
        /// Notifica della variazione del valore del campo numerico
        /// </summary>
        private void udMaxSendTime_ValueChanged(object sender, EventArgs e)
        {
            // Ignores the change raised by loading, and any change made when no property was read.
            if (!this.init && this.cpMaxSendTime != null)
                this.cpMaxSendTime.Value = this.udMaxSendTime.Value;
        }
    }
}
