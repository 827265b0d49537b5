namespace ForbrugsConnect
{
    partial class UserSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lblAarTilbage = new DevExpress.XtraEditors.LabelControl();
            this.txtAarTilbage = new DevExpress.XtraEditors.TextEdit();
            this.lblGrafType = new DevExpress.XtraEditors.LabelControl();
            this.cmbGrafType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLayoutTema = new DevExpress.XtraEditors.LabelControl();
            this.txtLayoutTema = new DevExpress.XtraEditors.TextEdit();
            this.lblFensaRexServer = new DevExpress.XtraEditors.LabelControl();
            this.txtFensaRexServer = new DevExpress.XtraEditors.TextEdit();
            this.lblProtocol = new DevExpress.XtraEditors.LabelControl();
            this.cmbProtocol = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLanguage = new DevExpress.XtraEditors.LabelControl();
            this.cmbLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnGem = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnnuller = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtAarTilbage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGrafType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayoutTema.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFensaRexServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProtocol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAarTilbage
            // 
            this.lblAarTilbage.Location = new System.Drawing.Point(12, 15);
            this.lblAarTilbage.Name = "lblAarTilbage";
            this.lblAarTilbage.TabIndex = 0;
            this.lblAarTilbage.Text = "År tilbage";
            // 
            // txtAarTilbage
            // 
            this.txtAarTilbage.Location = new System.Drawing.Point(130, 12);
            this.txtAarTilbage.Name = "txtAarTilbage";
            this.txtAarTilbage.Size = new System.Drawing.Size(80, 20);
            this.txtAarTilbage.TabIndex = 1;
            // 
            // lblGrafType
            // 
            this.lblGrafType.Location = new System.Drawing.Point(12, 41);
            this.lblGrafType.Name = "lblGrafType";
            this.lblGrafType.TabIndex = 2;
            this.lblGrafType.Text = "Graf type";
            // 
            // cmbGrafType
            // 
            this.cmbGrafType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbGrafType.Location = new System.Drawing.Point(130, 38);
            this.cmbGrafType.Name = "cmbGrafType";
            this.cmbGrafType.Size = new System.Drawing.Size(220, 20);
            this.cmbGrafType.TabIndex = 3;
            // 
            // lblLayoutTema
            // 
            this.lblLayoutTema.Location = new System.Drawing.Point(12, 67);
            this.lblLayoutTema.Name = "lblLayoutTema";
            this.lblLayoutTema.TabIndex = 4;
            this.lblLayoutTema.Text = "Layout tema";
            // 
            // txtLayoutTema
            // 
            this.txtLayoutTema.Location = new System.Drawing.Point(130, 64);
            this.txtLayoutTema.Name = "txtLayoutTema";
            this.txtLayoutTema.Size = new System.Drawing.Size(220, 20);
            this.txtLayoutTema.TabIndex = 5;
            // 
            // lblFensaRexServer
            // 
            this.lblFensaRexServer.Location = new System.Drawing.Point(12, 93);
            this.lblFensaRexServer.Name = "lblFensaRexServer";
            this.lblFensaRexServer.TabIndex = 6;
            this.lblFensaRexServer.Text = "FensaRex server";
            // 
            // txtFensaRexServer
            // 
            this.txtFensaRexServer.Location = new System.Drawing.Point(130, 90);
            this.txtFensaRexServer.Name = "txtFensaRexServer";
            this.txtFensaRexServer.Size = new System.Drawing.Size(220, 20);
            this.txtFensaRexServer.TabIndex = 7;
            // 
            // lblProtocol
            // 
            this.lblProtocol.Location = new System.Drawing.Point(12, 119);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.TabIndex = 8;
            this.lblProtocol.Text = "Protokol";
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbProtocol.Location = new System.Drawing.Point(130, 116);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(80, 20);
            this.cmbProtocol.TabIndex = 9;
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(12, 145);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.TabIndex = 10;
            this.lblLanguage.Text = "Sprog";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.Location = new System.Drawing.Point(130, 142);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(80, 20);
            this.cmbLanguage.TabIndex = 11;
            // 
            // btnGem
            // 
            this.btnGem.Location = new System.Drawing.Point(130, 176);
            this.btnGem.Name = "btnGem";
            this.btnGem.Size = new System.Drawing.Size(105, 26);
            this.btnGem.TabIndex = 12;
            this.btnGem.Text = "Gem";
            this.btnGem.Click += new System.EventHandler(this.BtnGem_Click);
            // 
            // btnAnnuller
            // 
            this.btnAnnuller.Location = new System.Drawing.Point(245, 176);
            this.btnAnnuller.Name = "btnAnnuller";
            this.btnAnnuller.Size = new System.Drawing.Size(105, 26);
            this.btnAnnuller.TabIndex = 13;
            this.btnAnnuller.Text = "Annuller";
            this.btnAnnuller.Click += new System.EventHandler(this.BtnAnnuller_Click);
            // 
            // UserSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnGem;
            this.CancelButton = this.btnAnnuller;
            this.ClientSize = new System.Drawing.Size(366, 214);
            this.Controls.Add(this.lblAarTilbage);
            this.Controls.Add(this.txtAarTilbage);
            this.Controls.Add(this.lblGrafType);
            this.Controls.Add(this.cmbGrafType);
            this.Controls.Add(this.lblLayoutTema);
            this.Controls.Add(this.txtLayoutTema);
            this.Controls.Add(this.lblFensaRexServer);
            this.Controls.Add(this.txtFensaRexServer);
            this.Controls.Add(this.lblProtocol);
            this.Controls.Add(this.cmbProtocol);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.btnGem);
            this.Controls.Add(this.btnAnnuller);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::ForbrugsConnect.Properties.Resources.main1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bruger indstillinger";
            ((System.ComponentModel.ISupportInitialize)(this.txtAarTilbage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGrafType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLayoutTema.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFensaRexServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProtocol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLanguage.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblAarTilbage;
        private DevExpress.XtraEditors.TextEdit txtAarTilbage;
        private DevExpress.XtraEditors.LabelControl lblGrafType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbGrafType;
        private DevExpress.XtraEditors.LabelControl lblLayoutTema;
        private DevExpress.XtraEditors.TextEdit txtLayoutTema;
        private DevExpress.XtraEditors.LabelControl lblFensaRexServer;
        private DevExpress.XtraEditors.TextEdit txtFensaRexServer;
        private DevExpress.XtraEditors.LabelControl lblProtocol;
        private DevExpress.XtraEditors.ComboBoxEdit cmbProtocol;
        private DevExpress.XtraEditors.LabelControl lblLanguage;
        private DevExpress.XtraEditors.ComboBoxEdit cmbLanguage;
        private DevExpress.XtraEditors.SimpleButton btnGem;
        private DevExpress.XtraEditors.SimpleButton btnAnnuller;
    }
}
