/*
 * Lets the user edit the switch-on and switch-off delays of three device objects, "Digital Input
 * 1", "Digital Input 2" and "Relay", with one NumericUpDown pair per object. The constructor looks
 * up each object by programmatic name and wraps its two delay properties. The Load handler copies
 * their values into the controls while init is raised, so the ValueChanged handlers stay silent.
 * After that, each edit is written straight into the matching property, found through the
 * control's Tag index. NeedToSave and Save walk the properties in object order and stop at the
 * first object the constructor could not read.
 */
using System;
using System.Windows.Forms;

namespace ZallaNex.DevicePlugIn
{
    /// <summary>
    /// Pagina di configurazione degli oggetti "Digital Input 1", "Digital Input 2" e "Relay":
    /// ritardo di attivazione (SCPTclOnDelay) e di disattivazione (SCPTclOffDelay) di ciascuno.
    /// </summary>
    public class FDigitalIO : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shows a tooltip on each delay field naming its object and property; it is created inside
        /// components, so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox gbDigitalInput_1;
        private System.Windows.Forms.Label lOnDelay_1;
        /// <summary>
        /// Accepts 0 to 6553.5 seconds in steps of 0.1, because the designer decimals carry scale 1
        /// (65535 becomes 6553.5 and 1 becomes 0.1). Its Tag "0" selects OBJECT_NAME[0]; the other
        /// pairs use "1" and "2" the same way.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udOnDelay_1;
        private System.Windows.Forms.Label lOnSec_1;
        private System.Windows.Forms.Label lOffDelay_1;
        private System.Windows.Forms.NumericUpDown udOffDelay_1;
        private System.Windows.Forms.Label lOffSec_1;
        private System.Windows.Forms.GroupBox gbDigitalInput_2;
        private System.Windows.Forms.Label lOnDelay_2;
        private System.Windows.Forms.NumericUpDown udOnDelay_2;
        private System.Windows.Forms.Label lOnSec_2;
        private System.Windows.Forms.Label lOffDelay_2;
        private System.Windows.Forms.NumericUpDown udOffDelay_2;
        private System.Windows.Forms.Label lOffSec_2;
        private System.Windows.Forms.GroupBox gbRelay;
        private System.Windows.Forms.Label lOnDelay_3;
        private System.Windows.Forms.NumericUpDown udOnDelay_3;
        private System.Windows.Forms.Label lOnSec_3;
        private System.Windows.Forms.Label lOffDelay_3;
        private System.Windows.Forms.NumericUpDown udOffDelay_3;
        private System.Windows.Forms.Label lOffSec_3;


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
            this.gbDigitalInput_1 = new System.Windows.Forms.GroupBox();
            this.lOnDelay_1 = new System.Windows.Forms.Label();
            this.udOnDelay_1 = new System.Windows.Forms.NumericUpDown();
            this.lOnSec_1 = new System.Windows.Forms.Label();
            this.lOffDelay_1 = new System.Windows.Forms.Label();
            this.udOffDelay_1 = new System.Windows.Forms.NumericUpDown();
            this.lOffSec_1 = new System.Windows.Forms.Label();
            this.gbDigitalInput_2 = new System.Windows.Forms.GroupBox();
            this.lOnDelay_2 = new System.Windows.Forms.Label();
            this.udOnDelay_2 = new System.Windows.Forms.NumericUpDown();
            this.lOnSec_2 = new System.Windows.Forms.Label();
            this.lOffDelay_2 = new System.Windows.Forms.Label();
            this.udOffDelay_2 = new System.Windows.Forms.NumericUpDown();
            this.lOffSec_2 = new System.Windows.Forms.Label();
            this.gbRelay = new System.Windows.Forms.GroupBox();
            this.lOnDelay_3 = new System.Windows.Forms.Label();
            this.udOnDelay_3 = new System.Windows.Forms.NumericUpDown();
            this.lOnSec_3 = new System.Windows.Forms.Label();
            this.lOffDelay_3 = new System.Windows.Forms.Label();
            this.udOffDelay_3 = new System.Windows.Forms.NumericUpDown();
            this.lOffSec_3 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbDigitalInput_1.SuspendLayout();
            this.gbDigitalInput_2.SuspendLayout();
            this.gbRelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udOnDelay_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOffDelay_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOnDelay_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOffDelay_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOnDelay_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOffDelay_3)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDigitalInput_1
            // 
            this.gbDigitalInput_1.Controls.Add(this.lOnDelay_1);
            this.gbDigitalInput_1.Controls.Add(this.udOnDelay_1);
            this.gbDigitalInput_1.Controls.Add(this.lOnSec_1);
            this.gbDigitalInput_1.Controls.Add(this.lOffDelay_1);
            this.gbDigitalInput_1.Controls.Add(this.udOffDelay_1);
            this.gbDigitalInput_1.Controls.Add(this.lOffSec_1);
            this.gbDigitalInput_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDigitalInput_1.Location = new System.Drawing.Point(12, 38);
            this.gbDigitalInput_1.Name = "gbDigitalInput_1";
            this.gbDigitalInput_1.Size = new System.Drawing.Size(664, 90);
            this.gbDigitalInput_1.TabIndex = 0;
            this.gbDigitalInput_1.TabStop = false;
            this.gbDigitalInput_1.Text = " Ingresso digitale 1 ";
            // 
            // lOnDelay_1
            // 
            this.lOnDelay_1.AutoSize = true;
            this.lOnDelay_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOnDelay_1.Location = new System.Drawing.Point(14, 27);
            this.lOnDelay_1.Name = "lOnDelay_1";
            this.lOnDelay_1.Size = new System.Drawing.Size(108, 13);
            this.lOnDelay_1.TabIndex = 0;
            this.lOnDelay_1.Text = "Ritardo attivazione";
            // 
            // udOnDelay_1
            // 
            this.udOnDelay_1.DecimalPlaces = 1;
            this.udOnDelay_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udOnDelay_1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udOnDelay_1.Location = new System.Drawing.Point(170, 25);
            this.udOnDelay_1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.udOnDelay_1.Name = "udOnDelay_1";
            this.udOnDelay_1.Size = new System.Drawing.Size(75, 20);
            this.udOnDelay_1.TabIndex = 1;
            this.udOnDelay_1.Tag = "0";
            this.udOnDelay_1.ValueChanged += new System.EventHandler(this.udOnDelay_ValueChanged);
            // 
            // lOnSec_1
            // 
            this.lOnSec_1.AutoSize = true;
            this.lOnSec_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOnSec_1.Location = new System.Drawing.Point(251, 27);
            this.lOnSec_1.Name = "lOnSec_1";
            this.lOnSec_1.Size = new System.Drawing.Size(18, 13);
            this.lOnSec_1.TabIndex = 2;
            this.lOnSec_1.Text = "Sec";
            // 
            // lOffDelay_1
            // 
            this.lOffDelay_1.AutoSize = true;
            this.lOffDelay_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOffDelay_1.Location = new System.Drawing.Point(14, 55);
            this.lOffDelay_1.Name = "lOffDelay_1";
            this.lOffDelay_1.Size = new System.Drawing.Size(125, 13);
            this.lOffDelay_1.TabIndex = 3;
            this.lOffDelay_1.Text = "Ritardo disattivazione";
            // 
            // udOffDelay_1
            // 
            this.udOffDelay_1.DecimalPlaces = 1;
            this.udOffDelay_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udOffDelay_1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udOffDelay_1.Location = new System.Drawing.Point(170, 53);
            this.udOffDelay_1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.udOffDelay_1.Name = "udOffDelay_1";
            this.udOffDelay_1.Size = new System.Drawing.Size(75, 20);
            this.udOffDelay_1.TabIndex = 4;
            this.udOffDelay_1.Tag = "0";
            this.udOffDelay_1.ValueChanged += new System.EventHandler(this.udOffDelay_ValueChanged);
            // 
            // lOffSec_1
            // 
            this.lOffSec_1.AutoSize = true;
            this.lOffSec_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOffSec_1.Location = new System.Drawing.Point(251, 55);
            this.lOffSec_1.Name = "lOffSec_1";
            this.lOffSec_1.Size = new System.Drawing.Size(18, 13);
            this.lOffSec_1.TabIndex = 5;
            this.lOffSec_1.Text = "Sec";
            // 
            // gbDigitalInput_2
            // 
            this.gbDigitalInput_2.Controls.Add(this.lOnDelay_2);
            this.gbDigitalInput_2.Controls.Add(this.udOnDelay_2);
            this.gbDigitalInput_2.Controls.Add(this.lOnSec_2);
            this.gbDigitalInput_2.Controls.Add(this.lOffDelay_2);
            this.gbDigitalInput_2.Controls.Add(this.udOffDelay_2);
            this.gbDigitalInput_2.Controls.Add(this.lOffSec_2);
            this.gbDigitalInput_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDigitalInput_2.Location = new System.Drawing.Point(12, 140);
            this.gbDigitalInput_2.Name = "gbDigitalInput_2";
            this.gbDigitalInput_2.Size = new System.Drawing.Size(664, 90);
            this.gbDigitalInput_2.TabIndex = 1;
            this.gbDigitalInput_2.TabStop = false;
            this.gbDigitalInput_2.Text = " Ingresso digitale 2 ";
            // 
            // lOnDelay_2
            // 
            this.lOnDelay_2.AutoSize = true;
            this.lOnDelay_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOnDelay_2.Location = new System.Drawing.Point(14, 27);
            this.lOnDelay_2.Name = "lOnDelay_2";
            this.lOnDelay_2.Size = new System.Drawing.Size(108, 13);
            this.lOnDelay_2.TabIndex = 0;
            this.lOnDelay_2.Text = "Ritardo attivazione";
            // 
            // udOnDelay_2
            // 
            this.udOnDelay_2.DecimalPlaces = 1;
            this.udOnDelay_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udOnDelay_2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udOnDelay_2.Location = new System.Drawing.Point(170, 25);
            this.udOnDelay_2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.udOnDelay_2.Name = "udOnDelay_2";
            this.udOnDelay_2.Size = new System.Drawing.Size(75, 20);
            this.udOnDelay_2.TabIndex = 1;
            this.udOnDelay_2.Tag = "1";
            this.udOnDelay_2.ValueChanged += new System.EventHandler(this.udOnDelay_ValueChanged);
            // 
            // lOnSec_2
            // 
            this.lOnSec_2.AutoSize = true;
            this.lOnSec_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOnSec_2.Location = new System.Drawing.Point(251, 27);
            this.lOnSec_2.Name = "lOnSec_2";
            this.lOnSec_2.Size = new System.Drawing.Size(18, 13);
            this.lOnSec_2.TabIndex = 2;
            this.lOnSec_2.Text = "Sec";
            // 
            // lOffDelay_2
            // 
            this.lOffDelay_2.AutoSize = true;
            this.lOffDelay_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOffDelay_2.Location = new System.Drawing.Point(14, 55);
            this.lOffDelay_2.Name = "lOffDelay_2";
            this.lOffDelay_2.Size = new System.Drawing.Size(125, 13);
            this.lOffDelay_2.TabIndex = 3;
            this.lOffDelay_2.Text = "Ritardo disattivazione";
            // 
            // udOffDelay_2
            // 
            this.udOffDelay_2.DecimalPlaces = 1;
            this.udOffDelay_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udOffDelay_2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udOffDelay_2.Location = new System.Drawing.Point(170, 53);
            this.udOffDelay_2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.udOffDelay_2.Name = "udOffDelay_2";
            this.udOffDelay_2.Size = new System.Drawing.Size(75, 20);
            this.udOffDelay_2.TabIndex = 4;
            this.udOffDelay_2.Tag = "1";
            this.udOffDelay_2.ValueChanged += new System.EventHandler(this.udOffDelay_ValueChanged);
            // 
            // lOffSec_2
            // 
            this.lOffSec_2.AutoSize = true;
            this.lOffSec_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOffSec_2.Location = new System.Drawing.Point(251, 55);
            this.lOffSec_2.Name = "lOffSec_2";
            this.lOffSec_2.Size = new System.Drawing.Size(18, 13);
            this.lOffSec_2.TabIndex = 5;
            this.lOffSec_2.Text = "Sec";
            // 
            // gbRelay
            // 
            this.gbRelay.Controls.Add(this.lOnDelay_3);
            this.gbRelay.Controls.Add(this.udOnDelay_3);
            this.gbRelay.Controls.Add(this.lOnSec_3);
            this.gbRelay.Controls.Add(this.lOffDelay_3);
            this.gbRelay.Controls.Add(this.udOffDelay_3);
            this.gbRelay.Controls.Add(this.lOffSec_3);
            this.gbRelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRelay.Location = new System.Drawing.Point(12, 242);
            this.gbRelay.Name = "gbRelay";
            this.gbRelay.Size = new System.Drawing.Size(664, 90);
            this.gbRelay.TabIndex = 2;
            this.gbRelay.TabStop = false;
            this.gbRelay.Text = " Relè ";
            // 
            // lOnDelay_3
            // 
            this.lOnDelay_3.AutoSize = true;
            this.lOnDelay_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOnDelay_3.Location = new System.Drawing.Point(14, 27);
            this.lOnDelay_3.Name = "lOnDelay_3";
            this.lOnDelay_3.Size = new System.Drawing.Size(108, 13);
            this.lOnDelay_3.TabIndex = 0;
            this.lOnDelay_3.Text = "Ritardo attivazione";
            // 
            // udOnDelay_3
            // 
            this.udOnDelay_3.DecimalPlaces = 1;
            this.udOnDelay_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udOnDelay_3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udOnDelay_3.Location = new System.Drawing.Point(170, 25);
            this.udOnDelay_3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.udOnDelay_3.Name = "udOnDelay_3";
            this.udOnDelay_3.Size = new System.Drawing.Size(75, 20);
            this.udOnDelay_3.TabIndex = 1;
            this.udOnDelay_3.Tag = "2";
            this.udOnDelay_3.ValueChanged += new System.EventHandler(this.udOnDelay_ValueChanged);
            // 
            // lOnSec_3
            // 
            this.lOnSec_3.AutoSize = true;
            this.lOnSec_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOnSec_3.Location = new System.Drawing.Point(251, 27);
            this.lOnSec_3.Name = "lOnSec_3";
            this.lOnSec_3.Size = new System.Drawing.Size(18, 13);
            this.lOnSec_3.TabIndex = 2;
            this.lOnSec_3.Text = "Sec";
            // 
            // lOffDelay_3
            // 
            this.lOffDelay_3.AutoSize = true;
            this.lOffDelay_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOffDelay_3.Location = new System.Drawing.Point(14, 55);
            this.lOffDelay_3.Name = "lOffDelay_3";
            this.lOffDelay_3.Size = new System.Drawing.Size(125, 13);
            this.lOffDelay_3.TabIndex = 3;
            this.lOffDelay_3.Text = "Ritardo disattivazione";
            // 
            // udOffDelay_3
            // 
            this.udOffDelay_3.DecimalPlaces = 1;
            this.udOffDelay_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udOffDelay_3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udOffDelay_3.Location = new System.Drawing.Point(170, 53);
            this.udOffDelay_3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            65536});
            this.udOffDelay_3.Name = "udOffDelay_3";
            this.udOffDelay_3.Size = new System.Drawing.Size(75, 20);
            this.udOffDelay_3.TabIndex = 4;
            this.udOffDelay_3.Tag = "2";
            this.udOffDelay_3.ValueChanged += new System.EventHandler(this.udOffDelay_ValueChanged);
            // 
            // lOffSec_3
            // 
            this.lOffSec_3.AutoSize = true;
            this.lOffSec_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lOffSec_3.Location = new System.Drawing.Point(251, 55);
            this.lOffSec_3.Name = "lOffSec_3";
            this.lOffSec_3.Size = new System.Drawing.Size(18, 13);
            this.lOffSec_3.TabIndex = 5;
            this.lOffSec_3.Text = "Sec";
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
            // FDigitalIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.gbRelay);
            this.Controls.Add(this.gbDigitalInput_2);
            this.Controls.Add(this.gbDigitalInput_1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "FDigitalIO";
            this.Text = "FDigitalIO";
            this.Load += new System.EventHandler(this.FDigitalIO_Load);
            this.gbDigitalInput_1.ResumeLayout(false);
            this.gbDigitalInput_1.PerformLayout();
            this.gbDigitalInput_2.ResumeLayout(false);
            this.gbDigitalInput_2.PerformLayout();
            this.gbRelay.ResumeLayout(false);
            this.gbRelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udOnDelay_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOffDelay_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOnDelay_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOffDelay_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOnDelay_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOffDelay_3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Sizes every per-object array and loop, so it must match the length of OBJECT_NAME and of
        /// the control arrays built in the constructor.
        /// </summary>
        private const int NUM_OBJECTS = 3;

        // Nomi programmatici degli oggetti; l'indice è il Tag dei campi numerici
        private static readonly string[] OBJECT_NAME = { "Digital Input 1", "Digital Input 2", "Relay" };

        /// <summary>
        /// Index i holds the wrapper for OBJECT_NAME[i]; entries stay null from the object that
        /// failed to read onwards.
        /// </summary>
        private SCPTclOnDelay[] cpOnDelay;
        private SCPTclOffDelay[] cpOffDelay;
        private NumericUpDown[] udOnDelay;
        private NumericUpDown[] udOffDelay;
        /// <summary>
        /// True while FDigitalIO_Load fills the controls, so the ValueChanged handlers do not copy
        /// the device's own values back into the properties.
        /// </summary>
        private bool init;

        #region Windows Form Designer generated code
        /// <summary>
        /// Inizializza eventuali elementi dell'interfaccia prima della stampa
        /// </summary>
        public FDigitalIO(MainForm main_form, ref Echelon.LNS.Interop.LcaAppDevice device)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            cpOnDelay = new SCPTclOnDelay[NUM_OBJECTS];
            cpOffDelay = new SCPTclOffDelay[NUM_OBJECTS];
            // The order must follow OBJECT_NAME so that udOnDelay[i] is the control whose Tag is
            // i.
            udOnDelay = new NumericUpDown[] { this.udOnDelay_1, this.udOnDelay_2, this.udOnDelay_3 };
            udOffDelay = new NumericUpDown[] { this.udOffDelay_1, this.udOffDelay_2, this.udOffDelay_3 };

            // Legge le configProperties utilizzate per configurare gli oggetti Digital Input 1, Digital Input 2 e Relay
            int i = 0;
            try
            {
                main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", 0);
                for (i = 0; i < NUM_OBJECTS; ++i)
                {
                    // A lookup or read failure jumps to the catch with i still at the failing
                    // object, so the message names that object and every later entry stays null.
                    Echelon.LNS.Interop.LcaLonMarkObject lonmarkObject = device.Interface.LonMarkObjects.ItemByProgrammaticName(OBJECT_NAME[i]);

                    cpOnDelay[i] = new SCPTclOnDelay(main_form.m_LcaSystem, lonmarkObject);
                    // Assigned after cpOnDelay[i], so a non-null cpOffDelay[i] shows that both
                    // properties of the object exist; Save, NeedToSave and the handlers test only
                    // this one.
                    cpOffDelay[i] = new SCPTclOffDelay(main_form.m_LcaSystem, lonmarkObject);
                    // Reports progress after each object using integer division: 33, then 66, then
                    // 100.
                    main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", (i + 1) * 100 / NUM_OBJECTS);

                    //Associa ad ogni configProperty un tooltip contenente il nome della configProperty corrispondente
                    toolTip.SetToolTip(udOnDelay[i], OBJECT_NAME[i] + " - SCPTclOnDelay");
                    toolTip.SetToolTip(udOffDelay[i], OBJECT_NAME[i] + " - SCPTclOffDelay");
                }
            }
            catch (Exception Exc)
            {
                // Gli oggetti successivi a quello in errore non vengono letti
                System.Windows.Forms.MessageBox.Show("Errore durante l'accesso ai parametri di configurazione dell'oggetto < " + OBJECT_NAME[i] + " >.\n\n" + Exc.Message,
                        "Errore PlugIn", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Legge i valori delle ConfigProperty memorizzate nel device e aggiorna la UI
        /// </summary>
        private void FDigitalIO_Load(object sender, EventArgs e)
        {
            int i = 0;
            try
            {
                // Disabilita il meccanismo di notifica
                this.init = true;
                for (i = 0; i < NUM_OBJECTS; ++i)
                {
                    // A device value outside 0..6553.5 makes the NumericUpDown setter throw, and
                    // the catch then reports OBJECT_NAME[i]; a null entry left by the constructor
                    // also ends up there.
                    this.udOnDelay[i].Value = this.cpOnDelay[i].Value;
                    this.udOffDelay[i].Value = this.cpOffDelay[i].Value;
                }
                // Reached only when every object was copied.
                this.init = false;
            }
            catch (Exception Exc)
            {
                // Riabilita il meccanismo di notifica per gli oggetti letti
                this.init = false;
                MessageBox.Show("Errore durante l'accesso ai parametri di configurazione dell'oggetto < " + OBJECT_NAME[i] + " >.\n\n" + Exc.Message,
                        "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // FDigitalIO_Load

        #region Region f_Salvataggio
        /// <summary>
        /// Funzione invocata durante il salvataggio.
        /// Ritorna true se almeno una scrittura è fallita per errore di comunicazione
        /// </summary>
        public bool Save()
        {
            // With no readable object the loop breaks at once and Save reports no failure.
            bool failed = false;
            for (int i = 0; i < NUM_OBJECTS; ++i)
            {
                if (this.cpOffDelay[i] == null) break;    // oggetto non letto: i successivi neppure
                // Uses |= rather than || so that every property is still saved after an earlier
                // one has reported a failure.
                failed |= this.cpOnDelay[i].Save();
                failed |= this.cpOffDelay[i].Save();
            }

            return failed;
        }

        /// <summary>
        /// Funzione invocata durante il salvataggio. Ritorna true se almeno una conf property ha valore diverso
        /// </summary>
        public bool NeedToSave()
        {
            for (int i = 0; i < NUM_OBJECTS; ++i)
            {
                if (this.cpOffDelay[i] == null) break;
                // Returns at the first changed property; objects that were never read count as
                // unchanged.
                if (this.cpOnDelay[i].NeedToSave()) return true;
                if (this.cpOffDelay[i].NeedToSave()) return true;
            }

            return false;
        }
        #endregion

        //------------------------------------- Gestori degli eventi  ----------
        /// <summary>
        /// Notifica della variazione di un ritardo di attivazione (Tag = indice dell'oggetto)
        /// </summary>
        private void udOnDelay_ValueChanged(object sender, EventArgs e)
        {
            if (!this.init && (sender is NumericUpDown))
            {
                // Tag holds the string "0", "1" or "2", which is parsed into the array index.
                int i = Convert.ToInt32((sender as NumericUpDown).Tag);
                // Tests cpOffDelay[i] because it is assigned after cpOnDelay[i]; an edit on an
                // unread object is dropped.
                if (this.cpOffDelay[i] != null) this.cpOnDelay[i].Value = (sender as NumericUpDown).Value;
            }
        }

        /// <summary>
        /// Notifica della variazione di un ritardo di disattivazione (Tag = indice dell'oggetto)
        /// </summary>
        private void udOffDelay_ValueChanged(object sender, EventArgs e)
        {
            if (!this.init && (sender is NumericUpDown))
            {
                int i = Convert.ToInt32((sender as NumericUpDown).Tag);
                // Follows the same index and null rule as udOnDelay_ValueChanged.
                if (this.cpOffDelay[i] != null) this.cpOffDelay[i].Value = (sender as NumericUpDown).Value;
            }
        }
    }
}
