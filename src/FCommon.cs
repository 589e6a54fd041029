/*
 * Shows the eight facility-code configuration properties of the device's "Common" LonMark object
 * as upper-case text boxes on a borderless form, and passes edits back to those properties. The
 * constructor builds one UCPTfacilityCode per index. The Load handler copies their values into the
 * boxes while the init flag mutes notifications, and the TextChanged handler writes each user edit
 * back to the property chosen by the box's Tag. Save and NeedToSave let the caller commit or check
 * all eight; if the constructor could not read them, the boxes stay empty and both return false.
 */
using System;
using System.Windows.Forms;

namespace ZallaNex.DevicePlugIn
{
    public class FCommon : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Each of the eight boxes takes at most 31 characters, forced to upper case. Its Tag holds
        /// the zero-based index into cpFacilityCode: box 1 has "0" and box 8 has "7".
        /// </summary>
        private System.Windows.Forms.TextBox tbFacilityCode1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbFacilityCode2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbFacilityCode3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbFacilityCode4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbFacilityCode8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbFacilityCode7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbFacilityCode6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbFacilityCode5;
        private System.Windows.Forms.Label lDesc;
        private System.Windows.Forms.Label LDesc2;
        /// <summary>
        /// Sizes cpFacilityCode and bounds every loop and the handler's index check. It must stay
        /// equal to the eight boxes, the Tags 0–7 and the fixed indices used in FCommon_Load.
        /// </summary>
        private const int NUM_FACILITY = 8;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCommon));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tbFacilityCode1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbFacilityCode2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbFacilityCode3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbFacilityCode4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbFacilityCode8 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbFacilityCode7 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbFacilityCode6 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbFacilityCode5 = new System.Windows.Forms.TextBox();
            this.lDesc = new System.Windows.Forms.Label();
            this.LDesc2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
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
            // tbFacilityCode1
            // 
            this.tbFacilityCode1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbFacilityCode1.Location = new System.Drawing.Point(147, 102);
            this.tbFacilityCode1.MaxLength = 31;
            this.tbFacilityCode1.Name = "tbFacilityCode1";
            this.tbFacilityCode1.Size = new System.Drawing.Size(349, 20);
            this.tbFacilityCode1.TabIndex = 0;
            this.tbFacilityCode1.Tag = "0";
            this.tbFacilityCode1.TextChanged += new System.EventHandler(this.tbFacilityCode_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Facility Code 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Facility Code 2";
            // 
            // tbFacilityCode2
            // 
            this.tbFacilityCode2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbFacilityCode2.Location = new System.Drawing.Point(147, 142);
            this.tbFacilityCode2.MaxLength = 31;
            this.tbFacilityCode2.Name = "tbFacilityCode2";
            this.tbFacilityCode2.Size = new System.Drawing.Size(349, 20);
            this.tbFacilityCode2.TabIndex = 2;
            this.tbFacilityCode2.Tag = "1";
            this.tbFacilityCode2.TextChanged += new System.EventHandler(this.tbFacilityCode_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(46, 185);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Facility Code 3";
            // 
            // tbFacilityCode3
            // 
            this.tbFacilityCode3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbFacilityCode3.Location = new System.Drawing.Point(147, 182);
            this.tbFacilityCode3.MaxLength = 31;
            this.tbFacilityCode3.Name = "tbFacilityCode3";
            this.tbFacilityCode3.Size = new System.Drawing.Size(349, 20);
            this.tbFacilityCode3.TabIndex = 4;
            this.tbFacilityCode3.Tag = "2";
            this.tbFacilityCode3.TextChanged += new System.EventHandler(this.tbFacilityCode_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(46, 225);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Facility Code 4";
            // 
            // tbFacilityCode4
            // 
            this.tbFacilityCode4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbFacilityCode4.Location = new System.Drawing.Point(147, 222);
            this.tbFacilityCode4.MaxLength = 31;
            this.tbFacilityCode4.Name = "tbFacilityCode4";
            this.tbFacilityCode4.Size = new System.Drawing.Size(349, 20);
            this.tbFacilityCode4.TabIndex = 6;
            this.tbFacilityCode4.Tag = "3";
            this.tbFacilityCode4.TextChanged += new System.EventHandler(this.tbFacilityCode_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(46, 385);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Facility Code 8";
            // 
            // tbFacilityCode8
            // 
            this.tbFacilityCode8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbFacilityCode8.Location = new System.Drawing.Point(147, 382);
            this.tbFacilityCode8.MaxLength = 31;
            this.tbFacilityCode8.Name = "tbFacilityCode8";
            this.tbFacilityCode8.Size = new System.Drawing.Size(349, 20);
            this.tbFacilityCode8.TabIndex = 14;
            this.tbFacilityCode8.Tag = "7";
            this.tbFacilityCode8.TextChanged += new System.EventHandler(this.tbFacilityCode_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(46, 345);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Facility Code 7";
            // 
            // tbFacilityCode7
            // 
            this.tbFacilityCode7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbFacilityCode7.Location = new System.Drawing.Point(147, 342);
            this.tbFacilityCode7.MaxLength = 31;
            this.tbFacilityCode7.Name = "tbFacilityCode7";
            this.tbFacilityCode7.Size = new System.Drawing.Size(349, 20);
            this.tbFacilityCode7.TabIndex = 12;
            this.tbFacilityCode7.Tag = "6";
            this.tbFacilityCode7.TextChanged += new System.EventHandler(this.tbFacilityCode_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(46, 305);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Facility Code 6";
            // 
            // tbFacilityCode6
            // 
            this.tbFacilityCode6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbFacilityCode6.Location = new System.Drawing.Point(147, 302);
            this.tbFacilityCode6.MaxLength = 31;
            this.tbFacilityCode6.Name = "tbFacilityCode6";
            this.tbFacilityCode6.Size = new System.Drawing.Size(349, 20);
            this.tbFacilityCode6.TabIndex = 10;
            this.tbFacilityCode6.Tag = "5";
            this.tbFacilityCode6.TextChanged += new System.EventHandler(this.tbFacilityCode_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(46, 265);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Facility Code 5";
            // 
            // tbFacilityCode5
            // 
            this.tbFacilityCode5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbFacilityCode5.Location = new System.Drawing.Point(147, 262);
            this.tbFacilityCode5.MaxLength = 31;
            this.tbFacilityCode5.Name = "tbFacilityCode5";
            this.tbFacilityCode5.Size = new System.Drawing.Size(349, 20);
            this.tbFacilityCode5.TabIndex = 8;
            this.tbFacilityCode5.Tag = "4";
            this.tbFacilityCode5.TextChanged += new System.EventHandler(this.tbFacilityCode_TextChanged);
            // 
            // lDesc
            // 
            this.lDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDesc.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lDesc.Location = new System.Drawing.Point(46, 23);
            this.lDesc.Name = "lDesc";
            this.lDesc.Size = new System.Drawing.Size(561, 52);
            this.lDesc.TabIndex = 16;
            this.lDesc.Text = resources.GetString("lDesc.Text");
            // 
            // LDesc2
            // 
            this.LDesc2.AutoSize = true;
            this.LDesc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LDesc2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.LDesc2.Location = new System.Drawing.Point(46, 442);
            this.LDesc2.Name = "LDesc2";
            this.LDesc2.Size = new System.Drawing.Size(454, 13);
            this.LDesc2.TabIndex = 17;
            this.LDesc2.Text = "NB: Per i Facility Codes non utilizzati, lasciare vuota la casella corrispondente" +
                ".";
            // 
            // FCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.LDesc2);
            this.Controls.Add(this.lDesc);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbFacilityCode8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbFacilityCode7);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbFacilityCode6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbFacilityCode5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbFacilityCode4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbFacilityCode3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbFacilityCode2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFacilityCode1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FCommon";
            this.Text = "FDigitalOutput";
            this.Load += new System.EventHandler(this.FCommon_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Stays null when reading in the constructor failed, and every method tests for that
        /// before indexing.
        /// </summary>
        private UCPTfacilityCode[] cpFacilityCode;
        /// <summary>
        /// True only while FCommon_Load fills the boxes. The TextChanged handler then ignores the
        /// change, so loaded values are not written back as edits.
        /// </summary>
        private bool init;

        #region Windows Form Designer generated code
        /// <summary>
        /// Inizializza eventuali elementi dell'interfaccia prima della stampa
        /// </summary>
        public FCommon(MainForm main_form, ref Echelon.LNS.Interop.LcaAppDevice device)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Legge le configProperties utilizzate per configurare l'oggetto Common
            try
            {
                // Every property below is built from this object, each with its own index i.
                Echelon.LNS.Interop.LcaLonMarkObject lonmarkObject = device.Interface.LonMarkObjects.ItemByProgrammaticName("Common");
                cpFacilityCode = new UCPTfacilityCode[NUM_FACILITY];

                main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", 1);
                for (int i = 0; i < NUM_FACILITY; ++i)
                {
                    cpFacilityCode[i] = new UCPTfacilityCode(main_form.m_LcaSystem, lonmarkObject, i);
                    // The second argument rises 12, 24 … 96 as the properties are read.
                    main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", (i + 1) * 12);
                }

                //Associa ad ogni configProperty un tooltip contenente il nome della configProperty corrispondente
                toolTip.SetToolTip(this.tbFacilityCode1, "UCPTfacility_1");
                toolTip.SetToolTip(this.tbFacilityCode2, "UCPTfacility_2");
                toolTip.SetToolTip(this.tbFacilityCode3, "UCPTfacility_3");
                toolTip.SetToolTip(this.tbFacilityCode4, "UCPTfacility_4");
                toolTip.SetToolTip(this.tbFacilityCode5, "UCPTfacility_5");
                toolTip.SetToolTip(this.tbFacilityCode6, "UCPTfacility_6");
                toolTip.SetToolTip(this.tbFacilityCode7, "UCPTfacility_7");
                toolTip.SetToolTip(this.tbFacilityCode8, "UCPTfacility_8");
            }
            catch (Exception Exc)
            {
                // Codici letti solo in parte: la pagina resta vuota e non salva nulla
                cpFacilityCode = null;
                // Only a message is shown and the form still opens; Load then returns at once
                // because the array is null.
                System.Windows.Forms.MessageBox.Show("Errore durante l'accesso ai parametri di configurazione dell'oggetto < Common >.\n\n" + Exc.Message,
                        "Errore PlugIn", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Legge i valori delle ConfigPropert memorizzate nel device e aggiorna la UI 
        /// </summary>
        private void FCommon_Load(object sender, EventArgs e)
        {
            // Senza configProperty (lettura fallita nel costruttore) la pagina resta vuota
            if (this.cpFacilityCode == null) return;
            try
            {
                // Disabilita il meccanismo di notifica
                this.init = true;
                // Box n gets element n−1, which matches its Tag, so loading and editing touch the
                // same property.
                tbFacilityCode1.Text = cpFacilityCode[0].Value;
                tbFacilityCode2.Text = cpFacilityCode[1].Value;
                tbFacilityCode3.Text = cpFacilityCode[2].Value;
                tbFacilityCode4.Text = cpFacilityCode[3].Value;
                tbFacilityCode5.Text = cpFacilityCode[4].Value;
                tbFacilityCode6.Text = cpFacilityCode[5].Value;
                tbFacilityCode7.Text = cpFacilityCode[6].Value;
                tbFacilityCode8.Text = cpFacilityCode[7].Value;
                this.init = false;
            }
            catch (Exception Exc)
            {
                // Riabilita il meccanismo di notifica
                this.init = false;
                MessageBox.Show("Errore durante l'accesso ai parametri di configurazione dell'oggetto < Common >.\n\n" + Exc.Message + Exc.StackTrace,
                        "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Funzione invocata durante il salvataggio del QNX 
        /// </summary>
        public bool Save()
        {
            // Reports whether any of the eight properties had something to store.
            bool modified = false;
            if (this.cpFacilityCode == null) return false;
            for (int i = 0; i < NUM_FACILITY; ++i)
            { modified |= this.cpFacilityCode[i].Save(); }

            return modified;
        }

        /// <summary>
        /// Funzione invocata durante il salvataggio del QNX. Ritorna minimo una conf property ha valore diverso 
        /// </summary>
        public bool NeedToSave()
        {
            if (this.cpFacilityCode == null) return false;
            for (int i = 0; i < NUM_FACILITY; ++i)
            {
                // Stops at the first property that reports a pending change.
                if (this.cpFacilityCode[i].NeedToSave())
                    return true;
            }

            return false;
        }

        //------------------------------------- Gestori degli eventi  ------------------------------------------------
        /// <summary>
        /// Notifica della variazione del contenuto di una textBox
        /// </summary>
        private void tbFacilityCode_TextChanged(object sender, EventArgs e)
        {
            // Skips changes made during loading and changes made when no properties were read.
            if (!this.init && (sender is TextBox) && (this.cpFacilityCode != null))
            {
                // The Tag string is parsed, so "3" from tbFacilityCode4 selects cpFacilityCode[3].
                int i = Convert.ToInt32((sender as TextBox).Tag);
                if (i < NUM_FACILITY)
                    this.cpFacilityCode[i].Value = (sender as TextBox).Text;
            }
        }
    }
}
