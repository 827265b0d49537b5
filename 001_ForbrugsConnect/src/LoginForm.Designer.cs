namespace ForbrugsConnect
{
    partial class LoginForm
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
            this.lblBrugernavn = new DevExpress.XtraEditors.LabelControl();
            this.txtBrugernavn = new DevExpress.XtraEditors.TextEdit();
            this.lblAdgangskode = new DevExpress.XtraEditors.LabelControl();
            this.txtAdgangskode = new DevExpress.XtraEditors.TextEdit();
            this.btnLogInd = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnnuller = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtBrugernavn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdgangskode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBrugernavn
            // 
            this.lblBrugernavn.Location = new System.Drawing.Point(12, 15);
            this.lblBrugernavn.Name = "lblBrugernavn";
            this.lblBrugernavn.TabIndex = 0;
            this.lblBrugernavn.Text = "Brugernavn";
            // 
            // txtBrugernavn
            // 
            this.txtBrugernavn.Location = new System.Drawing.Point(130, 12);
            this.txtBrugernavn.Name = "txtBrugernavn";
            this.txtBrugernavn.Size = new System.Drawing.Size(220, 20);
            this.txtBrugernavn.TabIndex = 1;
            // 
            // lblAdgangskode
            // 
            this.lblAdgangskode.Location = new System.Drawing.Point(12, 41);
            this.lblAdgangskode.Name = "lblAdgangskode";
            this.lblAdgangskode.TabIndex = 2;
            this.lblAdgangskode.Text = "Adgangskode";
            // 
            // txtAdgangskode
            // 
            this.txtAdgangskode.Properties.PasswordChar = '*';
            this.txtAdgangskode.Location = new System.Drawing.Point(130, 38);
            this.txtAdgangskode.Name = "txtAdgangskode";
            this.txtAdgangskode.Size = new System.Drawing.Size(220, 20);
            this.txtAdgangskode.TabIndex = 3;
            // 
            // btnLogInd
            // 
            this.btnLogInd.Location = new System.Drawing.Point(130, 72);
            this.btnLogInd.Name = "btnLogInd";
            this.btnLogInd.Size = new System.Drawing.Size(105, 26);
            this.btnLogInd.TabIndex = 4;
            this.btnLogInd.Text = "Log ind";
            this.btnLogInd.Click += new System.EventHandler(this.BtnLogInd_Click);
            // 
            // btnAnnuller
            // 
            this.btnAnnuller.Location = new System.Drawing.Point(245, 72);
            this.btnAnnuller.Name = "btnAnnuller";
            this.btnAnnuller.Size = new System.Drawing.Size(105, 26);
            this.btnAnnuller.TabIndex = 5;
            this.btnAnnuller.Text = "Annuller";
            this.btnAnnuller.Click += new System.EventHandler(this.BtnAnnuller_Click);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnLogInd;
            this.CancelButton = this.btnAnnuller;
            this.ClientSize = new System.Drawing.Size(366, 110);
            this.Controls.Add(this.lblBrugernavn);
            this.Controls.Add(this.txtBrugernavn);
            this.Controls.Add(this.lblAdgangskode);
            this.Controls.Add(this.txtAdgangskode);
            this.Controls.Add(this.btnLogInd);
            this.Controls.Add(this.btnAnnuller);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::ForbrugsConnect.Properties.Resources.main1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log ind hos leverandør";
            ((System.ComponentModel.ISupportInitialize)(this.txtBrugernavn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdgangskode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblBrugernavn;
        private DevExpress.XtraEditors.TextEdit txtBrugernavn;
        private DevExpress.XtraEditors.LabelControl lblAdgangskode;
        private DevExpress.XtraEditors.TextEdit txtAdgangskode;
        private DevExpress.XtraEditors.SimpleButton btnLogInd;
        private DevExpress.XtraEditors.SimpleButton btnAnnuller;
    }
}
