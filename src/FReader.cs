/*
 * Shows a borderless Windows Forms page for editing the configuration of a device's "Reader"
 * LonMark object. It covers the reader interface type, two open-collector outputs and a
 * console-driver switch. The constructor reads the object into a UCPTreaderCnf. Load copies that
 * object's values into the controls while the init flag is raised, so that the change handlers do
 * not echo them back. After that, each control change writes the form's values back into the same
 * object, and Save and NeedToSave forward to it. If reading fails, the object stays null and every
 * handler does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Echelon.LNS.Interop;

namespace ZallaNex.DevicePlugIn
{
    /// <summary>
    /// Holds a single UCPTreaderCnf for its lifetime; the designer fields below exist only to
    /// display and edit its properties.
    /// </summary>
    public class FReader : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbReaderType;
        private System.Windows.Forms.CheckBox cbOutInverted_1;
        private System.Windows.Forms.Label lDesc;
        private System.Windows.Forms.GroupBox gbConsoleDriver;
        private System.Windows.Forms.CheckBox cbEnableConsoleDriver;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox gbOut1;
        private System.Windows.Forms.Label lTime_1;
        private System.Windows.Forms.ComboBox cbOnAllowed_1;
        private System.Windows.Forms.Label lOnAllowed_1;
        private System.Windows.Forms.ComboBox cbOutDefaultState_1;
        private System.Windows.Forms.Label lOutDefaultState_1;
        private System.Windows.Forms.GroupBox gbOut2;
        private System.Windows.Forms.ComboBox cbOnDisabled_2;
        private System.Windows.Forms.Label lOnDisabled_2;
        private System.Windows.Forms.NumericUpDown udOnDenied_2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lTime_4;
        private System.Windows.Forms.ComboBox cbOnDenied_2;
        private System.Windows.Forms.Label lOnDenied_2;
        private System.Windows.Forms.NumericUpDown udOnAllowed_2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lTime_3;
        private System.Windows.Forms.ComboBox cbOnAllowed_2;
        private System.Windows.Forms.Label lOnAllowed_2;
        private System.Windows.Forms.ComboBox cbOutDefaultState_2;
        private System.Windows.Forms.Label lOutDefaultState_2;
        private System.Windows.Forms.CheckBox cbOutInverted_2;
        private System.Windows.Forms.ComboBox cbOnDisabled_1;
        private System.Windows.Forms.Label lOnDisabled_1;
        private System.Windows.Forms.NumericUpDown udOnDenied_1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lTime_2;
        private System.Windows.Forms.ComboBox cbOnDenied_1;
        private System.Windows.Forms.Label lOnDenied_1;
        private System.Windows.Forms.NumericUpDown udOnAllowed_1;
        private System.Windows.Forms.Label label29;

        /// <summary>
        /// Set only when the constructor's read succeeds; every handler and Save/NeedToSave test it
        /// for null, so a failed read leaves the page inert.
        /// </summary>
        UCPTreaderCnf cpReaderConfig = null;

        /// <summary>
        /// Shown in lDesc by cbReaderType_SelectedIndexChanged for index 0; the next two cover
        /// indexes 1 and 2.
        /// </summary>
        private const string DESC_WIEGAND_26 = "Lettore con interfaccia Wiegand.\n" +
                        "Il formato dei dati del badge deve essere codificato secondo lo standard Wiegand 26 Bit";
        /// <summary>
        /// A Label treats "&amp;" as a mnemonic marker by default, so "&amp;&amp;" is needed to
        /// display a single "&amp;".
        /// </summary>
        private const string DESC_DATA_CLOCK = "Lettore con interfaccia Data && Clock.\n" +
                        "Legge la seconda traccia (track 2) dei badge a banda magnetica";
        private const string DESC_NO_READER = "Interfaccia lettore non utilizzata";
        /// <summary>
        /// True while FReader_Load assigns controls programmatically; those assignments raise the
        /// same change events as user edits, and the handlers skip writing back while it is set.
        /// </summary>
        private bool init = false;

        #region  ================ Dispose, Initialize Component ========================

        /// <summary>
        /// The components container owns toolTip, since toolTip was created with it, so disposing
        /// the container also releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. In each NumericUpDown, the decimal int arrays put the scale in bits
        /// 16–23 of the last element, and 65536 means scale 1. So Increment {1,0,0,65536} is 0.1
        /// and Maximum {255,...} is 25.5 seconds, with the default Minimum of 0. Every value
        /// control is wired to Reader_ValueChanged except cbReaderType, which has its own handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cbReaderType = new System.Windows.Forms.ComboBox();
            this.cbOutInverted_1 = new System.Windows.Forms.CheckBox();
            this.lDesc = new System.Windows.Forms.Label();
            this.gbConsoleDriver = new System.Windows.Forms.GroupBox();
            this.cbEnableConsoleDriver = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gbOut2 = new System.Windows.Forms.GroupBox();
            this.cbOnDisabled_2 = new System.Windows.Forms.ComboBox();
            this.lOnDisabled_2 = new System.Windows.Forms.Label();
            this.udOnDenied_2 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.lTime_4 = new System.Windows.Forms.Label();
            this.cbOnDenied_2 = new System.Windows.Forms.ComboBox();
            this.lOnDenied_2 = new System.Windows.Forms.Label();
            this.udOnAllowed_2 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.lTime_3 = new System.Windows.Forms.Label();
            this.cbOnAllowed_2 = new System.Windows.Forms.ComboBox();
            this.lOnAllowed_2 = new System.Windows.Forms.Label();
            this.cbOutDefaultState_2 = new System.Windows.Forms.ComboBox();
            this.lOutDefaultState_2 = new System.Windows.Forms.Label();
            this.cbOutInverted_2 = new System.Windows.Forms.CheckBox();
            this.gbOut1 = new System.Windows.Forms.GroupBox();
            this.cbOnDisabled_1 = new System.Windows.Forms.ComboBox();
            this.lOnDisabled_1 = new System.Windows.Forms.Label();
            this.udOnDenied_1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.lTime_2 = new System.Windows.Forms.Label();
            this.cbOnDenied_1 = new System.Windows.Forms.ComboBox();
            this.lOnDenied_1 = new System.Windows.Forms.Label();
            this.udOnAllowed_1 = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.lTime_1 = new System.Windows.Forms.Label();
            this.cbOnAllowed_1 = new System.Windows.Forms.ComboBox();
            this.lOnAllowed_1 = new System.Windows.Forms.Label();
            this.cbOutDefaultState_1 = new System.Windows.Forms.ComboBox();
            this.lOutDefaultState_1 = new System.Windows.Forms.Label();
            this.gbConsoleDriver.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbOut2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udOnDenied_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOnAllowed_2)).BeginInit();
            this.gbOut1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udOnDenied_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOnAllowed_1)).BeginInit();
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tipo di lettore connesso";
            // 
            // cbReaderType
            // 
            this.cbReaderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReaderType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbReaderType.FormattingEnabled = true;
            this.cbReaderType.Items.AddRange(new object[] {
            "WIEGAND 26 BIT",
            "DATA & CLOCK",
            "Nessun Lettore"});
            this.cbReaderType.Location = new System.Drawing.Point(153, 36);
            this.cbReaderType.Name = "cbReaderType";
            this.cbReaderType.Size = new System.Drawing.Size(163, 21);
            this.cbReaderType.TabIndex = 141;
            this.cbReaderType.SelectedIndexChanged += new System.EventHandler(this.cbReaderType_SelectedIndexChanged);
            // 
            // cbOutInverted_1
            // 
            this.cbOutInverted_1.AutoSize = true;
            this.cbOutInverted_1.Location = new System.Drawing.Point(340, 27);
            this.cbOutInverted_1.Name = "cbOutInverted_1";
            this.cbOutInverted_1.Size = new System.Drawing.Size(127, 17);
            this.cbOutInverted_1.TabIndex = 142;
            this.cbOutInverted_1.Text = "Inverti funzionamento";
            this.cbOutInverted_1.UseVisualStyleBackColor = true;
            this.cbOutInverted_1.CheckedChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // lDesc
            // 
            this.lDesc.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lDesc.Location = new System.Drawing.Point(351, 22);
            this.lDesc.Name = "lDesc";
            this.lDesc.Size = new System.Drawing.Size(298, 47);
            this.lDesc.TabIndex = 147;
            this.lDesc.Text = "Desc";
            this.lDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbConsoleDriver
            // 
            this.gbConsoleDriver.Controls.Add(this.cbEnableConsoleDriver);
            this.gbConsoleDriver.Location = new System.Drawing.Point(12, 478);
            this.gbConsoleDriver.Name = "gbConsoleDriver";
            this.gbConsoleDriver.Size = new System.Drawing.Size(676, 61);
            this.gbConsoleDriver.TabIndex = 148;
            this.gbConsoleDriver.TabStop = false;
            this.gbConsoleDriver.Text = " Console Driver ";
            // 
            // cbEnableConsoleDriver
            // 
            this.cbEnableConsoleDriver.AutoSize = true;
            this.cbEnableConsoleDriver.Location = new System.Drawing.Point(19, 29);
            this.cbEnableConsoleDriver.Name = "cbEnableConsoleDriver";
            this.cbEnableConsoleDriver.Size = new System.Drawing.Size(190, 17);
            this.cbEnableConsoleDriver.TabIndex = 149;
            this.cbEnableConsoleDriver.Text = "Abilita la funzione \"Console Driver\"";
            this.cbEnableConsoleDriver.UseVisualStyleBackColor = true;
            this.cbEnableConsoleDriver.CheckedChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gbOut2);
            this.groupBox2.Controls.Add(this.gbOut1);
            this.groupBox2.Controls.Add(this.lDesc);
            this.groupBox2.Controls.Add(this.cbReaderType);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(676, 455);
            this.groupBox2.TabIndex = 149;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Interfaccia lettore  ";
            // 
            // gbOut2
            // 
            this.gbOut2.Controls.Add(this.cbOnDisabled_2);
            this.gbOut2.Controls.Add(this.lOnDisabled_2);
            this.gbOut2.Controls.Add(this.udOnDenied_2);
            this.gbOut2.Controls.Add(this.label4);
            this.gbOut2.Controls.Add(this.lTime_4);
            this.gbOut2.Controls.Add(this.cbOnDenied_2);
            this.gbOut2.Controls.Add(this.lOnDenied_2);
            this.gbOut2.Controls.Add(this.udOnAllowed_2);
            this.gbOut2.Controls.Add(this.label7);
            this.gbOut2.Controls.Add(this.lTime_3);
            this.gbOut2.Controls.Add(this.cbOnAllowed_2);
            this.gbOut2.Controls.Add(this.lOnAllowed_2);
            this.gbOut2.Controls.Add(this.cbOutDefaultState_2);
            this.gbOut2.Controls.Add(this.lOutDefaultState_2);
            this.gbOut2.Controls.Add(this.cbOutInverted_2);
            this.gbOut2.Location = new System.Drawing.Point(19, 273);
            this.gbOut2.Name = "gbOut2";
            this.gbOut2.Size = new System.Drawing.Size(651, 170);
            this.gbOut2.TabIndex = 166;
            this.gbOut2.TabStop = false;
            this.gbOut2.Text = " Uscita \"open-collector\"  #2 ";
            // 
            // cbOnDisabled_2
            // 
            this.cbOnDisabled_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnDisabled_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnDisabled_2.FormattingEnabled = true;
            this.cbOnDisabled_2.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Nessun Azione"});
            this.cbOnDisabled_2.Location = new System.Drawing.Point(340, 136);
            this.cbOnDisabled_2.Name = "cbOnDisabled_2";
            this.cbOnDisabled_2.Size = new System.Drawing.Size(114, 21);
            this.cbOnDisabled_2.TabIndex = 165;
            this.cbOnDisabled_2.SelectedIndexChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // lOnDisabled_2
            // 
            this.lOnDisabled_2.AutoSize = true;
            this.lOnDisabled_2.Location = new System.Drawing.Point(12, 139);
            this.lOnDisabled_2.Name = "lOnDisabled_2";
            this.lOnDisabled_2.Size = new System.Drawing.Size(316, 13);
            this.lOnDisabled_2.TabIndex = 164;
            this.lOnDisabled_2.Text = "Quando l\'interfaccia lettore viene disabilitata (nviDisable.state = 1)";
            // 
            // udOnDenied_2
            // 
            this.udOnDenied_2.DecimalPlaces = 1;
            this.udOnDenied_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udOnDenied_2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udOnDenied_2.Location = new System.Drawing.Point(516, 95);
            this.udOnDenied_2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.udOnDenied_2.Name = "udOnDenied_2";
            this.udOnDenied_2.Size = new System.Drawing.Size(75, 20);
            this.udOnDenied_2.TabIndex = 162;
            this.udOnDenied_2.ValueChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(597, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 163;
            this.label4.Text = "Sec";
            // 
            // lTime_4
            // 
            this.lTime_4.AutoSize = true;
            this.lTime_4.Location = new System.Drawing.Point(471, 97);
            this.lTime_4.Name = "lTime_4";
            this.lTime_4.Size = new System.Drawing.Size(39, 13);
            this.lTime_4.TabIndex = 161;
            this.lTime_4.Text = "Durata";
            // 
            // cbOnDenied_2
            // 
            this.cbOnDenied_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnDenied_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnDenied_2.FormattingEnabled = true;
            this.cbOnDenied_2.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Nessun Azione"});
            this.cbOnDenied_2.Location = new System.Drawing.Point(340, 94);
            this.cbOnDenied_2.Name = "cbOnDenied_2";
            this.cbOnDenied_2.Size = new System.Drawing.Size(114, 21);
            this.cbOnDenied_2.TabIndex = 160;
            this.cbOnDenied_2.SelectedIndexChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // lOnDenied_2
            // 
            this.lOnDenied_2.AutoSize = true;
            this.lOnDenied_2.Location = new System.Drawing.Point(12, 97);
            this.lOnDenied_2.Name = "lOnDenied_2";
            this.lOnDenied_2.Size = new System.Drawing.Size(302, 13);
            this.lOnDenied_2.TabIndex = 159;
            this.lOnDenied_2.Text = "Alla ricezione di un feedback negativo (nviFeedback.state = 0)";
            // 
            // udOnAllowed_2
            // 
            this.udOnAllowed_2.DecimalPlaces = 1;
            this.udOnAllowed_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udOnAllowed_2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udOnAllowed_2.Location = new System.Drawing.Point(516, 68);
            this.udOnAllowed_2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.udOnAllowed_2.Name = "udOnAllowed_2";
            this.udOnAllowed_2.Size = new System.Drawing.Size(75, 20);
            this.udOnAllowed_2.TabIndex = 157;
            this.udOnAllowed_2.ValueChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(597, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 13);
            this.label7.TabIndex = 158;
            this.label7.Text = "Sec";
            // 
            // lTime_3
            // 
            this.lTime_3.AutoSize = true;
            this.lTime_3.Location = new System.Drawing.Point(471, 70);
            this.lTime_3.Name = "lTime_3";
            this.lTime_3.Size = new System.Drawing.Size(39, 13);
            this.lTime_3.TabIndex = 156;
            this.lTime_3.Text = "Durata";
            // 
            // cbOnAllowed_2
            // 
            this.cbOnAllowed_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnAllowed_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnAllowed_2.FormattingEnabled = true;
            this.cbOnAllowed_2.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Nessun Azione"});
            this.cbOnAllowed_2.Location = new System.Drawing.Point(340, 67);
            this.cbOnAllowed_2.Name = "cbOnAllowed_2";
            this.cbOnAllowed_2.Size = new System.Drawing.Size(114, 21);
            this.cbOnAllowed_2.TabIndex = 155;
            this.cbOnAllowed_2.SelectedIndexChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // lOnAllowed_2
            // 
            this.lOnAllowed_2.AutoSize = true;
            this.lOnAllowed_2.Location = new System.Drawing.Point(12, 70);
            this.lOnAllowed_2.Name = "lOnAllowed_2";
            this.lOnAllowed_2.Size = new System.Drawing.Size(297, 13);
            this.lOnAllowed_2.TabIndex = 154;
            this.lOnAllowed_2.Text = "Alla ricezione di un feedback positivo (nviFeedback.state = 1)";
            // 
            // cbOutDefaultState_2
            // 
            this.cbOutDefaultState_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutDefaultState_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutDefaultState_2.FormattingEnabled = true;
            this.cbOutDefaultState_2.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Nessun Azione"});
            this.cbOutDefaultState_2.Location = new System.Drawing.Point(129, 27);
            this.cbOutDefaultState_2.Name = "cbOutDefaultState_2";
            this.cbOutDefaultState_2.Size = new System.Drawing.Size(114, 21);
            this.cbOutDefaultState_2.TabIndex = 152;
            this.cbOutDefaultState_2.SelectedIndexChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // lOutDefaultState_2
            // 
            this.lOutDefaultState_2.AutoSize = true;
            this.lOutDefaultState_2.Location = new System.Drawing.Point(12, 30);
            this.lOutDefaultState_2.Name = "lOutDefaultState_2";
            this.lOutDefaultState_2.Size = new System.Drawing.Size(78, 13);
            this.lOutDefaultState_2.TabIndex = 153;
            this.lOutDefaultState_2.Text = "Stato di default";
            // 
            // cbOutInverted_2
            // 
            this.cbOutInverted_2.AutoSize = true;
            this.cbOutInverted_2.Location = new System.Drawing.Point(340, 27);
            this.cbOutInverted_2.Name = "cbOutInverted_2";
            this.cbOutInverted_2.Size = new System.Drawing.Size(127, 17);
            this.cbOutInverted_2.TabIndex = 142;
            this.cbOutInverted_2.Text = "Inverti funzionamento";
            this.cbOutInverted_2.UseVisualStyleBackColor = true;
            this.cbOutInverted_2.CheckedChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // gbOut1
            // 
            this.gbOut1.Controls.Add(this.cbOnDisabled_1);
            this.gbOut1.Controls.Add(this.lOnDisabled_1);
            this.gbOut1.Controls.Add(this.udOnDenied_1);
            this.gbOut1.Controls.Add(this.label2);
            this.gbOut1.Controls.Add(this.lTime_2);
            this.gbOut1.Controls.Add(this.cbOnDenied_1);
            this.gbOut1.Controls.Add(this.lOnDenied_1);
            this.gbOut1.Controls.Add(this.udOnAllowed_1);
            this.gbOut1.Controls.Add(this.label29);
            this.gbOut1.Controls.Add(this.lTime_1);
            this.gbOut1.Controls.Add(this.cbOnAllowed_1);
            this.gbOut1.Controls.Add(this.lOnAllowed_1);
            this.gbOut1.Controls.Add(this.cbOutDefaultState_1);
            this.gbOut1.Controls.Add(this.lOutDefaultState_1);
            this.gbOut1.Controls.Add(this.cbOutInverted_1);
            this.gbOut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbOut1.Location = new System.Drawing.Point(19, 89);
            this.gbOut1.Name = "gbOut1";
            this.gbOut1.Size = new System.Drawing.Size(651, 170);
            this.gbOut1.TabIndex = 150;
            this.gbOut1.TabStop = false;
            this.gbOut1.Text = " Uscita \"open-collector\"  #1 ";
            // 
            // cbOnDisabled_1
            // 
            this.cbOnDisabled_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnDisabled_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnDisabled_1.FormattingEnabled = true;
            this.cbOnDisabled_1.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Nessun Azione"});
            this.cbOnDisabled_1.Location = new System.Drawing.Point(340, 136);
            this.cbOnDisabled_1.Name = "cbOnDisabled_1";
            this.cbOnDisabled_1.Size = new System.Drawing.Size(114, 21);
            this.cbOnDisabled_1.TabIndex = 165;
            this.cbOnDisabled_1.SelectedIndexChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // lOnDisabled_1
            // 
            this.lOnDisabled_1.AutoSize = true;
            this.lOnDisabled_1.Location = new System.Drawing.Point(12, 139);
            this.lOnDisabled_1.Name = "lOnDisabled_1";
            this.lOnDisabled_1.Size = new System.Drawing.Size(316, 13);
            this.lOnDisabled_1.TabIndex = 164;
            this.lOnDisabled_1.Text = "Quando l\'interfaccia lettore viene disabilitata (nviDisable.state = 1)";
            // 
            // udOnDenied_1
            // 
            this.udOnDenied_1.DecimalPlaces = 1;
            this.udOnDenied_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udOnDenied_1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udOnDenied_1.Location = new System.Drawing.Point(516, 95);
            this.udOnDenied_1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.udOnDenied_1.Name = "udOnDenied_1";
            this.udOnDenied_1.Size = new System.Drawing.Size(75, 20);
            this.udOnDenied_1.TabIndex = 162;
            this.udOnDenied_1.ValueChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(597, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 163;
            this.label2.Text = "Sec";
            // 
            // lTime_2
            // 
            this.lTime_2.AutoSize = true;
            this.lTime_2.Location = new System.Drawing.Point(471, 97);
            this.lTime_2.Name = "lTime_2";
            this.lTime_2.Size = new System.Drawing.Size(39, 13);
            this.lTime_2.TabIndex = 161;
            this.lTime_2.Text = "Durata";
            // 
            // cbOnDenied_1
            // 
            this.cbOnDenied_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnDenied_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnDenied_1.FormattingEnabled = true;
            this.cbOnDenied_1.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Nessun Azione"});
            this.cbOnDenied_1.Location = new System.Drawing.Point(340, 94);
            this.cbOnDenied_1.Name = "cbOnDenied_1";
            this.cbOnDenied_1.Size = new System.Drawing.Size(114, 21);
            this.cbOnDenied_1.TabIndex = 160;
            this.cbOnDenied_1.SelectedIndexChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // lOnDenied_1
            // 
            this.lOnDenied_1.AutoSize = true;
            this.lOnDenied_1.Location = new System.Drawing.Point(12, 97);
            this.lOnDenied_1.Name = "lOnDenied_1";
            this.lOnDenied_1.Size = new System.Drawing.Size(302, 13);
            this.lOnDenied_1.TabIndex = 159;
            this.lOnDenied_1.Text = "Alla ricezione di un feedback negativo (nviFeedback.state = 0)";
            // 
            // udOnAllowed_1
            // 
            this.udOnAllowed_1.DecimalPlaces = 1;
            this.udOnAllowed_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udOnAllowed_1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udOnAllowed_1.Location = new System.Drawing.Point(516, 68);
            this.udOnAllowed_1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.udOnAllowed_1.Name = "udOnAllowed_1";
            this.udOnAllowed_1.Size = new System.Drawing.Size(75, 20);
            this.udOnAllowed_1.TabIndex = 157;
            this.udOnAllowed_1.ValueChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(597, 70);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(26, 13);
            this.label29.TabIndex = 158;
            this.label29.Text = "Sec";
            // 
            // lTime_1
            // 
            this.lTime_1.AutoSize = true;
            this.lTime_1.Location = new System.Drawing.Point(471, 70);
            this.lTime_1.Name = "lTime_1";
            this.lTime_1.Size = new System.Drawing.Size(39, 13);
            this.lTime_1.TabIndex = 156;
            this.lTime_1.Text = "Durata";
            // 
            // cbOnAllowed_1
            // 
            this.cbOnAllowed_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnAllowed_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnAllowed_1.FormattingEnabled = true;
            this.cbOnAllowed_1.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Nessun Azione"});
            this.cbOnAllowed_1.Location = new System.Drawing.Point(340, 67);
            this.cbOnAllowed_1.Name = "cbOnAllowed_1";
            this.cbOnAllowed_1.Size = new System.Drawing.Size(114, 21);
            this.cbOnAllowed_1.TabIndex = 155;
            this.cbOnAllowed_1.SelectedIndexChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // lOnAllowed_1
            // 
            this.lOnAllowed_1.AutoSize = true;
            this.lOnAllowed_1.Location = new System.Drawing.Point(12, 70);
            this.lOnAllowed_1.Name = "lOnAllowed_1";
            this.lOnAllowed_1.Size = new System.Drawing.Size(297, 13);
            this.lOnAllowed_1.TabIndex = 154;
            this.lOnAllowed_1.Text = "Alla ricezione di un feedback positivo (nviFeedback.state = 1)";
            // 
            // cbOutDefaultState_1
            // 
            this.cbOutDefaultState_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutDefaultState_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutDefaultState_1.FormattingEnabled = true;
            this.cbOutDefaultState_1.Items.AddRange(new object[] {
            "OFF",
            "ON",
            "Nessun Azione"});
            this.cbOutDefaultState_1.Location = new System.Drawing.Point(129, 27);
            this.cbOutDefaultState_1.Name = "cbOutDefaultState_1";
            this.cbOutDefaultState_1.Size = new System.Drawing.Size(114, 21);
            this.cbOutDefaultState_1.TabIndex = 152;
            this.cbOutDefaultState_1.SelectedIndexChanged += new System.EventHandler(this.Reader_ValueChanged);
            // 
            // lOutDefaultState_1
            // 
            this.lOutDefaultState_1.AutoSize = true;
            this.lOutDefaultState_1.Location = new System.Drawing.Point(12, 30);
            this.lOutDefaultState_1.Name = "lOutDefaultState_1";
            this.lOutDefaultState_1.Size = new System.Drawing.Size(78, 13);
            this.lOutDefaultState_1.TabIndex = 153;
            this.lOutDefaultState_1.Text = "Stato di default";
            // 
            // FReader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(700, 549);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbConsoleDriver);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FReader";
            this.Text = "FDigitalOutput";
            this.Load += new System.EventHandler(this.FReader_Load);
            this.gbConsoleDriver.ResumeLayout(false);
            this.gbConsoleDriver.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbOut2.ResumeLayout(false);
            this.gbOut2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udOnDenied_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOnAllowed_2)).EndInit();
            this.gbOut1.ResumeLayout(false);
            this.gbOut1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udOnDenied_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udOnAllowed_1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion ================ End Of Dispose, Initialize Component ========================


        //==========================================================================
        public FReader(MainForm main_form, ref LcaAppDevice device)
        {
            // Must run first: the tooltip calls below and FReader_Load need the controls to exist.
            InitializeComponent();
            try
            {
                // Any failure here or while reading the configuration skips to the catch, with
                // cpReaderConfig still null.
                LcaLonMarkObject ucpt_reader = device.Interface.LonMarkObjects.ItemByProgrammaticName("Reader");

                // Progress is reported at 0 before the read and 100 after it, because constructing
                // UCPTreaderCnf is what reads the parameters.
                main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", 0);
                cpReaderConfig = new UCPTreaderCnf(main_form.m_LcaSystem, ucpt_reader);
                main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", 100);

                // Each tooltip names the configuration field that its control edits, which
                // documents the control-to-field mapping for the user.
                toolTip.SetToolTip(this.cbReaderType, "UCPTreaderConfig.ReaderType");
                toolTip.SetToolTip(this.cbOutDefaultState_1, "UCPTreaderConfig.Out1DefaultState");
                toolTip.SetToolTip(this.cbOutDefaultState_2, "UCPTreaderConfig.Out2DefaultState");
                toolTip.SetToolTip(this.cbOutInverted_1, "UCPTreaderConfig.Out1Invert");
                toolTip.SetToolTip(this.cbOutInverted_2, "UCPTreaderConfig.Out2Invert");
                toolTip.SetToolTip(this.cbOnAllowed_1, "UCPTreaderConfig.Out1OnAllowed");
                toolTip.SetToolTip(this.cbOnAllowed_2, "UCPTreaderConfig.Out2OnAllowed");
                toolTip.SetToolTip(this.cbOnDenied_1, "UCPTreaderConfig.Out1OnDenied");
                toolTip.SetToolTip(this.cbOnDenied_2, "UCPTreaderConfig.Out2OnDenied");
                toolTip.SetToolTip(this.cbOnDisabled_1, "UCPTreaderConfig.Out1OnDisabled");
                toolTip.SetToolTip(this.cbOnDisabled_2, "UCPTreaderConfig.Out2OnDisabled");
                toolTip.SetToolTip(this.udOnAllowed_1, "UCPTreaderConfig.Out1OnAllowedTime");
                toolTip.SetToolTip(this.udOnAllowed_2, "UCPTreaderConfig.Out2OnAllowedTime");
                toolTip.SetToolTip(this.udOnDenied_1, "UCPTreaderConfig.Out1OnDeniedTime");
                toolTip.SetToolTip(this.udOnDenied_2, "UCPTreaderConfig.Out2OnDeniedTime");
                toolTip.SetToolTip(this.cbEnableConsoleDriver, "UCPTreaderConfig.EnableConsoleDriver");
            }
            catch (Exception e)
            {
                // The form is still created after this message, so the host receives a page that
                // shows designer defaults and saves nothing.
                MessageBox.Show("Errore durante l'accesso ai parametri di configurazione " +
                                "dell'oggetto < Reader >.\n\n" +
                                e.Message, "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //==========================================================================

        private void FReader_Load(object sender, EventArgs e)
        {
            // Without a configuration (the constructor could not read it) the page stays empty.
            if (cpReaderConfig == null) return;
            // The assignments below fire the controls' change events, and init keeps those events
            // from writing back.
            try
            {
                init = true;
                // Setting the reader type still updates lDesc during init, because the handler
                // only gates the write-back, not the description.
                Utility.InitComboBoxFunction(cpReaderConfig.ReaderType, ref cbReaderType);
                Utility.InitComboBoxFunction(cpReaderConfig.Out1DefaultState, ref cbOutDefaultState_1);
                Utility.InitComboBoxFunction(cpReaderConfig.Out2DefaultState, ref cbOutDefaultState_2);
                cbOutInverted_1.Checked = cpReaderConfig.Out1Inverted;
                cbOutInverted_2.Checked = cpReaderConfig.Out2Inverted;
                Utility.InitComboBoxFunction(cpReaderConfig.Out1OnAllowed, ref cbOnAllowed_1);
                Utility.InitComboBoxFunction(cpReaderConfig.Out2OnAllowed, ref cbOnAllowed_2);
                Utility.InitComboBoxFunction(cpReaderConfig.Out1OnDenied, ref cbOnDenied_1);
                Utility.InitComboBoxFunction(cpReaderConfig.Out2OnDenied, ref cbOnDenied_2);
                Utility.InitComboBoxFunction(cpReaderConfig.Out1OnDisabled, ref cbOnDisabled_1);
                Utility.InitComboBoxFunction(cpReaderConfig.Out2OnDisabled, ref cbOnDisabled_2);
                // NumericUpDown.Value throws if the stored time lies outside 0 to 25.5. The catch
                // then leaves this control and those after it at their designer values.
                udOnAllowed_1.Value = cpReaderConfig.Out1OnAllowedTime;
                udOnAllowed_2.Value = cpReaderConfig.Out2OnAllowedTime;
                udOnDenied_1.Value = cpReaderConfig.Out1OnDeniedTime;
                udOnDenied_2.Value = cpReaderConfig.Out2OnDeniedTime;
                cbEnableConsoleDriver.Checked = cpReaderConfig.EnableConsoleDriver;
                init = false;
            }
            catch (Exception err)
            {
                // Edits are written back again, from the controls as they now show.
                init = false;
                // Unlike the constructor's message, this one appends the stack trace to the error
                // text.
                MessageBox.Show( "Errore durante l'accesso ai parametri di configurazione " + 
                                 "dell'oggetto < Reader >.\n\n" + 
                                 err.Message + err.StackTrace, "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        //==========================================================================
        public bool Save()
        {
            // Save and NeedToSave pass straight through to cpReaderConfig; without it there is
            // nothing to write.
            return cpReaderConfig != null && cpReaderConfig.Save();
        }
        /// <summary>
        /// Returns false when no configuration was read, so the host sees nothing pending.
        /// </summary>
        public bool NeedToSave()
        {
            return cpReaderConfig != null && cpReaderConfig.NeedToSave();
        }


        /// <summary>
        /// Keeps the description in step with the selection. The reader type is written here
        /// because Reader_ValueChanged never touches it.
        /// </summary>
        private void cbReaderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbReaderType.SelectedIndex)
            {
                // Index order matches the designer item list: 0 for "WIEGAND 26 BIT", 1 for "DATA
                // & CLOCK" and 2 for "Nessun Lettore".
                case 0:
                    lDesc.Text = DESC_WIEGAND_26;
                    break;
                case 1:
                    lDesc.Text = DESC_DATA_CLOCK;
                    break;
                case 2:
                    lDesc.Text = DESC_NO_READER;
                    break;
                // Covers SelectedIndex -1, meaning no item is selected, by clearing the
                // description.
                default:
                    lDesc.Text = "";
                    break;
            }
            if (!init && cpReaderConfig != null)
            {
                cpReaderConfig.ReaderType = Utility.GetComboBoxFunction(cbReaderType);
            }
        }

        /// <summary>
        /// Any single edit copies all fifteen remaining fields from the controls, not just the one
        /// that changed. For example, toggling cbOutInverted_2 also rewrites both outputs' combo
        /// selections and times with their current values.
        /// </summary>
        private void Reader_ValueChanged(object sender, EventArgs e)
        {
            if (!init && cpReaderConfig != null)
            {
                // Default state and the on-allowed, on-denied and on-disabled actions use the same
                // three-item list. Utility.GetComboBoxFunction converts each selection, which
                // FReader_Load set with the matching InitComboBoxFunction.
                cpReaderConfig.Out1DefaultState = Utility.GetComboBoxFunction(cbOutDefaultState_1);
                cpReaderConfig.Out2DefaultState = Utility.GetComboBoxFunction(cbOutDefaultState_2);
                cpReaderConfig.Out1Inverted = cbOutInverted_1.Checked;
                cpReaderConfig.Out2Inverted = cbOutInverted_2.Checked;
                cpReaderConfig.Out1OnAllowed = Utility.GetComboBoxFunction(cbOnAllowed_1);
                cpReaderConfig.Out2OnAllowed = Utility.GetComboBoxFunction(cbOnAllowed_2);
                cpReaderConfig.Out1OnDenied = Utility.GetComboBoxFunction(cbOnDenied_1);
                cpReaderConfig.Out2OnDenied = Utility.GetComboBoxFunction(cbOnDenied_2);
                cpReaderConfig.Out1OnDisabled = Utility.GetComboBoxFunction(cbOnDisabled_1);
                cpReaderConfig.Out2OnDisabled = Utility.GetComboBoxFunction(cbOnDisabled_2);
                // These are decimal seconds with one decimal place, bounded by the up-down range
                // of 0 to 25.5 in steps of 0.1.
                cpReaderConfig.Out1OnAllowedTime = udOnAllowed_1.Value;
                cpReaderConfig.Out2OnAllowedTime = udOnAllowed_2.Value;
                cpReaderConfig.Out1OnDeniedTime = udOnDenied_1.Value;
                cpReaderConfig.Out2OnDeniedTime = udOnDenied_2.Value;
                cpReaderConfig.EnableConsoleDriver = cbEnableConsoleDriver.Checked;
            }
        }
    }
}
