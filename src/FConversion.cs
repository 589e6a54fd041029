/*
 * Edits the configuration properties of one device's eight LonMark objects, "Conversion 1" to
 * "Conversion 8". It holds four property wrappers per object in parallel arrays indexed 0 to 7.
 * The constructor reads every wrapper up front, the Load handler selects the requested conversion,
 * and ShowConversion copies that conversion's values into the numeric controls. Each ValueChanged
 * event writes the whole panel back into the wrappers of the conversion on screen, and the init
 * flag stops programmatic updates from being taken as edits. Save and NeedToSave walk all
 * conversions that were read, so edits made on several conversions before switching are all kept.
 */
using System;
using System.Windows.Forms;

namespace ZallaNex.DevicePlugIn
{
    /// <summary>
    /// Pagina di configurazione degli oggetti "Conversion 1" .. "Conversion 8". Tutte le conversioni
    /// vengono lette all'apertura; il selettore sceglie quella visualizzata e le modifiche fatte su
    /// più conversioni restano nelle rispettive configProperty fino al salvataggio.
    /// </summary>
    public class FConversion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lConversion;
        /// <summary>
        /// The selected index is used directly as the 0-based array index, so the eight items must
        /// stay in the order of the programmatic names.
        /// </summary>
        private System.Windows.Forms.ComboBox cbConversion;
        private System.Windows.Forms.GroupBox gbSwitch2LevDisc;
        private System.Windows.Forms.Label lLevDiscOn;
        private System.Windows.Forms.NumericUpDown udLevDiscOn;
        private System.Windows.Forms.Label lLevDiscOff;
        private System.Windows.Forms.NumericUpDown udLevDiscOff;
        private System.Windows.Forms.GroupBox gbSwitch2AL;
        private System.Windows.Forms.Label lALOn;
        private System.Windows.Forms.NumericUpDown udALOn;
        private System.Windows.Forms.Label lALOff;
        private System.Windows.Forms.NumericUpDown udALOff;
        private System.Windows.Forms.GroupBox gbSwitch2IdM;
        private System.Windows.Forms.Label lIdMOn;
        private System.Windows.Forms.NumericUpDown udIdMOn;
        private System.Windows.Forms.Label lIdMOff;
        private System.Windows.Forms.NumericUpDown udIdMOff;
        private System.Windows.Forms.GroupBox gbLevDisc2Switch;
        private System.Windows.Forms.Label lValue;
        private System.Windows.Forms.Label lState;
        private System.Windows.Forms.Label lStOff;
        private System.Windows.Forms.NumericUpDown udValueOff;
        private System.Windows.Forms.Label lPercOff;
        private System.Windows.Forms.NumericUpDown udStateOff;
        private System.Windows.Forms.Label lStLow;
        private System.Windows.Forms.NumericUpDown udValueLow;
        private System.Windows.Forms.Label lPercLow;
        private System.Windows.Forms.NumericUpDown udStateLow;
        private System.Windows.Forms.Label lStMed;
        private System.Windows.Forms.NumericUpDown udValueMed;
        private System.Windows.Forms.Label lPercMed;
        private System.Windows.Forms.NumericUpDown udStateMed;
        private System.Windows.Forms.Label lStHigh;
        private System.Windows.Forms.NumericUpDown udValueHigh;
        private System.Windows.Forms.Label lPercHigh;
        private System.Windows.Forms.NumericUpDown udStateHigh;
        private System.Windows.Forms.Label lStOn;
        private System.Windows.Forms.NumericUpDown udValueOn;
        private System.Windows.Forms.Label lPercOn;
        private System.Windows.Forms.NumericUpDown udStateOn;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owns toolTip, so disposing it also
            // disposes the tooltip.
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
            this.lConversion = new System.Windows.Forms.Label();
            this.cbConversion = new System.Windows.Forms.ComboBox();
            this.gbSwitch2LevDisc = new System.Windows.Forms.GroupBox();
            this.lLevDiscOn = new System.Windows.Forms.Label();
            this.udLevDiscOn = new System.Windows.Forms.NumericUpDown();
            this.lLevDiscOff = new System.Windows.Forms.Label();
            this.udLevDiscOff = new System.Windows.Forms.NumericUpDown();
            this.gbSwitch2AL = new System.Windows.Forms.GroupBox();
            this.lALOn = new System.Windows.Forms.Label();
            this.udALOn = new System.Windows.Forms.NumericUpDown();
            this.lALOff = new System.Windows.Forms.Label();
            this.udALOff = new System.Windows.Forms.NumericUpDown();
            this.gbSwitch2IdM = new System.Windows.Forms.GroupBox();
            this.lIdMOn = new System.Windows.Forms.Label();
            this.udIdMOn = new System.Windows.Forms.NumericUpDown();
            this.lIdMOff = new System.Windows.Forms.Label();
            this.udIdMOff = new System.Windows.Forms.NumericUpDown();
            this.gbLevDisc2Switch = new System.Windows.Forms.GroupBox();
            this.lValue = new System.Windows.Forms.Label();
            this.lState = new System.Windows.Forms.Label();
            this.lStOff = new System.Windows.Forms.Label();
            this.udValueOff = new System.Windows.Forms.NumericUpDown();
            this.lPercOff = new System.Windows.Forms.Label();
            this.udStateOff = new System.Windows.Forms.NumericUpDown();
            this.lStLow = new System.Windows.Forms.Label();
            this.udValueLow = new System.Windows.Forms.NumericUpDown();
            this.lPercLow = new System.Windows.Forms.Label();
            this.udStateLow = new System.Windows.Forms.NumericUpDown();
            this.lStMed = new System.Windows.Forms.Label();
            this.udValueMed = new System.Windows.Forms.NumericUpDown();
            this.lPercMed = new System.Windows.Forms.Label();
            this.udStateMed = new System.Windows.Forms.NumericUpDown();
            this.lStHigh = new System.Windows.Forms.Label();
            this.udValueHigh = new System.Windows.Forms.NumericUpDown();
            this.lPercHigh = new System.Windows.Forms.Label();
            this.udStateHigh = new System.Windows.Forms.NumericUpDown();
            this.lStOn = new System.Windows.Forms.Label();
            this.udValueOn = new System.Windows.Forms.NumericUpDown();
            this.lPercOn = new System.Windows.Forms.Label();
            this.udStateOn = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbSwitch2LevDisc.SuspendLayout();
            this.gbSwitch2AL.SuspendLayout();
            this.gbSwitch2IdM.SuspendLayout();
            this.gbLevDisc2Switch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udLevDiscOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLevDiscOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udALOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udALOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udIdMOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udIdMOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udValueOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStateOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udValueLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStateLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udValueMed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStateMed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udValueHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStateHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udValueOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStateOn)).BeginInit();
            this.SuspendLayout();
            // 
            // lConversion
            // 
            this.lConversion.AutoSize = true;
            this.lConversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lConversion.Location = new System.Drawing.Point(14, 17);
            this.lConversion.Name = "lConversion";
            this.lConversion.Size = new System.Drawing.Size(136, 13);
            this.lConversion.TabIndex = 0;
            this.lConversion.Text = "Conversione visualizzata";
            // 
            // cbConversion
            // 
            this.cbConversion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbConversion.FormattingEnabled = true;
            this.cbConversion.Items.AddRange(new object[] {
            "Conversione 1",
            "Conversione 2",
            "Conversione 3",
            "Conversione 4",
            "Conversione 5",
            "Conversione 6",
            "Conversione 7",
            "Conversione 8"});
            this.cbConversion.Location = new System.Drawing.Point(170, 14);
            this.cbConversion.Name = "cbConversion";
            this.cbConversion.Size = new System.Drawing.Size(150, 21);
            this.cbConversion.TabIndex = 1;
            this.cbConversion.SelectedIndexChanged += new System.EventHandler(this.cbConversion_SelectedIndexChanged);
            // 
            // gbSwitch2LevDisc
            // 
            this.gbSwitch2LevDisc.Controls.Add(this.lLevDiscOn);
            this.gbSwitch2LevDisc.Controls.Add(this.udLevDiscOn);
            this.gbSwitch2LevDisc.Controls.Add(this.lLevDiscOff);
            this.gbSwitch2LevDisc.Controls.Add(this.udLevDiscOff);
            this.gbSwitch2LevDisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSwitch2LevDisc.Location = new System.Drawing.Point(12, 50);
            this.gbSwitch2LevDisc.Name = "gbSwitch2LevDisc";
            this.gbSwitch2LevDisc.Size = new System.Drawing.Size(206, 90);
            this.gbSwitch2LevDisc.TabIndex = 2;
            this.gbSwitch2LevDisc.TabStop = false;
            this.gbSwitch2LevDisc.Text = " Switch -> LevDisc ";
            // 
            // lLevDiscOn
            // 
            this.lLevDiscOn.AutoSize = true;
            this.lLevDiscOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLevDiscOn.Location = new System.Drawing.Point(14, 27);
            this.lLevDiscOn.Name = "lLevDiscOn";
            this.lLevDiscOn.Size = new System.Drawing.Size(52, 13);
            this.lLevDiscOn.TabIndex = 0;
            this.lLevDiscOn.Text = "Switch ON";
            // 
            // udLevDiscOn
            // 
            this.udLevDiscOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udLevDiscOn.Location = new System.Drawing.Point(110, 25);
            this.udLevDiscOn.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udLevDiscOn.Name = "udLevDiscOn";
            this.udLevDiscOn.Size = new System.Drawing.Size(75, 20);
            this.udLevDiscOn.TabIndex = 1;
            this.udLevDiscOn.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lLevDiscOff
            // 
            this.lLevDiscOff.AutoSize = true;
            this.lLevDiscOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLevDiscOff.Location = new System.Drawing.Point(14, 55);
            this.lLevDiscOff.Name = "lLevDiscOff";
            this.lLevDiscOff.Size = new System.Drawing.Size(58, 13);
            this.lLevDiscOff.TabIndex = 2;
            this.lLevDiscOff.Text = "Switch OFF";
            // 
            // udLevDiscOff
            // 
            this.udLevDiscOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udLevDiscOff.Location = new System.Drawing.Point(110, 53);
            this.udLevDiscOff.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udLevDiscOff.Name = "udLevDiscOff";
            this.udLevDiscOff.Size = new System.Drawing.Size(75, 20);
            this.udLevDiscOff.TabIndex = 3;
            this.udLevDiscOff.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // gbSwitch2AL
            // 
            this.gbSwitch2AL.Controls.Add(this.lALOn);
            this.gbSwitch2AL.Controls.Add(this.udALOn);
            this.gbSwitch2AL.Controls.Add(this.lALOff);
            this.gbSwitch2AL.Controls.Add(this.udALOff);
            this.gbSwitch2AL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSwitch2AL.Location = new System.Drawing.Point(241, 50);
            this.gbSwitch2AL.Name = "gbSwitch2AL";
            this.gbSwitch2AL.Size = new System.Drawing.Size(206, 90);
            this.gbSwitch2AL.TabIndex = 3;
            this.gbSwitch2AL.TabStop = false;
            this.gbSwitch2AL.Text = " Switch -> AL ";
            // 
            // lALOn
            // 
            this.lALOn.AutoSize = true;
            this.lALOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lALOn.Location = new System.Drawing.Point(14, 27);
            this.lALOn.Name = "lALOn";
            this.lALOn.Size = new System.Drawing.Size(52, 13);
            this.lALOn.TabIndex = 0;
            this.lALOn.Text = "Switch ON";
            // 
            // udALOn
            // 
            this.udALOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udALOn.Location = new System.Drawing.Point(110, 25);
            this.udALOn.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udALOn.Name = "udALOn";
            this.udALOn.Size = new System.Drawing.Size(75, 20);
            this.udALOn.TabIndex = 1;
            this.udALOn.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lALOff
            // 
            this.lALOff.AutoSize = true;
            this.lALOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lALOff.Location = new System.Drawing.Point(14, 55);
            this.lALOff.Name = "lALOff";
            this.lALOff.Size = new System.Drawing.Size(58, 13);
            this.lALOff.TabIndex = 2;
            this.lALOff.Text = "Switch OFF";
            // 
            // udALOff
            // 
            this.udALOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udALOff.Location = new System.Drawing.Point(110, 53);
            this.udALOff.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udALOff.Name = "udALOff";
            this.udALOff.Size = new System.Drawing.Size(75, 20);
            this.udALOff.TabIndex = 3;
            this.udALOff.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // gbSwitch2IdM
            // 
            this.gbSwitch2IdM.Controls.Add(this.lIdMOn);
            this.gbSwitch2IdM.Controls.Add(this.udIdMOn);
            this.gbSwitch2IdM.Controls.Add(this.lIdMOff);
            this.gbSwitch2IdM.Controls.Add(this.udIdMOff);
            this.gbSwitch2IdM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSwitch2IdM.Location = new System.Drawing.Point(470, 50);
            this.gbSwitch2IdM.Name = "gbSwitch2IdM";
            this.gbSwitch2IdM.Size = new System.Drawing.Size(206, 90);
            this.gbSwitch2IdM.TabIndex = 4;
            this.gbSwitch2IdM.TabStop = false;
            this.gbSwitch2IdM.Text = " Switch -> IdM ";
            // 
            // lIdMOn
            // 
            this.lIdMOn.AutoSize = true;
            this.lIdMOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lIdMOn.Location = new System.Drawing.Point(14, 27);
            this.lIdMOn.Name = "lIdMOn";
            this.lIdMOn.Size = new System.Drawing.Size(52, 13);
            this.lIdMOn.TabIndex = 0;
            this.lIdMOn.Text = "Switch ON";
            // 
            // udIdMOn
            // 
            this.udIdMOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udIdMOn.Location = new System.Drawing.Point(110, 25);
            this.udIdMOn.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udIdMOn.Name = "udIdMOn";
            this.udIdMOn.Size = new System.Drawing.Size(75, 20);
            this.udIdMOn.TabIndex = 1;
            this.udIdMOn.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lIdMOff
            // 
            this.lIdMOff.AutoSize = true;
            this.lIdMOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lIdMOff.Location = new System.Drawing.Point(14, 55);
            this.lIdMOff.Name = "lIdMOff";
            this.lIdMOff.Size = new System.Drawing.Size(58, 13);
            this.lIdMOff.TabIndex = 2;
            this.lIdMOff.Text = "Switch OFF";
            // 
            // udIdMOff
            // 
            this.udIdMOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udIdMOff.Location = new System.Drawing.Point(110, 53);
            this.udIdMOff.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udIdMOff.Name = "udIdMOff";
            this.udIdMOff.Size = new System.Drawing.Size(75, 20);
            this.udIdMOff.TabIndex = 3;
            this.udIdMOff.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // gbLevDisc2Switch
            // 
            this.gbLevDisc2Switch.Controls.Add(this.lValue);
            this.gbLevDisc2Switch.Controls.Add(this.lState);
            this.gbLevDisc2Switch.Controls.Add(this.lStOff);
            this.gbLevDisc2Switch.Controls.Add(this.udValueOff);
            this.gbLevDisc2Switch.Controls.Add(this.lPercOff);
            this.gbLevDisc2Switch.Controls.Add(this.udStateOff);
            this.gbLevDisc2Switch.Controls.Add(this.lStLow);
            this.gbLevDisc2Switch.Controls.Add(this.udValueLow);
            this.gbLevDisc2Switch.Controls.Add(this.lPercLow);
            this.gbLevDisc2Switch.Controls.Add(this.udStateLow);
            this.gbLevDisc2Switch.Controls.Add(this.lStMed);
            this.gbLevDisc2Switch.Controls.Add(this.udValueMed);
            this.gbLevDisc2Switch.Controls.Add(this.lPercMed);
            this.gbLevDisc2Switch.Controls.Add(this.udStateMed);
            this.gbLevDisc2Switch.Controls.Add(this.lStHigh);
            this.gbLevDisc2Switch.Controls.Add(this.udValueHigh);
            this.gbLevDisc2Switch.Controls.Add(this.lPercHigh);
            this.gbLevDisc2Switch.Controls.Add(this.udStateHigh);
            this.gbLevDisc2Switch.Controls.Add(this.lStOn);
            this.gbLevDisc2Switch.Controls.Add(this.udValueOn);
            this.gbLevDisc2Switch.Controls.Add(this.lPercOn);
            this.gbLevDisc2Switch.Controls.Add(this.udStateOn);
            this.gbLevDisc2Switch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLevDisc2Switch.Location = new System.Drawing.Point(12, 156);
            this.gbLevDisc2Switch.Name = "gbLevDisc2Switch";
            this.gbLevDisc2Switch.Size = new System.Drawing.Size(664, 195);
            this.gbLevDisc2Switch.TabIndex = 5;
            this.gbLevDisc2Switch.TabStop = false;
            this.gbLevDisc2Switch.Text = " LevDisc -> Switch ";
            // 
            // lValue
            // 
            this.lValue.AutoSize = true;
            this.lValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lValue.Location = new System.Drawing.Point(200, 22);
            this.lValue.Name = "lValue";
            this.lValue.Size = new System.Drawing.Size(35, 13);
            this.lValue.TabIndex = 0;
            this.lValue.Text = "Valore";
            // 
            // lState
            // 
            this.lState.AutoSize = true;
            this.lState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lState.Location = new System.Drawing.Point(330, 22);
            this.lState.Name = "lState";
            this.lState.Size = new System.Drawing.Size(30, 13);
            this.lState.TabIndex = 1;
            this.lState.Text = "Stato";
            // 
            // lStOff
            // 
            this.lStOff.AutoSize = true;
            this.lStOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStOff.Location = new System.Drawing.Point(14, 47);
            this.lStOff.Name = "lStOff";
            this.lStOff.Size = new System.Drawing.Size(35, 13);
            this.lStOff.TabIndex = 2;
            this.lStOff.Text = "ST_OFF";
            // 
            // udValueOff
            // 
            this.udValueOff.DecimalPlaces = 1;
            this.udValueOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udValueOff.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.udValueOff.Location = new System.Drawing.Point(200, 45);
            this.udValueOff.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            65536});
            this.udValueOff.Name = "udValueOff";
            this.udValueOff.Size = new System.Drawing.Size(75, 20);
            this.udValueOff.TabIndex = 3;
            this.udValueOff.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lPercOff
            // 
            this.lPercOff.AutoSize = true;
            this.lPercOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPercOff.Location = new System.Drawing.Point(281, 47);
            this.lPercOff.Name = "lPercOff";
            this.lPercOff.Size = new System.Drawing.Size(7, 13);
            this.lPercOff.TabIndex = 4;
            this.lPercOff.Text = "%";
            // 
            // udStateOff
            // 
            this.udStateOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udStateOff.Location = new System.Drawing.Point(330, 45);
            this.udStateOff.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udStateOff.Name = "udStateOff";
            this.udStateOff.Size = new System.Drawing.Size(75, 20);
            this.udStateOff.TabIndex = 5;
            this.udStateOff.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lStLow
            // 
            this.lStLow.AutoSize = true;
            this.lStLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStLow.Location = new System.Drawing.Point(14, 75);
            this.lStLow.Name = "lStLow";
            this.lStLow.Size = new System.Drawing.Size(35, 13);
            this.lStLow.TabIndex = 6;
            this.lStLow.Text = "ST_LOW";
            // 
            // udValueLow
            // 
            this.udValueLow.DecimalPlaces = 1;
            this.udValueLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udValueLow.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.udValueLow.Location = new System.Drawing.Point(200, 73);
            this.udValueLow.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            65536});
            this.udValueLow.Name = "udValueLow";
            this.udValueLow.Size = new System.Drawing.Size(75, 20);
            this.udValueLow.TabIndex = 7;
            this.udValueLow.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lPercLow
            // 
            this.lPercLow.AutoSize = true;
            this.lPercLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPercLow.Location = new System.Drawing.Point(281, 75);
            this.lPercLow.Name = "lPercLow";
            this.lPercLow.Size = new System.Drawing.Size(7, 13);
            this.lPercLow.TabIndex = 8;
            this.lPercLow.Text = "%";
            // 
            // udStateLow
            // 
            this.udStateLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udStateLow.Location = new System.Drawing.Point(330, 73);
            this.udStateLow.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udStateLow.Name = "udStateLow";
            this.udStateLow.Size = new System.Drawing.Size(75, 20);
            this.udStateLow.TabIndex = 9;
            this.udStateLow.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lStMed
            // 
            this.lStMed.AutoSize = true;
            this.lStMed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStMed.Location = new System.Drawing.Point(14, 103);
            this.lStMed.Name = "lStMed";
            this.lStMed.Size = new System.Drawing.Size(35, 13);
            this.lStMed.TabIndex = 10;
            this.lStMed.Text = "ST_MED";
            // 
            // udValueMed
            // 
            this.udValueMed.DecimalPlaces = 1;
            this.udValueMed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udValueMed.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.udValueMed.Location = new System.Drawing.Point(200, 101);
            this.udValueMed.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            65536});
            this.udValueMed.Name = "udValueMed";
            this.udValueMed.Size = new System.Drawing.Size(75, 20);
            this.udValueMed.TabIndex = 11;
            this.udValueMed.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lPercMed
            // 
            this.lPercMed.AutoSize = true;
            this.lPercMed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPercMed.Location = new System.Drawing.Point(281, 103);
            this.lPercMed.Name = "lPercMed";
            this.lPercMed.Size = new System.Drawing.Size(7, 13);
            this.lPercMed.TabIndex = 12;
            this.lPercMed.Text = "%";
            // 
            // udStateMed
            // 
            this.udStateMed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udStateMed.Location = new System.Drawing.Point(330, 101);
            this.udStateMed.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udStateMed.Name = "udStateMed";
            this.udStateMed.Size = new System.Drawing.Size(75, 20);
            this.udStateMed.TabIndex = 13;
            this.udStateMed.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lStHigh
            // 
            this.lStHigh.AutoSize = true;
            this.lStHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStHigh.Location = new System.Drawing.Point(14, 131);
            this.lStHigh.Name = "lStHigh";
            this.lStHigh.Size = new System.Drawing.Size(41, 13);
            this.lStHigh.TabIndex = 14;
            this.lStHigh.Text = "ST_HIGH";
            // 
            // udValueHigh
            // 
            this.udValueHigh.DecimalPlaces = 1;
            this.udValueHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udValueHigh.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.udValueHigh.Location = new System.Drawing.Point(200, 129);
            this.udValueHigh.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            65536});
            this.udValueHigh.Name = "udValueHigh";
            this.udValueHigh.Size = new System.Drawing.Size(75, 20);
            this.udValueHigh.TabIndex = 15;
            this.udValueHigh.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lPercHigh
            // 
            this.lPercHigh.AutoSize = true;
            this.lPercHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPercHigh.Location = new System.Drawing.Point(281, 131);
            this.lPercHigh.Name = "lPercHigh";
            this.lPercHigh.Size = new System.Drawing.Size(7, 13);
            this.lPercHigh.TabIndex = 16;
            this.lPercHigh.Text = "%";
            // 
            // udStateHigh
            // 
            this.udStateHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udStateHigh.Location = new System.Drawing.Point(330, 129);
            this.udStateHigh.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udStateHigh.Name = "udStateHigh";
            this.udStateHigh.Size = new System.Drawing.Size(75, 20);
            this.udStateHigh.TabIndex = 17;
            this.udStateHigh.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lStOn
            // 
            this.lStOn.AutoSize = true;
            this.lStOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStOn.Location = new System.Drawing.Point(14, 159);
            this.lStOn.Name = "lStOn";
            this.lStOn.Size = new System.Drawing.Size(30, 13);
            this.lStOn.TabIndex = 18;
            this.lStOn.Text = "ST_ON";
            // 
            // udValueOn
            // 
            this.udValueOn.DecimalPlaces = 1;
            this.udValueOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udValueOn.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.udValueOn.Location = new System.Drawing.Point(200, 157);
            this.udValueOn.Maximum = new decimal(new int[] {
            1275,
            0,
            0,
            65536});
            this.udValueOn.Name = "udValueOn";
            this.udValueOn.Size = new System.Drawing.Size(75, 20);
            this.udValueOn.TabIndex = 19;
            this.udValueOn.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
            // 
            // lPercOn
            // 
            this.lPercOn.AutoSize = true;
            this.lPercOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPercOn.Location = new System.Drawing.Point(281, 159);
            this.lPercOn.Name = "lPercOn";
            this.lPercOn.Size = new System.Drawing.Size(7, 13);
            this.lPercOn.TabIndex = 20;
            this.lPercOn.Text = "%";
            // 
            // udStateOn
            // 
            this.udStateOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udStateOn.Location = new System.Drawing.Point(330, 157);
            this.udStateOn.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udStateOn.Name = "udStateOn";
            this.udStateOn.Size = new System.Drawing.Size(75, 20);
            this.udStateOn.TabIndex = 21;
            this.udStateOn.ValueChanged += new System.EventHandler(this.Conversion_ValueChanged);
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
            // FConversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.gbLevDisc2Switch);
            this.Controls.Add(this.gbSwitch2IdM);
            this.Controls.Add(this.gbSwitch2AL);
            this.Controls.Add(this.gbSwitch2LevDisc);
            this.Controls.Add(this.cbConversion);
            this.Controls.Add(this.lConversion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "FConversion";
            this.Text = "FConversion";
            this.Load += new System.EventHandler(this.FConversion_Load);
            this.gbSwitch2LevDisc.ResumeLayout(false);
            this.gbSwitch2LevDisc.PerformLayout();
            this.gbSwitch2AL.ResumeLayout(false);
            this.gbSwitch2AL.PerformLayout();
            this.gbSwitch2IdM.ResumeLayout(false);
            this.gbSwitch2IdM.PerformLayout();
            this.gbLevDisc2Switch.ResumeLayout(false);
            this.gbLevDisc2Switch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udLevDiscOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLevDiscOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udALOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udALOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udIdMOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udIdMOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udValueOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStateOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udValueLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStateLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udValueMed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStateMed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udValueHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStateHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udValueOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStateOn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Sizes the four arrays and bounds every loop. It must match the eight items of
        /// cbConversion.
        /// </summary>
        private const int NUM_CONVERSION = 8;

        // Una configProperty per conversione (indice 0-based: l'oggetto "Conversion 1" è 0)
        private UCPTswitch2LevDisc[] cpSwitch2LevDisc;
        private UCPTswitch2AL[] cpSwitch2AL;
        private UCPTswitch2IdM[] cpSwitch2IdM;
        private UCPTlevDisc2Switch[] cpLevDisc2Switch;
        /// <summary>
        /// Index into the four arrays for ShowConversion and Conversion_ValueChanged. It is set by
        /// the constructor and later by the combo box.
        /// </summary>
        private int m_conv;             // conversione visualizzata (0-based)
        /// <summary>
        /// While true, both event handlers do nothing. It is raised around every programmatic
        /// change of control values so those changes are not taken as user edits.
        /// </summary>
        private bool init;

        #region Windows Form Designer generated code
        /// <summary>
        /// Inizializza eventuali elementi dell'interfaccia prima della stampa
        /// </summary>
        public FConversion(MainForm main_form, ref Echelon.LNS.Interop.LcaAppDevice device, int conv)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // conv is applied in FConversion_Load through cbConversion.SelectedIndex, which throws
            // for values outside 0..7.
            m_conv = conv;
            // Entries start as null and are filled only as each object is read. A null entry in
            // cpLevDisc2Switch marks a conversion that was not completely read.
            cpSwitch2LevDisc = new UCPTswitch2LevDisc[NUM_CONVERSION];
            cpSwitch2AL = new UCPTswitch2AL[NUM_CONVERSION];
            cpSwitch2IdM = new UCPTswitch2IdM[NUM_CONVERSION];
            cpLevDisc2Switch = new UCPTlevDisc2Switch[NUM_CONVERSION];

            // Legge le configProperties utilizzate per configurare gli oggetti Conversion 1..8
            int i = 0;
            // i is declared outside the try so the catch can name the 1-based number of the
            // conversion whose read threw.
            try
            {
                //Associa ad ogni controllo un tooltip contenente il campo della configProperty corrispondente
                toolTip.SetToolTip(this.udLevDiscOn, "UCPTswitch2LevDisc.SwitchOn");
                toolTip.SetToolTip(this.udLevDiscOff, "UCPTswitch2LevDisc.SwitchOff");
                toolTip.SetToolTip(this.udALOn, "UCPTswitch2AL.SwitchOn");
                toolTip.SetToolTip(this.udALOff, "UCPTswitch2AL.SwitchOff");
                toolTip.SetToolTip(this.udIdMOn, "UCPTswitch2IdM.SwitchOn");
                toolTip.SetToolTip(this.udIdMOff, "UCPTswitch2IdM.SwitchOff");
                toolTip.SetToolTip(this.udValueOff, "UCPTlevDisc2Switch.ST_OFF.Value");
                toolTip.SetToolTip(this.udStateOff, "UCPTlevDisc2Switch.ST_OFF.State");
                toolTip.SetToolTip(this.udValueLow, "UCPTlevDisc2Switch.ST_LOW.Value");
                toolTip.SetToolTip(this.udStateLow, "UCPTlevDisc2Switch.ST_LOW.State");
                toolTip.SetToolTip(this.udValueMed, "UCPTlevDisc2Switch.ST_MED.Value");
                toolTip.SetToolTip(this.udStateMed, "UCPTlevDisc2Switch.ST_MED.State");
                toolTip.SetToolTip(this.udValueHigh, "UCPTlevDisc2Switch.ST_HIGH.Value");
                toolTip.SetToolTip(this.udStateHigh, "UCPTlevDisc2Switch.ST_HIGH.State");
                toolTip.SetToolTip(this.udValueOn, "UCPTlevDisc2Switch.ST_ON.Value");
                toolTip.SetToolTip(this.udStateOn, "UCPTlevDisc2Switch.ST_ON.State");

                // Progress starts at 0 and is advanced after each conversion is read.
                main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", 0);
                for (i = 0; i < NUM_CONVERSION; ++i)
                {
                    // Programmatic names are 1-based, so i = 0 looks up "Conversion 1".
                    Echelon.LNS.Interop.LcaLonMarkObject lonmarkObject = device.Interface.LonMarkObjects.ItemByProgrammaticName("Conversion " + (i + 1));

                    cpSwitch2LevDisc[i] = new UCPTswitch2LevDisc(main_form.m_LcaSystem, lonmarkObject);
                    cpSwitch2AL[i] = new UCPTswitch2AL(main_form.m_LcaSystem, lonmarkObject);
                    cpSwitch2IdM[i] = new UCPTswitch2IdM(main_form.m_LcaSystem, lonmarkObject);
                    // This wrapper is created last for each index. A non-null entry here therefore
                    // means the other three wrappers of the same index exist, which Save,
                    // NeedToSave and Conversion_ValueChanged rely on.
                    cpLevDisc2Switch[i] = new UCPTlevDisc2Switch(main_form.m_LcaSystem, lonmarkObject);
                    // Integer percentage: after the first object (i = 0) it is 1 * 100 / 8 = 12,
                    // and after the last it is 8 * 100 / 8 = 100.
                    main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", (i + 1) * 100 / NUM_CONVERSION);
                }
            }
            catch (Exception Exc)
            {
                // Le conversioni successive a quella in errore non vengono lette
                System.Windows.Forms.MessageBox.Show("Errore durante l'accesso ai parametri di configurazione dell'oggetto < Conversion " + (i + 1) + " >.\n\n" + Exc.Message,
                        "Errore PlugIn", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Seleziona la conversione richiesta e ne visualizza i valori
        /// </summary>
        private void FConversion_Load(object sender, EventArgs e)
        {
            // Disabilita il meccanismo di notifica: la UI viene aggiornata da ShowConversion
            this.init = true;
            // With init raised, cbConversion_SelectedIndexChanged ignores this assignment, so the
            // values are loaded once by the explicit call below.
            this.cbConversion.SelectedIndex = m_conv;
            this.init = false;

            ShowConversion();
        } // FConversion_Load

        /// <summary>
        /// Copia nei controlli i valori delle ConfigProperty della conversione visualizzata.
        /// Le modifiche non salvate delle altre conversioni restano nelle loro configProperty.
        /// </summary>
        private void ShowConversion()
        {
            try
            {
                // Disabilita il meccanismo di notifica
                this.init = true;
                // Each assignment raises ValueChanged. With init false, the first one would write
                // all controls, still holding the previous conversion's values, into this
                // conversion's wrappers.
                this.udLevDiscOn.Value = this.cpSwitch2LevDisc[m_conv].SwitchOn;
                this.udLevDiscOff.Value = this.cpSwitch2LevDisc[m_conv].SwitchOff;
                this.udALOn.Value = this.cpSwitch2AL[m_conv].SwitchOn;
                this.udALOff.Value = this.cpSwitch2AL[m_conv].SwitchOff;
                this.udIdMOn.Value = this.cpSwitch2IdM[m_conv].SwitchOn;
                this.udIdMOff.Value = this.cpSwitch2IdM[m_conv].SwitchOff;
                // Each level fills two controls: Value, which the designer limits to 0..127.5 in
                // steps of 0.5 with one decimal, and State, limited to 0..255.
                SetSwitch(this.cpLevDisc2Switch[m_conv].ST_OFF, this.udValueOff, this.udStateOff);
                SetSwitch(this.cpLevDisc2Switch[m_conv].ST_LOW, this.udValueLow, this.udStateLow);
                SetSwitch(this.cpLevDisc2Switch[m_conv].ST_MED, this.udValueMed, this.udStateMed);
                SetSwitch(this.cpLevDisc2Switch[m_conv].ST_HIGH, this.udValueHigh, this.udStateHigh);
                SetSwitch(this.cpLevDisc2Switch[m_conv].ST_ON, this.udValueOn, this.udStateOn);
                this.init = false;
            }
            catch (Exception Exc)
            {
                // Riabilita il meccanismo di notifica, così si può scegliere un'altra conversione
                this.init = false;
                // For a conversion that was never read, the array entries are null, so the first
                // access throws and ends here.
                MessageBox.Show("Errore durante l'accesso ai parametri di configurazione dell'oggetto < Conversion " + (m_conv + 1) + " >.\n\n" + Exc.Message,
                        "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Region f_Salvataggio
        /// <summary>
        /// Funzione invocata durante il salvataggio: salva tutte le conversioni.
        /// Ritorna true se almeno una scrittura è fallita per errore di comunicazione
        /// </summary>
        public bool Save()
        {
            // Every wrapper's Save runs even after one reports true, because |= evaluates both
            // sides. failed only records whether any of them did.
            bool failed = false;
            for (int i = 0; i < NUM_CONVERSION; ++i)
            {
                if (this.cpLevDisc2Switch[i] == null) break;    // conversione non letta: le successive neppure
                failed |= this.cpSwitch2LevDisc[i].Save();
                failed |= this.cpSwitch2AL[i].Save();
                failed |= this.cpSwitch2IdM[i].Save();
                failed |= this.cpLevDisc2Switch[i].Save();
            }

            return failed;
        }

        /// <summary>
        /// Funzione invocata durante il salvataggio. Ritorna true se almeno una conf property ha valore diverso
        /// </summary>
        public bool NeedToSave()
        {
            // Returns at the first wrapper that reports a change, so later wrappers are not
            // queried.
            for (int i = 0; i < NUM_CONVERSION; ++i)
            {
                // Stops at the first conversion not fully read, like Save, so both methods cover
                // the same conversions.
                if (this.cpLevDisc2Switch[i] == null) break;
                if (this.cpSwitch2LevDisc[i].NeedToSave()) return true;
                if (this.cpSwitch2AL[i].NeedToSave()) return true;
                if (this.cpSwitch2IdM[i].NeedToSave()) return true;
                if (this.cpLevDisc2Switch[i].NeedToSave()) return true;
            }

            return false;
        }
        #endregion

        //------------------------------------- Gestori degli eventi  ----------
        /// <summary>
        /// Cambio della conversione visualizzata
        /// </summary>
        private void cbConversion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while init is set, as it is during FConversion_Load's own selection.
            if (!this.init)
            {
                // Only the display changes. Edits already written into the previous conversion's
                // wrappers stay there until Save.
                m_conv = this.cbConversion.SelectedIndex;
                ShowConversion();
            }
        }

        /// <summary>
        /// Notifica della variazione di un campo numerico: tutti i campi vengono riscritti nelle
        /// configProperty della conversione visualizzata, che segnano da salvare solo quelli cambiati
        /// </summary>
        private void Conversion_ValueChanged(object sender, EventArgs e)
        {
            // If the conversion on screen was never read, edits stay only in the controls and
            // reach no wrapper.
            if (!this.init && this.cpLevDisc2Switch[m_conv] != null)
            {
                // These controls range from 0 to 255, which fits the byte cast. All six fields are
                // rewritten on every change, even if only one control moved.
                this.cpSwitch2LevDisc[m_conv].SwitchOn = (byte)this.udLevDiscOn.Value;
                this.cpSwitch2LevDisc[m_conv].SwitchOff = (byte)this.udLevDiscOff.Value;
                this.cpSwitch2AL[m_conv].SwitchOn = (byte)this.udALOn.Value;
                this.cpSwitch2AL[m_conv].SwitchOff = (byte)this.udALOff.Value;
                this.cpSwitch2IdM[m_conv].SwitchOn = (byte)this.udIdMOn.Value;
                this.cpSwitch2IdM[m_conv].SwitchOff = (byte)this.udIdMOff.Value;
                // I livelli sono struct: si legge la struct, si cambiano i campi e la si riassegna
                UCPTlevDisc2Switch cp = this.cpLevDisc2Switch[m_conv];
                // cp refers to the same wrapper held in the array, so assigning its level
                // properties updates the stored conversion.
                cp.ST_OFF = GetSwitch(cp.ST_OFF, this.udValueOff, this.udStateOff);
                cp.ST_LOW = GetSwitch(cp.ST_LOW, this.udValueLow, this.udStateLow);
                cp.ST_MED = GetSwitch(cp.ST_MED, this.udValueMed, this.udStateMed);
                cp.ST_HIGH = GetSwitch(cp.ST_HIGH, this.udValueHigh, this.udStateHigh);
                cp.ST_ON = GetSwitch(cp.ST_ON, this.udValueOn, this.udStateOn);
            }
        }

        /// <summary>
        /// Copia un livello (Value, State) nei controlli della sua riga
        /// </summary>
        private static void SetSwitch(UCPTlevDisc2Switch.SNVT_switch st, NumericUpDown value, NumericUpDown state)
        {
            // Assigning a Value outside the control's 0..127.5 range throws, and ShowConversion's
            // catch reports it.
            value.Value = st.Value;
            state.Value = st.State;
        }

        /// <summary>
        /// Ritorna la copia del livello con i campi presi dai controlli della sua riga
        /// </summary>
        private static UCPTlevDisc2Switch.SNVT_switch GetSwitch(UCPTlevDisc2Switch.SNVT_switch st, NumericUpDown value, NumericUpDown state)
        {
            // st arrives as a copy of the struct, so these writes only shape the returned value,
            // and the caller must assign it back.
            st.Value = value.Value;
            st.State = (byte)state.Value;
            return st;
        }
    }
}
