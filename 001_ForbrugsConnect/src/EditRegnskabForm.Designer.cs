namespace ForbrugsConnect
{
    partial class EditRegnskabForm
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
            this.lblRegnskab = new DevExpress.XtraEditors.LabelControl();
            this.lblLeverandoer = new DevExpress.XtraEditors.LabelControl();
            this.lkpLeverandoer = new DevExpress.XtraEditors.LookUpEdit();
            this.chkAutoOpretNyAcontoPeriode = new DevExpress.XtraEditors.CheckEdit();
            this.chkBenytStraksafregning = new DevExpress.XtraEditors.CheckEdit();
            this.chkSpoergBruger = new DevExpress.XtraEditors.CheckEdit();
            this.chkDefaultJa = new DevExpress.XtraEditors.CheckEdit();
            this.btnGem = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeaktiver = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lkpLeverandoer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoOpretNyAcontoPeriode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBenytStraksafregning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpoergBruger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultJa.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRegnskab
            // 
            this.lblRegnskab.Location = new System.Drawing.Point(12, 12);
            this.lblRegnskab.Name = "lblRegnskab";
            this.lblRegnskab.TabIndex = 0;
            this.lblRegnskab.Text = "Regnskab";
            // 
            // lblLeverandoer
            // 
            this.lblLeverandoer.Location = new System.Drawing.Point(12, 43);
            this.lblLeverandoer.Name = "lblLeverandoer";
            this.lblLeverandoer.TabIndex = 1;
            this.lblLeverandoer.Text = "Leverandør";
            // 
            // lkpLeverandoer
            // 
            this.lkpLeverandoer.Location = new System.Drawing.Point(130, 40);
            this.lkpLeverandoer.Name = "lkpLeverandoer";
            this.lkpLeverandoer.Size = new System.Drawing.Size(240, 20);
            this.lkpLeverandoer.TabIndex = 2;
            // 
            // chkAutoOpretNyAcontoPeriode
            // 
            this.chkAutoOpretNyAcontoPeriode.Location = new System.Drawing.Point(130, 68);
            this.chkAutoOpretNyAcontoPeriode.Name = "chkAutoOpretNyAcontoPeriode";
            this.chkAutoOpretNyAcontoPeriode.Size = new System.Drawing.Size(240, 20);
            this.chkAutoOpretNyAcontoPeriode.TabIndex = 3;
            this.chkAutoOpretNyAcontoPeriode.Properties.Caption = "Opret ny acontoperiode automatisk";
            // 
            // chkBenytStraksafregning
            // 
            this.chkBenytStraksafregning.Location = new System.Drawing.Point(130, 92);
            this.chkBenytStraksafregning.Name = "chkBenytStraksafregning";
            this.chkBenytStraksafregning.Size = new System.Drawing.Size(240, 20);
            this.chkBenytStraksafregning.TabIndex = 4;
            this.chkBenytStraksafregning.Properties.Caption = "Benyt straksafregning";
            // 
            // chkSpoergBruger
            // 
            this.chkSpoergBruger.Location = new System.Drawing.Point(130, 116);
            this.chkSpoergBruger.Name = "chkSpoergBruger";
            this.chkSpoergBruger.Size = new System.Drawing.Size(240, 20);
            this.chkSpoergBruger.TabIndex = 5;
            this.chkSpoergBruger.Properties.Caption = "Spørg bruger";
            // 
            // chkDefaultJa
            // 
            this.chkDefaultJa.Location = new System.Drawing.Point(130, 140);
            this.chkDefaultJa.Name = "chkDefaultJa";
            this.chkDefaultJa.Size = new System.Drawing.Size(240, 20);
            this.chkDefaultJa.TabIndex = 6;
            this.chkDefaultJa.Properties.Caption = "Svar ja som standard";
            // 
            // btnGem
            // 
            this.btnGem.Location = new System.Drawing.Point(130, 172);
            this.btnGem.Name = "btnGem";
            this.btnGem.Size = new System.Drawing.Size(115, 26);
            this.btnGem.TabIndex = 7;
            this.btnGem.Text = "Aktiver";
            this.btnGem.Click += new System.EventHandler(this.BtnGem_Click);
            // 
            // btnDeaktiver
            // 
            this.btnDeaktiver.Location = new System.Drawing.Point(255, 172);
            this.btnDeaktiver.Name = "btnDeaktiver";
            this.btnDeaktiver.Size = new System.Drawing.Size(115, 26);
            this.btnDeaktiver.TabIndex = 8;
            this.btnDeaktiver.Text = "Deaktiver";
            this.btnDeaktiver.Click += new System.EventHandler(this.BtnDeaktiver_Click);
            // 
            // EditRegnskabForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnGem;
            this.ClientSize = new System.Drawing.Size(386, 210);
            this.Controls.Add(this.lblRegnskab);
            this.Controls.Add(this.lblLeverandoer);
            this.Controls.Add(this.lkpLeverandoer);
            this.Controls.Add(this.chkAutoOpretNyAcontoPeriode);
            this.Controls.Add(this.chkBenytStraksafregning);
            this.Controls.Add(this.chkSpoergBruger);
            this.Controls.Add(this.chkDefaultJa);
            this.Controls.Add(this.btnGem);
            this.Controls.Add(this.btnDeaktiver);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Image = global::ForbrugsConnect.Properties.Resources.main1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditRegnskabForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aktiver regnskab";
            ((System.ComponentModel.ISupportInitialize)(this.lkpLeverandoer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoOpretNyAcontoPeriode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBenytStraksafregning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSpoergBruger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultJa.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblRegnskab;
        private DevExpress.XtraEditors.LabelControl lblLeverandoer;
        private DevExpress.XtraEditors.LookUpEdit lkpLeverandoer;
        private DevExpress.XtraEditors.CheckEdit chkAutoOpretNyAcontoPeriode;
        private DevExpress.XtraEditors.CheckEdit chkBenytStraksafregning;
        private DevExpress.XtraEditors.CheckEdit chkSpoergBruger;
        private DevExpress.XtraEditors.CheckEdit chkDefaultJa;
        private DevExpress.XtraEditors.SimpleButton btnGem;
        private DevExpress.XtraEditors.SimpleButton btnDeaktiver;
    }
}
