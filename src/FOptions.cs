/*
 * Shows two user settings, a version-check flag and a language index, and writes them back only
 * when OK is pressed. The constructor copies the values from Properties.Settings.Default into the
 * check box and the drop-down, and btnOK_Click copies them back and saves them. Because btnOK
 * carries DialogResult.OK, the same click also closes the dialog when it is shown modally. Cancel,
 * or Escape through CancelButton, closes it without touching the settings, so any edits are
 * discarded.
 */
using System;
using System.Windows.Forms;

namespace ZallaNex.DevicePlugIn
{
    /// <summary>
    /// Finestra delle opzioni del plug-in: controllo versione e lingua, memorizzati nelle
    /// impostazioni utente. OK le salva, Annulla le lascia invariate.
    /// </summary>
    public class FOptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbOptions;
        private System.Windows.Forms.CheckBox cbCheckVersion;
        private System.Windows.Forms.Label lLanguage;
        /// <summary>
        /// The list is DropDownList with the items Italiano and English, so the stored language is
        /// just the list position: 0 for Italiano, 1 for English.
        /// </summary>
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.cbCheckVersion = new System.Windows.Forms.CheckBox();
            this.lLanguage = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOptions
            // 
            this.gbOptions.Controls.Add(this.cbCheckVersion);
            this.gbOptions.Controls.Add(this.lLanguage);
            this.gbOptions.Controls.Add(this.cbLanguage);
            this.gbOptions.Location = new System.Drawing.Point(12, 12);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(260, 100);
            this.gbOptions.TabIndex = 0;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = " Opzioni PlugIn ";
            // 
            // cbCheckVersion
            // 
            this.cbCheckVersion.AutoSize = true;
            this.cbCheckVersion.Location = new System.Drawing.Point(16, 26);
            this.cbCheckVersion.Name = "cbCheckVersion";
            this.cbCheckVersion.Size = new System.Drawing.Size(114, 17);
            this.cbCheckVersion.TabIndex = 1;
            this.cbCheckVersion.Text = "Controllo versione";
            this.cbCheckVersion.UseVisualStyleBackColor = true;
            // 
            // lLanguage
            // 
            this.lLanguage.AutoSize = true;
            this.lLanguage.Location = new System.Drawing.Point(13, 62);
            this.lLanguage.Name = "lLanguage";
            this.lLanguage.Size = new System.Drawing.Size(39, 13);
            this.lLanguage.TabIndex = 2;
            this.lLanguage.Text = "Lingua";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Items.AddRange(new object[] {
            "Italiano",
            "English"});
            this.cbLanguage.Location = new System.Drawing.Point(90, 59);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(152, 21);
            this.cbLanguage.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(101, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Annulla";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 162);
            this.Controls.Add(this.gbOptions);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opzioni";
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Carica nei controlli le impostazioni utente memorizzate
        /// </summary>
        public FOptions()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Setting SelectedIndex from the stored value throws ArgumentOutOfRangeException if
            // that value is outside -1..1, which is the range of the two items.
            cbCheckVersion.Checked = Properties.Settings.Default.CheckVersion;

            // L'indice memorizzato seleziona la lingua
            cbLanguage.SelectedIndex = Properties.Settings.Default.Language;
        }

        //------------------------------------- Gestori degli eventi  ----------
        /// <summary>
        /// Memorizza le impostazioni nel file delle impostazioni utente, così che MainForm
        /// (Reload) e il prossimo avvio le leggano
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.CheckVersion = cbCheckVersion.Checked;
            // This stays in 0..1, because the constructor has already selected an item and a
            // DropDownList offers no way to clear it.
            Properties.Settings.Default.Language = cbLanguage.SelectedIndex;
            // Save persists the values to the user settings file; without it they would last only
            // for the current process.
            Properties.Settings.Default.Save();
        }
    }
}
