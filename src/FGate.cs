/*
 * Displays and edits the configuration of one "Gate n" object of a device on a borderless form
 * with four group boxes: general, alarm, pre-alarm and communication settings. The constructor
 * builds the controls, finds the LonMark object by name and reads its settings into cpGateConfig.
 * FGate_Load then copies each setting into its control while init is raised, so those programmatic
 * changes are not written back. After that, every editable control's change event runs
 * Gate_ValueChanged, which copies all control values into cpGateConfig. Save and NeedToSave pass
 * through to cpGateConfig and return false when the read failed and it is null.
 */
using System;
using System.Windows.Forms;

namespace ZallaNex.DevicePlugIn
{
    /// <summary>
    /// Pagina di configurazione di un oggetto "Gate n" (UCPTgateConfig).
    /// </summary>
    public class FGate : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox gbGeneral;
        private System.Windows.Forms.Label lFunction;
        /// <summary>
        /// Has a Maximum of 255 and the default Minimum of 0, so the byte cast in Gate_ValueChanged
        /// stays in range; udLanguage, udExtEventFunction, udCommTimeout and udCommControl use the
        /// same bounds.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udFunction;
        private System.Windows.Forms.Label lLanguage;
        private System.Windows.Forms.NumericUpDown udLanguage;
        private System.Windows.Forms.CheckBox cbUseDoorFb;
        private System.Windows.Forms.Label lReaderFilter_1;
        /// <summary>
        /// The designer sets DecimalPlaces 1 and Increment 0.1. Its Maximum is the decimal built
        /// from bits {255,0,0,65536}, where 65536 puts a scale of 1 in the flags word, giving 25.5.
        /// The control therefore holds 0 to 25.5 in tenths, as do the other "Sec" fields and both
        /// pre-alarm fields.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udReaderFilter_1;
        private System.Windows.Forms.Label lSec_1;
        private System.Windows.Forms.Label lReaderFilter_2;
        private System.Windows.Forms.NumericUpDown udReaderFilter_2;
        private System.Windows.Forms.Label lSec_2;
        private System.Windows.Forms.Label lBadgePinWaitTime;
        private System.Windows.Forms.NumericUpDown udBadgePinWaitTime;
        private System.Windows.Forms.Label lSec_3;
        private System.Windows.Forms.GroupBox gbAlarms;
        private System.Windows.Forms.Label lDuration;
        private System.Windows.Forms.Label lMaxSendTime;
        private System.Windows.Forms.Label lLeftOpenAlarm;
        /// <summary>
        /// The alarm Duration and MaxSendTime controls are integers from 0 to 65535, so GetAlarm's
        /// int cast never loses range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown udLeftOpenDuration;
        private System.Windows.Forms.NumericUpDown udLeftOpenMaxSendTime;
        private System.Windows.Forms.CheckBox cbLeftOpenInclude;
        private System.Windows.Forms.Label lIntrusionAlarm;
        private System.Windows.Forms.NumericUpDown udIntrusionDuration;
        private System.Windows.Forms.NumericUpDown udIntrusionMaxSendTime;
        private System.Windows.Forms.CheckBox cbIntrusionInclude;
        private System.Windows.Forms.Label lNoTransitAlarm;
        private System.Windows.Forms.NumericUpDown udNoTransitDuration;
        private System.Windows.Forms.NumericUpDown udNoTransitMaxSendTime;
        private System.Windows.Forms.CheckBox cbNoTransitInclude;
        private System.Windows.Forms.Label lSilentAlarm;
        private System.Windows.Forms.NumericUpDown udSilentDuration;
        private System.Windows.Forms.NumericUpDown udSilentMaxSendTime;
        private System.Windows.Forms.CheckBox cbSilentInclude;
        private System.Windows.Forms.GroupBox gbPreAlarm;
        private System.Windows.Forms.Label lPreAlarmOnTime;
        private System.Windows.Forms.NumericUpDown udPreAlarmOnTime;
        private System.Windows.Forms.Label lSec_4;
        private System.Windows.Forms.Label lPreAlarmOffTime;
        private System.Windows.Forms.NumericUpDown udPreAlarmOffTime;
        private System.Windows.Forms.Label lSec_5;
        private System.Windows.Forms.GroupBox gbComm;
        private System.Windows.Forms.Label lExtEventFunction;
        private System.Windows.Forms.NumericUpDown udExtEventFunction;
        private System.Windows.Forms.Label lCommTimeout;
        private System.Windows.Forms.NumericUpDown udCommTimeout;
        private System.Windows.Forms.Label lCommControl;
        private System.Windows.Forms.NumericUpDown udCommControl;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip because it was created with this.components, so
            // disposing the container also releases the tooltip.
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
            this.gbGeneral = new System.Windows.Forms.GroupBox();
            this.lFunction = new System.Windows.Forms.Label();
            this.udFunction = new System.Windows.Forms.NumericUpDown();
            this.lLanguage = new System.Windows.Forms.Label();
            this.udLanguage = new System.Windows.Forms.NumericUpDown();
            this.cbUseDoorFb = new System.Windows.Forms.CheckBox();
            this.lReaderFilter_1 = new System.Windows.Forms.Label();
            this.udReaderFilter_1 = new System.Windows.Forms.NumericUpDown();
            this.lSec_1 = new System.Windows.Forms.Label();
            this.lReaderFilter_2 = new System.Windows.Forms.Label();
            this.udReaderFilter_2 = new System.Windows.Forms.NumericUpDown();
            this.lSec_2 = new System.Windows.Forms.Label();
            this.lBadgePinWaitTime = new System.Windows.Forms.Label();
            this.udBadgePinWaitTime = new System.Windows.Forms.NumericUpDown();
            this.lSec_3 = new System.Windows.Forms.Label();
            this.gbAlarms = new System.Windows.Forms.GroupBox();
            this.lDuration = new System.Windows.Forms.Label();
            this.lMaxSendTime = new System.Windows.Forms.Label();
            this.lLeftOpenAlarm = new System.Windows.Forms.Label();
            this.udLeftOpenDuration = new System.Windows.Forms.NumericUpDown();
            this.udLeftOpenMaxSendTime = new System.Windows.Forms.NumericUpDown();
            this.cbLeftOpenInclude = new System.Windows.Forms.CheckBox();
            this.lIntrusionAlarm = new System.Windows.Forms.Label();
            this.udIntrusionDuration = new System.Windows.Forms.NumericUpDown();
            this.udIntrusionMaxSendTime = new System.Windows.Forms.NumericUpDown();
            this.cbIntrusionInclude = new System.Windows.Forms.CheckBox();
            this.lNoTransitAlarm = new System.Windows.Forms.Label();
            this.udNoTransitDuration = new System.Windows.Forms.NumericUpDown();
            this.udNoTransitMaxSendTime = new System.Windows.Forms.NumericUpDown();
            this.cbNoTransitInclude = new System.Windows.Forms.CheckBox();
            this.lSilentAlarm = new System.Windows.Forms.Label();
            this.udSilentDuration = new System.Windows.Forms.NumericUpDown();
            this.udSilentMaxSendTime = new System.Windows.Forms.NumericUpDown();
            this.cbSilentInclude = new System.Windows.Forms.CheckBox();
            this.gbPreAlarm = new System.Windows.Forms.GroupBox();
            this.lPreAlarmOnTime = new System.Windows.Forms.Label();
            this.udPreAlarmOnTime = new System.Windows.Forms.NumericUpDown();
            this.lSec_4 = new System.Windows.Forms.Label();
            this.lPreAlarmOffTime = new System.Windows.Forms.Label();
            this.udPreAlarmOffTime = new System.Windows.Forms.NumericUpDown();
            this.lSec_5 = new System.Windows.Forms.Label();
            this.gbComm = new System.Windows.Forms.GroupBox();
            this.lExtEventFunction = new System.Windows.Forms.Label();
            this.udExtEventFunction = new System.Windows.Forms.NumericUpDown();
            this.lCommTimeout = new System.Windows.Forms.Label();
            this.udCommTimeout = new System.Windows.Forms.NumericUpDown();
            this.lCommControl = new System.Windows.Forms.Label();
            this.udCommControl = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbGeneral.SuspendLayout();
            this.gbAlarms.SuspendLayout();
            this.gbPreAlarm.SuspendLayout();
            this.gbComm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udReaderFilter_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udReaderFilter_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udBadgePinWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLeftOpenDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLeftOpenMaxSendTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udIntrusionDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udIntrusionMaxSendTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNoTransitDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNoTransitMaxSendTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSilentDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSilentMaxSendTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPreAlarmOnTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPreAlarmOffTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udExtEventFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCommTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCommControl)).BeginInit();
            this.SuspendLayout();
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.lFunction);
            this.gbGeneral.Controls.Add(this.udFunction);
            this.gbGeneral.Controls.Add(this.lLanguage);
            this.gbGeneral.Controls.Add(this.udLanguage);
            this.gbGeneral.Controls.Add(this.cbUseDoorFb);
            this.gbGeneral.Controls.Add(this.lReaderFilter_1);
            this.gbGeneral.Controls.Add(this.udReaderFilter_1);
            this.gbGeneral.Controls.Add(this.lSec_1);
            this.gbGeneral.Controls.Add(this.lReaderFilter_2);
            this.gbGeneral.Controls.Add(this.udReaderFilter_2);
            this.gbGeneral.Controls.Add(this.lSec_2);
            this.gbGeneral.Controls.Add(this.lBadgePinWaitTime);
            this.gbGeneral.Controls.Add(this.udBadgePinWaitTime);
            this.gbGeneral.Controls.Add(this.lSec_3);
            this.gbGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbGeneral.Location = new System.Drawing.Point(12, 12);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new System.Drawing.Size(664, 110);
            this.gbGeneral.TabIndex = 0;
            this.gbGeneral.TabStop = false;
            this.gbGeneral.Text = " Parametri generali ";
            // 
            // lFunction
            // 
            this.lFunction.AutoSize = true;
            this.lFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lFunction.Location = new System.Drawing.Point(14, 27);
            this.lFunction.Name = "lFunction";
            this.lFunction.Size = new System.Drawing.Size(46, 13);
            this.lFunction.TabIndex = 0;
            this.lFunction.Text = "Funzione";
            // 
            // udFunction
            // 
            this.udFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udFunction.Location = new System.Drawing.Point(170, 25);
            this.udFunction.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udFunction.Name = "udFunction";
            this.udFunction.Size = new System.Drawing.Size(75, 20);
            this.udFunction.TabIndex = 1;
            this.udFunction.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lLanguage
            // 
            this.lLanguage.AutoSize = true;
            this.lLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLanguage.Location = new System.Drawing.Point(14, 55);
            this.lLanguage.Name = "lLanguage";
            this.lLanguage.Size = new System.Drawing.Size(35, 13);
            this.lLanguage.TabIndex = 2;
            this.lLanguage.Text = "Lingua";
            // 
            // udLanguage
            // 
            this.udLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udLanguage.Location = new System.Drawing.Point(170, 53);
            this.udLanguage.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udLanguage.Name = "udLanguage";
            this.udLanguage.Size = new System.Drawing.Size(75, 20);
            this.udLanguage.TabIndex = 3;
            this.udLanguage.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // cbUseDoorFb
            // 
            this.cbUseDoorFb.AutoSize = true;
            this.cbUseDoorFb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUseDoorFb.Location = new System.Drawing.Point(17, 82);
            this.cbUseDoorFb.Name = "cbUseDoorFb";
            this.cbUseDoorFb.Size = new System.Drawing.Size(122, 17);
            this.cbUseDoorFb.TabIndex = 4;
            this.cbUseDoorFb.Text = "Usa feedback porta";
            this.cbUseDoorFb.UseVisualStyleBackColor = true;
            this.cbUseDoorFb.CheckedChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lReaderFilter_1
            // 
            this.lReaderFilter_1.AutoSize = true;
            this.lReaderFilter_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lReaderFilter_1.Location = new System.Drawing.Point(340, 27);
            this.lReaderFilter_1.Name = "lReaderFilter_1";
            this.lReaderFilter_1.Size = new System.Drawing.Size(91, 13);
            this.lReaderFilter_1.TabIndex = 5;
            this.lReaderFilter_1.Text = "Filtro lettore 1";
            // 
            // udReaderFilter_1
            // 
            this.udReaderFilter_1.DecimalPlaces = 1;
            this.udReaderFilter_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udReaderFilter_1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udReaderFilter_1.Location = new System.Drawing.Point(516, 25);
            this.udReaderFilter_1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.udReaderFilter_1.Name = "udReaderFilter_1";
            this.udReaderFilter_1.Size = new System.Drawing.Size(75, 20);
            this.udReaderFilter_1.TabIndex = 6;
            this.udReaderFilter_1.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lSec_1
            // 
            this.lSec_1.AutoSize = true;
            this.lSec_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSec_1.Location = new System.Drawing.Point(597, 27);
            this.lSec_1.Name = "lSec_1";
            this.lSec_1.Size = new System.Drawing.Size(18, 13);
            this.lSec_1.TabIndex = 7;
            this.lSec_1.Text = "Sec";
            // 
            // lReaderFilter_2
            // 
            this.lReaderFilter_2.AutoSize = true;
            this.lReaderFilter_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lReaderFilter_2.Location = new System.Drawing.Point(340, 55);
            this.lReaderFilter_2.Name = "lReaderFilter_2";
            this.lReaderFilter_2.Size = new System.Drawing.Size(91, 13);
            this.lReaderFilter_2.TabIndex = 8;
            this.lReaderFilter_2.Text = "Filtro lettore 2";
            // 
            // udReaderFilter_2
            // 
            this.udReaderFilter_2.DecimalPlaces = 1;
            this.udReaderFilter_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udReaderFilter_2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udReaderFilter_2.Location = new System.Drawing.Point(516, 53);
            this.udReaderFilter_2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.udReaderFilter_2.Name = "udReaderFilter_2";
            this.udReaderFilter_2.Size = new System.Drawing.Size(75, 20);
            this.udReaderFilter_2.TabIndex = 9;
            this.udReaderFilter_2.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lSec_2
            // 
            this.lSec_2.AutoSize = true;
            this.lSec_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSec_2.Location = new System.Drawing.Point(597, 55);
            this.lSec_2.Name = "lSec_2";
            this.lSec_2.Size = new System.Drawing.Size(18, 13);
            this.lSec_2.TabIndex = 10;
            this.lSec_2.Text = "Sec";
            // 
            // lBadgePinWaitTime
            // 
            this.lBadgePinWaitTime.AutoSize = true;
            this.lBadgePinWaitTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBadgePinWaitTime.Location = new System.Drawing.Point(340, 83);
            this.lBadgePinWaitTime.Name = "lBadgePinWaitTime";
            this.lBadgePinWaitTime.Size = new System.Drawing.Size(119, 13);
            this.lBadgePinWaitTime.TabIndex = 11;
            this.lBadgePinWaitTime.Text = "Attesa PIN dopo badge";
            // 
            // udBadgePinWaitTime
            // 
            this.udBadgePinWaitTime.DecimalPlaces = 1;
            this.udBadgePinWaitTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udBadgePinWaitTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udBadgePinWaitTime.Location = new System.Drawing.Point(516, 81);
            this.udBadgePinWaitTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.udBadgePinWaitTime.Name = "udBadgePinWaitTime";
            this.udBadgePinWaitTime.Size = new System.Drawing.Size(75, 20);
            this.udBadgePinWaitTime.TabIndex = 12;
            this.udBadgePinWaitTime.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lSec_3
            // 
            this.lSec_3.AutoSize = true;
            this.lSec_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSec_3.Location = new System.Drawing.Point(597, 83);
            this.lSec_3.Name = "lSec_3";
            this.lSec_3.Size = new System.Drawing.Size(18, 13);
            this.lSec_3.TabIndex = 13;
            this.lSec_3.Text = "Sec";
            // 
            // gbAlarms
            // 
            this.gbAlarms.Controls.Add(this.lDuration);
            this.gbAlarms.Controls.Add(this.lMaxSendTime);
            this.gbAlarms.Controls.Add(this.lLeftOpenAlarm);
            this.gbAlarms.Controls.Add(this.udLeftOpenDuration);
            this.gbAlarms.Controls.Add(this.udLeftOpenMaxSendTime);
            this.gbAlarms.Controls.Add(this.cbLeftOpenInclude);
            this.gbAlarms.Controls.Add(this.lIntrusionAlarm);
            this.gbAlarms.Controls.Add(this.udIntrusionDuration);
            this.gbAlarms.Controls.Add(this.udIntrusionMaxSendTime);
            this.gbAlarms.Controls.Add(this.cbIntrusionInclude);
            this.gbAlarms.Controls.Add(this.lNoTransitAlarm);
            this.gbAlarms.Controls.Add(this.udNoTransitDuration);
            this.gbAlarms.Controls.Add(this.udNoTransitMaxSendTime);
            this.gbAlarms.Controls.Add(this.cbNoTransitInclude);
            this.gbAlarms.Controls.Add(this.lSilentAlarm);
            this.gbAlarms.Controls.Add(this.udSilentDuration);
            this.gbAlarms.Controls.Add(this.udSilentMaxSendTime);
            this.gbAlarms.Controls.Add(this.cbSilentInclude);
            this.gbAlarms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAlarms.Location = new System.Drawing.Point(12, 130);
            this.gbAlarms.Name = "gbAlarms";
            this.gbAlarms.Size = new System.Drawing.Size(664, 160);
            this.gbAlarms.TabIndex = 1;
            this.gbAlarms.TabStop = false;
            this.gbAlarms.Text = " Allarmi ";
            // 
            // lDuration
            // 
            this.lDuration.AutoSize = true;
            this.lDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lDuration.Location = new System.Drawing.Point(200, 22);
            this.lDuration.Name = "lDuration";
            this.lDuration.Size = new System.Drawing.Size(35, 13);
            this.lDuration.TabIndex = 0;
            this.lDuration.Text = "Durata";
            // 
            // lMaxSendTime
            // 
            this.lMaxSendTime.AutoSize = true;
            this.lMaxSendTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lMaxSendTime.Location = new System.Drawing.Point(330, 22);
            this.lMaxSendTime.Name = "lMaxSendTime";
            this.lMaxSendTime.Size = new System.Drawing.Size(91, 13);
            this.lMaxSendTime.TabIndex = 1;
            this.lMaxSendTime.Text = "Intervallo invio";
            // 
            // lLeftOpenAlarm
            // 
            this.lLeftOpenAlarm.AutoSize = true;
            this.lLeftOpenAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLeftOpenAlarm.Location = new System.Drawing.Point(14, 47);
            this.lLeftOpenAlarm.Name = "lLeftOpenAlarm";
            this.lLeftOpenAlarm.Size = new System.Drawing.Size(114, 13);
            this.lLeftOpenAlarm.TabIndex = 2;
            this.lLeftOpenAlarm.Text = "Allarme porta aperta";
            // 
            // udLeftOpenDuration
            // 
            this.udLeftOpenDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udLeftOpenDuration.Location = new System.Drawing.Point(200, 45);
            this.udLeftOpenDuration.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udLeftOpenDuration.Name = "udLeftOpenDuration";
            this.udLeftOpenDuration.Size = new System.Drawing.Size(75, 20);
            this.udLeftOpenDuration.TabIndex = 3;
            this.udLeftOpenDuration.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // udLeftOpenMaxSendTime
            // 
            this.udLeftOpenMaxSendTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udLeftOpenMaxSendTime.Location = new System.Drawing.Point(330, 45);
            this.udLeftOpenMaxSendTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udLeftOpenMaxSendTime.Name = "udLeftOpenMaxSendTime";
            this.udLeftOpenMaxSendTime.Size = new System.Drawing.Size(75, 20);
            this.udLeftOpenMaxSendTime.TabIndex = 4;
            this.udLeftOpenMaxSendTime.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // cbLeftOpenInclude
            // 
            this.cbLeftOpenInclude.AutoSize = true;
            this.cbLeftOpenInclude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLeftOpenInclude.Location = new System.Drawing.Point(460, 46);
            this.cbLeftOpenInclude.Name = "cbLeftOpenInclude";
            this.cbLeftOpenInclude.Size = new System.Drawing.Size(61, 17);
            this.cbLeftOpenInclude.TabIndex = 5;
            this.cbLeftOpenInclude.Text = "Includi";
            this.cbLeftOpenInclude.UseVisualStyleBackColor = true;
            this.cbLeftOpenInclude.CheckedChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lIntrusionAlarm
            // 
            this.lIntrusionAlarm.AutoSize = true;
            this.lIntrusionAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lIntrusionAlarm.Location = new System.Drawing.Point(14, 75);
            this.lIntrusionAlarm.Name = "lIntrusionAlarm";
            this.lIntrusionAlarm.Size = new System.Drawing.Size(102, 13);
            this.lIntrusionAlarm.TabIndex = 6;
            this.lIntrusionAlarm.Text = "Allarme intrusione";
            // 
            // udIntrusionDuration
            // 
            this.udIntrusionDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udIntrusionDuration.Location = new System.Drawing.Point(200, 73);
            this.udIntrusionDuration.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udIntrusionDuration.Name = "udIntrusionDuration";
            this.udIntrusionDuration.Size = new System.Drawing.Size(75, 20);
            this.udIntrusionDuration.TabIndex = 7;
            this.udIntrusionDuration.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // udIntrusionMaxSendTime
            // 
            this.udIntrusionMaxSendTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udIntrusionMaxSendTime.Location = new System.Drawing.Point(330, 73);
            this.udIntrusionMaxSendTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udIntrusionMaxSendTime.Name = "udIntrusionMaxSendTime";
            this.udIntrusionMaxSendTime.Size = new System.Drawing.Size(75, 20);
            this.udIntrusionMaxSendTime.TabIndex = 8;
            this.udIntrusionMaxSendTime.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // cbIntrusionInclude
            // 
            this.cbIntrusionInclude.AutoSize = true;
            this.cbIntrusionInclude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbIntrusionInclude.Location = new System.Drawing.Point(460, 74);
            this.cbIntrusionInclude.Name = "cbIntrusionInclude";
            this.cbIntrusionInclude.Size = new System.Drawing.Size(61, 17);
            this.cbIntrusionInclude.TabIndex = 9;
            this.cbIntrusionInclude.Text = "Includi";
            this.cbIntrusionInclude.UseVisualStyleBackColor = true;
            this.cbIntrusionInclude.CheckedChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lNoTransitAlarm
            // 
            this.lNoTransitAlarm.AutoSize = true;
            this.lNoTransitAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lNoTransitAlarm.Location = new System.Drawing.Point(14, 103);
            this.lNoTransitAlarm.Name = "lNoTransitAlarm";
            this.lNoTransitAlarm.Size = new System.Drawing.Size(136, 13);
            this.lNoTransitAlarm.TabIndex = 10;
            this.lNoTransitAlarm.Text = "Allarme mancato transito";
            // 
            // udNoTransitDuration
            // 
            this.udNoTransitDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udNoTransitDuration.Location = new System.Drawing.Point(200, 101);
            this.udNoTransitDuration.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udNoTransitDuration.Name = "udNoTransitDuration";
            this.udNoTransitDuration.Size = new System.Drawing.Size(75, 20);
            this.udNoTransitDuration.TabIndex = 11;
            this.udNoTransitDuration.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // udNoTransitMaxSendTime
            // 
            this.udNoTransitMaxSendTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udNoTransitMaxSendTime.Location = new System.Drawing.Point(330, 101);
            this.udNoTransitMaxSendTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udNoTransitMaxSendTime.Name = "udNoTransitMaxSendTime";
            this.udNoTransitMaxSendTime.Size = new System.Drawing.Size(75, 20);
            this.udNoTransitMaxSendTime.TabIndex = 12;
            this.udNoTransitMaxSendTime.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // cbNoTransitInclude
            // 
            this.cbNoTransitInclude.AutoSize = true;
            this.cbNoTransitInclude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNoTransitInclude.Location = new System.Drawing.Point(460, 102);
            this.cbNoTransitInclude.Name = "cbNoTransitInclude";
            this.cbNoTransitInclude.Size = new System.Drawing.Size(61, 17);
            this.cbNoTransitInclude.TabIndex = 13;
            this.cbNoTransitInclude.Text = "Includi";
            this.cbNoTransitInclude.UseVisualStyleBackColor = true;
            this.cbNoTransitInclude.CheckedChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lSilentAlarm
            // 
            this.lSilentAlarm.AutoSize = true;
            this.lSilentAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSilentAlarm.Location = new System.Drawing.Point(14, 131);
            this.lSilentAlarm.Name = "lSilentAlarm";
            this.lSilentAlarm.Size = new System.Drawing.Size(102, 13);
            this.lSilentAlarm.TabIndex = 14;
            this.lSilentAlarm.Text = "Allarme silenzioso";
            // 
            // udSilentDuration
            // 
            this.udSilentDuration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udSilentDuration.Location = new System.Drawing.Point(200, 129);
            this.udSilentDuration.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udSilentDuration.Name = "udSilentDuration";
            this.udSilentDuration.Size = new System.Drawing.Size(75, 20);
            this.udSilentDuration.TabIndex = 15;
            this.udSilentDuration.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // udSilentMaxSendTime
            // 
            this.udSilentMaxSendTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udSilentMaxSendTime.Location = new System.Drawing.Point(330, 129);
            this.udSilentMaxSendTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udSilentMaxSendTime.Name = "udSilentMaxSendTime";
            this.udSilentMaxSendTime.Size = new System.Drawing.Size(75, 20);
            this.udSilentMaxSendTime.TabIndex = 16;
            this.udSilentMaxSendTime.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // cbSilentInclude
            // 
            this.cbSilentInclude.AutoSize = true;
            this.cbSilentInclude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSilentInclude.Location = new System.Drawing.Point(460, 130);
            this.cbSilentInclude.Name = "cbSilentInclude";
            this.cbSilentInclude.Size = new System.Drawing.Size(61, 17);
            this.cbSilentInclude.TabIndex = 17;
            this.cbSilentInclude.Text = "Includi";
            this.cbSilentInclude.UseVisualStyleBackColor = true;
            this.cbSilentInclude.CheckedChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // gbPreAlarm
            // 
            this.gbPreAlarm.Controls.Add(this.lPreAlarmOnTime);
            this.gbPreAlarm.Controls.Add(this.udPreAlarmOnTime);
            this.gbPreAlarm.Controls.Add(this.lSec_4);
            this.gbPreAlarm.Controls.Add(this.lPreAlarmOffTime);
            this.gbPreAlarm.Controls.Add(this.udPreAlarmOffTime);
            this.gbPreAlarm.Controls.Add(this.lSec_5);
            this.gbPreAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPreAlarm.Location = new System.Drawing.Point(12, 298);
            this.gbPreAlarm.Name = "gbPreAlarm";
            this.gbPreAlarm.Size = new System.Drawing.Size(325, 118);
            this.gbPreAlarm.TabIndex = 2;
            this.gbPreAlarm.TabStop = false;
            this.gbPreAlarm.Text = " Preallarme ";
            // 
            // lPreAlarmOnTime
            // 
            this.lPreAlarmOnTime.AutoSize = true;
            this.lPreAlarmOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPreAlarmOnTime.Location = new System.Drawing.Point(14, 27);
            this.lPreAlarmOnTime.Name = "lPreAlarmOnTime";
            this.lPreAlarmOnTime.Size = new System.Drawing.Size(74, 13);
            this.lPreAlarmOnTime.TabIndex = 0;
            this.lPreAlarmOnTime.Text = "Preallarme ON";
            // 
            // udPreAlarmOnTime
            // 
            this.udPreAlarmOnTime.DecimalPlaces = 1;
            this.udPreAlarmOnTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udPreAlarmOnTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udPreAlarmOnTime.Location = new System.Drawing.Point(170, 25);
            this.udPreAlarmOnTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.udPreAlarmOnTime.Name = "udPreAlarmOnTime";
            this.udPreAlarmOnTime.Size = new System.Drawing.Size(75, 20);
            this.udPreAlarmOnTime.TabIndex = 1;
            this.udPreAlarmOnTime.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lSec_4
            // 
            this.lSec_4.AutoSize = true;
            this.lSec_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSec_4.Location = new System.Drawing.Point(251, 27);
            this.lSec_4.Name = "lSec_4";
            this.lSec_4.Size = new System.Drawing.Size(18, 13);
            this.lSec_4.TabIndex = 2;
            this.lSec_4.Text = "Sec";
            // 
            // lPreAlarmOffTime
            // 
            this.lPreAlarmOffTime.AutoSize = true;
            this.lPreAlarmOffTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPreAlarmOffTime.Location = new System.Drawing.Point(14, 55);
            this.lPreAlarmOffTime.Name = "lPreAlarmOffTime";
            this.lPreAlarmOffTime.Size = new System.Drawing.Size(80, 13);
            this.lPreAlarmOffTime.TabIndex = 3;
            this.lPreAlarmOffTime.Text = "Preallarme OFF";
            // 
            // udPreAlarmOffTime
            // 
            this.udPreAlarmOffTime.DecimalPlaces = 1;
            this.udPreAlarmOffTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udPreAlarmOffTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.udPreAlarmOffTime.Location = new System.Drawing.Point(170, 53);
            this.udPreAlarmOffTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            65536});
            this.udPreAlarmOffTime.Name = "udPreAlarmOffTime";
            this.udPreAlarmOffTime.Size = new System.Drawing.Size(75, 20);
            this.udPreAlarmOffTime.TabIndex = 4;
            this.udPreAlarmOffTime.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lSec_5
            // 
            this.lSec_5.AutoSize = true;
            this.lSec_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lSec_5.Location = new System.Drawing.Point(251, 55);
            this.lSec_5.Name = "lSec_5";
            this.lSec_5.Size = new System.Drawing.Size(18, 13);
            this.lSec_5.TabIndex = 5;
            this.lSec_5.Text = "Sec";
            // 
            // gbComm
            // 
            this.gbComm.Controls.Add(this.lExtEventFunction);
            this.gbComm.Controls.Add(this.udExtEventFunction);
            this.gbComm.Controls.Add(this.lCommTimeout);
            this.gbComm.Controls.Add(this.udCommTimeout);
            this.gbComm.Controls.Add(this.lCommControl);
            this.gbComm.Controls.Add(this.udCommControl);
            this.gbComm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbComm.Location = new System.Drawing.Point(351, 298);
            this.gbComm.Name = "gbComm";
            this.gbComm.Size = new System.Drawing.Size(325, 118);
            this.gbComm.TabIndex = 3;
            this.gbComm.TabStop = false;
            this.gbComm.Text = " Evento esterno e comunicazione ";
            // 
            // lExtEventFunction
            // 
            this.lExtEventFunction.AutoSize = true;
            this.lExtEventFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lExtEventFunction.Location = new System.Drawing.Point(14, 27);
            this.lExtEventFunction.Name = "lExtEventFunction";
            this.lExtEventFunction.Size = new System.Drawing.Size(130, 13);
            this.lExtEventFunction.TabIndex = 0;
            this.lExtEventFunction.Text = "Funzione evento esterno";
            // 
            // udExtEventFunction
            // 
            this.udExtEventFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udExtEventFunction.Location = new System.Drawing.Point(170, 25);
            this.udExtEventFunction.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udExtEventFunction.Name = "udExtEventFunction";
            this.udExtEventFunction.Size = new System.Drawing.Size(75, 20);
            this.udExtEventFunction.TabIndex = 1;
            this.udExtEventFunction.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lCommTimeout
            // 
            this.lCommTimeout.AutoSize = true;
            this.lCommTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCommTimeout.Location = new System.Drawing.Point(14, 55);
            this.lCommTimeout.Name = "lCommTimeout";
            this.lCommTimeout.Size = new System.Drawing.Size(119, 13);
            this.lCommTimeout.TabIndex = 2;
            this.lCommTimeout.Text = "Timeout comunicazione";
            // 
            // udCommTimeout
            // 
            this.udCommTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udCommTimeout.Location = new System.Drawing.Point(170, 53);
            this.udCommTimeout.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udCommTimeout.Name = "udCommTimeout";
            this.udCommTimeout.Size = new System.Drawing.Size(75, 20);
            this.udCommTimeout.TabIndex = 3;
            this.udCommTimeout.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
            // 
            // lCommControl
            // 
            this.lCommControl.AutoSize = true;
            this.lCommControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCommControl.Location = new System.Drawing.Point(14, 83);
            this.lCommControl.Name = "lCommControl";
            this.lCommControl.Size = new System.Drawing.Size(130, 13);
            this.lCommControl.TabIndex = 4;
            this.lCommControl.Text = "Controllo comunicazione";
            // 
            // udCommControl
            // 
            this.udCommControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.udCommControl.Location = new System.Drawing.Point(170, 81);
            this.udCommControl.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.udCommControl.Name = "udCommControl";
            this.udCommControl.Size = new System.Drawing.Size(75, 20);
            this.udCommControl.TabIndex = 5;
            this.udCommControl.ValueChanged += new System.EventHandler(this.Gate_ValueChanged);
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
            // FGate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.gbComm);
            this.Controls.Add(this.gbPreAlarm);
            this.Controls.Add(this.gbAlarms);
            this.Controls.Add(this.gbGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "FGate";
            this.Text = "FGate";
            this.Load += new System.EventHandler(this.FGate_Load);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.gbAlarms.ResumeLayout(false);
            this.gbAlarms.PerformLayout();
            this.gbPreAlarm.ResumeLayout(false);
            this.gbPreAlarm.PerformLayout();
            this.gbComm.ResumeLayout(false);
            this.gbComm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udReaderFilter_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udReaderFilter_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udBadgePinWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLeftOpenDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udLeftOpenMaxSendTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udIntrusionDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udIntrusionMaxSendTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNoTransitDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udNoTransitMaxSendTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSilentDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udSilentMaxSendTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPreAlarmOnTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPreAlarmOffTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udExtEventFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCommTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCommControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Letta nel costruttore, copiata nei controlli da FGate_Load, aggiornata da
        /// Gate_ValueChanged e scritta nel device da Save.
        /// </summary>
        private UCPTgateConfig cpGateConfig;
        /// <summary>
        /// Only used to name the object in the error message boxes.
        /// </summary>
        private string m_object;        // nome programmatico dell'oggetto ("Gate n")
        /// <summary>
        /// Raised while FGate_Load fills the controls, so the change events fired by those
        /// assignments do not rewrite cpGateConfig in the middle of loading.
        /// </summary>
        private bool init;

        #region Windows Form Designer generated code
        /// <summary>
        /// Inizializza eventuali elementi dell'interfaccia prima della stampa
        /// </summary>
        public FGate(MainForm main_form, ref Echelon.LNS.Interop.LcaAppDevice device, int gate)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // For gate 3 this gives "Gate 3". The lookup below builds the same string on its own,
            // so the two must stay in step.
            m_object = "Gate " + gate;

            // Legge le configProperties utilizzate per configurare l'oggetto Gate n
            try
            {
                // Any exception thrown by the lookup or by the config read is caught below, which
                // leaves cpGateConfig null and skips the tooltip setup.
                Echelon.LNS.Interop.LcaLonMarkObject lonmarkObject = device.Interface.LonMarkObjects.ItemByProgrammaticName("Gate " + gate);

                // Brackets the config read with progress values 0 and 100.
                main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", 0);
                // If this throws, the field stays null: FGate_Load returns at once,
                // Gate_ValueChanged does nothing, and Save and NeedToSave return false.
                cpGateConfig = new UCPTgateConfig(main_form.m_LcaSystem, lonmarkObject);
                main_form.ShowActionMessage("Lettura parametri di configurazione ...  ", 100);

                //Associa ad ogni controllo un tooltip contenente il campo della configProperty corrispondente
                toolTip.SetToolTip(this.udFunction, "UCPTgateConfig.Function");
                // Each tooltip shows the config field its control maps to. These calls sit inside
                // the try, so a failed read leaves the controls without tooltips.
                toolTip.SetToolTip(this.cbUseDoorFb, "UCPTgateConfig.UseDoorFb");
                toolTip.SetToolTip(this.udLanguage, "UCPTgateConfig.Language");
                toolTip.SetToolTip(this.udReaderFilter_1, "UCPTgateConfig.ReaderFilter_1");
                toolTip.SetToolTip(this.udReaderFilter_2, "UCPTgateConfig.ReaderFilter_2");
                toolTip.SetToolTip(this.udBadgePinWaitTime, "UCPTgateConfig.BadgePinWaitTime");
                toolTip.SetToolTip(this.udLeftOpenDuration, "UCPTgateConfig.LeftOpenAlarm.Duration");
                toolTip.SetToolTip(this.udLeftOpenMaxSendTime, "UCPTgateConfig.LeftOpenAlarm.MaxSendTime");
                toolTip.SetToolTip(this.cbLeftOpenInclude, "UCPTgateConfig.LeftOpenAlarm.Include");
                toolTip.SetToolTip(this.udIntrusionDuration, "UCPTgateConfig.IntrusionAlarm.Duration");
                toolTip.SetToolTip(this.udIntrusionMaxSendTime, "UCPTgateConfig.IntrusionAlarm.MaxSendTime");
                toolTip.SetToolTip(this.cbIntrusionInclude, "UCPTgateConfig.IntrusionAlarm.Include");
                toolTip.SetToolTip(this.udNoTransitDuration, "UCPTgateConfig.NoTransitAlarm.Duration");
                toolTip.SetToolTip(this.udNoTransitMaxSendTime, "UCPTgateConfig.NoTransitAlarm.MaxSendTime");
                toolTip.SetToolTip(this.cbNoTransitInclude, "UCPTgateConfig.NoTransitAlarm.Include");
                toolTip.SetToolTip(this.udSilentDuration, "UCPTgateConfig.SilentAlarm.Duration");
                toolTip.SetToolTip(this.udSilentMaxSendTime, "UCPTgateConfig.SilentAlarm.MaxSendTime");
                toolTip.SetToolTip(this.cbSilentInclude, "UCPTgateConfig.SilentAlarm.Include");
                toolTip.SetToolTip(this.udPreAlarmOnTime, "UCPTgateConfig.PreAlarmOnTime");
                toolTip.SetToolTip(this.udPreAlarmOffTime, "UCPTgateConfig.PreAlarmOffTime");
                toolTip.SetToolTip(this.udExtEventFunction, "UCPTgateConfig.ExtEventFunction");
                toolTip.SetToolTip(this.udCommTimeout, "UCPTgateConfig.CommTimeout");
                toolTip.SetToolTip(this.udCommControl, "UCPTgateConfig.CommControl");
            }
            catch (Exception Exc)
            {
                // The form is still constructed after this message, but it stays empty because
                // FGate_Load finds cpGateConfig null.
                System.Windows.Forms.MessageBox.Show("Errore durante l'accesso ai parametri di configurazione dell'oggetto < " + m_object + " >.\n\n" + Exc.Message,
                        "Errore PlugIn", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Legge i valori delle ConfigProperty memorizzate nel device e aggiorna la UI
        /// </summary>
        private void FGate_Load(object sender, EventArgs e)
        {
            // Senza configProperty (lettura fallita nel costruttore) la pagina resta vuota
            if (this.cpGateConfig == null) return;
            // The NumericUpDown Value setter throws ArgumentOutOfRangeException when a value falls
            // outside Minimum..Maximum. For example, a reader filter of 30 against the 25.5
            // maximum would land in the catch below, and controls set before it keep their new
            // values.
            try
            {
                // Disabilita il meccanismo di notifica
                this.init = true;
                // The config fields go into the controls in the same order and grouping that
                // Gate_ValueChanged uses to write them back.
                this.udFunction.Value = this.cpGateConfig.Function;
                this.cbUseDoorFb.Checked = this.cpGateConfig.UseDoorFb;
                this.udLanguage.Value = this.cpGateConfig.Language;
                // This is assigned with no scaling, so a config value of 1.5 shows as 1.5 in the
                // tenths control.
                this.udReaderFilter_1.Value = this.cpGateConfig.ReaderFilter_1;
                this.udReaderFilter_2.Value = this.cpGateConfig.ReaderFilter_2;
                this.udBadgePinWaitTime.Value = this.cpGateConfig.BadgePinWaitTime;
                // Each alarm fills its row of three controls (duration, send interval, include)
                // through the shared helper.
                SetAlarm(this.cpGateConfig.LeftOpenAlarm, this.udLeftOpenDuration, this.udLeftOpenMaxSendTime, this.cbLeftOpenInclude);
                SetAlarm(this.cpGateConfig.IntrusionAlarm, this.udIntrusionDuration, this.udIntrusionMaxSendTime, this.cbIntrusionInclude);
                SetAlarm(this.cpGateConfig.NoTransitAlarm, this.udNoTransitDuration, this.udNoTransitMaxSendTime, this.cbNoTransitInclude);
                SetAlarm(this.cpGateConfig.SilentAlarm, this.udSilentDuration, this.udSilentMaxSendTime, this.cbSilentInclude);
                this.udPreAlarmOnTime.Value = this.cpGateConfig.PreAlarmOnTime;
                this.udPreAlarmOffTime.Value = this.cpGateConfig.PreAlarmOffTime;
                this.udExtEventFunction.Value = this.cpGateConfig.ExtEventFunction;
                this.udCommTimeout.Value = this.cpGateConfig.CommTimeout;
                this.udCommControl.Value = this.cpGateConfig.CommControl;
                // Cleared only after the last control is set, so the handler ignores all the
                // change events raised during the load.
                this.init = false;
            }
            catch (Exception Exc)
            {
                // Shown when a config value does not fit its control, or when a property read
                // throws.
                MessageBox.Show("Errore durante l'accesso ai parametri di configurazione dell'oggetto < " + m_object + " >.\n\n" + Exc.Message,
                        "Errore PlugIn", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        } // FGate_Load

        #region Region f_Salvataggio
        /// <summary>
        /// Funzione invocata durante il salvataggio. Ritorna true se la scrittura è fallita per errore di comunicazione
        /// </summary>
        public bool Save()
        {
            // The && short-circuits, so cpGateConfig.Save is never called when the read failed.
            return this.cpGateConfig != null && this.cpGateConfig.Save();
        }

        /// <summary>
        /// Funzione invocata durante il salvataggio. Ritorna true se la conf property ha valore diverso
        /// </summary>
        public bool NeedToSave()
        {
            // Returns false with no config, so the caller sees nothing to save for a gate that
            // could not be read.
            return this.cpGateConfig != null && this.cpGateConfig.NeedToSave();
        }
        #endregion

        //------------------------------------- Gestori degli eventi  ----------
        /// <summary>
        /// Notifica della variazione di un controllo: tutti i campi vengono riscritti nella configProperty,
        /// che segna da salvare solo quelli effettivamente cambiati
        /// </summary>
        private void Gate_ValueChanged(object sender, EventArgs e)
        {
            // Ignores the events raised during FGate_Load and any change made when the read
            // failed.
            if (!this.init && this.cpGateConfig != null)
            {
                // Every field is rewritten on each change, not just the one from the sender, so a
                // single handler serves all the controls.
                this.cpGateConfig.Function = (byte)this.udFunction.Value;
                this.cpGateConfig.UseDoorFb = this.cbUseDoorFb.Checked;
                this.cpGateConfig.Language = (byte)this.udLanguage.Value;
                // Passed through as a decimal, unlike the byte fields, so the tenths digit is
                // kept.
                this.cpGateConfig.ReaderFilter_1 = this.udReaderFilter_1.Value;
                this.cpGateConfig.ReaderFilter_2 = this.udReaderFilter_2.Value;
                this.cpGateConfig.BadgePinWaitTime = this.udBadgePinWaitTime.Value;
                // Gli allarmi sono struct: si legge la struct, si cambiano i campi e la si riassegna
                this.cpGateConfig.LeftOpenAlarm = GetAlarm(this.cpGateConfig.LeftOpenAlarm, this.udLeftOpenDuration, this.udLeftOpenMaxSendTime, this.cbLeftOpenInclude);
                // The returned alarm must be assigned back to the property; GetAlarm's edits do
                // not reach the config otherwise.
                this.cpGateConfig.IntrusionAlarm = GetAlarm(this.cpGateConfig.IntrusionAlarm, this.udIntrusionDuration, this.udIntrusionMaxSendTime, this.cbIntrusionInclude);
                this.cpGateConfig.NoTransitAlarm = GetAlarm(this.cpGateConfig.NoTransitAlarm, this.udNoTransitDuration, this.udNoTransitMaxSendTime, this.cbNoTransitInclude);
                this.cpGateConfig.SilentAlarm = GetAlarm(this.cpGateConfig.SilentAlarm, this.udSilentDuration, this.udSilentMaxSendTime, this.cbSilentInclude);
                this.cpGateConfig.PreAlarmOnTime = this.udPreAlarmOnTime.Value;
                this.cpGateConfig.PreAlarmOffTime = this.udPreAlarmOffTime.Value;
                this.cpGateConfig.ExtEventFunction = (byte)this.udExtEventFunction.Value;
                // The 0..255 range of udCommTimeout keeps the byte cast in range.
                this.cpGateConfig.CommTimeout = (byte)this.udCommTimeout.Value;
                this.cpGateConfig.CommControl = (byte)this.udCommControl.Value;
            }
        }

        /// <summary>
        /// Copia i campi di un allarme nei controlli della sua riga
        /// </summary>
        private static void SetAlarm(UCPTgateConfig.Alarm alarm, NumericUpDown duration, NumericUpDown maxSendTime, CheckBox include)
        {
            // The control's 0..65535 range must cover the stored Duration, or this setter throws
            // and FGate_Load reports it.
            duration.Value = alarm.Duration;
            maxSendTime.Value = alarm.MaxSendTime;
            // Setting Checked raises CheckedChanged like the other setters, which is why callers
            // run this with init raised.
            include.Checked = alarm.Include;
        }

        /// <summary>
        /// Ritorna la copia dell'allarme con i campi presi dai controlli della sua riga
        /// </summary>
        private static UCPTgateConfig.Alarm GetAlarm(UCPTgateConfig.Alarm alarm, NumericUpDown duration, NumericUpDown maxSendTime, CheckBox include)
        {
            // The decimal-to-int cast drops any fractional part, but these controls have no
            // decimal places.
            alarm.Duration = (int)duration.Value;
            alarm.MaxSendTime = (int)maxSendTime.Value;
            alarm.Include = include.Checked;
            // Callers store the result back in the config property, so the edits take effect
            // whether Alarm is a value type or a reference type.
            return alarm;
        }
    }
}
