/*
 * A fixed-size dialog, centred on its parent, that shows the plug-in's name, description and
 * vendor read from PluginObject.PluginInfo, plus this assembly's version. The OK button closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ZallaNex.DevicePlugIn
{
    /// <summary>
    /// Finestra "Informazioni": nome, descrizione, fornitore e versione del plug-in.
    /// </summary>
    public class FAbout : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The designer placeholder texts of these four labels are replaced in the constructor
        /// right after InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.Label lDescription;
        private System.Windows.Forms.Label lVendor;
        private System.Windows.Forms.Label lVersion;
        /// <summary>
        /// It is both AcceptButton and CancelButton and has DialogResult.OK, so Enter, Esc and a
        /// click all close the form with the same result.
        /// </summary>
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never creates components, so it stays null and only the
            // base disposal runs.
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
            this.lName = new System.Windows.Forms.Label();
            this.lDescription = new System.Windows.Forms.Label();
            this.lVendor = new System.Windows.Forms.Label();
            this.lVersion = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lName
            // 
            this.lName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lName.Location = new System.Drawing.Point(12, 15);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(320, 20);
            this.lName.TabIndex = 0;
            this.lName.Text = "Nome";
            // 
            // lDescription
            // 
            this.lDescription.Location = new System.Drawing.Point(12, 45);
            this.lDescription.Name = "lDescription";
            this.lDescription.Size = new System.Drawing.Size(320, 30);
            this.lDescription.TabIndex = 1;
            this.lDescription.Text = "Descrizione";
            // 
            // lVendor
            // 
            this.lVendor.Location = new System.Drawing.Point(12, 80);
            this.lVendor.Name = "lVendor";
            this.lVendor.Size = new System.Drawing.Size(320, 16);
            this.lVendor.TabIndex = 2;
            this.lVendor.Text = "Fornitore";
            // 
            // lVersion
            // 
            this.lVersion.Location = new System.Drawing.Point(12, 101);
            this.lVersion.Name = "lVersion";
            this.lVersion.Size = new System.Drawing.Size(320, 16);
            this.lVersion.TabIndex = 3;
            this.lVersion.Text = "Versione";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(252, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // FAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(344, 168);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.lDescription);
            this.Controls.Add(this.lVendor);
            this.Controls.Add(this.lVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Informazioni";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Mostra le informazioni del plug-in. Il parametro è mantenuto come da chiamata (sempre
        /// false) e non modifica il comportamento.
        /// </summary>
        public FAbout(bool mode)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            lName.Text = PluginObject.PluginInfo.Name;
            lDescription.Text = PluginObject.PluginInfo.Description;
            lVendor.Text = PluginObject.PluginInfo.Vendor;
            lVersion.Text = "Versione " + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        }
    }
}
